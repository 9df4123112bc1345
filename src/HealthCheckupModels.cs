/*
 * Request and response shapes for the health-checkup operations. Each operation has an In class,
 * most of which inherit a required CardNo or CheckupNo. Each also has an Out class that carries a
 * Message plus either one checkup or a list of them.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
namespace MedicalManage.Interface.Query.Terminal.HealthCheckup {
    /// <summary>
    /// Message carries error text. As the tests show, a reply that fails validation has only this
    /// set and its payload left null.
    /// </summary>
    public class BaseOut { public string Message { get; set; } }
    public class HealthCheckupGroupType { public string Code { get; set; } public string Name { get; set; } public decimal Fee { get; set; } }
    /// <summary>
    /// CheckupDate is kept as a string, and the tests build and compare it in yyyy-MM-dd form.
    /// </summary>
    public class HealthCheckupInfo {
        public string CheckupNo { get; set; } public string CardNo { get; set; } public string GroupTypeCode { get; set; }
        public string CheckupDate { get; set; } public decimal Fee { get; set; } public string Status { get; set; } public string Result { get; set; }
    }
    public class HealthCheckupOut : BaseOut { public HealthCheckupInfo HealthCheckup { get; set; } }
    public class HealthCheckupListOut : BaseOut { public List<HealthCheckupInfo> HealthCheckupList { get; set; } }
    /// <summary>
    /// [Required] rejects an empty string as well as a missing value, because empty strings are not
    /// allowed by default.
    /// </summary>
    public class CardNoIn { [Required] public string CardNo { get; set; } }
    public class CheckupNoIn { [Required] public string CheckupNo { get; set; } }

    /// <summary>
    /// Carries no fields, so any JSON object binds to it.
    /// </summary>
    public class QueryHealthCheckupGroupTypeIn { }
    public class QueryHealthCheckupGroupTypeOut : BaseOut { public List<HealthCheckupGroupType> GroupTypeList { get; set; } }
    public class QueryHealthCheckupListIn : CardNoIn { }
    public class QueryHealthCheckupListOut : HealthCheckupListOut { }
    public class QueryHealthCheckupDetailIn : CheckupNoIn { }
    public class QueryHealthCheckupDetailOut : HealthCheckupOut { }
    /// <summary>
    /// PayAmount is not required and, being a non-nullable decimal, is 0 when omitted.
    /// </summary>
    public class DoPayHealthCheckupIn : CheckupNoIn { public decimal PayAmount { get; set; } }
    public class DoPayHealthCheckupOut : HealthCheckupOut { }
    public class QueryPaymentHealthCheckupRecordIn : CardNoIn { }
    public class QueryPaymentHealthCheckupRecordOut : HealthCheckupListOut { }
    public class QueryPaymentHealthCheckupDetailIn : CheckupNoIn { }
    public class QueryPaymentHealthCheckupDetailOut : HealthCheckupOut { }
    public class QueryHealthCheckupResultListIn : CardNoIn { }
    public class QueryHealthCheckupResultListOut : HealthCheckupListOut { }
    public class QueryHealthCheckupResultDetailIn : CheckupNoIn { }
    public class QueryHealthCheckupResultDetailOut : HealthCheckupOut { }
    public class QueryHealthCheckupAvailableDateInput { }
    public class QueryHealthCheckupAvailableDateOut : BaseOut { public List<string> DateList { get; set; } }
    public class ChangeHealthCheckupDateIn : CheckupNoIn { [Required] public string CheckupDate { get; set; } }
    public class ChangeHealthCheckupDateOut : HealthCheckupOut { }
    public class CancelHealthCheckupIn : CheckupNoIn { }
    public class CancelHealthCheckupOut : HealthCheckupOut { }
}

// Stand-in for the hospital's own system, data kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using MedicalManage.Interface.Query.Terminal.HealthCheckup;

/// <summary>
/// Answers the health-checkup calls from three seeded records dated relative to today, and changes
/// them on payment, rescheduling and cancellation, so each call sees earlier changes. A date in the
/// next seven days is offered only while fewer than two uncancelled checkups share it. This is why
/// the day three days out, holding K2 and K3, is not listed at start.
/// </summary>
public class Hospital_XXXX {
    List<HealthCheckupInfo> checkups = new List<HealthCheckupInfo> {
        new HealthCheckupInfo { CheckupNo = "K1", CardNo = "C1", GroupTypeCode = "G1", CheckupDate = Day(-30), Fee = 200, Status = "Paid", Result = "Normal" },
        new HealthCheckupInfo { CheckupNo = "K2", CardNo = "C1", GroupTypeCode = "G2", CheckupDate = Day(3), Fee = 800, Status = "Unpaid" },
        new HealthCheckupInfo { CheckupNo = "K3", CardNo = "C2", GroupTypeCode = "G1", CheckupDate = Day(3), Fee = 200, Status = "Unpaid" }
    };

    static string Day(int days) => DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");
    HealthCheckupInfo Find(CheckupNoIn input) => checkups.FirstOrDefault(c => c.CheckupNo == input?.CheckupNo);
    T List<T>(CardNoIn input, Func<HealthCheckupInfo, bool> filter) where T : HealthCheckupListOut, new() =>
        new T { HealthCheckupList = checkups.Where(c => c.CardNo == input?.CardNo && filter(c)).ToList() };
    T One<T>(HealthCheckupInfo checkup, string why = null) where T : HealthCheckupOut, new() =>
        why == null ? new T { HealthCheckup = checkup } : new T { Message = why };
    string WhyClosed(HealthCheckupInfo c) =>
        c == null ? "No such checkup." : c.Status == "Cancelled" || c.Result != null ? "The checkup is closed." : null;
    List<string> Dates() =>
        Enumerable.Range(1, 7).Select(Day).Where(d => checkups.Count(c => c.CheckupDate == d && c.Status != "Cancelled") < 2).ToList();

    public QueryHealthCheckupGroupTypeOut QueryHealthCheckupGroupType(QueryHealthCheckupGroupTypeIn input) =>
        new QueryHealthCheckupGroupTypeOut { GroupTypeList = new List<HealthCheckupGroupType> {
            new HealthCheckupGroupType { Code = "G1", Name = "Basic", Fee = 200 },
            new HealthCheckupGroupType { Code = "G2", Name = "Full", Fee = 800 } } };
    public QueryHealthCheckupListOut QueryHealthCheckupList(QueryHealthCheckupListIn input) => List<QueryHealthCheckupListOut>(input, c => true);
    public QueryHealthCheckupDetailOut QueryHealthCheckupDetail(QueryHealthCheckupDetailIn input) => One<QueryHealthCheckupDetailOut>(Find(input));

    public DoPayHealthCheckupOut DoPayHealthCheckup(DoPayHealthCheckupIn input) {
        var c = Find(input);
        string why = c?.Status == "Unpaid" && c.Fee == input.PayAmount ? null : "Nothing was paid.";
        if (why == null) c.Status = "Paid";
        return One<DoPayHealthCheckupOut>(c, why);
    }

    public QueryPaymentHealthCheckupRecordOut QueryPaymentHealthCheckupRecord(QueryPaymentHealthCheckupRecordIn input) =>
        List<QueryPaymentHealthCheckupRecordOut>(input, c => c.Status == "Paid");
    public QueryPaymentHealthCheckupDetailOut QueryPaymentHealthCheckupDetail(QueryPaymentHealthCheckupDetailIn input) =>
        One<QueryPaymentHealthCheckupDetailOut>(Find(input)?.Status == "Paid" ? Find(input) : null);
    public QueryHealthCheckupResultListOut QueryHealthCheckupResultList(QueryHealthCheckupResultListIn input) =>
        List<QueryHealthCheckupResultListOut>(input, c => c.Result != null);
    public QueryHealthCheckupResultDetailOut QueryHealthCheckupResultDetail(QueryHealthCheckupResultDetailIn input) =>
        One<QueryHealthCheckupResultDetailOut>(Find(input)?.Result != null ? Find(input) : null);
    public QueryHealthCheckupAvailableDateOut QueryHealthCheckupAvailableDate(QueryHealthCheckupAvailableDateInput input) =>
        new QueryHealthCheckupAvailableDateOut { DateList = Dates() };

    public ChangeHealthCheckupDateOut ChangeHealthCheckupDate(ChangeHealthCheckupDateIn input) {
        var c = Find(input);
        string why = WhyClosed(c) ?? (Dates().Contains(input.CheckupDate) ? null : "The date is not available.");
        if (why == null) c.CheckupDate = input.CheckupDate;
        return One<ChangeHealthCheckupDateOut>(c, why);
    }

    public CancelHealthCheckupOut CancelHealthCheckup(CancelHealthCheckupIn input) {
        var c = Find(input);
        string why = WhyClosed(c);
        if (why == null) c.Status = "Cancelled";
        return One<CancelHealthCheckupOut>(c, why);
    }
}

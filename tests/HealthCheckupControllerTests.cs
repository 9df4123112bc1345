/*
 * Drives the API in memory through an HttpClient built on Program.CreateServer, posting JSON to
 * api/HealthCheckup actions and checking substrings of the raw reply. All tests share the one
 * static Hospital_XXXX of BaseController, so changes made by one test are seen by the others. Each
 * check still holds whichever order the tests run in, since only Paying pays K3 and only Dates
 * moves or cancels K2.
 */
using System;
using System.Net.Http;
using System.Text;
using MedicalManage;
using Newtonsoft.Json.Linq;
using Xunit;

public class HealthCheckupControllerTests {
    static readonly HttpClient client = new HttpClient(Program.CreateServer());

    static string Post(string action, string json) {
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        return client.PostAsync("http://localhost/api/HealthCheckup/" + action, content).Result.Content.ReadAsStringAsync().Result;
    }

    [Fact]
    public void InvalidInputGivesOnlyTheErrors() {
        // An empty CardNo fails [Required], so the reply has only the validation message and a
        // null list.
        Assert.Equal("{\"HealthCheckupList\":null,\"Message\":\"The CardNo field is required.\"}", Post("QueryHealthCheckupList", "{'CardNo':''}"));
        Assert.Contains("Unexpected end", Post("QueryHealthCheckupList", "{'CardNo':"));
        // An empty body gives no validation error, and no seeded record has a null card number, so
        // the list comes back empty.
        Assert.Contains(":[]", Post("QueryHealthCheckupList", ""));
    }

    [Fact]
    public void Queries() {
        Assert.Contains("Full", Post("QueryHealthCheckupGroupType", "{}"));
        Assert.Matches("K1.*K2", Post("QueryHealthCheckupList", "{'CardNo':'C1'}"));
        Assert.Contains("K2", Post("QueryHealthCheckupDetail", "{'CheckupNo':'K2'}"));
        Assert.DoesNotContain("K2", Post("QueryHealthCheckupResultList", "{'CardNo':'C1'}"));
        Assert.Contains("Normal", Post("QueryHealthCheckupResultDetail", "{'CheckupNo':'K1'}"));
        Assert.Contains(":null", Post("QueryHealthCheckupResultDetail", "{'CheckupNo':'K2'}"));
    }

    [Fact]
    public void Paying() {
        // 1 differs from K3's fee of 200, so nothing is paid and the payment detail below stays
        // null.
        Assert.Contains("Nothing", Post("DoPayHealthCheckup", "{'CheckupNo':'K3','PayAmount':1}"));
        Assert.Contains(":null", Post("QueryPaymentHealthCheckupDetail", "{'CheckupNo':'K3'}"));
        Assert.Contains("\"Paid", Post("DoPayHealthCheckup", "{'CheckupNo':'K3','PayAmount':200}"));
        Assert.Contains("K3", Post("QueryPaymentHealthCheckupRecord", "{'CardNo':'C2'}"));
        Assert.Contains("\"Paid", Post("QueryPaymentHealthCheckupDetail", "{'CheckupNo':'K3'}"));
    }

    [Fact]
    public void Dates() {
        // K2 and K3 both start three days ahead, filling that day's two places.
        var full = DateTime.Today.AddDays(3).ToString("yyyy-MM-dd");
        var dates = Post("QueryHealthCheckupAvailableDate", "{}");
        Assert.DoesNotContain(full, dates);
        var free = JObject.Parse(dates)["DateList"][0];
        Assert.Contains("not available", Post("ChangeHealthCheckupDate", "{'CheckupNo':'K2','CheckupDate':'" + full + "'}"));
        // K1 already has a result, so it counts as closed even for a free date.
        Assert.Contains("closed", Post("ChangeHealthCheckupDate", "{'CheckupNo':'K1','CheckupDate':'" + free + "'}"));
        Assert.Contains("\"" + free, Post("ChangeHealthCheckupDate", "{'CheckupNo':'K2','CheckupDate':'" + free + "'}"));
        Assert.Contains("Cancelled", Post("CancelHealthCheckup", "{'CheckupNo':'K2'}"));
        // A cancelled checkup counts as closed, so a second cancel is refused.
        Assert.Contains("closed", Post("CancelHealthCheckup", "{'CheckupNo':'K2'}"));
    }
}

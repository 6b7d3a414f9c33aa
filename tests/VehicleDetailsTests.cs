/*
 * Drives Vehicle_Details.aspx over HTTP as a browser would. Each test opens the page, then ticks
 * check-list items or posts Go or Print. It then reads the report table, the printable copy and
 * the error label. Tests that change vehicle_master_setting re-enable every column in finally, so
 * later tests see all columns.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

public class VehicleDetailsTests
{
    /// <summary>
    /// The check list's item names are this prefix plus the item's index.
    /// </summary>
    const string List = "ctl00$MainContent$vehiclechecklist$";
    readonly Site site = new Site();

    /// <summary>
    /// xUnit builds a new instance for each test, so each test starts from a fresh GET of the page.
    /// </summary>
    public VehicleDetailsTests() { site.Get("/TransportMod/Vehicle_Details.aspx"); }

    string Report() { return site.Part("ctl00_MainContent_Fp_Vehicle", "</table>"); }

    string Message() { return site.Part("ctl00_MainContent_lbl_errmsg", "</span>"); }

    // Ticks the list's item i, whose click posts back with the item's value as a browser does.
    void Tick(int i, string vehicle)
    {
        // Naming the item in __EVENTTARGET makes ASP.NET raise the list's change event, as the
        // item's autopostback click would.
        site.PostBack(new Dictionary<string, string> { [List + i] = vehicle, ["__EVENTTARGET"] = List + i });
    }

    void Go()
    {
        site.PostBack(new Dictionary<string, string> { ["ctl00$MainContent$btnMainGo"] = "Go" });
    }

    [Fact]
    public void PageOpensWithGoButtonAndNoError()
    {
        Assert.Contains("value=\"Go\"", site.Html);
        Assert.DoesNotContain("Exception", Message());
    }

    [Fact]
    public void ListHoldsTheSampleVehicles()
    {
        string list = site.Part("ctl00_MainContent_vehiclechecklist", "</table>");
        foreach (string vehicle in new[] { "TN37AB1234", "TN37CD5678", "TN38EF9012" })
            Assert.Contains("value=\"" + vehicle + "\"", list);
    }

    [Fact]
    public void TickedVehiclesShowExactlyTheirRowsAndSelectAllShowsEvery()
    {
        Tick(0, "TN37AB1234");
        Tick(2, "TN38EF9012");
        // The summary names the count of ticked vehicles, here 2.
        Assert.Contains("value=\"Vehicle(2)\"", site.Html);
        // There are three rows: one header row plus the two ticked vehicles.
        Assert.Equal(3, Regex.Matches(Report(), "<tr>").Count);
        Assert.Contains("<td>TN37AB1234</td><td>Principal</td>", Report());
        Assert.Contains("<td>TN38EF9012</td><td>Correspondent</td>", Report());
        Assert.DoesNotContain("TN37CD5678", Report());

        site.PostBack(new Dictionary<string, string> { ["ctl00$MainContent$vehiclecheck"] = "on", ["__EVENTTARGET"] = "ctl00$MainContent$vehiclecheck" });
        // After select all, there are four rows: the header plus the three sample vehicles.
        Assert.Equal(4, Regex.Matches(Report(), "<tr>").Count);
        Assert.Contains("<td>TN37CD5678</td><td>Secretary</td>", Report());
    }

    [Fact]
    public void SettingsDecideTheColumns()
    {
        try
        {
            // Disabling one setting drops its header and its values, 1850000 here, while the other
            // columns stay.
            Site.Sql("update vehicle_master_setting set IsEnabled = 0 where column_name = 'CostofPurchase'");
            Tick(0, "TN37AB1234");
            Assert.Contains("<th>OwnerName</th>", Report());
            Assert.Contains("<td>Principal</td>", Report());
            Assert.DoesNotContain("Cost of Purchase", Report());
            Assert.DoesNotContain("1850000", Report());

            // With no column enabled, Go reports the missing headers instead of building a report.
            Site.Sql("update vehicle_master_setting set IsEnabled = 0");
            Go();
            Assert.Contains("Please Set Column Headers", Message());
        }
        finally
        {
            Site.Sql("update vehicle_master_setting set IsEnabled = 1");
        }
    }

    [Fact]
    public void PrintAfterGoShowsTheRowsInThePrintableCopy()
    {
        Tick(1, "TN37CD5678");
        // Print is posted without Go; the tick has already filled the report, and the copy is read
        // from the PrintMaster control's spread.
        site.PostBack(new Dictionary<string, string> { ["ctl00$MainContent$Button1"] = "Print" });
        string copy = site.Part("ctl00_MainContent_Printcontrol_Fp_Print", "</table>");
        Assert.Contains("<th>OwnerName</th>", copy);
        Assert.Contains("<td>TN37CD5678</td><td>Secretary</td>", copy);
        Assert.Contains("window.print();", site.Html);
    }
}

/*
 * Checks the map page against the site's database. With the sample rows, the page shows each
 * vehicle's JSON marker and no message. With the table emptied, the page still renders an empty
 * array and says that no position was found.
 */
using Xunit;

public class MapTests
{
    readonly Site site = new Site();

    string Message() { return site.Part("ctl00_MainContent_errmsg", "</span>"); }

    [Fact]
    public void ScriptHoldsAMarkerForEachVehiclePosition()
    {
        site.Get("/TransportMod/map.aspx");
        // lat and lng appear unquoted, so they reach the JSON as numbers, not strings.
        Assert.Contains("{\"title\":\"TN37AB1234\",\"lat\":11.016844,\"lng\":76.955833,\"description\":\"Gandhipuram bus stand\"}", site.Html);
        Assert.Contains("{\"title\":\"TN37CD5678\",\"lat\":11.004556,\"lng\":76.961632,\"description\":\"Ukkadam\"}", site.Html);
        Assert.Contains("{\"title\":\"TN38EF9012\",\"lat\":11.108524,\"lng\":77.341066,\"description\":\"Tiruppur old bus stand\"}", site.Html);
        // Message stops before "</span>", so ending on ">" means the label's text is empty.
        Assert.EndsWith(">", Message());
    }

    [Fact]
    public void NoPositionIsSaid()
    {
        try
        {
            // The rows are copied aside before deleting, and the finally block puts them back, so
            // other tests still see the sample vehicles.
            Site.Sql("create table vehicle_position_saved as select * from vehicle_position; delete from vehicle_position");
            site.Get("/TransportMod/map.aspx");
            Assert.Contains("var markers = [];", site.Html);
            Assert.Contains("No vehicle position found", Message());
        }
        finally
        {
            Site.Sql("insert into vehicle_position select * from vehicle_position_saved; drop table vehicle_position_saved");
        }
    }
}

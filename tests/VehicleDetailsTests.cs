using Xunit;

public class VehicleDetailsTests
{
    readonly Site site = new Site();

    [Fact]
    public void PageOpensWithGoButtonAndNoError()
    {
        site.Get("/TransportMod/Vehicle_Details.aspx");
        Assert.Contains("value=\"Go\"", site.Html);
        Assert.DoesNotContain("Exception", site.Part("ctl00_MainContent_lbl_errmsg", "</span>"));
    }
}

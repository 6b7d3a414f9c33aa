using System;
using System.Web.UI;
using FarPoint.Web.Spread;

public partial class Usercontrols_PrintMaster : System.Web.UI.UserControl
{
    #region Print

    // Shows a printable copy of the spread's first sheet under the header, and opens the browser's print dialog.
    public void loadspreaddetails(FpSpread spread, string pagename, string header)
    {
        lblheader.Text = header;
        Fp_Print.Sheets[0] = spread.Sheets[0];
        // Registered under the key "print", so a second call in one request adds no second script.
        ScriptManager.RegisterStartupScript(this, GetType(), "print", "window.print();", true);
    }

    #endregion
}

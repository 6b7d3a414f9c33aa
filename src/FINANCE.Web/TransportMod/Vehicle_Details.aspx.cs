/*
 * Shows master records for the vehicles a user ticks in a check list, laid out in a FarPoint
 * spreadsheet that can be passed to a print control. On the first request the check list is filled
 * with every VehicleID from vehicle_master. Ticking single vehicles or the select-all box calls
 * btnMainGo_Click, which runs loaddata to rebuild the sheet. loaddata first reads which columns
 * are enabled in vehicle_master_setting, then titles a fixed 23-column layout, fills it with the
 * selected vehicles, and hides any data column that is not enabled. The print button passes the
 * finished spreadsheet to Printcontrol.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using FarPoint.Web.Spread;
using System.Web.UI.HtmlControls;



public partial class Vehicle_Details : System.Web.UI.Page
{
    static string collegecode = "";
    DAccess2 d2 = new DAccess2();

    #region PageLoad

    /// <summary>
    /// Binds the vehicle list and reads the session value only on the first request. If the list
    /// were rebound on every postback, the items would be rebuilt and the user's ticks would be
    /// lost before the change handlers read them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {

            if (!Page.IsPostBack)
            {
                bindclg();
                bindvehicle();
                // ToString throws if the session has no "collegecode" entry. The catch below then
                // shows that exception in the error label.
                collegecode = Session["collegecode"].ToString();
                // The text box is not for typing. vehiclechecklist_SelectedIndexChanged writes a
                // summary of the selection into it, such as "Vehicle(3)".
                txt_vech.Enabled = false;
            }

        }
        catch (Exception ex)
        {
            // Any failure during the first load, including a missing session key, is reported by
            // putting the full exception text into the error label.
            lbl_errmsg.Visible = true;
            lbl_errmsg.Text = ex.ToString();
        }
    }

    #endregion

    #region Bindclg

    protected void bindclg()
    {

    }

    #endregion

    #region BindVehicle

    /// <summary>
    /// Uses VehicleID for both the text and the value of each item, so the values that loaddata
    /// puts into its IN list are the IDs themselves.
    /// </summary>
    protected void bindvehicle()
    {
        DataSet ds = d2.select_method_wo_parameter("select VehicleID from vehicle_master order by VehicleID", "Text");
        vehiclechecklist.DataSource = ds;
        vehiclechecklist.DataTextField = "VehicleID";
        vehiclechecklist.DataValueField = "VehicleID";
        vehiclechecklist.DataBind();
    }

    #endregion

    /// <summary>
    /// Rebuilds the spreadsheet from scratch on every call. It reads the enabled columns, sets
    /// widths and header text, queries the ticked vehicles, copies them into the cells, then
    /// applies styling and paging. It reads vehiclechecklist directly, so it must run after the
    /// list's selection for this postback has been restored.
    /// </summary>
    public void loaddata()
    {
        Fp_Vehicle.SaveChanges();
        // Clearing both rows and columns drops the previous result, so a vehicle that has been
        // unticked does not stay on the sheet.
        Fp_Vehicle.Sheets[0].RowCount = 0;
        Fp_Vehicle.Sheets[0].ColumnCount = 0;
        Fp_Vehicle.CommandBar.Visible = false;
        Fp_Vehicle.Sheets[0].AutoPostBack = true;

        DataSet ds = new DataSet();
        Fp_Vehicle.Sheets[0].SheetCorner.ColumnCount = 0;
        // Two header rows are set here. Further down this is reduced to one header row before
        // rendering.
        Fp_Vehicle.Sheets[0].ColumnHeader.RowCount = 2;
        Fp_Vehicle.Sheets[0].RowHeader.Columns.Count = 0;


        string columnname = "";

        // isnull maps a NULL IsEnabled to '0', so only rows explicitly marked '1' count as
        // enabled. The rows returned here are also used below as the list that decides which
        // columns are visible.
        string columnquery = "select column_name from vehicle_master_setting where view_name='VehicleMaster' and isnull(IsEnabled,'0')='1'";
        ds = d2.select_method_wo_parameter(columnquery, "Text");
        if (ds.Tables.Count > 0)
        {
            // With no enabled columns, the else branch shows "Please Set Column Headers" and no
            // vehicle query is run.
            if (ds.Tables[0].Rows.Count > 0)
            {

                // The 23 columns match the SELECT below by position. Column 0 is SNo, columns 1 to
                // 22 run from VehicleID to StoreId, and the two chains of checks use the same
                // indexes.
                Fp_Vehicle.Sheets[0].ColumnCount = 23;
                Fp_Vehicle.Sheets[0].RowCount = 0;
                // Sets a width for each enabled setting name by its fixed position. A name that
                // matches none of the branches is ignored. Several of these widths are overwritten
                // by the fixed widths set after the rows are filled.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {

                    columnname = Convert.ToString(dr["column_name"]);

                    if (columnname == "VehicleID")
                    {
                        Fp_Vehicle.Sheets[0].Columns[1].Width = 120;

                    }
                    else if (columnname == "OwnerName")
                    {
                        Fp_Vehicle.Sheets[0].Columns[2].Width = 130;
                    }
                    else if (columnname == "VehicleModel")
                    {
                        Fp_Vehicle.Sheets[0].Columns[3].Width = 130;

                    }
                    else if (columnname == "MnfYear")
                    {

                        Fp_Vehicle.Sheets[0].Columns[4].Width = 120;

                    }
                    else if (columnname == "MnfCo")
                    {
                        Fp_Vehicle.Sheets[0].Columns[5].Width = 120;

                    }
                    else if (columnname == "CostofPurchase")
                    {
                        Fp_Vehicle.Sheets[0].Columns[6].Width = 120;

                    }
                    else if (columnname == "WarrantyPeriod")
                    {
                        Fp_Vehicle.Sheets[0].Columns[7].Width = 120;

                    }
                    else if (columnname == "InsuranceType")
                    {
                        Fp_Vehicle.Sheets[0].Columns[8].Width = 120;

                    }
                    else if (columnname == "InsuranceDate")
                    {
                        Fp_Vehicle.Sheets[0].Columns[9].Width = 120;

                    }
                    else if (columnname == "InsuranceAmt")
                    {
                        Fp_Vehicle.Sheets[0].Columns[10].Width = 120;

                    }
                    else if (columnname == "CompName")
                    {
                        Fp_Vehicle.Sheets[0].Columns[11].Width = 120;

                    }
                    else if (columnname == "PolicyNo")
                    {
                        Fp_Vehicle.Sheets[0].Columns[12].Width = 120;

                    }
                    else if (columnname == "PolicyDur")
                    {
                        Fp_Vehicle.Sheets[0].Columns[13].Width = 120;

                    }
                    else if (columnname == "CoveredDate")
                    {
                        Fp_Vehicle.Sheets[0].Columns[14].Width = 120;
                    }
                    else if (columnname == "CoveredUpto")
                    {
                        Fp_Vehicle.Sheets[0].Columns[15].Width = 120;
                    }
                    else if (columnname == "TaxCertNo")
                    {
                        Fp_Vehicle.Sheets[0].Columns[16].Width = 120;

                    }
                    else if (columnname == "TaxDate")
                    {
                        Fp_Vehicle.Sheets[0].Columns[17].Width = 120;
                    }
                    else if (columnname == "TaxAmt")
                    {
                        Fp_Vehicle.Sheets[0].Columns[18].Width = 120;
                    }
                    else if (columnname == "RTOName")
                    {
                        Fp_Vehicle.Sheets[0].Columns[19].Width = 120;
                    }
                    else if (columnname == "FCnumber")
                    {
                        Fp_Vehicle.Sheets[0].Columns[20].Width = 120;
                    }
                    else if (columnname == "MaintainDeptid")
                    {
                        Fp_Vehicle.Sheets[0].Columns[21].Width = 120;
                    }
                    else if (columnname == "StoreId")
                    {
                        Fp_Vehicle.Sheets[0].Columns[22].Width = 120;
                    }

                    // Header text is set only for enabled columns. Disabled columns keep empty
                    // headers, but they are hidden by the visibility loop below anyway.
                    if (columnname == "VehicleID")
                    {
                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 1].Text = "VehicleId";

                    }
                    else if (columnname == "OwnerName")
                    {
                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 2].Text = "OwnerName";

                    }
                    else if (columnname == "VehicleModel")
                    {
                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 3].Text = "VehicleModel";



                    }
                    else if (columnname == "MnfYear")
                    {
                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 4].Text = "MnfYear";



                    }
                    else if (columnname == "MnfCo")
                    {
                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 5].Text = "MnfCo";



                    }
                    else if (columnname == "CostofPurchase")
                    {
                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 6].Text = "Cost of Purchase";
                    }
                    else if (columnname == "WarrantyPeriod")
                    {
                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 7].Text = "Warranty Period";

                    }
                    else if (columnname == "InsuranceType")
                    {
                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 8].Text = "Insurance Type";


                    }
                    else if (columnname == "InsuranceDate")
                    {
                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 9].Text = "Insurance Date";


                    }
                    else if (columnname == "InsuranceAmt")
                    {
                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 10].Text = "Insurance Amt";

                    }
                    else if (columnname == "CompName")
                    {
                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 11].Text = "CompName";
                    }
                    else if (columnname == "PolicyNo")
                    {
                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 12].Text = "PolicyNo";
                    }
                    else if (columnname == "PolicyDur")
                    {
                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 13].Text = "PolicyDura";
                    }
                    else if (columnname == "CoveredDate")
                    {

                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 14].Text = "CoveredDate";
                    }
                    else if (columnname == "CoveredUpto")
                    {

                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 15].Text = "CoveredUpto";
                    }
                    else if (columnname == "TaxCertNo")
                    {

                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 16].Text = "TaxCertNo";


                    }
                    else if (columnname == "TaxDate")
                    {

                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 17].Text = "TaxDate";
                    }
                    else if (columnname == "TaxAmt")
                    {
                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 18].Text = "TaxAmt";
                    }
                    else if (columnname == "RTOName")
                    {
                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 19].Text = "RTOName";
                    }
                    else if (columnname == "FCnumber")
                    {
                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 20].Text = "FCnumber";
                    }
                    else if (columnname == "MaintainDeptid")
                    {
                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 21].Text = "Maintain Dept";
                    }
                    else if (columnname == "StoreId")
                    {
                        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 22].Text = "Store";
                    }
                }

                #region Rows

                // Builds a list such as ",'V1','V2'" from the ticked items. The query prefixes it
                // with '' so the SQL stays valid, giving IN ('','V1','V2'). With nothing ticked
                // the clause is just IN ('').
                string vehicles = "";
                foreach (ListItem li in vehiclechecklist.Items)
                {
                    if (li.Selected)
                        vehicles += ",'" + li.Value + "'";
                }
                // row_number numbers the result 1..n in VehicleID order, and this number fills
                // column 0. The remaining selected fields follow in the same order as the header
                // indexes above.
                DataSet dsvehicle = d2.select_method_wo_parameter("select row_number() over (order by VehicleID) as SNo, VehicleID, OwnerName, VehicleModel, MnfYear, MnfCo, CostofPurchase, WarrantyPeriod, InsuranceType, InsuranceDate, InsuranceAmt, CompName, PolicyNo, PolicyDur, CoveredDate, CoveredUpto, TaxCertNo, TaxDate, TaxAmt, RTOName, FCnumber, MaintainDeptid, StoreId from vehicle_master where VehicleID in (''" + vehicles + ") order by VehicleID", "Text");
                // Sizes the rows to the result. This count also becomes the page size further
                // down, so every row sits on one page.
                Fp_Vehicle.Sheets[0].RowCount = dsvehicle.Tables[0].Rows.Count;
                // Starts at 1, so the SNo column is not touched here. A data column stays visible
                // only if its field name appears in the enabled-settings table. For example, if
                // only VehicleID and OwnerName are enabled, columns 1 and 2 are shown and columns
                // 3 to 22 are hidden.
                for (int col = 1; col < dsvehicle.Tables[0].Columns.Count; col++)
                    Fp_Vehicle.Sheets[0].Columns[col].Visible = ds.Tables[0].Select("column_name='" + dsvehicle.Tables[0].Columns[col].ColumnName + "'").Length > 0;
                // Copies cells by position. Convert.ToString turns a DBNull field into an empty
                // string, so NULL values appear as blank cells.
                for (int row = 0; row < dsvehicle.Tables[0].Rows.Count; row++)
                {
                    for (int col = 0; col < dsvehicle.Tables[0].Columns.Count; col++)
                        Fp_Vehicle.Sheets[0].Cells[row, col].Text = Convert.ToString(dsvehicle.Tables[0].Rows[row][col]);
                }

                #endregion



                Fp_Vehicle.Sheets[0].ColumnCount = Fp_Vehicle.Sheets[0].ColumnCount + 1;
                Fp_Vehicle.Sheets[0].Columns[Fp_Vehicle.Sheets[0].ColumnCount - 1].Locked = true;
                Fp_Vehicle.Sheets[0].Columns[Fp_Vehicle.Sheets[0].ColumnCount - 1].Width = 50;


                Fp_Vehicle.Sheets[0].ColumnCount = Fp_Vehicle.Sheets[0].ColumnCount - 1;
                // These fixed widths replace some of the widths chosen by setting name. For
                // example, column 2 is set to 130 above and 135 here. Column 0 is narrowed again
                // to 40 further down.
                Fp_Vehicle.Sheets[0].Columns[0].Width = 90;
                Fp_Vehicle.Sheets[0].Columns[2].Width = 135;
                Fp_Vehicle.Sheets[0].Columns[4].Width = 90;
                Fp_Vehicle.Sheets[0].Columns[6].Width = 100;
                Fp_Vehicle.Sheets[0].Columns[11].Width = 120;
                Fp_Vehicle.Sheets[0].Columns[13].Width = 120;
                Fp_Vehicle.Sheets[0].Columns[15].Width = 120;
                Fp_Vehicle.Sheets[0].Columns[18].Width = 120;
                Fp_Vehicle.Sheets[0].Columns[20].Width = 120;
                Fp_Vehicle.Sheets[0].Columns[22].Width = 120;



                Fp_Vehicle.Sheets[0].Columns[7].Width = 100;
                Fp_Vehicle.Sheets[0].Columns[9].Width = 90;

                Fp_Vehicle.Sheets[0].Columns[10].Width = 100;

                Fp_Vehicle.Sheets[0].Columns[12].Width = 135;

                Fp_Vehicle.Sheets[0].Columns[16].Width = 140;

                Fp_Vehicle.Sheets[0].Columns[17].Width = 90;


                // Column 0 gets its S.No header here, although it is hidden a few lines further
                // down.
                Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, 0].Text = "S.No";

                Fp_Vehicle.Sheets[0].PageSize = 1000;
                Fp_Vehicle.Sheets[0].ColumnHeader.Rows[0].HorizontalAlign = HorizontalAlign.Center;
                Fp_Vehicle.Sheets[0].DefaultStyle.HorizontalAlign = HorizontalAlign.Left;
                Fp_Vehicle.Sheets[0].DefaultStyle.Font.Size = FontUnit.Medium;
                Fp_Vehicle.Sheets[0].DefaultStyle.Locked = true;
                Fp_Vehicle.Sheets[0].Columns[0].Locked = true;
                Fp_Vehicle.Sheets[0].DefaultStyle.Font.Name = "Book Antiqua";

                Fp_Vehicle.Sheets[0].ColumnHeader.DefaultStyle.Font.Bold = true;
                Fp_Vehicle.Sheets[0].RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Black;
                Fp_Vehicle.Sheets[0].DefaultStyle.Font.Size = FontUnit.Medium;
                Fp_Vehicle.Sheets[0].DefaultStyle.Font.Name = "Book Antiqua";

                Fp_Vehicle.Sheets[0].ColumnHeader.DefaultStyle.HorizontalAlign = HorizontalAlign.Center;
                Fp_Vehicle.Sheets[0].Columns[0].Width = 40;

                Fp_Vehicle.Sheets[0].ColumnHeader.Rows[0].BackColor = System.Drawing.ColorTranslator.FromHtml("#0CA6CA");
                Fp_Vehicle.Sheets[0].RowHeader.Columns[0].Visible = false;
                Fp_Vehicle.Sheets[0].Columns[0].Locked = true;
                Fp_Vehicle.Sheets[0].SheetCorner.ColumnCount = 0;
                // Drops the second header row added at the start, so only row 0, which holds the
                // titles and the colour set here, is shown.
                Fp_Vehicle.Sheets[0].ColumnHeader.RowCount = 1;
                Fp_Vehicle.Sheets[0].RowHeader.Columns.Count = 0;
                Fp_Vehicle.Height = 400;
                Fp_Vehicle.Width = 870;
                if (Fp_Vehicle.Sheets[0].RowHeader.Visible == false)

                    Fp_Vehicle.Width = Fp_Vehicle.Width - Fp_Vehicle.Sheets[0].RowHeader.PreferredWidth;

                // Sets the page size to the row count, so all fetched vehicles are shown on a
                // single page.
                Fp_Vehicle.Sheets[0].PageSize = Fp_Vehicle.Sheets[0].RowCount;
                Fp_Vehicle.ActiveSheetView.PageSize = Fp_Vehicle.Sheets[0].RowCount;
                Fp_Vehicle.Sheets[0].PageSize = Fp_Vehicle.Sheets[0].RowCount;
                Fp_Vehicle.Sheets[0].RowHeader.Visible = false;
                Fp_Vehicle.Sheets[0].Columns[0].Visible = false;
                Fp_Vehicle.Sheets[0].SheetCorner.RowCount = Fp_Vehicle.Sheets[0].RowHeader.RowCount;
                Fp_Vehicle.Sheets[0].SheetCorner.Columns[Fp_Vehicle.Sheets[0].RowHeader.ColumnCount - 1].Border.BorderColorRight = Color.White;
                Fp_Vehicle.Sheets[0].SheetCorner.Columns[Fp_Vehicle.Sheets[0].ColumnHeader.RowCount - 1].Border.BorderColorBottom = Color.White;
                Fp_Vehicle.ActiveSheetView.PageSize = Fp_Vehicle.Sheets[0].RowCount;
                Fp_Vehicle.CommandBar.Visible = true;
                lbl_errmsg.Visible = false;
            }
            else
            {

                // Reached when no column is enabled in vehicle_master_setting. The sheet keeps
                // zero columns and zero rows, and the label asks the user to configure headers.
                lbl_errmsg.Text = "Please Set Column Headers";
                lbl_errmsg.Visible = true;

                Fp_Vehicle.Sheets[0].RowHeader.Visible = false;
                Fp_Vehicle.Sheets[0].SheetCorner.RowCount = Fp_Vehicle.Sheets[0].RowHeader.RowCount;
                Fp_Vehicle.Sheets[0].SheetCorner.Columns[Fp_Vehicle.Sheets[0].RowHeader.ColumnCount - 1].Border.BorderColorRight = Color.White;
                Fp_Vehicle.Sheets[0].SheetCorner.Columns[Fp_Vehicle.Sheets[0].ColumnHeader.RowCount - 1].Border.BorderColorBottom = Color.White;
                Fp_Vehicle.ActiveSheetView.PageSize = Fp_Vehicle.Sheets[0].RowCount;
            }

            Fp_Vehicle.Visible = true;

        }
        #region Pagenumber
        // Builds a "Page [list] of Pages" strip from labels and a drop-down list with no items.
        // These are placed as custom items at the left of the command bar.
        Label lblpage = new Label();
        Label lblpageset = new Label();
        lblpage.Text = "Page";
        lblpage.Font.Bold = true;
        lblpage.Font.Size = FontUnit.Medium;
        lblpage.Font.Name = "Book Antiqua";
        lblpage.ForeColor = System.Drawing.Color.Black;
        DropDownList ddlpage = new DropDownList();

        Label lblof = new Label();
        Label lblpages = new Label();
        lblof.Text = "of";
        lblpages.Text = "Pages";
        lblof.Font.Bold = true;
        lblof.Font.Size = FontUnit.Medium;
        lblof.Font.Name = "Book Antiqua";
        lblof.ForeColor = System.Drawing.Color.Black;
        lblpages.Font.Bold = true;
        lblpages.Font.Size = FontUnit.Medium;
        lblpages.Font.Name = "Book Antiqua";
        lblpages.ForeColor = System.Drawing.Color.Black;

        FarPoint.Web.Spread.TextCellType txtpage = new FarPoint.Web.Spread.TextCellType();

        Fp_Vehicle.Sheets[0].ColumnHeader.Cells[0, Fp_Vehicle.Sheets[0].ColumnCount - 1].CellType = txtpage;
        Fp_Vehicle.Sheets[0].Columns[Fp_Vehicle.Sheets[0].ColumnCount - 1].Width = 60;
        Fp_Vehicle.Sheets[0].Columns[Fp_Vehicle.Sheets[0].ColumnCount - 1].Locked = true;

        Fp_Vehicle.CommandBar.ButtonConfiguration.CustomPosition = FarPoint.Web.Spread.ButtonPosition.Left;
        Fp_Vehicle.CommandBar.ButtonConfiguration.CustomItems.Add(new FarPoint.Web.Spread.CustomCommandBarItem(lblpage));
        Fp_Vehicle.CommandBar.ButtonConfiguration.CustomItems.Add(new FarPoint.Web.Spread.CustomCommandBarItem(ddlpage));
        Fp_Vehicle.CommandBar.ButtonConfiguration.CustomItems.Add(new FarPoint.Web.Spread.CustomCommandBarItem(lblof));
        Fp_Vehicle.CommandBar.ButtonConfiguration.CustomItems.Add(new FarPoint.Web.Spread.CustomCommandBarItem(lblpages));
        Fp_Vehicle.CommandBar.ButtonConfiguration.CustomItems.Add(new FarPoint.Web.Spread.CustomCommandBarItem(lblpageset));

        // Runs a second styling pass only when vehicles were loaded. It repeats the first pass
        // except that the width is set to 880.
        if (Fp_Vehicle.Sheets[0].RowCount > 0)
        {

            Fp_Vehicle.Sheets[0].PageSize = 1000;
            Fp_Vehicle.Sheets[0].ColumnHeader.Rows[0].HorizontalAlign = HorizontalAlign.Center;
            Fp_Vehicle.Sheets[0].DefaultStyle.HorizontalAlign = HorizontalAlign.Left;
            Fp_Vehicle.Sheets[0].DefaultStyle.Font.Size = FontUnit.Medium;
            Fp_Vehicle.Sheets[0].DefaultStyle.Locked = true;
            Fp_Vehicle.Sheets[0].Columns[0].Locked = true;
            Fp_Vehicle.Sheets[0].DefaultStyle.Font.Name = "Book Antiqua";

            Fp_Vehicle.Sheets[0].ColumnHeader.DefaultStyle.Font.Bold = true;
            Fp_Vehicle.Sheets[0].RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            Fp_Vehicle.Sheets[0].DefaultStyle.Font.Size = FontUnit.Medium;
            Fp_Vehicle.Sheets[0].DefaultStyle.Font.Name = "Book Antiqua";

            Fp_Vehicle.Sheets[0].ColumnHeader.DefaultStyle.HorizontalAlign = HorizontalAlign.Center;
            Fp_Vehicle.Sheets[0].Columns[0].Width = 40;

            Fp_Vehicle.Sheets[0].ColumnHeader.Rows[0].BackColor = System.Drawing.ColorTranslator.FromHtml("#0CA6CA");
            Fp_Vehicle.Sheets[0].RowHeader.Columns[0].Visible = false;
            Fp_Vehicle.Sheets[0].Columns[0].Locked = true;
            Fp_Vehicle.Sheets[0].SheetCorner.ColumnCount = 0;
            Fp_Vehicle.Sheets[0].ColumnHeader.RowCount = 1;
            Fp_Vehicle.Sheets[0].RowHeader.Columns.Count = 0;
            Fp_Vehicle.Height = 400;
            Fp_Vehicle.Width = 880;
            if (Fp_Vehicle.Sheets[0].RowHeader.Visible == false)

                Fp_Vehicle.Width = Fp_Vehicle.Width - Fp_Vehicle.Sheets[0].RowHeader.PreferredWidth;

            Fp_Vehicle.Sheets[0].PageSize = Fp_Vehicle.Sheets[0].RowCount;
            Fp_Vehicle.ActiveSheetView.PageSize = Fp_Vehicle.Sheets[0].RowCount;
            Fp_Vehicle.Sheets[0].PageSize = Fp_Vehicle.Sheets[0].RowCount;
            Fp_Vehicle.Sheets[0].RowHeader.Visible = false;
            Fp_Vehicle.Sheets[0].Columns[0].Visible = false;
            Fp_Vehicle.Sheets[0].SheetCorner.RowCount = Fp_Vehicle.Sheets[0].RowHeader.RowCount;
            Fp_Vehicle.Sheets[0].SheetCorner.Columns[Fp_Vehicle.Sheets[0].RowHeader.ColumnCount - 1].Border.BorderColorRight = Color.White;
            Fp_Vehicle.Sheets[0].SheetCorner.Columns[Fp_Vehicle.Sheets[0].ColumnHeader.RowCount - 1].Border.BorderColorBottom = Color.White;
            Fp_Vehicle.ActiveSheetView.PageSize = Fp_Vehicle.Sheets[0].RowCount;
            Fp_Vehicle.CommandBar.Visible = true;
            lbl_errmsg.Visible = false;

            Fp_Vehicle.Visible = true;

            // Saves the sheet and then hides the command bar, so the bar shown a few lines earlier
            // is not visible in the final render.
            Fp_Vehicle.SaveChanges();
            Fp_Vehicle.CommandBar.Visible = false;
        }
        #endregion
    }

    #region ViewReport

    /// <summary>
    /// Passes the current spreadsheet and this page's file name to Printcontrol, then shows that
    /// control. Any exception is ignored, so a failed print leaves the page as it was.
    /// </summary>
    protected void btnprintmaster_Click(object sender, EventArgs e)
    {
        #region Print

        try
        {
            string pagename = "Vehicle_Details.aspx";
            Printcontrol.loadspreaddetails(Fp_Vehicle, pagename, "");
            Printcontrol.Visible = true;

        }
        catch
        {
        }
        #endregion
    }

    #endregion

    #region VehicleNumber

    /// <summary>
    /// Handles the select-all box by setting every item's selection to match the box, then
    /// reloading the grid. If the list has no items, nothing is changed and no reload happens.
    /// </summary>
    protected void vehiclecheck_CheckedChanged(object sender, EventArgs e)
    {
        Panel6.Visible = true;
        string status = "";
        if (vehiclecheck.Checked == true)
        {
            status = "1";
        }
        else
        {
            status = "0";
        }

        if (vehiclechecklist.Items.Count > 0)
        {
            for (int i = 0; i < vehiclechecklist.Items.Count; i++)
            {
                // A comparison is used instead of a branch: status "1" selects each item and "0"
                // clears it.
                vehiclechecklist.Items[i].Selected = status == "1";
            }
            btnMainGo_Click(sender, e);
        }
    }

    /// <summary>
    /// Counts the ticked vehicles to build the summary text. It keeps the select-all box in step
    /// with the list and then reloads the grid. Exceptions are ignored, so a failing reload leaves
    /// the previous sheet in place.
    /// </summary>
    protected void vehiclechecklist_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            Panel6.Visible = true;
            vehiclecheck.Focus();
            Int32 selectedcount = 0;
            for (int i = 0; i < vehiclechecklist.Items.Count; i++)
            {
                if (vehiclechecklist.Items[i].Selected == true)
                    selectedcount++;
            }
            if (selectedcount == 0)
                txt_vech.Text = "-- Select--";
            else
                txt_vech.Text = "Vehicle(" + selectedcount + ")";
            // The select-all box is checked only when every item is ticked. For example, with 5
            // items and 5 ticked it is checked, and with 4 ticked it is cleared. An empty list
            // gives 0 == 0, which checks the box.
            if (selectedcount == vehiclechecklist.Items.Count)
                vehiclecheck.Checked = true;
            else
                vehiclecheck.Checked = false;
            btnMainGo_Click(sender, e);
        }
        catch { }

    }

    #endregion

    #region Go

    /// <summary>
    /// Both selection handlers call this method, so the spreadsheet is rebuilt from the current
    /// ticks after every change as well as on a button press.
    /// </summary>
    protected void btnMainGo_Click(object sender, EventArgs e)
    {
        loaddata();

    }
    #endregion
}

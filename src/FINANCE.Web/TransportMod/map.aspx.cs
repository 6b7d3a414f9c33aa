/*
 * Builds the vehicle map's markers from one query of vehicle_position and serializes them to JSON.
 * Each row becomes a dictionary keyed by column alias. An empty result or a failed read is
 * reported in the page's errmsg label rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Script.Serialization;

public partial class map : System.Web.UI.Page
{
    DAccess2 d2 = new DAccess2();

    #region Markers

    // The vehicles' positions as a JSON array, an object for each: title, lat, lng and description.
    public string ConvertDataTabletoString()
    {
        List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
        try
        {
            // Ordering by VehicleID fixes the order of the markers in the array.
            DataSet ds = d2.select_method_wo_parameter("select VehicleID as title, Latitude as lat, Longitude as lng, Place as description from vehicle_position order by VehicleID", "Text");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Dictionary<string, object> row = new Dictionary<string, object>();
                foreach (DataColumn col in ds.Tables[0].Columns)
                {
                    // The keys are the query's aliases, so the JSON objects carry title, lat, lng
                    // and description.
                    row.Add(col.ColumnName, dr[col]);
                }
                rows.Add(row);
            }
            if (rows.Count == 0)
                errmsg.Text = "No vehicle position found";
        }
        catch (Exception ex)
        {
            errmsg.Text = "Vehicle positions could not be read: " + ex.Message;
        }
        // After an exception, rows holds only what was read before it, so an empty list still
        // serializes, as "[]".
        return new JavaScriptSerializer().Serialize(rows);
    }

    #endregion
}

/*
 * Runs a query through the ADO.NET provider that the ERP connection string names, and returns
 * every result set it yields in a DataSet.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

// Data access of the ERP: runs a query through the provider and connection string that web.config names.
public class DAccess2
{
    public DataSet select_method_wo_parameter(string query, string type)
    {
        ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["ERP"];
        DbProviderFactory factory = DbProviderFactories.GetFactory(setting.ProviderName);
        DataSet ds = new DataSet();
        using (DbConnection con = factory.CreateConnection())
        {
            con.ConnectionString = setting.ConnectionString;
            DbDataAdapter da = factory.CreateDataAdapter();
            da.SelectCommand = con.CreateCommand();
            da.SelectCommand.CommandText = query;
            // type must spell a CommandType member exactly, such as "Text" or "StoredProcedure";
            // Enum.Parse is case-sensitive here and throws on any other string.
            da.SelectCommand.CommandType = (CommandType)Enum.Parse(typeof(CommandType), type);
            // Fill opens the closed connection itself and closes it again, so no explicit Open is
            // needed.
            da.Fill(ds);
        }
        return ds;
    }
}

using System;
using System.Configuration;
using System.Data;
using Npgsql;

/// <summary>
/// Runs the FT stored procedures on the FT database (connection string "FTConString" in web.config).
/// </summary>
public class ADO
{
    public string errorText = string.Empty;
    private NpgsqlConnection objConnection;

    public ADO()
    {
        objConnection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["FTConString"].ConnectionString);
    }

    /// <summary>
    /// Runs the stored procedure with the values as its parameters, in order; errorText holds the error of a failure.
    /// </summary>
    public DataTable GetDataTable(ref ADO ado, string storedProcedure, params string[] values)
    {
        DataTable dt = new DataTable();
        ado.errorText = string.Empty;
        try
        {
            if (ado.objConnection.State != ConnectionState.Open)
            {
                ado.objConnection.Open();
            }
            using (NpgsqlCommand cmd = new NpgsqlCommand(storedProcedure, ado.objConnection))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                foreach (string value in values)
                {
                    cmd.Parameters.Add(new NpgsqlParameter { Value = value });
                }
                using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
            }
        }
        catch (Exception ex)
        {
            ado.errorText = ex.Message;
        }
        return dt;
    }

    public void CloseConnection(ref ADO ado)
    {
        ado.objConnection.Close();
    }
}

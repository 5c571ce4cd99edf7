using System;
using System.Data;

public class SharedFunctions
{
    /// <summary>
    /// Returns the token when it is a known security, else 0.
    /// </summary>
    public int ValidateToken_New(int token, int userId, string sessionId, ADO ado)
    {
        DataTable dt = ado.GetDataTable(ref ado, "selExchInstrSecID", "0", "0", "0", "0", token.ToString());
        if (ado.errorText.Length == 0 && dt.Rows.Count > 0)
        {
            return token;
        }
        return 0;
    }
}

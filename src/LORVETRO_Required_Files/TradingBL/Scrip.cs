/*
 * Reads scrip-master and security data from PostgreSQL with parameterised SQL, each query going
 * through Fill on a new connection built from the connection string the caller passes.
 * GetLookupFromDb turns matching rows into Scrip objects for the lookup control. The other two
 * reads return the raw security_info row or the pre-open status. No connection is kept between
 * calls.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using Npgsql;

namespace LORVETRO.TradingBL
{
    /// <summary>
    /// A scrip of the scrip master (table scrip), with the reads of its security data.
    /// </summary>
    public class Scrip
    {
        public int TokenNo { get; set; }
        public int MarketSegmentId { get; set; }
        public string ExchangeName { get; set; }
        public string InstrumentName { get; set; }
        public string Symbol { get; set; }
        public string Series { get; set; }
        public string ExpiryDate { get; set; }
        public string StrikePrice { get; set; }
        public string OptionType { get; set; }

        /// <summary>
        /// Tables[0]: the security's row of table security_info, none for an unknown security.
        /// </summary>
        public static DataSet GetSecurityInfoData(string conString, int exchangeSegmentId, int token)
        {
            DataSet dSet = new DataSet();
            // With no match, Tables[0] still exists but has zero rows.
            dSet.Tables.Add(Fill(conString, "SELECT * FROM security_info WHERE exchangesegmentid = @segment AND tokenno = @token",
                new NpgsqlParameter("segment", exchangeSegmentId), new NpgsqlParameter("token", token)));
            return dSet;
        }

        /// <summary>
        /// The scrips that match the filter's set fields (a symbol matches from its start), null when none does.
        /// </summary>
        public static Collection<Scrip> GetLookupFromDb(string conString, Scrip filter)
        {
            // Zero and empty-string filter fields mean "any", so a new Scrip with only Symbol set
            // searches every segment. A null symbol becomes '', and the LIKE then matches every
            // symbol. Matching ignores case, and "%" or "_" in the symbol act as wildcards.
            // Example: Symbol "rel" with ExchangeName "NSE" finds NSE scrips whose symbol starts
            // with "REL".
            DataTable dt = Fill(conString, "SELECT * FROM scrip WHERE (@token = 0 OR tokenno = @token) AND (@segment = 0 OR marketsegmentid = @segment)"
                + " AND (@exchange = '' OR exchangename = @exchange) AND (@instrument = '' OR instrumentname = @instrument)"
                + " AND upper(symbol) LIKE upper(@symbol) || '%' ORDER BY symbol, marketsegmentid, tokenno",
                new NpgsqlParameter("token", filter.TokenNo), new NpgsqlParameter("segment", filter.MarketSegmentId),
                new NpgsqlParameter("exchange", filter.ExchangeName ?? string.Empty), new NpgsqlParameter("instrument", filter.InstrumentName ?? string.Empty),
                new NpgsqlParameter("symbol", filter.Symbol ?? string.Empty));
            if (dt.Rows.Count == 0)
            {
                // The tablet lookup control shows its no-result label when this is null.
                return null;
            }
            Collection<Scrip> scrips = new Collection<Scrip>();
            foreach (DataRow dRow in dt.Rows)
            {
                // The SQL names columns in lower case, and DataRow falls back to a
                // case-insensitive name match. A null text column becomes "" through
                // DBNull.ToString.
                scrips.Add(new Scrip
                {
                    TokenNo = Convert.ToInt32(dRow["TokenNo"]),
                    MarketSegmentId = Convert.ToInt32(dRow["MarketSegmentId"]),
                    ExchangeName = dRow["ExchangeName"].ToString(),
                    InstrumentName = dRow["InstrumentName"].ToString(),
                    Symbol = dRow["Symbol"].ToString(),
                    Series = dRow["Series"].ToString(),
                    ExpiryDate = dRow["ExpiryDate"].ToString(),
                    StrikePrice = dRow["StrikePrice"].ToString(),
                    OptionType = dRow["OptionType"].ToString()
                });
            }
            return scrips;
        }

        /// <summary>
        /// The security's special pre-open status (table spos_status), -1 when it has none.
        /// </summary>
        public static int GetMCXSXSPOSStatus(string conString, int exchangeSegmentId, int token)
        {
            DataTable dt = Fill(conString, "SELECT sposstatus FROM spos_status WHERE exchangesegmentid = @segment AND tokenno = @token",
                new NpgsqlParameter("segment", exchangeSegmentId), new NpgsqlParameter("token", token));
            // Only the first row counts when several match.
            return dt.Rows.Count == 0 ? -1 : Convert.ToInt32(dt.Rows[0][0]);
        }

        private static DataTable Fill(string conString, string sql, params NpgsqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            // Fill opens the closed connection and closes it when done. The using block disposes
            // it even when the query throws.
            using (NpgsqlConnection objConnection = new NpgsqlConnection(conString))
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, objConnection))
            {
                da.SelectCommand.Parameters.AddRange(parameters);
                da.Fill(dt);
            }
            return dt;
        }
    }
}

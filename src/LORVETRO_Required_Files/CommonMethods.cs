/*
 * Turns a user's comma-separated market segments into the exchange-and-instrument string used by
 * the lookup and order-entry code, and adds two small helpers for "key=value" items and number
 * display. AllowedExchInst looks each segment up in the fixed SegmentInstruments table and drops
 * those whose kind is switched off. It then groups the instruments under their exchange in
 * first-seen order and joins the result. AllowedExchInstForOE makes the same call with spot always
 * included.
 */
using System;
using System.Collections.Generic;

namespace LORVETRO
{
    public class CommonMethods
    {
        // Each market segment: its kind, its exchange and its instruments, as GetExchangeId of the Security Info page names them.
        private static readonly string[][] SegmentInstruments =
        {
            new[] { "CM", "Equity", "NSE", "EQUITIES" },
            new[] { "FO", "Derivatives", "NSE", "FUTIDX,FUTSTK,OPTIDX,OPTSTK" },
            new[] { "BSECM", "Equity", "BSE", "EQUITIES" },
            new[] { "BSEDERIVATIVE", "Derivatives", "BSE", "FUTIDX,FUTSTK,OPTIDX,OPTSTK" },
            new[] { "MCX", "Commodity", "MCX", "FUTCOM,OPTFUT" },
            new[] { "MCXSX", "Spot", "MCX", "SPOT,COM" },
            new[] { "NCDEXFO", "Commodity", "NCDEX", "FUTCOM,COMMODITIES,COMDTY" },
            new[] { "NCDEX", "Spot", "NCDEX", "SPOT,COM" },
            new[] { "NSEL", "Spot", "NSEL", "SPTCOM" },
            new[] { "NSELSPOT", "Spot", "NSEL", "COM" },
            new[] { "MSEFO", "Currency", "MSE", "FUTCUR,FUTINT,OPTCUR" },
            new[] { "MSECM", "Currency", "MSE", "CUR" },
            new[] { "NSECDSFO", "Currency", "NSECDS", "FUTCUR" },
            new[] { "NSECDSCM", "Currency", "NSECDS", "CUR" },
            new[] { "BSECDSFO", "Currency", "BSECDS", "FUTCUR" },
            new[] { "BSECDSCM", "Currency", "BSECDS", "CUR" },
            new[] { "MCXSXCM", "Equity", "MSE", "EQUITIES" },
            new[] { "MSEFIMDEBT", "FIM", "MSE-FIM", "DEBT" }
        };

        /// <summary>
        /// The value held under key among "key=value" items, string.Empty when it is absent.
        /// </summary>
        public static string FindValue(string[] items, string key)
        {
            foreach (string item in items)
            {
                // An item with no '=' gives -1 and one starting with '=' gives 0, so neither can
                // match. The first matching item wins, e.g. key "Token" over {"Market=NSE",
                // "Token=22"} returns "22".
                int index = item.IndexOf('=');
                if (index > 0 && item.Substring(0, index) == key)
                {
                    return item.Substring(index + 1);
                }
            }
            return string.Empty;
        }

        public static string FormatNumber(double value, int decimals)
        {
            // The "N" format uses the current culture's group separators, e.g. 1234.5 with 2
            // decimals gives "1,234.50" under an en-US culture.
            return value.ToString("N" + decimals);
        }

        /// <summary>
        /// The exchanges of the allowed segments with their instruments, of the kinds included,
        /// as "EXCHANGE:INSTRUMENT,INSTRUMENT|EXCHANGE:INSTRUMENT" (CONST_EX_ALLOWED of JS/Lookup.js).
        /// The MSE-FIM instruments are those of lstMCXSXFIMInstruments when it is given.
        /// </summary>
        public static string AllowedExchInst(bool includeEquity, bool includeDerivatives, bool includeCommodity, bool includeCurrency,
            string exchangesAllowed, List<string> lstMCXSXFIMInstruments, bool includeMCXSXFIM, bool includeSpot)
        {
            // Keyed by the kind column of SegmentInstruments; each kind in that table has an entry
            // here, so the lookup below always finds one.
            Dictionary<string, bool> kindIncluded = new Dictionary<string, bool>
            {
                { "Equity", includeEquity }, { "Derivatives", includeDerivatives }, { "Commodity", includeCommodity },
                { "Currency", includeCurrency }, { "FIM", includeMCXSXFIM }, { "Spot", includeSpot }
            };
            List<string> exchanges = new List<string>();
            Dictionary<string, List<string>> instruments = new Dictionary<string, List<string>>();
            // Segments are trimmed before matching, so "CM, FO" works. An empty string yields one
            // empty segment, which matches no row and gives an empty result.
            foreach (string segment in exchangesAllowed.Split(','))
            {
                string[] row = Array.Find(SegmentInstruments, r => r[0] == segment.Trim());
                // Segment names absent from the table, such as MCDXCD of
                // TradingConstants.MarketSegment, are skipped.
                if (row == null || !kindIncluded[row[1]])
                {
                    continue;
                }
                // Several segments can share an exchange (CM and FO both map to NSE), so the
                // exchange joins the ordered list once and later segments append to its
                // instruments. A segment repeated in the input repeats its instruments.
                if (!instruments.ContainsKey(row[2]))
                {
                    exchanges.Add(row[2]);
                    instruments[row[2]] = new List<string>();
                }
                // FIM rows take the user's own instrument list when it is given, else the table's
                // "DEBT".
                instruments[row[2]].AddRange(row[1] == "FIM" && lstMCXSXFIMInstruments != null ? lstMCXSXFIMInstruments.ToArray() : row[3].Split(','));
            }
            // Example: "CM,FO,BSECM" with all kinds included gives
            // "NSE:EQUITIES,FUTIDX,FUTSTK,OPTIDX,OPTSTK|BSE:EQUITIES".
            return string.Join("|", exchanges.ConvertAll(e => e + ":" + string.Join(",", instruments[e])));
        }

        /// <summary>
        /// AllowedExchInst for order entry, over the segments that the user is logged in to; spot included.
        /// </summary>
        public static string AllowedExchInstForOE(bool includeEquity, bool includeDerivatives, bool includeCommodity, bool includeCurrency,
            string loginAllowed, List<string> lstMCXSXFIMInstruments, bool includeMCXSXFIM)
        {
            // Spot is forced on; the other kinds pass through unchanged.
            return AllowedExchInst(includeEquity, includeDerivatives, includeCommodity, includeCurrency, loginAllowed, lstMCXSXFIMInstruments, includeMCXSXFIM, true);
        }
    }
}

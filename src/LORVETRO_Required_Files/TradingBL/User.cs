using System.Collections.Generic;

namespace LORVETRO.TradingBL
{
    /// <summary>
    /// A signed-in user. The allowed segments are names of TradingConstants.MarketSegment, comma separated.
    /// </summary>
    public class User
    {
        public UserInfo UserInfo { get; set; }
        public string ExchangesAllowed { get; set; }
        public string LoginAllowed { get; set; }
        public List<string> LstMCXSXFIMInstruments { get; set; }
    }

    public class UserInfo
    {
        public string OMConString { get; set; }
        public string OCTransactionDBConString { get; set; }
    }
}

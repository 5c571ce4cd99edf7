/*
 * Two enums numbered from 1 in the same order, so matching members share a value, e.g.
 * MarketSegment.FO and ExchangeSegment.NSEFNO are both 2.
 */
namespace LORVETRO.TradingBL
{
    public class TradingConstants
    {
        public enum MarketSegment
        {
            CM = 1, FO, BSECM, BSEDERIVATIVE, MCX, MCXSX, NCDEXFO, NCDEX, NSEL, NSELSPOT, MSEFO, MSECM,
            NSECDSFO, NSECDSCM, BSECDSFO, BSECDSCM, MCXSXCM, MCDXCD, MCXCDS, NCDEXCDS, MSEFIMDEBT
        }

        public enum ExchangeSegment
        {
            NSECM = 1, NSEFNO, BSECM, BSEDERIVATIVE, MCXFNO, MCXSX, NCDEXFO, NCDEX, NSEL, NSELSPOT, MSEFO, MSECM,
            NSECDSFO, NSECDSCM, BSECDSFO, BSECDSCM, MCXSXCM, MCDXCD, MCXCDS, NCDEXCDS, MSEFIMDEBT
        }
    }
}

/*
 * Opens the page the way a market-watch link does: SD holds '|'-separated key=value items keyed by
 * the TWConnector values. It checks the rendered cells for equity, MSE-FIM debt and MSE scrips,
 * the phone path when items are missing, and how bad and unknown tokens are handled.
 */
using System;
using Xunit;

namespace OdinWebCommon.Tests
{
    /// <summary>
    /// The page opened from a market-watch link: SD=1=market|2=token|3=exchange|4=description.
    /// </summary>
    public class MarketWatchLinkTests
    {
        private static string Open(string sd, string userAgent = null)
        {
            // SD is escaped whole, so its '|' and '=' reach the page as one query value; a null
            // agent adds no User-Agent header.
            return new Site().Get("?SD=" + Uri.EscapeDataString(sd), userAgent);
        }

        [Fact]
        public void NseEquityShowsItsInformation()
        {
            string page = Open("1=1|2=2885|3=NSE|4=NSE RELIANCE EQ");

            Assert.Equal("RELIANCE INDUSTRIES LTD", Site.Cell(page, "tdSecurityName"));
            Assert.Equal("INE002A01018", Site.Cell(page, "tdISIN"));
            Assert.Equal("1", Site.Cell(page, "tdMarketLot"));
            Assert.Equal("0.05", Site.Cell(page, "tdPriceTick"));
            Assert.Equal("13,532,472,634.00", Site.Cell(page, "tdIssuedCapital"));
            // Dates appear in the same day-month-year form that HelperTests pins for
            // ConvertToDate.
            Assert.Equal("14Aug2026", Site.Cell(page, "tdStartDate"));
            Assert.Equal("15Aug2026", Site.Cell(page, "tdEndDate"));
            Assert.Equal("Yes", Site.Cell(page, "tdAuction"));
            Assert.Contains("Call Auction", Site.Cell(page, "tdAuctionCaption"));
            // The equity page renders the bond caption cell without its coupon text.
            Assert.DoesNotContain("Coupon Rate", Site.Cell(page, "tdCouponRateCaption"));
        }

        [Fact]
        public void MseFimDebtShowsItsBondRows()
        {
            // For MSE-FIM debt the bond rows carry values and the coupon caption shows.
            string page = Open("1=21|2=5001|3=MSE-FIM|4=MSE-FIM NHAI30");

            Assert.Equal("7.50", Site.Cell(page, "tdCouponRate"));
            Assert.Equal("Half Yearly", Site.Cell(page, "tdCouponFrequency"));
            Assert.Equal("15Mar2030", Site.Cell(page, "tdMaturityDate"));
            Assert.Contains("Coupon Rate", Site.Cell(page, "tdCouponRateCaption"));
        }

        [Fact]
        public void McxsxEquityShowsEquitiesAndItsSpecialPreOpen()
        {
            // An MSE link shows EQUITIES as instrument type and fills the special pre-open cell,
            // while purpose renders empty.
            string page = Open("1=17|2=3001|3=MSE|4=MSE MSEI EQ");

            Assert.Equal("EQUITIES", Site.Cell(page, "tdInstrumentType"));
            Assert.Equal("Yes", Site.Cell(page, "tdSPreOpen"));
            Assert.Equal("", Site.Cell(page, "tdPurpose"));
        }

        [Fact]
        public void MobileTakesExchangeAndDescriptionFromTheScripMaster()
        {
            // Without items 3 and 4, a desktop request shows no name, but a phone agent finds the
            // exchange and description from the scrip master.
            Assert.Equal("", Site.Cell(Open("1=3|2=532540"), "tdSecurityName"));
            Assert.Equal("TATA CONSULTANCY SERVICES LTD", Site.Cell(Open("1=3|2=532540", Site.MobileAgent), "tdSecurityName"));
        }

        [Fact]
        public void BadTokenShowsTheMessageAndLogsTheErrorWhileUnknownTokenShowsNothing()
        {
            // The log length is taken first so that only text appended by this request is
            // searched.
            int logged = Site.ErrorLog().Length;
            // A non-numeric token fails to parse; the page shows the message and the log gets the
            // method name and exception type.
            string page = Open("1=1|2=X12|3=NSE|4=NSE BAD");
            Assert.Contains("Security information is not available", page);
            Assert.Contains("PopulateSecurityInfo: System.FormatException", Site.ErrorLog().Substring(logged));

            // A numeric token with no data leaves the cells empty and shows no message.
            page = Open("1=1|2=424242|3=NSE|4=NSE UNKNOWN");
            Assert.Equal("", Site.Cell(page, "tdSecurityName"));
            Assert.Equal("", Site.Cell(page, "tdMarketLot"));
            Assert.DoesNotContain("Security information is not available", page);
        }
    }
}

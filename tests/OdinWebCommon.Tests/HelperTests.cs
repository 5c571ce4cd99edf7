/*
 * Calls the static helpers of the security-info page and of CommonMethods directly, with no served
 * page. It covers the mapping of exchange names and market segments to ExchangeSegment ids, date
 * formatting, the non-blank check, reading key=value items and building the allowed exchange and
 * instrument strings.
 */
using System.Collections.Generic;
using LORVETRO;
using Xunit;
using ExchangeSegment = LORVETRO.TradingBL.TradingConstants.ExchangeSegment;
using MarketSegment = LORVETRO.TradingBL.TradingConstants.MarketSegment;

namespace OdinWebCommon.Tests
{
    public class HelperTests
    {
        [Fact]
        public void PageHelpersMapSegmentsDatesAndValues()
        {
            // NSE with EQUITIES is expected to map to NSEFNO, not NSECM, so any change to that
            // pairing fails here.
            Assert.Equal((int)ExchangeSegment.NSEFNO, Tablet_SecurityInfoTablet.GetExchangeId("NSE", "EQUITIES"));
            Assert.Equal((int)ExchangeSegment.BSEDERIVATIVE, Tablet_SecurityInfoTablet.GetExchangeId("BSE", "OPTSTK"));
            Assert.Equal((int)ExchangeSegment.NCDEX, Tablet_SecurityInfoTablet.GetExchangeId("NCDEX", "SPOT"));
            // A pair with no mapping gives -1 rather than throwing.
            Assert.Equal(-1, Tablet_SecurityInfoTablet.GetExchangeId("BSE", "CUR"));

            Assert.Equal((int)ExchangeSegment.NSECM, Tablet_SecurityInfoTablet.GetMappedMarketSegmentId((int)MarketSegment.CM));
            Assert.Equal((int)ExchangeSegment.MCXSXCM, Tablet_SecurityInfoTablet.GetMappedMarketSegmentId((int)MarketSegment.MCXSXCM));
            // An id that is no MarketSegment value also gives -1.
            Assert.Equal(-1, Tablet_SecurityInfoTablet.GetMappedMarketSegmentId(999));

            // Pins the text produced for a stored number in the given format; LinkTests expects
            // the same form in the date cells.
            Assert.Equal("14Aug2026", Tablet_SecurityInfoTablet.ConvertToDate(1471132800, "ddMMMyyyy"));

            // Both empty and "0" count as blank, while a value with surrounding spaces still
            // passes.
            Assert.False(Tablet_SecurityInfoTablet.CheckNonBlankNonZero(""));
            Assert.False(Tablet_SecurityInfoTablet.CheckNonBlankNonZero("0"));
            Assert.True(Tablet_SecurityInfoTablet.CheckNonBlankNonZero(" 5 "));
        }

        [Fact]
        public void FindValueReadsKeyValueItems()
        {
            // Only the first '=' splits an item, so "4=A=B" yields "A=B".
            string[] items = { "1=17", "12=x", "4=A=B" };

            Assert.Equal("17", CommonMethods.FindValue(items, "1"));
            Assert.Equal("A=B", CommonMethods.FindValue(items, "4"));
            // Keys are compared whole, so "2" does not match "12=x", and a missing key gives
            // string.Empty, not null.
            Assert.Equal(string.Empty, CommonMethods.FindValue(items, "2"));
        }

        [Fact]
        public void AllowedExchInstKeepsTheIncludedKinds()
        {
            List<string> fim = new List<string> { "CB", "GS" };

            // The result is "market:instruments" groups joined by '|', and the user's FIM list is
            // joined with commas after "MSE-FIM:".
            Assert.Equal("NSE:EQUITIES|MSE-FIM:CB,GS", CommonMethods.AllowedExchInst(true, false, true, false, "CM, FO,MCXSX,MSEFIMDEBT", fim, true, false));
            Assert.Equal("NSE:FUTIDX,FUTSTK,OPTIDX,OPTSTK|MCX:SPOT,COM", CommonMethods.AllowedExchInst(false, true, false, false, "CM,FO,MCXSX,MSEFIMDEBT", fim, false, true));
            // A null FIM list still yields the DEBT group for MSEFIMDEBT.
            Assert.Equal("MSE-FIM:DEBT", CommonMethods.AllowedExchInstForOE(false, false, false, false, "MSEFIMDEBT", null, true));
        }
    }
}

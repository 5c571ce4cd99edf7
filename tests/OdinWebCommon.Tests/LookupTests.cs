/*
 * Drives the served security-info page over HTTP. A quoteSymbol query lists matching scrips, and a
 * post-back of the hidden fields that Lookup.js fills shows the picked scrip's details. The market
 * list follows the user's allowed exchanges and the ReqMktSeg query. Expected names and values
 * come from the data behind the site.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace OdinWebCommon.Tests
{
    /// <summary>
    /// The symbol lookup, and a picked scrip posted back as Lookup.js posts it.
    /// </summary>
    public class LookupTests
    {
        /// <summary>
        /// The listing is loaded first on the same Site, so the post-back carries that page's
        /// hidden fields and session.
        /// </summary>
        private static string Pick(string token, string segmentId)
        {
            Site site = new Site();
            string listed = site.Get("?quoteSymbol=t");
            // hdnConcatValues joins token and segment id with '$', in the order of the two single
            // fields; the empty btnSubmit entry puts the submit button in the form as a click
            // would.
            return site.PostBack(listed, new Dictionary<string, string>
            {
                { "hidSelToken", token }, { "hidSelSegId", segmentId }, { "hdnConcatValues", token + "$" + segmentId }, { "btnSubmit", "" }
            });
        }

        [Fact]
        public void QuoteSymbolListsTheScrip()
        {
            string page = new Site().Get("?quoteSymbol=tcs");

            // SelectScrip receives the token and then the segment id, the same pair that Pick
            // posts.
            Assert.Contains("onclick=\"SelectScrip(532540, 3); return false;\"", page);
            Assert.Contains(">TCS</a>", page);
            // The search matches symbols by prefix, so "tcs" must not list other scrips.
            Assert.DoesNotContain("RELIANCE", page);
        }

        [Fact]
        public void PickedScripShowsItsInformationWithTheAuctionRowsOnlyForPreOpen()
        {
            string page = Pick("2885", "1");
            Assert.Equal("RELIANCE INDUSTRIES LTD", Site.Cell(page, "tdSecurityName"));
            Assert.Equal("0.05", Site.Cell(page, "tdPriceTick"));
            Assert.Equal("13,532,472,634.00", Site.Cell(page, "tdIssuedCapital"));
            Assert.Equal("Yes", Site.Cell(page, "tdAuction"));
            Assert.Equal("No", Site.Cell(page, "tdPCA"));

            page = Pick("532540", "3");
            Assert.Equal("TATA CONSULTANCY SERVICES LTD", Site.Cell(page, "tdSecurityName"));
            // With pre-open disabled, the auction and PCA rows are not rendered at all, so Cell
            // returns null instead of an empty string.
            Assert.Equal("Disable", Site.Cell(page, "tdPreOpen"));
            Assert.Null(Site.Cell(page, "tdAuction"));
            Assert.Null(Site.Cell(page, "tdPCACaption"));
            // After the post-back, SetSelScripList marks the picked scrip's link with class
            // "selected".
            Assert.Contains("class=\"selected\">TCS</a>", page);
        }

        [Fact]
        public void PickedUnknownSecurityCodeIsNotAvailable()
        {
            Assert.Contains("Result Not Available", Pick("424242", "1"));
        }

        [Fact]
        public void MarketsAndInstrumentsAreThoseAllowed()
        {
            string page = new Site().Get();
            // The first option, with an empty value, is the "All" item added when no ReqMktSeg is
            // given.
            Assert.Equal(new[] { "", "NSE", "BSE", "MSE", "MSE-FIM" }, Markets(page));
            Assert.Contains("CONST_EX_ALLOWED='NSE:EQUITIES,FUTIDX,FUTSTK,OPTIDX,OPTSTK|BSE:EQUITIES|MSE:EQUITIES|MSE-FIM:DEBT';", page);

            // Module=OE gives a narrower allowed string.
            Assert.Contains("CONST_EX_ALLOWED='NSE:EQUITIES|BSE:EQUITIES';", new Site().Get("?Module=OE"));
        }

        [Fact]
        public void TabletRequestLimitsTheMarketAndShowsTheLoginError()
        {
            // ReqMktSeg leaves only that market and drops "All"; the LOGINALLOWEDERROR text
            // appears in the lookup's error label.
            string page = new Site().Get("?ReqMktSeg=BSE&LOGINALLOWEDERROR=BSE+login+not+allowed", Site.TabletAgent);

            Assert.Equal(new[] { "BSE" }, Markets(page));
            Assert.Contains("<span id=\"LookupUC_lblErrMsg\" class=\"error\">BSE login not allowed</span>", page);

            page = new Site().Get("?LOGINALLOWEDERROR=Login+not+allowed", Site.TabletAgent);
            Assert.Equal(new[] { "", "NSE", "BSE", "MSE", "MSE-FIM" }, Markets(page));
            Assert.Contains("class=\"error\">Login not allowed</span>", page);
        }

        private static string[] Markets(string page)
        {
            // Finds the market select by its rendered name and returns each option's value in page
            // order.
            string list = Regex.Match(page, "<select name=\"LookupUC\\$DDLMarket\".*?</select>", RegexOptions.Singleline).Value;
            MatchCollection options = Regex.Matches(list, "<option[^>]*value=\"([^\"]*)\"");
            string[] values = new string[options.Count];
            for (int i = 0; i < options.Count; i++)
            {
                values[i] = options[i].Groups[1].Value;
            }
            return values;
        }
    }
}

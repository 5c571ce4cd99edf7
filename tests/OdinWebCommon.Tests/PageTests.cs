/*
 * Checks that a plain GET for a signed-in session renders the popup header's back link and title,
 * the lookup's market list and the detail captions.
 */
using Xunit;

namespace OdinWebCommon.Tests
{
    public class PageTests
    {
        [Fact]
        public void PageOpensForTheSignedInUser()
        {
            string page = new Site().Get();

            Assert.Contains("<a class=\"back\" href=\"#\" onclick=\"javascript:history.back(); return false;\">Back</a>Security Info", page);
            Assert.Contains("id=\"LookupUC_DDLMarket\"", page);
            Assert.Contains("Security Name:", page);
            Assert.Contains("MaturityDate", page);
        }
    }
}

/*
 * Checks that only the exact company name "Kodiak" gets its own disclaimer text. Lowercase
 * "kodiak" and null both get the general text.
 */
using Xunit;

namespace LandeRel.Tests
{
    public class SupplierChainDisclaimerTests
    {
        [Theory]
        [InlineData("Kodiak", "Modifying the speed of ANY SUMMITRIDGE EV (PELVIRIO) product above 25 mph")]
        [InlineData("kodiak", "This product is for Golf cars and Low Speed Vehicle (LSV) applications.")]
        [InlineData(null, "This product is for Golf cars and Low Speed Vehicle (LSV) applications.")]
        public void KodiakGetsItsOwnTextAndOthersTheGeneralOne(string companyName, string start)
        {
            Assert.StartsWith(start, SupplierChainDisclaimer.GetDisclaimer(companyName));
        }
    }
}

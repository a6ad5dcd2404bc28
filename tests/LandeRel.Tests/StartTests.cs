/*
 * Checks that starting the app leaves MainPage at the navigation root, with the dealer tabs for
 * the paired type pushed above it.
 */
using Xunit;

namespace LandeRel.Tests
{
    public class StartTests : PhoneTest
    {
        [Theory]
        [InlineData("TAC", typeof(DealerTabbedPage))]
        [InlineData("TSX", typeof(DealerTabbedPageTSX))]
        public void StartShowsMainPageThenTheDealerTabsOfThePairedType(string type, System.Type dealerPage)
        {
            StartApp(type);

            Assert.IsType<MainPage>(Navigation.RootPage);
            // TAC gets DealerTabbedPage and TSX gets DealerTabbedPageTSX.
            Assert.IsType(dealerPage, Navigation.CurrentPage);
        }
    }
}

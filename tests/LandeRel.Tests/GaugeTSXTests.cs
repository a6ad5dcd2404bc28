/*
 * Tests the TSX gauge tab: its fault popup, the lock and unlock images and the units label.
 * StartWithFaults seeds the start-up bitfield and the low and high run time bitfields, then waits
 * for MainViewModelTSX to hold them. ShowFaults taps the error image and expects exactly one modal
 * page. The popup text lists one line for each set bit, grouped under start-up and run time
 * headings. Clear Errors writes zero to all three fault parameters and closes the popup.
 */
using System;
using System.Linq;
using Phone;
using Xamarin.Forms;
using Xunit;

namespace LandeRel.Tests
{
    public class GaugeTSXTests : PhoneTest
    {
        GaugeTSXPage StartWithFaults(int startUp, int runTimeLow, int runTimeHigh)
        {
            StartApp("TSX");
            Controller.Readings["PAR_STARTUP_ERRORS"] = startUp;
            Controller.Readings["PAR_RUNTIME_ERRORS_LOW"] = runTimeLow;
            Controller.Readings["PAR_RUNTIME_ERRORS_HIGH"] = runTimeHigh;
            WaitFor(() => ViewModelLocator.MainViewModelTSX.PAR_STARTUP_ERRORS == startUp
                && ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_LOW == runTimeLow
                && ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_HIGH == runTimeHigh);
            return Tab<GaugeTSXPage>();
        }

        CustomYesNoBox ShowFaults(GaugeTSXPage gauge)
        {
            Tap(gauge.FindByName<ActionImage>("ErrorImage"));
            // Single fails the test when no popup or more than one popup is on the modal stack.
            return (CustomYesNoBox)Navigation.Navigation.ModalStack.Single();
        }

        static void Tap(CustomYesNoBox popup, string button)
        {
            // Popup buttons are matched by their text among the Button children of ButtonsLayout,
            // and exactly one must match.
            Tap(popup.FindByName<StackLayout>("ButtonsLayout").Children.OfType<Button>().Single(b => b.Text == button));
        }

        [Fact]
        public void FaultPopupListsTheSetBitsAndClearErrorsWritesZeros()
        {
            // Two start-up bits and three run time bits, two in the low word and one in the high
            // word, must give two and three message lines.
            CustomYesNoBox popup = ShowFaults(StartWithFaults(1 | 4, 128 | 32768, 2));

            Assert.Equal("Faults", popup.Title);
            Assert.Equal("Start Up Errors\n\nInvalid Throttle Type\nMax Greater Than Min\n\nRun Time Errors\n\nPot 1 Fault\nLoss Of Field Current\nCAN Communications Timeout\n",
                popup.FindByName<Label>("MessageLabel").Text);

            Tap(popup, "Clear Errors");

            // Clear Errors writes parameters 182, 183 and 184, so the test waits until all three
            // have arrived.
            WaitFor(() => Controller.Parameters.Count == 3);
            Assert.All(new[] { 182, 183, 184 }, number => Assert.Equal(0, Controller.Parameters[number]));
            Assert.Empty(Navigation.Navigation.ModalStack);
        }

        [Fact]
        public void FaultPopupMailOpensTheFaultsMail()
        {
            CustomYesNoBox popup = ShowFaults(StartWithFaults(0, 0, 8));

            Tap(popup, "Mail");

            // With only a high-word bit set, the start-up heading is still in the mail body, with
            // no lines under it.
            Assert.Equal("mailto:PleasePutYourDealersEmailAddressHere?subject=FAULTS&body=Start Up Errors\n\n\nRun Time Errors\n\nLow Battery Limiting\n",
                Uri.UnescapeDataString(Take(PhonePlatform.Uris).OriginalString));
        }

        [Fact]
        public void NoFaultBitShowsNoPopup()
        {
            GaugeTSXPage gauge = StartWithFaults(0, 0, 0);

            Tap(gauge.FindByName<ActionImage>("ErrorImage"));

            // With every fault bitfield at zero, tapping the image opens no popup.
            Assert.Empty(Navigation.Navigation.ModalStack);
        }

        [Theory]
        [InlineData("LockImage", 0)]
        [InlineData("UnlockImage", 1)]
        public void LockAndUnlockWriteTheLockThenApply(string image, float locked)
        {
            StartApp("TSX");

            Tap(Tab<GaugeTSXPage>().FindByName<ActionImage>(image));

            // Parameter 199 is written after the lock value, so once it arrives, parameter 2
            // already holds 0 for lock or 1 for unlock.
            WaitFor(() => Controller.Parameters.ContainsKey(199));
            Assert.Equal(locked, Controller.Parameters[2]);
            Assert.Equal(1, Controller.Parameters[199]);
        }

        [Theory]
        [InlineData(0, "Miles")]
        [InlineData(1, "Kilometers")]
        public void UnitsFollowMilesOrKilometers(float milesOrKilometers, string units)
        {
            StartApp("TSX");
            Controller.Readings["MILESORKILOMETERS"] = milesOrKilometers;
            WaitFor(() => ViewModelLocator.MainViewModelTSX.MILESORKILOMETERS == milesOrKilometers);
            GaugeTSXPage gauge = Tab<GaugeTSXPage>();

            // The dealer leaves the gauge tab and comes back to it.
            ((IPageController)gauge).SendDisappearing();
            ((IPageController)gauge).SendAppearing();

            // The label is read after the page disappears and appears again, so the test covers
            // the units the page shows on reappearing.
            Assert.Equal(units, gauge.FindByName<Label>("UnitsLabel").Text);
        }
    }
}

/*
 * Checks the dealer parameters tab of a paired TAC controller by recording which parameter numbers
 * and values its buttons write. Each test seeds tire diameter and rear axle ratio readings and
 * waits until the main view model holds them. It then taps buttons and reads the controller's
 * written parameters. Tire steps are written halved: with a diameter of 20, plus writes (20 + .1)
 * / 2 = 10.05 to parameter 155. Axle steps go to parameter 156 unhalved. At their bounds the step
 * buttons write nothing, so only Save's value 1 reaches parameter 50.
 */
using Xamarin.Forms;
using Xunit;

namespace LandeRel.Tests
{
    public class DealerParametersTests : PhoneTest
    {
        /// <summary>
        /// Returns the tab only after the view model shows both seeded readings, so every step
        /// starts from them and not from a default.
        /// </summary>
        DealerParametersPage StartWithReadings(float tireDiameter, float rearAxleRatio)
        {
            StartApp("TAC");
            Controller.Readings["TIREDIAMETER"] = tireDiameter;
            Controller.Readings["REARAXLERATIO"] = rearAxleRatio;
            WaitFor(() => ViewModelLocator.MainViewModel.TIREDIAMETER == tireDiameter && ViewModelLocator.MainViewModel.REARAXLERATIO == rearAxleRatio);
            return Tab<DealerParametersPage>();
        }

        [Theory]
        [InlineData("TireSizePlusButton", 155, (20 + .1) / 2)]
        [InlineData("TireSizeMinusButton", 155, (20 - .1) / 2)]
        [InlineData("RearAxlePlusButton", 156, 10 + .1)]
        [InlineData("RearAxleMinusButton", 156, 10 - .1)]
        [InlineData("SaveChangesButton", 50, 1)]
        public void EachButtonWritesItsParameter(string button, int parameterNumber, double value)
        {
            DealerParametersPage page = StartWithReadings(20, 10);

            Tap(page.FindByName<Button>(button));

            WaitFor(() => Controller.Parameters.ContainsKey(parameterNumber));
            // The double from InlineData is cast to float, so the value the test expects and the
            // written value are compared at the same precision.
            Assert.Equal((float)value, Controller.Parameters[parameterNumber]);
        }

        [Theory]
        [InlineData(30, 20, "TireSizePlusButton", "RearAxlePlusButton")]
        [InlineData(7, 6, "TireSizeMinusButton", "RearAxleMinusButton")]
        public void ButtonsAtTheirBoundsWriteNothing(float tireDiameter, float rearAxleRatio, string tireButton, string axleButton)
        {
            DealerParametersPage page = StartWithReadings(tireDiameter, rearAxleRatio);

            // Diameter 30 and ratio 20 sit at the top bound and 7 and 6 at the bottom, so these
            // taps are expected to write nothing.
            Tap(page.FindByName<Button>(tireButton));
            Tap(page.FindByName<Button>(axleButton));
            Tap(page.FindByName<Button>("SaveChangesButton"));

            // Writes go out in order, so once Save has arrived nothing else is on its way.
            WaitFor(() => Controller.Parameters.ContainsKey(50));
            // Save's write is the only entry, which shows that neither step button wrote anything.
            Assert.Single(Controller.Parameters);
        }

        [Fact]
        public void TopSpeedSheetWritesTheChosenSpeedAndCancelWritesNothing()
        {
            DealerParametersPage page = StartWithReadings(20, 10);
            // The button name is used as it stands in the page.
            Button speedButton = page.FindByName<Button>("VehilceSpeedLimitButton");

            Tap(speedButton);
            // Cancelling the action sheet must leave parameter 154 unwritten, and the later Save
            // write marks the point by which it would have arrived.
            Take(Phone.PhonePlatform.ActionSheets).SetResult("Cancel");
            Tap(page.FindByName<Button>("SaveChangesButton"));
            WaitFor(() => Controller.Parameters.ContainsKey(50));
            Assert.False(Controller.Parameters.ContainsKey(154));

            Tap(speedButton);
            // The chosen sheet entry is written as its number, 35, to parameter 154.
            Take(Phone.PhonePlatform.ActionSheets).SetResult("35 Miles/Hour");
            WaitFor(() => Controller.Parameters.ContainsKey(154));
            Assert.Equal(35, Controller.Parameters[154]);
        }
    }
}

/*
 * Checks the status line that StatusPage builds from the TAC readings. State, foot switch and
 * throttle vary between cases while the other readings are held fixed. The expected text is a
 * blank first line followed by the state line and the reason line.
 */
using Xamarin.Forms;
using Xunit;

namespace LandeRel.Tests
{
    public class StatusPageTests : PhoneTest
    {
        [Theory]
        [InlineData(10, 1, 2, "Vehicle is in the Forward state.", "Driving")]
        [InlineData(0, 0, 0, "Vehicle is in the Reset state.", "Waiting For Key")]
        public void StatusFollowsTheReadings(float state, float footSwitch, float throttle, string stateLine, string reasonLine)
        {
            StartApp("TAC");
            Controller.Readings["STATE"] = state;
            // These readings stay the same in both cases, so only state, foot switch and throttle
            // change the expected reason.
            Controller.Readings["ISVEHICLELOCKED"] = 0;
            Controller.Readings["KEYIN"] = 0;
            Controller.Readings["DISABLEBRAKESWITCH"] = 1;
            Controller.Readings["DISABLEANALOGBRAKE"] = 1;
            Controller.Readings["FOOTSW"] = footSwitch;
            Controller.Readings["VTHROTTLEV"] = throttle;
            Controller.Readings["THROTTLEMIN"] = 1;
            Controller.Readings["THROTTLEMAX"] = 4;
            // The page is created only once the view model holds the seeded state and throttle.
            WaitFor(() => ViewModelLocator.MainViewModel.STATE == state && ViewModelLocator.MainViewModel.VTHROTTLEV == throttle);
            StatusPage page = new StatusPage();

            Navigation.PushAsync(page);

            Label status = page.FindByName<Label>("StatusLabel");
            // FormattedText can be null before the page sets it, so the null-conditional keeps the
            // wait from throwing.
            WaitFor(() => status.FormattedText?.ToString() == "\n" + stateLine + "\n" + reasonLine);
        }
    }
}

/*
 * Cuts the link to the controller and checks the timeout handling. The number of timeout alerts
 * depends on the controller type and platform, from 0 for TAC on Android to 3 for TSX on iOS.
 * LockWhileSilent queues a lock write while the controller is silent and waits for the alert that
 * offers Cancel. It then reconnects the controller and returns that alert. Answering yes sends the
 * queued writes, and answering Cancel drops them and stops reading.
 */
using System.Linq;
using System.Threading;
using Phone;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace LandeRel.Tests
{
    public class LostLinkTests : PhoneTest
    {
        [Theory]
        [InlineData("TAC", Device.Android, 0)]
        [InlineData("TSX", Device.Android, 1)]
        [InlineData("TAC", Device.iOS, 2)]
        [InlineData("TSX", Device.iOS, 3)]
        public void SilentControllerRaisesTheTimeoutAlerts(string type, string runtimePlatform, int alerts)
        {
            StartApp(type, runtimePlatform);
            ManualResetEventSlim timeout = new ManualResetEventSlim();
            // Subscribing before the link is cut ensures the "Hi" message cannot be missed. Its
            // arrival marks that the timeout has happened.
            MessagingCenter.Subscribe<DeviceComunication>(this, "Hi", sender => timeout.Set());

            Controller.IsConnected = false;

            Assert.True(timeout.Wait(5000));
            // MessagingCenter is static, so the subscription is removed before the next test.
            MessagingCenter.Unsubscribe<DeviceComunication>(this, "Hi");
            Assert.Equal(alerts, PhonePlatform.Alerts.Count);
            Assert.All(PhonePlatform.Alerts, alert => Assert.StartsWith("Device Communication timeout", alert.Message));
        }

        AlertArguments LockWhileSilent()
        {
            StartApp("TSX", Device.iOS);
            Controller.IsConnected = false;
            Tap(Tab<GaugeTSXPage>().FindByName<ActionImage>("LockImage"));
            // The controller stays silent until the reconnect alert shows, so the lock write is
            // still queued when the test reconnects.
            WaitFor(() => PhonePlatform.Alerts.Any(alert => alert.Cancel == "Cancel"));
            Controller.IsConnected = true;
            return PhonePlatform.Alerts.Single(alert => alert.Cancel == "Cancel");
        }

        [Fact]
        public void ReconnectYesSendsWhatWasQueued()
        {
            AlertArguments reconnect = LockWhileSilent();
            Assert.Equal("Device Communication timeout.  Reconnect?", reconnect.Message);

            reconnect.SetResult(true);

            WaitFor(() => Controller.Parameters.ContainsKey(199));
            // The queued lock reaches parameter 2 as 0, followed by parameter 199.
            Assert.Equal(0, Controller.Parameters[2]);
        }

        [Fact]
        public void ReconnectCancelDropsTheQueueAndStops()
        {
            LockWhileSilent().SetResult(false);
            Controller.Readings["PAR_TEMPERATURE"] = 71;

            // The pause leaves time for a write or a reading update that should not happen after
            // Cancel.
            Thread.Sleep(500);

            Assert.Empty(Controller.Parameters);
            Assert.NotEqual(71, ViewModelLocator.MainViewModelTSX.PAR_TEMPERATURE);
        }
    }
}

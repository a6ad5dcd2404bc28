/*
 * Base for the app tests. It installs the phone platform, pairs a single controller of the given
 * type, starts the app, and gives helpers to reach pages, tap controls and wait. WaitFor polls a
 * condition on the main thread. Take pulls the next alert, sheet or URI that the platform records.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Devices.Bluetooth;
using Phone;
using Xamarin.Forms;
using Xunit;

// The view models and MessagingCenter are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LandeRel.Tests
{
    /// <summary>
    /// Boots the phone stand-in with one paired controller and starts the app on it.
    /// </summary>
    public abstract class PhoneTest
    {
        /// <summary>
        /// The controller paired by StartApp, whose Readings the tests seed and whose Parameters
        /// they inspect.
        /// </summary>
        protected BluetoothController Controller;
        protected App App;

        protected void StartApp(string type, string runtimePlatform = Device.Android)
        {
            PhonePlatform.Install(runtimePlatform);
            // The paired list is static, so it is cleared to keep a controller from an earlier
            // test out of this one.
            BluetoothController.PairedControllers.Clear();
            Controller = new BluetoothController("LR-0001", type);
            BluetoothController.PairedControllers.Add(Controller);
            App = new App();
            PhonePlatform.Start(App);
        }

        protected NavigationPage Navigation => (NavigationPage)App.MainPage;

        /// <summary>
        /// Single fails when the current tabbed page has none or more than one tab of type T.
        /// </summary>
        protected T Tab<T>() where T : Page => ((TabbedPage)Navigation.CurrentPage).Children.OfType<T>().Single();

        /// <summary>
        /// Waits until the condition, read on the phone's main thread, holds.
        /// </summary>
        protected static void WaitFor(Func<bool> condition)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (!OnMainThread(condition))
            {
                // Polling every 20 ms, the wait fails after 5 seconds with "timed out".
                Assert.True(stopwatch.Elapsed < TimeSpan.FromSeconds(5), "timed out");
                Thread.Sleep(20);
            }
        }

        protected static T OnMainThread<T>(Func<T> read)
        {
            T value = default(T);
            Device.BeginInvokeOnMainThread(() => value = read());
            return value;
        }

        protected static void Tap(Button button)
        {
            button.SendClicked();
        }

        /// <summary>
        /// The image must carry exactly one gesture recognizer, and it must be a
        /// TapGestureRecognizer.
        /// </summary>
        protected static void Tap(Image image)
        {
            ((TapGestureRecognizer)image.GestureRecognizers.Single()).SendTapped(image);
        }

        protected static T Take<T>(System.Collections.Concurrent.BlockingCollection<T> shown)
        {
            // Fails with "nothing shown" when no item arrives within 5 seconds.
            Assert.True(shown.TryTake(out T item, TimeSpan.FromSeconds(5)), "nothing shown");
            return item;
        }
    }
}

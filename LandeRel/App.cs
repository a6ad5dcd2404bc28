/*
 * When at least one controller is paired, a link is built to the first one, every direct tab of
 * the dealer page is hooked to it, and only then is the link's timer started. That order means
 * writes from a tab already reach the link's queue, and the graph handler already hears the first
 * packet. Nested pages inside a tab are not walked. A TSXParametersTabbedPage is joined as a
 * whole.
 */
using System.Linq;
using Devices.Bluetooth;
using Xamarin.Forms;

namespace LandeRel
{
    /// <summary>
    /// The app the phone starts: the main page, then the dealer pages of the paired controller's
    /// type, each joined to the link.
    /// </summary>
    public class App : Application
    {
        /// <summary>
        /// This is null until OnStart finds a paired controller, and JoinToDevice relies on it
        /// being set.
        /// </summary>
        DeviceComunication deviceComunication;

        public App()
        {
            MainPage = new NavigationPage(new MainPage());
        }

        protected override async void OnStart()
        {
            BluetoothController controller = BluetoothController.PairedControllers.FirstOrDefault();
            // With nothing paired, the app stays on the main page and no link or timer is created.
            if (controller == null)
                return;

            deviceComunication = new DeviceComunication(controller);
            // Any type other than "TAC", "TSX" included, gets the TSX pages, which matches the
            // view model the link picks by the same test.
            TabbedPage dealerPage = controller.Type == "TAC" ? (TabbedPage)new DealerTabbedPage() : new DealerTabbedPageTSX();
            foreach (Page tab in dealerPage.Children)
                JoinToDevice(tab);

            deviceComunication.Start();
            await MainPage.Navigation.PushAsync(dealerPage);
        }

        /// <summary>
        /// Hands a tab's parameter writes to the link, and the link's news to the tab.
        /// </summary>
        void JoinToDevice(Page tab)
        {
            // These are separate ifs, not else-ifs, so a tab that passes several tests gets every
            // matching hookup.
            if (tab is DealerParametersPage dealerParametersPage)
                dealerParametersPage.AddParamValuesToQueue += deviceComunication.AddParamValuesToQueue;

            if (tab is DealerTechnicalReportPage dealerTechnicalReportPage)
                dealerTechnicalReportPage.AddParamValuesToQueue += deviceComunication.AddParamValuesToQueue;

            if (tab is DealerTechnicalReportTSXPage dealerTechnicalReportTSXPage)
                dealerTechnicalReportTSXPage.AddParamValuesToQueue += deviceComunication.AddParamValuesToQueue;

            if (tab is GaugeTSXPage gaugeTSXPage)
            {
                gaugeTSXPage.AddParamValuesToQueue += deviceComunication.AddParamValuesToQueue;
                gaugeTSXPage.ReconnectToSelectedDevice += deviceComunication.ReconnectToSelectedDevice;
                gaugeTSXPage.CancelReconnectToSelectedDevice += deviceComunication.CancelReconnectToSelectedDevice;
            }

            if (tab is TSXParametersTabbedPage tsxParametersTabbedPage)
            {
                tsxParametersTabbedPage.AddParamValuesToQueue += deviceComunication.AddParamValuesToQueue;
                deviceComunication.PacketReceived += (sender, e) => tsxParametersTabbedPage.AddPointsToGraphForPacket1();
            }
        }
    }
}

/*
 * A tabbed page bound to the shared main view model that, on iOS only, answers a "Hi" message from
 * DeviceComunication with a communication timeout alert.
 */
using System;
using Xamarin.Forms;

namespace LandeRel
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class DealerTabbedPage : TabbedPage
    {        
        public DealerTabbedPage()
        {
            InitializeComponent();
            BindingContext = ViewModelLocator.MainViewModel;

            // On other platforms no subscription is made, so this alert never appears there.
            if (Device.OS == TargetPlatform.iOS)
            {
                Xamarin.Forms.MessagingCenter.Subscribe<DeviceComunication>(this, "Hi", (sender) => 
                {

                    DisplayMessage();
                });
            }
        }

        /// <summary>
        /// Message of communication that triggred while time limit exceeded in Communication
        /// </summary>
        void DisplayMessage()
        {
            // MessagingCenter runs the handler on the sender's thread, so the alert is queued onto
            // the main thread.
            Device.BeginInvokeOnMainThread(() =>
                {
                    DisplayAlert("Error", "Device Communication timeout", "OK");
                });
        }
    }
}

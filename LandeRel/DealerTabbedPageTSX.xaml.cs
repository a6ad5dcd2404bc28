/*
 * Mirrors DealerTabbedPage but binds to the TSX main view model, and on iOS shows the same timeout
 * alert when DeviceComunication sends "Hi".
 */
using System;
using Xamarin.Forms;

namespace LandeRel
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class DealerTabbedPageTSX : TabbedPage
    {        
        public DealerTabbedPageTSX()
        {
            InitializeComponent();
            BindingContext = ViewModelLocator.MainViewModelTSX;

            if (Device.OS == TargetPlatform.iOS)
            {
                // Both tabbed pages subscribe to the same message, so if both exist, each one
                // shows its own alert.
                Xamarin.Forms.MessagingCenter.Subscribe<DeviceComunication>(this, "Hi", (sender) =>
                {

                    DisplayMessage();
                });
            }
        }
        void DisplayMessage()
        {
            Device.BeginInvokeOnMainThread(() =>
                {
                    DisplayAlert("Error", "Device Communication timeout", "OK");
                });
        }
    }
}

/*
 * Turns the dealer settings controls into numbered parameter writes. Each handler builds a
 * SetParameterEventArgs holding a parameter number and a float value, then raises
 * AddParamValuesToQueue and leaves sending to its subscribers. Top speed goes out as parameter 154
 * after an action sheet choice, tire size as 155, rear axle ratio as 156, and the save button as
 * 50 with value 1. Tire and axle steps are computed from the current values in
 * ViewModelLocator.MainViewModel. On iOS the page also shows a timeout alert when
 * DeviceComunication sends the "Hi" message.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LandeRel
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DealerParametersPage : ContentPage
    {
        SetParameterEventArgs SetParameterEventArgs;
        /// <summary>
        /// Starts with an empty delegate, so the handlers can raise it without a null check even
        /// when nothing has subscribed.
        /// </summary>
        public event EventHandler<SetParameterEventArgs> AddParamValuesToQueue = delegate { };
        /// <summary>
        /// These strings are both the sheet's buttons and the case labels in
        /// TopSpeedActionSheetCallback, so changing one means changing the other.
        /// </summary>
        string[] TopSpeeds = new String[] { "13 Miles/Hour", "19 Miles/Hour", "25 Miles/Hour", "35 Miles/Hour" };

        public DealerParametersPage()
        {
            InitializeComponent();
            if (Device.OS == TargetPlatform.iOS)
                MessagingCenter.Subscribe<DeviceComunication>(this, "Hi", (sender) =>
                {
                    DisplayMessage();
                });
        }

        void DisplayMessage()
        {
            // The message callback may run off the UI thread, so the alert is moved onto the main
            // thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                DisplayAlert("Error", "Device Communication timeout", "OK");
            });
        }

        void OnButtonClicked(object sender, EventArgs args)
        {
            if (sender == VehilceSpeedLimitButton)
            {
                DisplayActionSheet("Please Select Top Speed", "Cancel", null, TopSpeeds)
                        .ContinueWith(TopSpeedActionSheetCallback);
                return;
            }
        }
        void TopSpeedActionSheetCallback(Task<String> task)
        {
            // Choosing Cancel or dismissing the sheet gives a result that matches no case, so
            // nothing is queued.
            switch (task.Result)
            {
                case "13 Miles/Hour":
                    QueParameter(154, 13);
                    break;
                case "19 Miles/Hour":
                    QueParameter(154, 19);
                    break;
                case "25 Miles/Hour":
                    QueParameter(154, 25);
                    break;
                case "35 Miles/Hour":
                    QueParameter(154, 35);
                    break;
            }
        }

        void QueParameter(byte ParameterNumber, float ParameterValue)
        {
            SetParameterEventArgs SetParameterEventArgs = new SetParameterEventArgs(
                ParameterNumber, ParameterValue, null);
            AddParamValuesToQueue(this, SetParameterEventArgs);
        }

        void SaveChangesButton_Clicked(object sender, EventArgs e)
        {
            // Uses the same queue path as the settings, with the fixed pair 50 and 1.
            QueParameter(50, 1);
        }

        void TireSizePlusButton_Clicked(object sender, EventArgs e)
        {
            if (ViewModelLocator.MainViewModel.TIREDIAMETER < 30)
            {
                // Sends half the stepped diameter, so a current value of 24 is sent as (24 + 0.1)
                // / 2 = 12.05.
                SetParameterEventArgs = new SetParameterEventArgs(155, (float)(ViewModelLocator.MainViewModel.TIREDIAMETER + .1) / 2, null);
                AddParamValuesToQueue(this, SetParameterEventArgs);
            }

        }

        void TireSizeMinusButton_Clicked(object sender, EventArgs e)
        {
            if (ViewModelLocator.MainViewModel.TIREDIAMETER > 7)
            {
                SetParameterEventArgs = new SetParameterEventArgs(155, (float)(ViewModelLocator.MainViewModel.TIREDIAMETER - .1) / 2, null);
                AddParamValuesToQueue(this, SetParameterEventArgs);
            }

        }

        void RearAxlePlusButton_Clicked(object sender, EventArgs e)
        {
            if (ViewModelLocator.MainViewModel.REARAXLERATIO < 20)
            {
                // Unlike tire size, the ratio is sent without halving, so 4.0 is sent as 4.1.
                SetParameterEventArgs = new SetParameterEventArgs(156, (float)(ViewModelLocator.MainViewModel.REARAXLERATIO + .1), null);
                AddParamValuesToQueue(this, SetParameterEventArgs);
            }


        }

        void RearAxleMinusButton_OnPressed(object sender, EventArgs e)
        {

        }

        void RearAxleMinusButton_Clicked(object sender, EventArgs e)
        {
            if (ViewModelLocator.MainViewModel.REARAXLERATIO > 6)
            {
                // Steps down by 0.1 only while the ratio is above 6, so 6.5 is sent as 6.4.
                SetParameterEventArgs = new SetParameterEventArgs(156, (float)(ViewModelLocator.MainViewModel.REARAXLERATIO - .1), null);
                AddParamValuesToQueue(this, SetParameterEventArgs);
            }
        }


    }
}

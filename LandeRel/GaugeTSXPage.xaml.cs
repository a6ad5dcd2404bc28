/*
 * Shows a gauge page bound to the shared MainViewModelTSX and turns user actions into parameter
 * writes that other code picks up through the AddParamValuesToQueue event. Taps on the lock and
 * unlock images queue fixed parameter pairs. A tap on the error image decodes three fault bit
 * fields into text and, if any bit is set, shows a popup that can mail the text or queue a clear.
 * On iOS a "Hi" message from DeviceComunication raises a reconnect prompt, and the answer is
 * passed on through the reconnect or cancel events.
 */
using System;

using Xamarin.Forms;
using System.Timers;
using System.Threading;
using System.Threading.Tasks;
namespace LandeRel
{
    public partial class GaugeTSXPage : ContentPage
    {
        /// <summary>
        /// Fault text and section titles, rebuilt by each DisplayFaultMessage call and read later
        /// by the popup close handler and AlertDismissedCallback, so those handlers see the text
        /// from the most recent decode.
        /// </summary>
        string strStartUpFaults;
        string strRunTimeFaults;
        string strStartUpTitle;
        string strRunTimeTitle;

        /// <summary>
        /// Each event starts with an empty delegate, so Invoke is safe even when no handler has
        /// subscribed.
        /// </summary>
        public event EventHandler<SetParameterEventArgs> AddParamValuesToQueue = delegate { };
        public event EventHandler<EventArgs> ReconnectToSelectedDevice = delegate { };
        public event EventHandler<EventArgs> CancelReconnectToSelectedDevice = delegate { };

        public bool bBlockTimeout;

        public GaugeTSXPage()
        {
            InitializeComponent();
            // This is the same view model instance whose fault and unit fields the handlers below
            // read.
            this.BindingContext = ViewModelLocator.MainViewModelTSX;

            ErrorImage.ParentAction += DisplayFaultMessage;
            LockImage.ParentAction += VehicleLock;
            UnlockImage.ParentAction += VehicleUnlock;
            // The reconnect prompt is wired up only on iOS.
            if (Device.OS == TargetPlatform.iOS)
            {
                MessagingCenter.Subscribe<DeviceComunication>(this, "Hi", (sender) =>
                {
                    DisplayMessage();
                });
            }


        }

        private void DisplayMessage()
        {
            // Runs the alert on the UI thread, whichever thread sent the message.
            Device.BeginInvokeOnMainThread(() =>
            {
                // The continuation runs only after the alert is dismissed, so reading task.Result
                // there does not block.
                DisplayAlert("Error", "Device Communication timeout.  Reconnect?", "Yes", "Cancel").ContinueWith(ReconnectAlertDismissedCallback);
               
                 
            });

        }

        void ReconnectAlertDismissedCallback(Task<bool> task)
        {
          
            // True means the user chose "Yes" and false means "Cancel", so exactly one of the two
            // events below is raised. Both are raised with a null sender and null args.
            string result = task.Result ? "Yes" : "Cancel";

            if (result == "Yes")
            {
                ReconnectToSelectedDevice.Invoke(null, null);
            }

            if (result == "Cancel")
            {

                CancelReconnectToSelectedDevice.Invoke(null, null);

            }
        }



        void VehicleUnlock(object sender, EventArgs e)
        {
            // Writes 1.0 to parameter 2 and then 1.0 to parameter 199, in that order.
            SetParameterEventArgs oEvent;
                        
            oEvent = new SetParameterEventArgs(2, 1.0f, null);
            AddParamValuesToQueue.Invoke(this, oEvent);
            oEvent = new SetParameterEventArgs(199, 1.0f, null);
            AddParamValuesToQueue.Invoke(this, oEvent);
  
        }

        void VehicleLock(object sender, EventArgs e)
        {
            // Matches VehicleUnlock except that parameter 2 gets 0.0, so the two differ only in
            // that value.
            SetParameterEventArgs oEvent;
           
            oEvent = new SetParameterEventArgs(2, 0.0f, null);
            AddParamValuesToQueue.Invoke(this, oEvent);
            oEvent = new SetParameterEventArgs(199, 1.0f, null);
            AddParamValuesToQueue.Invoke(this, oEvent);

        }
        /// <summary>
        /// Queues one write through the same event as the lock handlers, with null as the third
        /// argument.
        /// </summary>
        void QueParameter(byte ParameterNumber, float ParameterValue)
        {
            SetParameterEventArgs oEvent;

            oEvent = new SetParameterEventArgs(ParameterNumber, ParameterValue, null);
            AddParamValuesToQueue.Invoke(this, oEvent);
        }
        void DisplayFaultMessage(object sender, EventArgs e)
        {
            
            // The popup close handler below compares the pressed button against these exact
            // strings.
            string[] buttons = { "Clear Errors", "Mail", "Cancel" };
            strStartUpTitle = "Start Up Errors\n\n";
            strRunTimeTitle = "Run Time Errors\n\n";

            // Starts at null, and appending to a null string yields just the appended text. For
            // example, PAR_STARTUP_ERRORS = 5 sets bits 1 and 4, giving "Invalid Throttle
            // Type\nMax Greater Than Min\n".
            strStartUpFaults = null;
            if ((ViewModelLocator.MainViewModelTSX.PAR_STARTUP_ERRORS & 1) == 1)
            {
                
                strStartUpFaults += "Invalid Throttle Type\n"; 
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_STARTUP_ERRORS & 2) == 2)
            {
                  strStartUpFaults += "Min Greater Than Max\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_STARTUP_ERRORS & 4) == 4)
            {
                strStartUpFaults += "Max Greater Than Min\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_STARTUP_ERRORS & 8) == 8)
            {
                strStartUpFaults += "Throttle Range To Small\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_STARTUP_ERRORS & 16) == 16)
            {
                strStartUpFaults += "Field Current Sensor Calib\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_STARTUP_ERRORS & 32) == 32)
            {
                strStartUpFaults += "Arm Current Sensor Calib\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_STARTUP_ERRORS & 64) == 64)
            {
                strStartUpFaults += "Temp Current Sensor Calib\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_STARTUP_ERRORS & 128) == 128)
            {
                strStartUpFaults += "Hardware Shut Down\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_STARTUP_ERRORS & 256) == 256)
            {
                strStartUpFaults += "Watch Dog Reset\n";
            }
            /////////////////////////////Run Time Faults////////////////////////
            strRunTimeFaults = null;
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_LOW & 1) == 1)
            {
                strRunTimeFaults += "Aux Coil Over Current\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_LOW & 2) == 2)
            {
                strRunTimeFaults += "Lin Coil Over Current\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_LOW & 4) == 4)
            {
                strRunTimeFaults += "Lift Coil Over Current\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_LOW & 8) == 8)
            {
                strRunTimeFaults += "Steer Coil Over Current\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_LOW & 16) == 16)
            {
                strRunTimeFaults += "Forward Coil Over Current\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_LOW & 32) == 32)
            {
                strRunTimeFaults += "Reverse Coil Over Current\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_LOW & 64) == 64)
            {
                strRunTimeFaults += "Hardware Shut Down\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_LOW & 128) == 128)
            {
                
                strRunTimeFaults += "Pot 1 Fault\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_LOW & 256) == 256)
            {
                strRunTimeFaults += "Pot 2 Fault\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_LOW & 512) == 512)
            {
                strRunTimeFaults += "Both Direction Switches\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_LOW & 1024) == 1024)
            {
                strRunTimeFaults += "Over Temperature\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_LOW & 2048) == 2048)
            {
                strRunTimeFaults += "Battery Over Voltage\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_LOW & 4096) == 4096)
            {
                strRunTimeFaults += "Battery Under Voltage\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_LOW & 8192) == 8192)
            {
                strRunTimeFaults += "Base Discharged\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_LOW & 16384) == 16384)
            {
                strRunTimeFaults += "Under Temperature\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_LOW & 32768) == 32768)
            {
                strRunTimeFaults += "Loss Of Field Current\n";
            }
            ///////////////////Run Time Faults 2//////////////////////
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_HIGH & 1) == 1)
            {
                strRunTimeFaults += "Unknown Error Trap\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_HIGH & 2) == 2)
            {

                strRunTimeFaults += "CAN Communications Timeout\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_HIGH & 4) == 4)
            {
                strRunTimeFaults += "Motor Thermal Limiting\n";
            }
            if ((ViewModelLocator.MainViewModelTSX.PAR_RUNTIME_ERRORS_HIGH & 8) == 8)
            {
                strRunTimeFaults += "Low Battery Limiting\n";
            }

            // If no bit is set in any of the three fields, both strings become "No Faults" and no
            // popup is shown. If only one group is empty, that section shows just its title.
            if (strStartUpFaults == null && strRunTimeFaults == null)
            {
                strStartUpFaults = "No Faults";
                strRunTimeFaults = "No Faults";
            }
            else
            {

                Device.BeginInvokeOnMainThread(() =>
                {
                    // The body is the start-up title and faults, a blank line, then the run-time
                    // title and faults.
                    CustomYesNoBox oPopUp = new CustomYesNoBox("Faults", strStartUpTitle+strStartUpFaults + "\n"+strRunTimeTitle+strRunTimeFaults, buttons);

                    oPopUp.PopupClosed += (object o, CustomYesNoBoxClosedArgs closedArgs) =>
                    {


                        if (closedArgs.Button == "Mail")
                        {

                            // The mail body is made by plain concatenation of the fault fields as
                            // they stand when the popup closes.
                            Device.OpenUri(new Uri("mailto:PleasePutYourDealersEmailAddressHere?subject=FAULTS&body=" + strStartUpTitle + strStartUpFaults + "\n" + strRunTimeTitle + strRunTimeFaults));
                        }
                        if (closedArgs.Button == "Clear Errors")
                        {
                            // Clear Errors writes 0.0 to parameters 182, 183 and 184 through
                            // QueParameter. The view model values are not changed here.
                            QueParameter(182, 0.0f);
                            QueParameter(183, 0.0f);
                            QueParameter(184, 0.0f);
                       
                        }



                    };
                    
                    oPopUp.Show();

                                     
                   
                });

            }
        }
        /// <summary>
        /// Handles a string-result alert: only "Mail" acts, opening the same mail body on the UI
        /// thread. Any other result does nothing.
        /// </summary>
        private void AlertDismissedCallback(Task<string> task)
        {
            string result = task.Result;

            if (result == "Mail")
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    Device.OpenUri(new Uri("mailto:support@vehicle-support.example?subject=FAULTS&body=" + strStartUpTitle + strStartUpFaults + "\n" + strRunTimeTitle + strRunTimeFaults));
                   

                });
           
                        
            }
        }
        protected override void OnAppearing()
        {

            // Sets the unit label before the base call: any nonzero MILESORKILOMETERS gives
            // "Kilometers", and exactly 0.0 gives "Miles".
            if (ViewModelLocator.MainViewModelTSX.MILESORKILOMETERS != 0.0f)
            {
                ViewModelLocator.MainViewModelTSX.KILOMETERSORMILES = "Kilometers";
            }
            else
            {
                ViewModelLocator.MainViewModelTSX.KILOMETERSORMILES = "Miles";
            }

            base.OnAppearing();

           
        }

            /// <summary>
            /// Member i corresponds to mask 1 &lt;&lt; i in the start-up checks of
            /// DisplayFaultMessage, with InvalidThrottleType = bit 1 and WatchDogReset = bit 256.
            /// </summary>
            enum StartUpFaults
        {
            InvalidThrottleType,
            MinGreaterThanMax,
            MaxGreaterThanMin,
            ThrottleRangeToSmall,
            FieldCurrentSensorCalib,
            ArmCurrentSesorCalib,
            TempSensorCalib,
            HwShutDown,
            WatchDogReset

        }
        /// <summary>
        /// Member i corresponds to mask 1 &lt;&lt; i in the PAR_RUNTIME_ERRORS_LOW checks, 16
        /// members for bits 1 to 32768.
        /// </summary>
        enum RunTimeFaults
        {
            AuxCoilOverCurrent,
            LinCoilOverCurrent,
            LiftCoilOverCurrent,
            SteerCoilOverCurrent,
            FwdCoilOverCurrent,
            RevCoilOverCurrent,
            HwShutDown,
            Pot1Fault,
            Pot2Fault,
            BothDirSwitches,
            OverTemp,
            BatteryOverVoltage,
            BatteryUnderVoltage,
            BaseDisCharged,
            UnderTemp,
            LossOfFieldCurrent
        }
        /// <summary>
        /// Member i corresponds to mask 1 &lt;&lt; i in the PAR_RUNTIME_ERRORS_HIGH checks, bits 1
        /// to 8.
        /// </summary>
        enum RunTimeFaults2
        {
            UnknownError,
            MasterRemoteTimeout,
            MotorOverTemp,
            BDILimiting
        }

    }
}

/*
 * Shows a growing log of vehicle status on a label while the page is visible. OnAppearing clears
 * the log and its repeat memory, then starts a background loop; OnDisappearing cancels that loop
 * through a shared token source. About every 50 ms the loop reads fields from
 * ViewModelLocator.MainViewModel on the main thread. It appends a line naming the state and, for
 * most states, a detail line explaining what the vehicle is waiting for. Lines equal to the
 * previous one of the same kind are skipped, so the log grows only when something changes.
 */
using System;
using System.Collections.Concurrent;
using ParseManager;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfNumericUpDown.XForms;
namespace LandeRel
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StatusPage : ContentPage
    {
        /// <summary>
        /// A new source is created on each appearance, and its token stops the loop started at that
        /// time.
        /// </summary>
        CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Holds every line appended since the page appeared and is reassigned to the label after
        /// each append.
        /// </summary>
        FormattedString formattedString;
        string oldStateString;
        /// <summary>
        /// Cleared whenever a new state line is added, so the same detail line can appear again
        /// under the new state heading.
        /// </summary>
        string oldString;
        public StatusPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            // Resetting these fields gives each visit an empty log, and a fresh source replaces
            // the one cancelled on the last disappearance.
            cancellationTokenSource = new CancellationTokenSource();
            formattedString = new FormattedString();
            oldStateString = null;
            oldString = null;
            // The token is captured before the task starts, so the worker keeps watching this
            // visit's token even after the field is replaced on a later appearance.
            CancellationToken token = cancellationTokenSource.Token;
            Task.Factory.StartNew(() => ShowStatus(token), token);
        }
        protected override void OnDisappearing()
        {
            // This only signals the loop, which sees it at its next pass, so an update already
            // queued to the main thread can still run.
            cancellationTokenSource.Cancel();
        }

        /// <summary>
        /// Values outside 0 to 13 return null, which concatenation renders as nothing, for example
        /// "Vehicle is in the  state.".
        /// </summary>
        string GetVehicleStateFromInt(short state)
        {
            string str = null;
            switch (state)
            {
                case 0:
                    str = "Reset";
                    break;
                case 1:
                    str = "Charger Or Tow Connection Check";
                    break;
                case 2:
                    str = "Throttle Zero Startup Check";
                    break;
                case 3:
                    str = "Throttle Saturation Startup Check";
                    break;
                case 4:
                    str = "Reverse Buzzer Check";
                    break;
                case 5:
                    str = "DC Bus Check";
                    break;
                case 6:
                    str = "Start up Parking Brake Check";
                    break;
                case 7:
                    str = "Startup";
                    break;
                case 8:
                    str = "Neutral";
                    break;
                case 9:
                    str = "Neutral Transition";
                    break;
                case 10:
                    str = "Forward";
                    break;
                case 11:
                    str = "Reverse";
                    break;
                case 12:
                    str = "DropBrake";
                    break;
                case 13:
                    str = "Error";
                    break;
            }
            return str;
        }
        void AddStateString(string strAdd)
        {
            // If STATE stays at 10 across many polls, only one "Forward" line is added.
            if (strAdd != oldStateString)
            {
                Span span1 = new Span();
                oldStateString = strAdd;
                oldString = null;
                strAdd = Environment.NewLine + strAdd;
                span1.Text = strAdd;
                formattedString.Spans.Add(span1);
                StatusLabel.FormattedText = formattedString;
            }
        }

        void AddString(string strAdd)
        {
            // This compares only against the last detail line, so the sequence A, B, A appends all
            // three lines.
            if (strAdd != oldString)
            {
                Span span1 = new Span();
                oldString = strAdd;
                strAdd = Environment.NewLine + strAdd;
                span1.Text = strAdd;
                formattedString.Spans.Add(span1);
                StatusLabel.FormattedText = formattedString;
            }
        }

        /// <summary>
        /// Runs on a worker task started in OnAppearing and polls every 50 ms until the token
        /// handed to it is cancelled. Cancellation surfaces as an exception, which the empty catch ends
        /// quietly. UI work is marshalled to the main thread.
        /// </summary>
        void ShowStatus(CancellationToken token)
        {
			try 
			{
				while (true) {
					token.ThrowIfCancellationRequested ();
					if (token.IsCancellationRequested) {
						throw new Exception ();
					}
					// The label must be changed on the UI thread, and the lambda reads the model
					// when it runs, not when it is queued.
					Device.BeginInvokeOnMainThread (() => {
						AddStateString("Vehicle is in the " + GetVehicleStateFromInt((short)ViewModelLocator.MainViewModel.STATE) + " state.");
						switch ((short)ViewModelLocator.MainViewModel.STATE) {
						case 0:
							if (ViewModelLocator.MainViewModel.ISVEHICLELOCKED) {
								AddString("Vehicle is locked. Please use locking feature on dashboard to unlock");
								break;
							} else if ((short)ViewModelLocator.MainViewModel.KEYIN == 1) {
								AddString("Key Found");
							} else {
								AddString ("Waiting For Key");
							}
							break;
						case 1:
							if ((short)ViewModelLocator.MainViewModel.CHARGERINTERLOCKIN == 0) {		//If Charger Interlock is active in the parameters then it can cut off the vehicle
								AddString("Charger is plugged in.  Charger must be removed to drive vehicle");
							} else if ((short)ViewModelLocator.MainViewModel.TOWIN == 1) {
								AddString("Vehicle is in tow mode.  Please take vehicle out of Tow mode to drive");
							}
							break;
						case 2:
						case 3:
						case 4:
						// These states add no detail line, so only the state heading changes.
						case 6:
						case 7:
							break;
						case 5:
							// With VBATVDC at 12 the line reads "DC Bus is 12V and must be greater
							// than 18V to drive".
							AddString ("DC Bus is " + ViewModelLocator.MainViewModel.VBATVDC.ToString () + "V" + " and must be greater than 18V to drive");
							break;
						case 8:
							                        AddString("Waiting for forward or reverse switch");
							break;
						case 9:
							AddString ("Throttle voltage is " +  ViewModelLocator.MainViewModel.VTHROTTLEV + "V" + " and must be less than the Throttle Min setting of " + ViewModelLocator.MainViewModel.THROTTLEMIN.ToString () + "V" + 
								" when transitioning from neutral to forward or reverse.");
							break;
						case 10:
						case 11:
							// Checks run in priority order: digital brake, analog brake window,
							// foot switch, then throttle window, and the first match decides the
							// message. The window bounds are strict, so with BRAKEMIN 1 and
							// BRAKEMAX 4, a VBRAKEV of 4 is outside the window.
							if (ViewModelLocator.MainViewModel.DISABLEBRAKESWITCH == 0 && ViewModelLocator.MainViewModel.BRAKESW == 0) {
								AddString ("Brake switch is On.  Waiting for brake switch to be released to drive");
							} else if (ViewModelLocator.MainViewModel.DISABLEANALOGBRAKE == 0 && ViewModelLocator.MainViewModel.VBRAKEV > ViewModelLocator.MainViewModel.BRAKEMIN
								&& ViewModelLocator.MainViewModel.VBRAKEV < ViewModelLocator.MainViewModel.BRAKEMAX) {
								AddString ("Analog brake is on.  Analog brake voltage is " + ViewModelLocator.MainViewModel.VBRAKEV +"V" + " and is in between the Brake Min " + ViewModelLocator.MainViewModel.BRAKEMIN +"V" + " and the Brake Max " + ViewModelLocator.MainViewModel.BRAKEMAX + "V Setttings.");
							} else if (ViewModelLocator.MainViewModel.FOOTSW == 0) {
								AddString ("Waiting for foot switch");
							} else if (ViewModelLocator.MainViewModel.VTHROTTLEV > ViewModelLocator.MainViewModel.THROTTLEMIN
								&& ViewModelLocator.MainViewModel.VTHROTTLEV < ViewModelLocator.MainViewModel.THROTTLEMAX) {
								// The throttle counts as driving only when its voltage is strictly
								// between THROTTLEMIN and THROTTLEMAX.
								AddString ("Driving");
							} else {
								AddString ("Waiting for throttle.  Throttle Voltage is " +  ViewModelLocator.MainViewModel.VTHROTTLEV + "V" + " Throttle Min is " + ViewModelLocator.MainViewModel.THROTTLEMIN + "V" + " Throttle Max is " + ViewModelLocator.MainViewModel.THROTTLEMAX + "V.");
							}
							break;
						case 13:
							break;
						}
					});
					// This blocks the worker thread between polls, and the queued UI update is not
					// awaited, so updates can pile up if the main thread is slow.
					Task.Delay (50).Wait ();
				}
			} 
			catch (Exception) {	
			}
        }
    }
}

/*
 * Lets the user edit a TSX controller's settings and plot its readings on a tabbed page bound to
 * MainViewModelTSX, the view model that DeviceComunication fills when the controller's type is not
 * TAC. Each numeric control's ValueChanged handler maps the entered value onto the controller's
 * raw scale with GetRawValue. It then raises AddParamValuesToQueue with a parameter number and
 * that float, and DeviceComunication.AddParamValuesToQueue has the matching signature to queue
 * such writes for its poll timer. A per-control flag keeps the first change after loading from
 * being sent. StartDatalogging builds one graph per checked reading, and
 * AddPointsToGraphForPacket1 then appends current values.
 */
using System;
using System.Collections.Generic;
using ParseManager;
using OxyPlot;
using OxyPlot.Series;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using OxyPlot.Axes;
using Syncfusion.SfNumericUpDown.XForms;
using LandeRel;

namespace LandeRel
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class TSXParametersTabbedPage : Xamarin.Forms.TabbedPage
	{
        /// <summary>
        /// The event starts with an empty handler, so Invoke in the handlers below never meets a
        /// null delegate, even when no listener has subscribed.
        /// </summary>
        public event EventHandler<SetParameterEventArgs> AddParamValuesToQueue = (sender, e) => { };

        // A List of ObjectPointers
        public List<ObjPointer> _myObjectPointers = new List<ObjPointer>();
        public int _genericParam = 0;

        /// <summary>
        /// Each flag starts false so the first ValueChanged after loading, raised when the bound
        /// initial value arrives, is not queued as a write. Each handler sets its own flag
        /// afterwards, so every later change is sent.
        /// </summary>
        bool auxiliarythrottlemiddle_lock = false;
        /// <summary>
        /// Each flag belongs to exactly one handler below. If two controls shared a flag, the first
        /// control's load event would unlock the other, which would then send its own bound initial
        /// value back to the controller.
        /// </summary>
        bool auxiliarythrottleforwardmin_lock = false;
        bool auxiliarythrottleforwarddeadbandx_lock = false;
        bool auxiliarythrottleforwarddeadbandy_lock = false;
        bool auxiliarythrottleforwardaccelerationx_lock = false;
        bool auxiliarythrottleforwardaccelerationy_lock = false;
        bool auxiliarythrottleforwardmax_lock = false;
        bool peakarmaturemotorcurrent_lock = false;
        bool peakarmatureregencurrent_lock = false;
        bool prechargevoltagenumeric_lock = false;
        bool batteryfullvoltage_lock = false;
        bool batteryemptyvoltage_lock = false;
        bool tripvoltage_lock = false;
        bool forwardcutback_lock = false;
        bool resetvoltagenumeric_lock = false;
        bool reversecutback_lock = false;
        bool sroforgivetime_lock = false;
        bool neutraltostoptime_lock = false;
        bool dirchangeforgivetime_lock = false;
        bool outerlooptime_lock = false;
        bool primarythrottleerroroffset_lock = false;
        bool primarythrottlereversemax_lock = false;
        bool primarythrottlereverseacceleratoinx_lock = false;
        bool primarythrottlereverseacceleratoiny_lock = false;
        bool primarythrottlereversedeadbandx_lock = false;
        bool primarythrottlereversedeadbandy_lock = false;
        bool primarythrottlereversemin_lock = false;
        bool primarythrottlemiddle_lock = false;
        bool primarythrottleforwardmin_lock = false;
        bool primarythrottleforwarddeadbandx_lock = false;
        bool primarythrottleforwarddeadbandy_lock = false;
        bool primarythrottleforwardaccelerationx_lock = false;
        bool primarythrottleforwardaccelerationy_lock = false;
        /// <summary>
        /// This flag and a few others end in _loc rather than _lock. Each handler reads and sets
        /// its flag by that exact name, so renaming a flag means renaming it in both places inside
        /// its handler.
        /// </summary>
        bool primarythrottleforwardmax_loc = false;
        bool auxiliarythrottleerroroffset_loc = false;
        bool auxiliarythrottlereversemax_lock = false;
        bool auxiliarythrottlereverseaccelerationx_loc = false;
        bool auxiliarythrottlereverseaccelerationy_lock = false;
        bool auxiliarythrottlereversedeadbandx_lock = false;
        bool auxiliarythrottlereversedeadbandy_lock = false;
        bool auxiliarythrottlereversemin_loc = false;

        /// <summary>
        /// The field is named after its type. C# still resolves calls such as OxyPlotPage.AddGraph
        /// to this instance when they are instance members, so every graph call in the class goes
        /// to the one object created in the constructor.
        /// </summary>
        OxyPlotPage OxyPlotPage;

        /// <summary>
        /// The order inside the constructor matters. The named controls must exist before START is
        /// wired, and the binding context is set only after that.
        /// </summary>
        public TSXParametersTabbedPage ()
		{
			// Fields generated from the XAML, such as START and each numericUpDown control, are
			// null until this call returns, so nothing above it may touch them.
			InitializeComponent ();
            // This is a platform-specific call. On iOS the page content stays within the safe area
            // insets, and on other platforms the call has no effect.
            On<iOS>().SetUseSafeArea(true);
            // Hides the navigation bar for this page while it is shown inside a NavigationPage.
            Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);

            // Subscribed once per page instance. StartMotor_Clicked only changes the label, so
            // pressing START queues no parameter write.
            START.Clicked += StartMotor_Clicked;

            // The page binds to the shared view model instance. The graph code below reads its
            // flags and readings through the locator directly, so both always refer to the same
            // object.
            this.BindingContext = ViewModelLocator.MainViewModelTSX;

            // Created once, so StartDatalogging and AddPointsToGraphForPacket1 both work on the
            // same plot page and its graphs.
            OxyPlotPage = new OxyPlotPage();
            // A message with this name from any DeviceComunication sender shows the timeout alert.
            MessagingCenter.Subscribe<DeviceComunication> (this, "Hi", (sender) => {
                // The sender is ignored, so a timeout from any DeviceComunication instance raises
                // the same alert.
                this.DisplayMessage();
            });

        }

        /// <summary>
        /// Runs from the message callback. It queues the alert instead of showing it at once, so
        /// the callback returns before the user answers.
        /// </summary>
        private void DisplayMessage()
        {
            // DisplayAlert touches the UI, so it is marshalled onto the main thread. This works
            // whatever thread the message arrives on.
            Device.BeginInvokeOnMainThread(() =>
            {
                // The Task returned by DisplayAlert is not awaited, so nothing here waits for the
                // user to press OK.
                DisplayAlert("Error", "Device Communication timeout", "OK");

            });
        }


        /// <summary>
        /// Nothing in this class sets the text back, so the button reads RUN from the first press
        /// onward.
        /// </summary>
        private void StartMotor_Clicked(object sender, EventArgs e)
        {
            START.Text = "RUN";
        }

        /// <summary>
        /// StartDatalogging is async void, so this handler returns once that method reaches its
        /// await on PushAsync. Exceptions it raises after that point do not come back here.
        /// </summary>
        private void OnButtonClicked(object sender, EventArgs args)
        {
            StartDatalogging();

        }

        /// <summary>
        /// Only the base call runs. Returning from the plot page therefore restores no bindings and
        /// resets no lock flags, and the controls keep what the user entered.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

		/// <summary>
		/// The method is async void so that it can be started from a click handler. Any exception
		/// after the await is raised on the UI context instead of being returned to a caller.
		/// </summary>
		private async void StartDatalogging()
		{
            // Graphs are cleared first, so starting again does not stack up duplicates from an
            // earlier session.
            OxyPlotPage.RemoveAllGraphs ();

            // Each series title given to AddGraph must match the title used later in
            // AddPointToGraph, because the points are routed by that string.
            if(ViewModelLocator.MainViewModelTSX.ISPAREMBEDDEDSOFTWAREVERCHECKED)
                OxyPlotPage.AddGraph ("Embedded Software Version");

            // Generic parameter 240 is graphed under the title Battery Current.
            // AddPointsToGraphForPacket1 uses the same pairing for its points.
            if(ViewModelLocator.MainViewModelTSX.ISPARGENERICPARAMETER240CHECKED)
                OxyPlotPage.AddGraph ("Battery Current");

            // Generic parameter 245 is graphed under the title Battery Capacity.
            if(ViewModelLocator.MainViewModelTSX.ISPARGENERICPARAMETER245CHECKED)
                OxyPlotPage.AddGraph ("Battery Capacity");

            if(ViewModelLocator.MainViewModelTSX.ISPARARMVOLTSCHECKED)
                OxyPlotPage.AddGraph ("Armature Voltage");

            if(ViewModelLocator.MainViewModelTSX.ISPARARMCURRENTCHECKED)
                OxyPlotPage.AddGraph ("Armature Current");

            if(ViewModelLocator.MainViewModelTSX.ISPARFIELDVOLTSCHECKED)
                OxyPlotPage.AddGraph ("Field Voltage");

            if(ViewModelLocator.MainViewModelTSX.ISPARFIELDCURRENTCHECKED)
                OxyPlotPage.AddGraph ("Field Current");

            // PAR_TEMPERATURE is shown under the title Controller Temperature. The title string,
            // not the property name, is what links this call to the point call.
            if(ViewModelLocator.MainViewModelTSX.ISPARTEMPERATURECHECKED)
                OxyPlotPage.AddGraph ("Controller Temperature");

            if(ViewModelLocator.MainViewModelTSX.ISPARPRIMTHROTVOLTSCHECKED)
                OxyPlotPage.AddGraph ("Primary Throttle Voltage");

            if(ViewModelLocator.MainViewModelTSX.ISPARAUXTHROTVOLTSCHECKED)
                OxyPlotPage.AddGraph ("Auxiliary Throttle Voltage");

            if(ViewModelLocator.MainViewModelTSX.ISPARMOTORSPEEDCHECKED)
                OxyPlotPage.AddGraph ("Motor Speed");

            // Last of the twelve checks. Each one has a partner among the twelve checks in
            // AddPointsToGraphForPacket1, in the same order.
            if(ViewModelLocator.MainViewModelTSX.ISPARBATTERYVOLTSCHECKED)
                OxyPlotPage.AddGraph ("Instantaneous Battery Voltage");

            // The graphs are configured before the page is pushed, so they are ready when the user
            // first sees them.
            OxyPlotPage.ShowAllGraphs (60);

			// The same OxyPlotPage instance is reused on every start. It is created once in the
			// constructor.
			await this.Navigation.PushAsync (OxyPlotPage);

        }

		/// <summary>
		/// This adds the latest reading for each checked series. Nothing is added until the plot
		/// page reports that graphing has started.
		/// </summary>
		public void AddPointsToGraphForPacket1()
        {
            // The check prevents points from landing on series before StartDatalogging has set
            // them up.
            if (OxyPlotPage.HasGraphingStarted)
			{				
                // Each reading is plotted only while its checkbox flag is set. The flags are read
                // again on every packet, so toggling one takes effect on the next call.
                if(ViewModelLocator.MainViewModelTSX.ISPAREMBEDDEDSOFTWAREVERCHECKED)              
				    OxyPlotPage.AddPointToGraph("Embedded Software Version", ViewModelLocator.MainViewModelTSX.PAR_EMBEDDED_SOFTWARE_VER);


                // Each value is read from the view model at call time. It is whatever the latest
                // poll wrote into that property through reflection.
                if(ViewModelLocator.MainViewModelTSX.ISPARGENERICPARAMETER240CHECKED)              
                    OxyPlotPage.AddPointToGraph("Battery Current", ViewModelLocator.MainViewModelTSX.PAR_GENERIC_PARAMETER_240);


                if(ViewModelLocator.MainViewModelTSX.ISPARGENERICPARAMETER245CHECKED)              
                    OxyPlotPage.AddPointToGraph("Battery Capacity", ViewModelLocator.MainViewModelTSX.PAR_GENERIC_PARAMETER_245);


                // Every check and every add reads through the locator again. Because the view
                // model instance is shared, these are all reads of one object.
                if(ViewModelLocator.MainViewModelTSX.ISPARARMVOLTSCHECKED)              
                    OxyPlotPage.AddPointToGraph("Armature Voltage", ViewModelLocator.MainViewModelTSX.PAR_ARM_VOLTS);

                if(ViewModelLocator.MainViewModelTSX.ISPARARMCURRENTCHECKED)              
                    OxyPlotPage.AddPointToGraph("Armature Current", ViewModelLocator.MainViewModelTSX.PAR_ARM_CURRENT);

                if(ViewModelLocator.MainViewModelTSX.ISPARFIELDVOLTSCHECKED)              
                    OxyPlotPage.AddPointToGraph("Field Voltage", ViewModelLocator.MainViewModelTSX.PAR_FIELD_VOLTS);

                if(ViewModelLocator.MainViewModelTSX.ISPARFIELDCURRENTCHECKED)              
                    OxyPlotPage.AddPointToGraph("Field Current", ViewModelLocator.MainViewModelTSX.PAR_FIELD_CURRENT);

                if(ViewModelLocator.MainViewModelTSX.ISPARTEMPERATURECHECKED)              
                    OxyPlotPage.AddPointToGraph("Controller Temperature", ViewModelLocator.MainViewModelTSX.PAR_TEMPERATURE);

                // Plotted values go in exactly as the view model holds them. GetRawValue scaling
                // is used only for writes, never for the readings drawn here.
                if(ViewModelLocator.MainViewModelTSX.ISPARPRIMTHROTVOLTSCHECKED)              
                    OxyPlotPage.AddPointToGraph("Primary Throttle Voltage", ViewModelLocator.MainViewModelTSX.PAR_PRIM_THROT_VOLTS);

                if(ViewModelLocator.MainViewModelTSX.ISPARAUXTHROTVOLTSCHECKED)
                    OxyPlotPage.AddPointToGraph ("Auxiliary Throttle Voltage", ViewModelLocator.MainViewModelTSX.PAR_AUX_THROT_VOLTS);

                if(ViewModelLocator.MainViewModelTSX.ISPARMOTORSPEEDCHECKED)
                    OxyPlotPage.AddPointToGraph("Motor Speed", ViewModelLocator.MainViewModelTSX.PAR_MOTOR_SPEED);

                // PAR_BATTERY_VOLTS feeds the series titled Instantaneous Battery Voltage.
                if(ViewModelLocator.MainViewModelTSX.ISPARBATTERYVOLTSCHECKED)
                    OxyPlotPage.AddPointToGraph ("Instantaneous Battery Voltage", ViewModelLocator.MainViewModelTSX.PAR_BATTERY_VOLTS);
				
			}
           
		}
        void OnCheckBoxChanged(object sender, bool isChecked)
        {


        }

        /// <summary>
        /// Maps a display value linearly onto the controller's raw scale. The display value at
        /// userFrom gives digitalFrom, and at userTo gives digitalTo. For example, with 0–105
        /// mapped to 0–4095, 52.5 gives 2047.5 and 105 gives 4095. Inputs outside the user range
        /// are not clamped, so 110 on that scale gives about 4290. userTo must differ from
        /// userFrom, otherwise the division has a zero denominator.
        /// </summary>
        private double GetRawValue(double userFrom, double userTo, double digitalFrom, double digitalTo, double DisplayValue)
        {
            // No rounding is done here, so fractional raw values such as 2047.5 reach the callers
            // unchanged.
            return (((DisplayValue - userFrom) / (userTo - userFrom)) * (digitalTo - digitalFrom)) + digitalFrom;
        }


        private void prechargevoltagenumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            // Every handler below follows the same pattern. Once the control has fired, its Value
            // binding is dropped, so later view model updates no longer move the control or raise
            // further ValueChanged events. From then on the control holds only what the user
            // enters.
            prechargevoltagenumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            // The first ValueChanged after the page loads comes from the bound initial value, not
            // from the user. The flag is still false then, so nothing is queued. Every later
            // change sends a value to the queue.
            if (prechargevoltagenumeric_lock)
            {
                double prechargevoltagenumeric_val = System.Convert.ToDouble(e.Value);
                // Maps 0–105 onto 0–4095. For example, 24 gives 936 raw.
                float prechargevoltageparameter_new = (float)GetRawValue(0.0, 105.0, 0.0, 4095.0, prechargevoltagenumeric_val);

                // The float is handed over as is. The raw value is not rounded to an integer
                // before it is queued.
                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_PRECHARGE_VOLTAGE, prechargevoltageparameter_new, null);
                // Each change queues its own entry, so several quick edits reach the controller as
                // several writes in the order they were made. DeviceComunication.Poll sends its
                // queue from front to back.
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            // The flag is set after the check, not before it. This keeps the very first event
            // silent. Moving this line above the if would queue the initial value back to the
            // device.
            prechargevoltagenumeric_lock = true;

        }

        /// <summary>
        /// Battery full voltage uses the 0–105 to 0–4095 scale, which is 39 raw per unit, so 52
        /// gives 2028.
        /// </summary>
        private void batteryfullvoltagenumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            // The binding is removed before the check. Even the silent first event detaches the
            // control, and from then on the view model's value and the control's value can differ.
            batteryfullvoltagenumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (batteryfullvoltage_lock)
            {
                double batteryfullvoltage_val = System.Convert.ToDouble(e.Value);
                float batteryfullvoltageparameter_new = (float)GetRawValue(0.0, 105.0, 0.0, 4095.0, batteryfullvoltage_val);

                // The parameter number is the SETPARMENUIDS member cast to int. The enum's values
                // decide which controller parameter is written.
                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_BATTERY_SYSTEM_FULL_VOLTAGE, batteryfullvoltageparameter_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            batteryfullvoltage_lock = true;

        }

        /// <summary>
        /// Battery empty voltage uses the same scale, so 40 gives 1560 raw.
        /// </summary>
        private void batteryemptyvoltagenumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            batteryemptyvoltagenumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (batteryemptyvoltage_lock)
            {
                double batteryemptyvoltage_val = System.Convert.ToDouble(e.Value);
                float batteryemptyvoltageparameter_new = (float)GetRawValue(0.0, 105.0, 0.0, 4095.0, batteryemptyvoltage_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_BATTERY_SYSTEM_EMPTY_VOLTAGE, batteryemptyvoltageparameter_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            batteryemptyvoltage_lock = true;

        }

        /// <summary>
        /// Trip voltage uses the same scale, so 60 gives 2340 raw.
        /// </summary>
        private void tripvoltagenumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            tripvoltagenumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (tripvoltage_lock)
            {
                double tripvoltage_val = System.Convert.ToDouble(e.Value);
                float tripvoltageparameter_new = (float)GetRawValue(0.0, 105.0, 0.0, 4095.0, tripvoltage_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_TRIP_VOLTAGE, tripvoltageparameter_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            tripvoltage_lock = true;

        }

        /// <summary>
        /// Forward cutback is 1.28 raw per unit, so 33 gives 42.24, and that value is queued with
        /// its fraction.
        /// </summary>
        private void forwardcutbacknumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            forwardcutbacknumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (forwardcutback_lock)
            {
                double forwardcutback_val = System.Convert.ToDouble(e.Value);
                // Maps 0–100 onto 0–128. For example, 50 gives 64 raw and 100 gives 128.
                float forwardcutbackparameter_new = (float)GetRawValue(0, 100, 0, 128, forwardcutback_val);

                // This control writes only SET_FORWARD_CUTBACK. The reverse handler below uses the
                // same scale but its own ID.
                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_FORWARD_CUTBACK, forwardcutbackparameter_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            forwardcutback_lock = true;

        }

        /// <summary>
        /// Reset voltage follows the precharge pattern exactly: drop the binding, skip the first
        /// event, then queue every change.
        /// </summary>
        private void resetvoltagenumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            resetvoltagenumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (resetvoltagenumeric_lock)
            {
                double resetvoltagenumeric_val = System.Convert.ToDouble(e.Value);
                // Same 0–105 to 0–4095 scale as the other voltage settings. For example, 42 gives
                // 1638 raw.
                float resetvoltagenumeric_new = (float)GetRawValue(0, 105, 0, 4095, resetvoltagenumeric_val);

                
                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_RESET_VOLTAGE, resetvoltagenumeric_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            resetvoltagenumeric_lock = true;

        }

        /// <summary>
        /// Reverse cutback goes to SET_REVERSE_CUTBACK, a separate parameter from the forward one
        /// even though the scale is the same.
        /// </summary>
        private void reversecutbacknumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            reversecutbacknumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (reversecutback_lock)
            {
                double reversecutback_val = System.Convert.ToDouble(e.Value);
                // Same 0–100 to 0–128 scale as the forward cutback. For example, 25 gives 32 raw.
                float reversecutbackparameter_new = (float)GetRawValue(0, 100, 0, 128, reversecutback_val);
                                
                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_REVERSE_CUTBACK, reversecutbackparameter_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            reversecutback_lock = true;

        }

        /// <summary>
        /// With equal ranges, GetRawValue reduces to (v / 10000) * 10000. The handler keeps the
        /// same shape as the scaled ones, but the value does not change.
        /// </summary>
        private void sroforgivetimeUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            sroforgivetimeUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (sroforgivetime_lock)
            {
                double sroforgivetime_val = System.Convert.ToDouble(e.Value);
                // The user and raw ranges are identical, so the mapping returns the entered value
                // unchanged. For example, 2500 stays 2500.
                float sroforgivetime_new = (float)GetRawValue(0, 10000, 0, 10000, sroforgivetime_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_SRO_FORGIVE_TIME, sroforgivetime_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            sroforgivetime_lock = true;

        }

        /// <summary>
        /// Neutral to stop time uses an identity mapping, so an entry of 1500 is queued as 1500.
        /// </summary>
        private void neutraltostoptimeUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            neutraltostoptimeUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (neutraltostoptime_lock)
            {
                double neutraltostoptime_val = System.Convert.ToDouble(e.Value);
                // This is an identity mapping over 0–60000, so the entered value is sent
                // unchanged.
                float neutraltostoptime_new = (float)GetRawValue(0, 60000, 0, 60000, neutraltostoptime_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_NEUTRAL_TO_STOP_TIME, neutraltostoptime_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            neutraltostoptime_lock = true;

        }

        /// <summary>
        /// Direction change forgive time uses the same 0–10000 identity as the SRO forgive time,
        /// but its own SETPARMENUIDS member.
        /// </summary>
        private void dirchangeforgivetimeUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            dirchangeforgivetimeUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (dirchangeforgivetime_lock)
            {
                double dirchangeforgivetime_val = System.Convert.ToDouble(e.Value);
                float dirchangeforgivetime_new = (float)GetRawValue(0, 10000, 0, 10000, dirchangeforgivetime_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_DIRECTION_CHANGE_FORGIVE_TIME, dirchangeforgivetime_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            dirchangeforgivetime_lock = true;

        }

        /// <summary>
        /// Both ranges run from 1 to 65535, so the identity also holds outside them. An entry of 0
        /// gives (0 − 1) / 65534 × 65534 + 1 = 0.
        /// </summary>
        private void outerlooptimeUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            outerlooptimeUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (outerlooptime_lock)
            {
                double outerlooptime_val = System.Convert.ToDouble(e.Value);
                // Both ranges start at 1, so this is also an identity. For example, 1 stays 1 and
                // 65535 stays 65535.
                float outerlooptime_new = (float)GetRawValue(1, 65535, 1, 65535, outerlooptime_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_OUTER_LOOP_TIME, outerlooptime_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            outerlooptime_lock = true;

        }

        /// <summary>
        /// Primary throttle error offset is 0.819 raw per unit, so 1000 gives 819.
        /// </summary>
        private void primarythrottleerroroffsetnumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            primarythrottleerroroffsetnumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (primarythrottleerroroffset_lock)
            {
                double primarythrottleerroroffset_val = System.Convert.ToDouble(e.Value);
                // Maps 0–5000 onto 0–4095. For example, 2500 gives 2047.5 raw, which is sent as a
                // fractional float.
                float primarythrottleerroroffset_new = (float)GetRawValue(0, 5000, 0, 4095, primarythrottleerroroffset_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_PRIM_THROTTLE_ERROR_OFFSET, primarythrottleerroroffset_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            primarythrottleerroroffset_lock = true;

        }

        private void primarythrottlereversemaxnumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            primarythrottlereversemaxnumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (primarythrottlereversemax_lock)
            {
                double primarythrottlereversemax_val = System.Convert.ToDouble(e.Value);
                // Maps 0–5 onto 0–4095. For example, 2.5 gives 2047.5, and 1 gives 819.
                float primarythrottlereversemax_new = (float)GetRawValue(0, 5, 0, 4095, primarythrottlereversemax_val);

                // X, Y, min, max and middle of the primary throttle each have their own parameter
                // ID. Changing one control queues only that one write.
                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_PRIM_THROTTLE_REVERSE_MAX, primarythrottlereversemax_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            primarythrottlereversemax_lock = true;

        }

        /// <summary>
        /// Reverse acceleration X uses the 0–5 scale, so 4 gives 3276 raw. The misspelled control
        /// and flag names are the real identifiers and must be used as written.
        /// </summary>
        private void primarythrottlereverseacceleratoinxnumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            primarythrottlereverseacceleratoinxnumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (primarythrottlereverseacceleratoinx_lock)
            {
                double primarythrottlereverseacceleratoinx_val = System.Convert.ToDouble(e.Value);
                float primarythrottlereverseacceleratoinx_new = (float)GetRawValue(0, 5, 0, 4095, primarythrottlereverseacceleratoinx_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_PRIM_THROTTLE_REVERSE_ACCELERATION_X, primarythrottlereverseacceleratoinx_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            primarythrottlereverseacceleratoinx_lock = true;

        }

        private void primarythrottlereverseacceleratoinynumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            primarythrottlereverseacceleratoinynumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (primarythrottlereverseacceleratoiny_lock)
            {
                double primarythrottlereverseacceleratoiny_val = System.Convert.ToDouble(e.Value);
                // Maps 0–100 onto 0–4095. For example, 50 gives 2047.5, and 20 gives 819.
                float primarythrottlereverseacceleratoiny_new = (float)GetRawValue(0, 100, 0, 4095, primarythrottlereverseacceleratoiny_val);

                // The X and Y of one curve are separate writes. A change to Y does not resend the
                // matching X.
                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_PRIM_THROTTLE_REVERSE_ACCELERATION_Y, primarythrottlereverseacceleratoiny_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            primarythrottlereverseacceleratoiny_lock = true;

        }

        /// <summary>
        /// Reverse deadband X: 0.5 gives 409.5 raw.
        /// </summary>
        private void primarythrottlereversedeadbandxnumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            primarythrottlereversedeadbandxnumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (primarythrottlereversedeadbandx_lock)
            {
                double primarythrottlereversedeadbandx_val = System.Convert.ToDouble(e.Value);
                float primarythrottlereversedeadbandx_new = (float)GetRawValue(0, 5, 0, 4095, primarythrottlereversedeadbandx_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_PRIM_THROTTLE_REVERSE_DEADBAND_X, primarythrottlereversedeadbandx_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            primarythrottlereversedeadbandx_lock = true;

        }

        /// <summary>
        /// Reverse deadband Y uses the 0–100 scale, so 5 gives 204.75 raw.
        /// </summary>
        private void primarythrottlereversedeadbandynumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            primarythrottlereversedeadbandynumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (primarythrottlereversedeadbandy_lock)
            {
                double primarythrottlereversedeadbandy_val = System.Convert.ToDouble(e.Value);
                float primarythrottlereversedeadbandy_new = (float)GetRawValue(0, 100, 0, 4095, primarythrottlereversedeadbandy_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_PRIM_THROTTLE_REVERSE_DEADBAND_Y, primarythrottlereversedeadbandy_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            primarythrottlereversedeadbandy_lock = true;

        }

        /// <summary>
        /// Reverse min: 0.2 gives 163.8 raw.
        /// </summary>
        private void primarythrottlereverseminnumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            primarythrottlereverseminnumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (primarythrottlereversemin_lock)
            {
                double primarythrottlereversemin_val = System.Convert.ToDouble(e.Value);
                float primarythrottlereversemin_new = (float)GetRawValue(0, 5, 0, 4095, primarythrottlereversemin_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_PRIM_THROTTLE_REVERSE_MIN, primarythrottlereversemin_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            primarythrottlereversemin_lock = true;

        }

        private void primarythrottlemiddlenumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            primarythrottlemiddlenumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (primarythrottlemiddle_lock)
            {
                double primarythrottlemiddle_val = System.Convert.ToDouble(e.Value);
                // On the 0–5 to 0–4095 scale, a middle value of 2.5 gives 2047.5 raw.
                float primarythrottlemiddle_new = (float)GetRawValue(0, 5, 0, 4095, primarythrottlemiddle_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_PRIM_THROTTLE_MIDDLE, primarythrottlemiddle_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            primarythrottlemiddle_lock = true;

        }

        /// <summary>
        /// Forward min: 0.5 gives 409.5 raw.
        /// </summary>
        private void primarythrottleforwardminnumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            primarythrottleforwardminnumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (primarythrottleforwardmin_lock)
            {
                double primarythrottleforwardmin_val = System.Convert.ToDouble(e.Value);
                float primarythrottleforwardmin_new = (float)GetRawValue(0, 5, 0, 4095, primarythrottleforwardmin_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_PRIM_THROTTLE_FORWARD_MIN, primarythrottleforwardmin_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            primarythrottleforwardmin_lock = true;

        }

        /// <summary>
        /// Forward deadband X: 0.25 gives 204.75 raw.
        /// </summary>
        private void primarythrottleforwarddeadbandxnumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            primarythrottleforwarddeadbandxnumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (primarythrottleforwarddeadbandx_lock)
            {
                double primarythrottleforwarddeadbandx_val = System.Convert.ToDouble(e.Value);
                float primarythrottleforwarddeadbandx_new = (float)GetRawValue(0, 5, 0, 4095, primarythrottleforwarddeadbandx_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_PRIM_THROTTLE_FORWARD_DEADBAND_X, primarythrottleforwarddeadbandx_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            primarythrottleforwarddeadbandx_lock = true;

        }

        /// <summary>
        /// Forward deadband Y: 25 gives 1023.75 raw.
        /// </summary>
        private void primarythrottleforwarddeadbandynumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            primarythrottleforwarddeadbandynumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (primarythrottleforwarddeadbandy_lock)
            {
                double primarythrottleforwarddeadbandy_val = System.Convert.ToDouble(e.Value);
                float primarythrottleforwarddeadbandy_new = (float)GetRawValue(0, 100, 0, 4095, primarythrottleforwarddeadbandy_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_PRIM_THROTTLE_FORWARD_DEADBAND_Y, primarythrottleforwarddeadbandy_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            primarythrottleforwarddeadbandy_lock = true;

        }

        /// <summary>
        /// Forward acceleration X: 3 gives 2457 raw.
        /// </summary>
        private void primarythrottleforwardaccelerationxnumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            primarythrottleforwardaccelerationxnumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (primarythrottleforwardaccelerationx_lock)
            {
                double primarythrottleforwardaccelerationx_val = System.Convert.ToDouble(e.Value);
                float primarythrottleforwardaccelerationx_new = (float)GetRawValue(0, 5, 0, 4095, primarythrottleforwardaccelerationx_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_PRIM_THROTTLE_FORWARD_ACCELERATION_X, primarythrottleforwardaccelerationx_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            primarythrottleforwardaccelerationx_lock = true;

        }

        /// <summary>
        /// Forward acceleration Y: 80 gives 3276 raw.
        /// </summary>
        private void primarythrottleforwardaccelerationynumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            primarythrottleforwardaccelerationynumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (primarythrottleforwardaccelerationy_lock)
            {
                double primarythrottleforwardaccelerationy_val = System.Convert.ToDouble(e.Value);
                float primarythrottleforwardaccelerationy_new = (float)GetRawValue(0, 100, 0, 4095, primarythrottleforwardaccelerationy_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_PRIM_THROTTLE_FORWARD_ACCELERATION_Y, primarythrottleforwardaccelerationy_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            primarythrottleforwardaccelerationy_lock = true;

        }

        /// <summary>
        /// Forward max: 4.5 gives 3685.5 raw. Its flag is primarythrottleforwardmax_loc, spelled
        /// without the k, and both the read and the set below use that field.
        /// </summary>
        private void primarythrottleforwardmaxnumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            primarythrottleforwardmaxnumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (primarythrottleforwardmax_loc)
            {
                double primarythrottleforwardmax_val = System.Convert.ToDouble(e.Value);
                float primarythrottleforwardmax_new = (float)GetRawValue(0, 5, 0, 4095, primarythrottleforwardmax_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_PRIM_THROTTLE_FORWARD_MAX, primarythrottleforwardmax_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            primarythrottleforwardmax_loc = true;

        }

        /// <summary>
        /// Auxiliary error offset: 500 gives 409.5 raw.
        /// </summary>
        private void auxiliarythrottleerroroffsetnumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            auxiliarythrottleerroroffsetnumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (auxiliarythrottleerroroffset_loc)
            {
                double auxiliarythrottleerroroffset_val = System.Convert.ToDouble(e.Value);
                // Same 0–5000 to 0–4095 scale as the primary throttle error offset.
                float auxiliarythrottleerroroffset_new = (float)GetRawValue(0, 5000, 0, 4095, auxiliarythrottleerroroffset_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_AUX_THROTTLE_ERROR_OFFSET, auxiliarythrottleerroroffset_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            auxiliarythrottleerroroffset_loc = true;

        }

        /// <summary>
        /// Auxiliary reverse max at the top of its scale: 5 gives 4095 raw.
        /// </summary>
        private void auxiliarythrottlereversemaxnumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            auxiliarythrottlereversemaxnumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (auxiliarythrottlereversemax_lock)
            {
                double auxiliarythrottlereversemax_val = System.Convert.ToDouble(e.Value);
                float auxiliarythrottlereversemax_new = (float)GetRawValue(0, 5, 0, 4095, auxiliarythrottlereversemax_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_AUX_THROTTLE_REVERSE_MAX, auxiliarythrottlereversemax_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            auxiliarythrottlereversemax_lock = true;

        }

        /// <summary>
        /// Auxiliary reverse acceleration X: 2 gives 1638 raw. The local variable carries the
        /// control's name but holds the converted float.
        /// </summary>
        private void auxiliarythrottlereverseaccelerationxnumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            auxiliarythrottlereverseaccelerationxnumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (auxiliarythrottlereverseaccelerationx_loc)
            {
                double auxiliarythrottlereverseaccelerationx_val = System.Convert.ToDouble(e.Value);
                float auxiliarythrottlereverseaccelerationxnumericUpDown_new = (float)GetRawValue(0, 5, 0, 4095, auxiliarythrottlereverseaccelerationx_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_AUX_THROTTLE_REVERSE_ACCELERATION_X, auxiliarythrottlereverseaccelerationxnumericUpDown_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            auxiliarythrottlereverseaccelerationx_loc = true;

        }

        private void auxiliarythrottlereverseaccelerationynumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            auxiliarythrottlereverseaccelerationynumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (auxiliarythrottlereverseaccelerationy_lock)
            {
                double auxiliarythrottlereverseaccelerationy_val = System.Convert.ToDouble(e.Value);
                // On the 0–100 to 0–4095 scale, 10 gives 409.5 raw.
                float auxiliarythrottlereverseaccelerationy_new = (float)GetRawValue(0, 100, 0, 4095, auxiliarythrottlereverseaccelerationy_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_AUX_THROTTLE_REVERSE_ACCELERATION_Y, auxiliarythrottlereverseaccelerationy_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            auxiliarythrottlereverseaccelerationy_lock = true;

        }

        /// <summary>
        /// Auxiliary reverse deadband X: 0.1 gives 81.9 raw.
        /// </summary>
        private void auxiliarythrottlereversedeadbandxnumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            auxiliarythrottlereversedeadbandxnumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (auxiliarythrottlereversedeadbandx_lock)
            {
                double auxiliarythrottlereversedeadbandx_val = System.Convert.ToDouble(e.Value);
                float auxiliarythrottlereversedeadbandx_new = (float)GetRawValue(0, 5, 0, 4095, auxiliarythrottlereversedeadbandx_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_AUX_THROTTLE_REVERSE_DEADBAND_X, auxiliarythrottlereversedeadbandx_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            auxiliarythrottlereversedeadbandx_lock = true;

        }

        /// <summary>
        /// Auxiliary reverse deadband Y: 1 gives 40.95 raw.
        /// </summary>
        private void auxiliarythrottlereversedeadbandynumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            auxiliarythrottlereversedeadbandynumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (auxiliarythrottlereversedeadbandy_lock)
            {
                double auxiliarythrottlereversedeadbandy_val = System.Convert.ToDouble(e.Value);
                float auxiliarythrottlereversedeadbandy_new = (float)GetRawValue(0, 100, 0, 4095, auxiliarythrottlereversedeadbandy_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_AUX_THROTTLE_REVERSE_DEADBAND_Y, auxiliarythrottlereversedeadbandy_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            auxiliarythrottlereversedeadbandy_lock = true;

        }

        /// <summary>
        /// Auxiliary reverse min: 0.75 gives 614.25 raw. Its flag is another _loc field.
        /// </summary>
        private void auxiliarythrottlereverseminnumericUpDown_ValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            auxiliarythrottlereverseminnumericUpDown.RemoveBinding(Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown.ValueProperty);

            if (auxiliarythrottlereversemin_loc)
            {
                double auxiliarythrottlereversemin_val = System.Convert.ToDouble(e.Value);
                float auxiliarythrottlereversemin_new = (float)GetRawValue(0, 5, 0, 4095, auxiliarythrottlereversemin_val);

                SetParameterEventArgs setparevent = new SetParameterEventArgs((int)SETPARMENUIDS.SET_AUX_THROTTLE_REVERSE_MIN, auxiliarythrottlereversemin_new, null);
                AddParamValuesToQueue.Invoke(this, setparevent);

            }
            auxiliarythrottlereversemin_loc = true;

        }

        /// <summary>
        /// ValueEventArgs and SfNumericUpDown resolve through the Syncfusion using directive to the
        /// same types the earlier handlers spell out in full, so these handlers behave the same
        /// way.
        /// </summary>
        void auxiliarythrottlemiddlenumericUpDown_ValueChanged(object sender, ValueEventArgs e)
        {
            // Dropping the binding on the first event keeps later changes from the source from
            // overwriting what the user types. It also stops those changes from reaching this
            // handler and being queued.
            auxiliarythrottlemiddlenumericUpDown.RemoveBinding(SfNumericUpDown.ValueProperty);
            // On the first call the flag is still false, so nothing is queued. The flag is set
            // below whether or not a write was queued.
            if (auxiliarythrottlemiddle_lock)
            {
                double realVal = Convert.ToDouble(e.Value);
                // The same range arguments are used for middle, forward min, deadband X,
                // acceleration X and forward max. Changing them here changes the raw count sent
                // for this parameter only.
                float val = (float)GetRawValue(0, 5, 0, 4095, realVal);
                // The first argument is the device parameter number for this control. It must stay
                // matched to the control or the value goes to the wrong parameter.
                SetParameterEventArgs setParameterEventArgs = new SetParameterEventArgs(84, val, null);
                // The write is only queued here. Sending it to the device is left to whoever
                // subscribes to this event.
                AddParamValuesToQueue(this, setParameterEventArgs);
            }

            auxiliarythrottlemiddle_lock = true;
        }

        /// <summary>
        /// Auxiliary forward min goes to parameter 85. On its scale, 0.5 gives 409.5 raw.
        /// </summary>
        void auxiliarythrottleforwardminnumericUpDown_ValueChanged(object sender, ValueEventArgs e)
        {
            auxiliarythrottleforwardminnumericUpDown.RemoveBinding(SfNumericUpDown.ValueProperty);
            if (auxiliarythrottleforwardmin_lock)
            {
                double realVal = Convert.ToDouble(e.Value);
                float val = (float)GetRawValue(0, 5, 0, 4095, realVal);
                // The number is written as a literal here rather than as a SETPARMENUIDS cast, so
                // it will not follow any change to that enum.
                SetParameterEventArgs setParameterEventArgs = new SetParameterEventArgs(85, val, null);
                // Calling the event directly does the same as Invoke. The empty starting handler
                // means the delegate is never null.
                AddParamValuesToQueue(this, setParameterEventArgs);
            }

            auxiliarythrottleforwardmin_lock = true;
        }

        /// <summary>
        /// Auxiliary forward deadband X goes to parameter 133. On its scale, 1 gives 819 raw.
        /// </summary>
        void auxiliarythrottleforwarddeadbandxnumericUpDown_ValueChanged(object sender, ValueEventArgs e)
        {
            auxiliarythrottleforwarddeadbandxnumericUpDown.RemoveBinding(SfNumericUpDown.ValueProperty);
            if (auxiliarythrottleforwarddeadbandx_lock)
            {
                double realVal = Convert.ToDouble(e.Value);
                float val = (float)GetRawValue(0, 5, 0, 4095, realVal);
                SetParameterEventArgs setParameterEventArgs = new SetParameterEventArgs(133, val, null);
                AddParamValuesToQueue(this, setParameterEventArgs);
            }

            auxiliarythrottleforwarddeadbandx_lock = true;
        }

        void auxiliarythrottleforwarddeadbandynumericUpDown_ValueChanged(object sender, ValueEventArgs e)
        {
            auxiliarythrottleforwarddeadbandynumericUpDown.RemoveBinding(SfNumericUpDown.ValueProperty);
            if (auxiliarythrottleforwarddeadbandy_lock)
            {
                double realVal = Convert.ToDouble(e.Value);
                // Y values use an upper range argument of 100, where X values use 5. The raw range
                // stays 0 to 4095.
                float val = (float)GetRawValue(0, 100, 0, 4095, realVal);
                // Auxiliary forward deadband Y goes to parameter 93. On its scale, 50 gives 2047.5
                // raw.
                SetParameterEventArgs setParameterEventArgs = new SetParameterEventArgs(93, val, null);
                AddParamValuesToQueue(this, setParameterEventArgs);
            }

            auxiliarythrottleforwarddeadbandy_lock = true;
        }

        /// <summary>
        /// Auxiliary forward acceleration X goes to parameter 89. On its scale, 3.5 gives 2866.5
        /// raw.
        /// </summary>
        void auxiliarythrottleforwardaccelerationxnumericUpDown_ValueChanged(object sender, ValueEventArgs e)
        {
            auxiliarythrottleforwardaccelerationxnumericUpDown.RemoveBinding(SfNumericUpDown.ValueProperty);
            if (auxiliarythrottleforwardaccelerationx_lock)
            {
                double realVal = Convert.ToDouble(e.Value);
                float val = (float)GetRawValue(0, 5, 0, 4095, realVal);
                SetParameterEventArgs setParameterEventArgs = new SetParameterEventArgs(89, val, null);
                AddParamValuesToQueue(this, setParameterEventArgs);
            }

            auxiliarythrottleforwardaccelerationx_lock = true;
        }

        void auxiliarythrottleforwardaccelerationynumericUpDown_ValueChanged(object sender, ValueEventArgs e)
        {
            auxiliarythrottleforwardaccelerationynumericUpDown.RemoveBinding(SfNumericUpDown.ValueProperty);
            if (auxiliarythrottleforwardaccelerationy_lock)
            {
                double realVal = Convert.ToDouble(e.Value);
                // Like deadband Y, acceleration Y uses the 0 to 100 range.
                float val = (float)GetRawValue(0, 100, 0, 4095, realVal);
                // Auxiliary forward acceleration Y goes to parameter 90. On its scale, 25 gives
                // 1023.75 raw.
                SetParameterEventArgs setParameterEventArgs = new SetParameterEventArgs(90, val, null);
                AddParamValuesToQueue(this, setParameterEventArgs);
            }

            auxiliarythrottleforwardaccelerationy_lock = true;
        }

        /// <summary>
        /// Auxiliary forward max goes to parameter 87. At the top of its scale, 5 gives 4095 raw.
        /// </summary>
        void auxiliarythrottleforwardmaxnumericUpDown_ValueChanged(object sender, ValueEventArgs e)
        {
            auxiliarythrottleforwardmaxnumericUpDown.RemoveBinding(SfNumericUpDown.ValueProperty);
            if (auxiliarythrottleforwardmax_lock)
            {
                double realVal = Convert.ToDouble(e.Value);
                float val = (float)GetRawValue(0, 5, 0, 4095, realVal);
                SetParameterEventArgs setParameterEventArgs = new SetParameterEventArgs(87, val, null);
                AddParamValuesToQueue(this, setParameterEventArgs);
            }

            auxiliarythrottleforwardmax_lock = true;
        }

        /// <summary>
        /// Peak motor current is about 3.41 raw per unit, so 300 gives 1023.5 and 600 gives 2047.
        /// </summary>
        void peakarmaturemotorcurrentnumericUpDown_ValueChanged(object sender, ValueEventArgs e)
        {
            peakarmaturemotorcurrentnumericUpDown.RemoveBinding(SfNumericUpDown.ValueProperty);
            if (peakarmaturemotorcurrent_lock)
            {
                double realVal = Convert.ToDouble(e.Value);
                // Armature currents use a range of 0 to 600 and a raw range of 0 to 2047, not the
                // 0 to 4095 used by the throttle fields.
                float val = (float)GetRawValue(0, 600, 0, 2047, realVal);
                SetParameterEventArgs setParameterEventArgs = new SetParameterEventArgs(36, val, null);
                AddParamValuesToQueue(this, setParameterEventArgs);
            }

            peakarmaturemotorcurrent_lock = true;
        }

        void peakarmatureregencurrentnumericUpDown_ValueChanged(object sender, ValueEventArgs e)
        {
            // This handler removes no binding, so the regen current control keeps its binding
            // after the first event. Only the lock flag holds back the initial value.
            if (peakarmatureregencurrent_lock)
            {
                // On the 0–600 to 0–2047 scale, 150 gives 511.75 raw.
                double realVal = Convert.ToDouble(e.Value);
                // This uses the same ranges as the peak motor current, but goes to parameter 40
                // instead of 36.
                float val = (float)GetRawValue(0, 600, 0, 2047, realVal);
                SetParameterEventArgs setParameterEventArgs = new SetParameterEventArgs(40, val, null);
                AddParamValuesToQueue(this, setParameterEventArgs);
            }

            // As in every handler, the flag stays true for the life of the page. A new page
            // instance starts with all flags false again.
            peakarmatureregencurrent_lock = true;
        }
    }
}

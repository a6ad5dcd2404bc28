using Parse;
using Syncfusion.SfGauge.XForms;
using Syncfusion.SfNumericUpDown.XForms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LandeRel
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TSXParametersTabbedPage : TabbedPage
	{
        /// <summary>
        /// Each flag starts false so the first ValueChanged after loading, raised when the bound
        /// initial value arrives, is not queued as a write. Each handler sets its own flag
        /// afterwards, so every later change is sent.
        /// </summary>
        bool auxiliarythrottlemiddle_lock = false;
        bool auxiliarythrottleforwardmin_lock = false;
        bool auxiliarythrottleforwarddeadbandx_lock = false;
        bool auxiliarythrottleforwarddeadbandy_lock = false;
        bool auxiliarythrottleforwardaccelerationx_lock = false;
        bool auxiliarythrottleforwardaccelerationy_lock = false;
        bool auxiliarythrottleforwardmax_lock = false;
        bool peakarmaturemotorcurrent_lock = false;
        bool peakarmatureregencurrent_lock = false;

        public event EventHandler<SetParameterEventArgs> AddParamValuesToQueue = null;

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

        void auxiliarythrottleforwardminnumericUpDown_ValueChanged(object sender, ValueEventArgs e)
        {
            auxiliarythrottleforwardminnumericUpDown.RemoveBinding(SfNumericUpDown.ValueProperty);
            if (auxiliarythrottleforwardmin_lock)
            {
                double realVal = Convert.ToDouble(e.Value);
                float val = (float)GetRawValue(0, 5, 0, 4095, realVal);
                SetParameterEventArgs setParameterEventArgs = new SetParameterEventArgs(85, val, null);
                AddParamValuesToQueue(this, setParameterEventArgs);
            }

            auxiliarythrottleforwardmin_lock = true;
        }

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
                SetParameterEventArgs setParameterEventArgs = new SetParameterEventArgs(93, val, null);
                AddParamValuesToQueue(this, setParameterEventArgs);
            }

            auxiliarythrottleforwarddeadbandy_lock = true;
        }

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
                SetParameterEventArgs setParameterEventArgs = new SetParameterEventArgs(90, val, null);
                AddParamValuesToQueue(this, setParameterEventArgs);
            }

            auxiliarythrottleforwardaccelerationy_lock = true;
        }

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
                double realVal = Convert.ToDouble(e.Value);
                // This uses the same ranges as the peak motor current, but goes to parameter 40
                // instead of 36.
                float val = (float)GetRawValue(0, 600, 0, 2047, realVal);
                SetParameterEventArgs setParameterEventArgs = new SetParameterEventArgs(40, val, null);
                AddParamValuesToQueue(this, setParameterEventArgs);
            }

            peakarmatureregencurrent_lock = true;
        }
	}
}

using LandeRel.Droid;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Views;
using System;
using System.Linq;

[assembly: ExportRenderer(typeof(CustomSwitch), typeof(CustomSwitchRenderer))]
namespace LandeRel.Droid
{
    class CustomSwitchRenderer : SwitchRenderer
    {
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            // Assumes the renderer is only used for CustomSwitch, as the ExportRenderer attribute
            // registers it.
            CustomSwitch s = (CustomSwitch)Element;

            // When the user touches the switch, we "focus" it
            if (e.Action == MotionEventActions.Down)
            {
                s.Focus();
            }

            // When the user removes his finger from the switch, we "unfocus" the switch
            if (e.Action == MotionEventActions.Up)
            {
                s.Unfocus();
            }


            // Touches are still passed to the base switch, so it keeps toggling as usual; the
            // focus calls only add touch state on top.
            return base.DispatchTouchEvent(e);
        }
    }
}

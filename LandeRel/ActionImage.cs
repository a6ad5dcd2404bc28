using System;
using Xamarin.Forms;

namespace LandeRel
{
    /// <summary>
    /// An image that tells its page when it is tapped.
    /// </summary>
    public class ActionImage : Image
    {
        public event EventHandler ParentAction = delegate { };

        public ActionImage()
        {
            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += (sender, e) => ParentAction(this, e);
            GestureRecognizers.Add(tapGestureRecognizer);
        }
    }
}

// Stand-in for OxyPlot.Xamarin.Forms' PlotView (not served by any registry here): a view that holds
// the PlotModel it shows. It draws nothing.
using Xamarin.Forms;

namespace OxyPlot.Xamarin.Forms
{
    public class PlotView : View
    {
        public PlotModel Model { get; set; }
    }
}

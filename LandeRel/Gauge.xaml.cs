using Xamarin.Forms;

namespace LandeRel
{
    public partial class Gauge : ContentPage
    {
        public Gauge()
        {
            // The TAC gauge tab; the sources give it no content.
            InitializeComponent();
        }
    }
}

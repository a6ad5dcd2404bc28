/*
 * Page that only loads its XAML-defined content, with no code-behind logic.
 */
using Xamarin.Forms;

namespace LandeRel
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
        }
    }
}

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
using Syncfusion.SfGauge.XForms;
using Syncfusion.SfNumericUpDown.XForms;


namespace LandeRel
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TSXParametersTabbedPage : TabbedPage
    {

        // A List of ObjectPointers
        public List<ObjPointer> _myObjectPointers = new List<ObjPointer>();
        public int _genericParam = 0;

        public TSXParametersTabbedPage()
        {
            InitializeComponent();
            On<iOS>().SetUseSafeArea(true);
            NavigationPage.SetHasNavigationBar(this, false);

            START.Clicked += StartMotor_Clicked;
        }

        private void StartMotor_Clicked(object sender, EventArgs e)
        {
            START.Text = "RUN";
        }

}

}

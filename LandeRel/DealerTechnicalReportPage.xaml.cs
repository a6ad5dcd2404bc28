/*
 * Gathers a technical report from the page's entry fields and hands it to the device's mail client
 * as a prefilled message; separately, the save button asks whatever subscribes to
 * AddParamValuesToQueue to queue a fixed parameter write.
 */
using System;
using Devices.Bluetooth;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using OxyPlot.Series;
using OxyPlot;
using Syncfusion.SfNumericUpDown.XForms;

namespace LandeRel
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DealerTechnicalReportPage : ContentPage
    {    
       
        /// <summary>
        /// Starts with an empty handler so raising the event with no subscribers never throws a
        /// null reference.
        /// </summary>
        public event EventHandler<SetParameterEventArgs> AddParamValuesToQueue = (b, e) => { return; };
                
        public DealerTechnicalReportPage()
        {
            InitializeComponent();
        }

        void QueParameter(byte ParameterNumber, float ParameterValue)
        {
            SetParameterEventArgs eventArgs = new SetParameterEventArgs(ParameterNumber, ParameterValue, null);
            AddParamValuesToQueue(this, eventArgs);
        }
        

        void SaveChangesButton_Clicked(object sender, EventArgs e)
        {

            // Sends the fixed pair 50 and 1 and reads none of the form fields.
            QueParameter(50, 1);
                
            
        }

        void SubmitReportButton_Clicked(object sender, EventArgs e)
        {
            

            // Builds tab-separated label lines, then a blank line, the Issues heading, another
            // blank line and the issue text; a null Entry text adds nothing.
            String formattedText = "Sender Name:\t";
            formattedText += SenderNameEntry.Text;
            formattedText += "\n";
            formattedText += "CompanyName:\t";
            formattedText += CompanyNameEntry.Text;
            formattedText += "\n";
            formattedText += "Contact Phone:\t";
            formattedText += ContactPhoneEntry.Text;
            formattedText += "\n";
            formattedText += "Email Address:\t";
            formattedText += EmailAddressEntry.Text;
            formattedText += "\n";
            formattedText += "Vehicle Type:\t";
            formattedText += VehilcleTypeEntry.Text;
            formattedText += "\n";
            formattedText += "\n";
            formattedText += "Issues";
            formattedText += "\n";
            formattedText += "\n";
            formattedText += IssuesEntry.Text;

            // EscapeDataString percent-encodes the whole body, so tabs, newlines and ampersands
            // typed by the user survive inside the mailto query.
            Device.OpenUri(new Uri("mailto:support@reports.example?subject=Technical Report&body=" + Uri.EscapeDataString(formattedText)));

        }
    


    }



}

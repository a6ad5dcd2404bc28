/*
 * Builds a technical report page that hands its form fields to the device's mail handler and
 * forwards parameter writes to subscribers through an event. The page sends no parameters itself,
 * and the report is not sent directly but opened as a prefilled mailto link.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ParseManager;

namespace LandeRel
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DealerTechnicalReportTSXPage : ContentPage
	{

		/// <summary>
		/// An empty delegate is assigned so that raising the event with no subscribers does not
		/// throw.
		/// </summary>
		public event EventHandler<SetParameterEventArgs> AddParamValuesToQueue = delegate { };

		public DealerTechnicalReportTSXPage()
		{
			this.InitializeComponent();
		}

		private void QueParameter(byte ParameterNumber, float ParameterValue)
		{
			SetParameterEventArgs ParamToSet = new SetParameterEventArgs(ParameterNumber, ParameterValue, null);
			AddParamValuesToQueue(this, ParamToSet);
		}

		void SaveChangesButton_Clicked(object sender, EventArgs e)
		{
			// Only queues parameter 50 with value 1, and subscribers decide what happens.
			QueParameter(50, 1);
		}

		void SubmitReportButton_Clicked(object sender, EventArgs e)
		{
			// Each field is written as a tab-separated "label, value" line, and empty entries
			// (null Text) add nothing to the body.
			string Body="Sender Name:\t";
			Body += SenderNameEntry.Text;
			Body += "\n";
			Body += "CompanyName:\t";
			Body += CompanyNameEntry.Text;
			Body += "\n";
			Body += "Contact Phone:\t";
			Body += ContactPhoneEntry.Text;
			Body += "\n";
			Body += "Email Address:\t";
			Body += EmailAddressEntry.Text;
			Body += "\n";
			Body += "Vehicle Type:\t";
			Body += VehilcleTypeEntry.Text;
			Body += "\n";
			Body += "\n";
			Body += "Issues";
			Body += "\n";
			Body += "\n";
			Body += IssuesEntry.Text;
	
			// EscapeDataString percent-encodes the tabs, newlines and any "&" in the body so that
			// they stay inside the body value.
			Device.OpenUri
				(new Uri("mailto:support@techreports.example?subject=Technical Report&body=" + Uri.EscapeDataString(Body)));
		}
	}
}

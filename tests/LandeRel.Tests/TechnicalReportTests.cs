/*
 * Checks the dealer technical report tab for TAC and TSX. Submit opens a mailto URI with a fixed
 * subject, and its body holds the entered fields followed by the issues text. Body checks the URI
 * prefix for the given address, then returns the unescaped rest. The recipient address differs by
 * controller type.
 */
using System;
using Phone;
using Xamarin.Forms;
using Xunit;

namespace LandeRel.Tests
{
    public class TechnicalReportTests : PhoneTest
    {
        ContentPage StartWithReport(string type)
        {
            StartApp(type);
            // TAC and TSX use different report page types, so both are returned as ContentPage.
            return type == "TAC" ? (ContentPage)Tab<DealerTechnicalReportPage>() : Tab<DealerTechnicalReportTSXPage>();
        }

        static string Body(Uri mailto, string address)
        {
            string start = "mailto:" + address + "?subject=Technical Report&body=";
            Assert.StartsWith(start, mailto.OriginalString);
            // Unescaping restores newlines, tabs and the ampersand, so the expected body can be
            // written as plain text.
            return Uri.UnescapeDataString(mailto.OriginalString.Substring(start.Length));
        }

        [Theory]
        [InlineData("TAC", "support@reports.example")]
        [InlineData("TSX", "support@techreports.example")]
        public void SubmitMailsTheEntriesAndIssues(string type, string address)
        {
            ContentPage page = StartWithReport(type);
            page.FindByName<Entry>("SenderNameEntry").Text = "Ann Lee";
            page.FindByName<Entry>("CompanyNameEntry").Text = "Lee Carts & Co";
            page.FindByName<Entry>("ContactPhoneEntry").Text = "555 0100";
            page.FindByName<Entry>("EmailAddressEntry").Text = "ann@lee.example";
            page.FindByName<Entry>("VehilcleTypeEntry").Text = "Cart 4";
            page.FindByName<Editor>("IssuesEntry").Text = "Stalls uphill?\nTwice.";

            Tap(page.FindByName<Button>("SubmitReportButton"));

            // Each field is a label, a tab and the value on its own line, with a blank line before
            // the Issues heading and after it.
            Assert.Equal("Sender Name:\tAnn Lee\nCompanyName:\tLee Carts & Co\nContact Phone:\t555 0100\nEmail Address:\tann@lee.example\n"
                + "Vehicle Type:\tCart 4\n\nIssues\n\nStalls uphill?\nTwice.", Body(Take(PhonePlatform.Uris), address));
        }

        [Fact]
        public void SubmitWithEmptyEntriesMailsTheEmptyForm()
        {
            ContentPage page = StartWithReport("TAC");

            Tap(page.FindByName<Button>("SubmitReportButton"));

            // Empty entries still give every label line and the Issues heading, with nothing after
            // it.
            Assert.Equal("Sender Name:\t\nCompanyName:\t\nContact Phone:\t\nEmail Address:\t\nVehicle Type:\t\n\nIssues\n\n",
                Body(Take(PhonePlatform.Uris), "support@reports.example"));
        }
    }
}

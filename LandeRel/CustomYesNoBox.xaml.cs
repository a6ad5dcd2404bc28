/*
 * A title, a message and one button per given text are shown as a modal page. Show pushes the
 * page, and a tap on a button pops it, then raises PopupClosed with that button's text.
 */
using System;
using Xamarin.Forms;

namespace LandeRel
{
    /// <summary>
    /// A modal message with one button per entry; a tap closes it and tells which button it was.
    /// </summary>
    public partial class CustomYesNoBox : ContentPage
    {
        public event EventHandler<CustomYesNoBoxClosedArgs> PopupClosed = delegate { };

        public CustomYesNoBox(string title, string message, string[] buttons)
        {
            InitializeComponent();
            Title = title;
            TitleLabel.Text = title;
            MessageLabel.Text = message;

            // Buttons appear in array order. Two buttons with the same text cannot be told apart
            // in PopupClosed.
            foreach (string text in buttons)
            {
                Button button = new Button { Text = text };
                button.Clicked += Button_Clicked;
                ButtonsLayout.Children.Add(button);
            }
        }

        public void Show()
        {
            Application.Current.MainPage.Navigation.PushModalAsync(this);
        }

        async void Button_Clicked(object sender, EventArgs e)
        {
            // The pop is awaited first, so PopupClosed subscribers run with the box already gone.
            await Navigation.PopModalAsync();
            PopupClosed(this, new CustomYesNoBoxClosedArgs { Button = ((Button)sender).Text });
        }
    }

    public class CustomYesNoBoxClosedArgs : EventArgs
    {
        public string Button { get; set; }
    }
}

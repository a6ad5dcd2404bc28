using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using Xamarin.Forms;
using OxyPlot.Xamarin.Forms;
using Newtonsoft.Json;
using Syncfusion.SfGauge.XForms;
using System.Linq;

namespace LandeRel
{
    /// <summary>
    /// Binding converter that yields true only when the serial passes every check below; any failed
    /// check returns false.
    /// </summary>
    public class SerialMatchConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A value that is not a string becomes null here and is denied like a missing serial.
            string controller = value as string;

            if (controller == null)
            {
                return false;
            }

            // Check if Master List of Controllers is empty
            if (Authentication.GetUserCredentials()["ListOfRegisterControllers"] == "")
            {
                //If it is empty, do not allow any access to the Platform
                return false;
            }

            // Check if a connected controller is defined
            if (App.PresentConnectedController == null)
            {
                return false;
            }

            // Check if selected control match the one that presently connected
            return App.PresentConnectedController.Contains(controller);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The reverse direction runs the same check on the value passed back.
            return Convert(value, targetType, parameter, culture);
        }
    }


}

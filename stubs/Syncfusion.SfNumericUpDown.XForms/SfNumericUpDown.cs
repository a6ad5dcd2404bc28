// Stand-in for Syncfusion's SfNumericUpDown (a paid control that no registry here serves): a numeric
// field that holds a Value and raises ValueChanged when it changes. Only the members that
// LandeRel's XAML and code use.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Syncfusion.SfNumericUpDown.XForms
{
    public class SfNumericUpDown : View
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(object), typeof(SfNumericUpDown), null,
            propertyChanged: (bindable, oldValue, newValue) => ((SfNumericUpDown)bindable).ValueChanged?.Invoke(bindable, new ValueEventArgs(newValue)));

        public event EventHandler<ValueEventArgs> ValueChanged;

        [TypeConverter(typeof(NumberConverter))]
        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public bool AllowNull { get; set; }
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public double Step { get; set; }
        public double FontSize { get; set; }
        public Thickness ContentPadding { get; set; }

        /// <summary>
        /// A Value written in XAML is a number, not text.
        /// </summary>
        public class NumberConverter : TypeConverter
        {
            public override object ConvertFromInvariantString(string value)
            {
                return double.Parse(value, CultureInfo.InvariantCulture);
            }
        }
    }

    public class ValueEventArgs : EventArgs
    {
        public ValueEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}

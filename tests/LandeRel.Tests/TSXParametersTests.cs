/*
 * Checks the TSX parameters tabs. A changed numeric field writes its value scaled to the 0 to 4095
 * range, and the field's initial value is not written. The START button shows a plot page with one
 * series for each reading.
 */
using System.Linq;
using OxyPlot.Series;
using OxyPlot.Xamarin.Forms;
using Syncfusion.SfNumericUpDown.XForms;
using Xamarin.Forms;
using Xunit;

namespace LandeRel.Tests
{
    public class TSXParametersTests : PhoneTest
    {
        [Theory]
        [InlineData("prechargevoltagenumericUpDown", 48, (int)SETPARMENUIDS.SET_PRECHARGE_VOLTAGE, 48 / 105.0 * 4095)]
        [InlineData("auxiliarythrottlemiddlenumericUpDown", 2, 84, 2 / 5.0 * 4095)]
        public void ChangedFieldWritesItsScaledValueButNotTheInitialOne(string field, double value, int parameterNumber, double raw)
        {
            StartApp("TSX");

            Tab<TSXParametersTabbedPage>().FindByName<SfNumericUpDown>(field).Value = value;

            WaitFor(() => Controller.Parameters.ContainsKey(parameterNumber));
            Assert.Equal((float)raw, Controller.Parameters[parameterNumber]);
            // The only write is the changed field, which shows that the value loaded when the page
            // started was not sent.
            Assert.Single(Controller.Parameters);
        }

        [Fact]
        public void StartRunsAndGraphsEachReading()
        {
            StartApp("TSX");
            Controller.Readings["PAR_BATTERY_VOLTS"] = 47.5f;
            Controller.Readings["PAR_MOTOR_SPEED"] = 1200;
            Button start = Tab<TSXParametersTabbedPage>().FindByName<Button>("START");

            Tap(start);

            // After the tap the button reads "RUN", and the plot page is on top of the navigation
            // stack.
            Assert.Equal("RUN", start.Text);
            OxyPlotPage plotPage = Assert.IsType<OxyPlotPage>(Navigation.CurrentPage);
            var series = plotPage.FindByName<PlotView>("PlotView").Model.Series.Cast<LineSeries>();
            Assert.Equal(12, series.Count());
            // Each seeded reading must show up as a point in the series named for it.
            WaitFor(() => series.Single(s => s.Title == "Instantaneous Battery Voltage").Points.Any(p => p.Y == 47.5)
                && series.Single(s => s.Title == "Motor Speed").Points.Any(p => p.Y == 1200));
        }
    }
}

/*
 * One PlotModel is kept and shown by the page's PlotView. Series are added by title, and
 * ShowAllGraphs fixes a bottom axis from 0 to the given seconds and starts the clock. Each added
 * point takes its x from that clock.
 */
using System;
using System.Linq;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using Xamarin.Forms;

namespace LandeRel
{
    /// <summary>
    /// Graphs the TSX readings: one line per title, against the seconds since ShowAllGraphs.
    /// </summary>
    public partial class OxyPlotPage : ContentPage
    {
        PlotModel plotModel = new PlotModel();
        DateTime startTime;

        public bool HasGraphingStarted { get; private set; }

        public OxyPlotPage()
        {
            InitializeComponent();
            PlotView.Model = plotModel;
        }

        public void RemoveAllGraphs()
        {
            // Axes and HasGraphingStarted are kept.
            plotModel.Series.Clear();
        }

        public void AddGraph(string title)
        {
            plotModel.Series.Add(new LineSeries { Title = title });
        }

        public void ShowAllGraphs(int seconds)
        {
            plotModel.Axes.Clear();
            plotModel.Axes.Add(new LinearAxis { Position = AxisPosition.Bottom, Title = "Seconds", Minimum = 0, Maximum = seconds });
            startTime = DateTime.Now;
            HasGraphingStarted = true;
            plotModel.InvalidatePlot(true);
        }

        /// <summary>
        /// Every series with exactly this title gets the point, and none does if no title matches.
        /// x is the seconds since ShowAllGraphs, so a point added 2.5 s later gets x = 2.5.
        /// </summary>
        public void AddPointToGraph(string title, float value)
        {
            foreach (LineSeries series in plotModel.Series.OfType<LineSeries>().Where(s => s.Title == title))
                series.Points.Add(new DataPoint((DateTime.Now - startTime).TotalSeconds, value));

            plotModel.InvalidatePlot(true);
        }
    }
}

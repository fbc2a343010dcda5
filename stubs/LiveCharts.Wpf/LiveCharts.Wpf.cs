// Stand-in for the LiveCharts.Wpf package, which no registry here serves. It draws no chart: it
// keeps what it is given, with only the members that CartesianChart's MainWindow uses.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LiveCharts.Defaults;

namespace LiveCharts
{
    public class ChartValues<T> : List<T>
    {
    }

    public enum LegendLocation
    {
        None
    }
}

namespace LiveCharts.Defaults
{
    public class ObservablePoint
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
}

namespace LiveCharts.Wpf
{
    public class CartesianChart : Grid
    {
        public ObservableCollection<Axis> AxisX { get; } = new ObservableCollection<Axis>();
        public ObservableCollection<Axis> AxisY { get; } = new ObservableCollection<Axis>();
        public List<LineSeries> Series { get; } = new List<LineSeries>();
        public LegendLocation LegendLocation { get; set; }
        public TimeSpan AnimationsSpeed { get; set; }

        public CartesianChart()
        {
            AxisX.CollectionChanged += OnAxesChanged;
            AxisY.CollectionChanged += OnAxesChanged;
        }

        // The axes become children, so that they load when the chart loads.
        private void OnAxesChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (Axis axis in e.NewItems ?? Array.Empty<Axis>())
            {
                Children.Add(axis);
            }
        }
    }

    public class Axis : FrameworkElement
    {
        public string Title { get; set; } = "";
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public double MinRange { get; set; }
        public double Unit { get; set; }
        public List<AxisSection> Sections { get; } = new List<AxisSection>();

        // With nothing drawn, the range in force is the one set.
        public double ActualMinValue => MinValue;
        public double ActualMaxValue => MaxValue;
    }

    public class AxisSection
    {
        public double Value { get; set; }
        public double StrokeThickness { get; set; }
        public Brush? Stroke { get; set; }
        public bool DataLabel { get; set; }
    }

    public class LineSeries
    {
        public Geometry? PointGeometry { get; set; }
        public Brush? Fill { get; set; }
        public double LineSmoothness { get; set; }
        public ChartValues<ObservablePoint>? Values { get; set; }
    }
}

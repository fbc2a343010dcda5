/*
 * Plots y = ax² + bx + c on a LiveCharts chart whose two axes share one symmetric range, set by
 * zoomSlider. A button click evaluates the three coefficient texts with the parameter, stores them
 * in a, b and c, redraws, and opens a ToolTip window with the function's details. The mouse wheel
 * writes zoomSlider, whose ValueChanged handler runs Zoom; Zoom rescales both axes and, once a
 * function has been plotted, calls ReloadChart again. ReloadChart refills the one ChartValues
 * collection bound to lineSeries: a line when a == 0, otherwise the part of the parabola inside
 * the view, sampled by Cycle.
 */
using System;
using System.Windows;
using LiveCharts;
using LiveCharts.Wpf;
using LiveCharts.Defaults;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Input;

namespace CartesianChart
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Assigned at the end of the constructor; ToolTip.Start reads it as the Owner of each
        /// details window.
        /// </summary>
        public static MainWindow? mainWindow;

        private const double scale = 0.01;
        /// <summary>
        /// Half-width of both axes when zoomSlider is at maxZoom; Zoom scales it by the slider's
        /// share of maxZoom.
        /// </summary>
        private const double baseHalfScaleValue = 100.0;
        private const int pointCount = 52;
        /// <summary>
        /// Zoom clamps the slider between these bounds: at maxZoom the axes span ±100, at minZoom
        /// ±100 × 1600 / 120000 ≈ ±1.33.
        /// </summary>
        private const int maxZoom = 120000;
        private const int minZoom = 1600;
        private const int halfPointCount = 26;
        private const double ZoomingSpeed = 0.1;

        private double scaleZoom;
        /// <summary>
        /// Becomes true on the first plot; before that Zoom only rescales the axes, as there is
        /// nothing to redraw.
        /// </summary>
        private bool isChartLoaded;

        private double a, b, c;

        private ToolTip toolTip;

        private Axis xAxis;
        private Axis yAxis;

        private ChartValues<ObservablePoint> observablePoints;

        private LineSeries lineSeries;

        public MainWindow()
        {
            scaleZoom = maxZoom / 2.0;
            toolTip = new ToolTip();

	    observablePoints = new ChartValues<ObservablePoint>();
	    lineSeries =new LineSeries
            {
                PointGeometry = null,
                Fill = Brushes.Transparent,
                LineSmoothness = 0
            };

            lineSeries.Values = observablePoints;

            InitializeComponent();
            mainChart.LegendLocation = LegendLocation.None;

	    xAxis = new Axis
            {
                Title = "x",
		MinValue = -baseHalfScaleValue,
		MaxValue = baseHalfScaleValue,
                MinRange = baseHalfScaleValue,
                Unit = ZoomingSpeed
            };

            yAxis = new Axis
            {
                Title = "y",
                MinValue = -baseHalfScaleValue,
                MaxValue = baseHalfScaleValue,
                MinRange = baseHalfScaleValue,
                Unit = ZoomingSpeed
            };

            // Added first, so these lines at 0 sit at index 0 of each Sections list; ReloadChart
            // relies on that order when it removes index 1.
            xAxis.Sections.Add(new AxisSection
            {
                Value = 0,
                StrokeThickness = 2,
                Stroke = Brushes.Gray,
                DataLabel = true
            });
            
            yAxis.Sections.Add(new AxisSection
            {
                Value = 0,
                StrokeThickness = 2,
                Stroke = Brushes.Gray,
                DataLabel = true
            });

            mainChart.AnimationsSpeed = TimeSpan.FromTicks(100);

            mainChart.AxisX.Add(xAxis);
            mainChart.AxisY.Add(yAxis);

            mainChart.Series.Add(lineSeries);

            mainChart.MouseWheel += OnMouseWheel;

            mainWindow = this;
        }

        private void OnMouseWheel(object sender, MouseWheelEventArgs args)
        {
            // Each notch changes the zoom by a tenth of its value; forward narrows the axes.
            scaleZoom = zoomSlider.Value * (1 - ZoomingSpeed * args.Delta / Mouse.MouseWheelDeltaForOneLine);
            // Example: slider at 60000 and one forward notch (Delta 120, one line being 120) give
            // 60000 × (1 − 0.1) = 54000; writing the slider raises ValueChanged, which runs Zoom.
            zoomSlider.Value = scaleZoom;
        }

        private void Zoom()
        {
            // The axes are created after InitializeComponent, so a ValueChanged raised while the
            // XAML loads finds them null and is skipped.
            if (xAxis != null && yAxis != null)
            {
                // Example: slider 60000 gives 0.5, so both axes span ±50.
                double scaleZoomValue = zoomSlider.Value / maxZoom;
                // Out-of-range values are written back clamped; that write can raise ValueChanged
                // and re-enter Zoom with an in-range value before this call finishes.
                if (zoomSlider.Value < minZoom)
                {
                    zoomSlider.Value = minZoom;
                    scaleZoomValue = zoomSlider.Value / maxZoom;
                }
                else if (zoomSlider.Value > maxZoom)
                {
                    zoomSlider.Value = maxZoom;
                    scaleZoomValue = zoomSlider.Value / maxZoom;
                }
                
                xAxis.MinValue = -baseHalfScaleValue * scaleZoomValue;
                xAxis.MaxValue = baseHalfScaleValue * scaleZoomValue;
                yAxis.MinValue = -baseHalfScaleValue * scaleZoomValue;
                yAxis.MaxValue = baseHalfScaleValue * scaleZoomValue;

                if (isChartLoaded)
                {
                    ReloadChart(pointCount + 2);
                }
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // ReloadChart reads the axes' actual extents, so plotting waits until the X axis is
            // loaded; an earlier click does nothing.
            if (mainChart.AxisX[0].IsLoaded)
            {
                isChartLoaded = true;

                // ReloadChart and Cycle read these fields, so a zoom redraws this function.
                a = ParameterizedNumber.Evaluate(QuadraticFunction.A, Parameter.Parameter);
                b = ParameterizedNumber.Evaluate(QuadraticFunction.B, Parameter.Parameter);
                c = ParameterizedNumber.Evaluate(QuadraticFunction.C, Parameter.Parameter);

                ReloadChart(pointCount + 2);

                // The last function's window closes; one that was never shown or is closed already
                // ignores this.
                toolTip.Close();
                // A new window per plot; Start fills and shows it only when none of a, b, c is
                // NaN.
                toolTip = new ToolTip();
                toolTip.Start(a, b, c);
            }
        }

        private void ReloadChart(int count = pointCount + 2)
        {
            double xMinRange = mainChart.AxisX[0].ActualMinValue;
            double xMaxRange = mainChart.AxisX[0].ActualMaxValue;
            double yMinRange = mainChart.AxisY[0].ActualMinValue;
            double yMaxRange = mainChart.AxisY[0].MaxValue;

            // The axes' lines at 0 stay; the vertex lines of the last drawing go.
            if (xAxis.Sections.Count > 1)
            {
                xAxis.Sections.RemoveAt(1);
                yAxis.Sections.RemoveAt(1);
            }

            // Linear case: two points at the view's left and right edges. Example b = 2, c = 1 on
            // ±100 gives (−100, −199) and (100, 201).
            if (a == 0)
            {
                observablePoints.Clear();
                observablePoints.AddRange(new ChartValues<ObservablePoint>
                {
                    new ObservablePoint
                    {
                        X = xMinRange,
                        Y = b * xMinRange + c,
                    },
                    new ObservablePoint
                    {
                        
                        X = xMaxRange,
                        Y = b * xMaxRange + c,
                    }
                });
                lineSeries.Values = observablePoints;
                return;
            }

            // Example: a = 1, b = −4, c = 3 gives the vertex (2, −1), marked by a light gray line
            // on each axis.
            double vertexX = -b / (2 * a);
            double vertexY = a * Math.Pow(vertexX, 2) + b * vertexX + c;

            xAxis.Sections.Add(new AxisSection
            {
                Value = vertexX,
                StrokeThickness = 1,
                Stroke = Brushes.LightGray,
                DataLabel = true
            });
            yAxis.Sections.Add(new AxisSection
            {
                Value = vertexY,
                StrokeThickness = 1,
                Stroke = Brushes.LightGray,
                DataLabel = true
            });

            // Upward parabola: solving ax² + bx + c = yMax finds where it leaves the top of the
            // view. Example a = 1, b = c = 0, top 50: root √200 ≈ 14.14, crossings ±7.07.
            if (a > 0)
            {
                observablePoints.Clear();

                double xMaxY = 0, xMinY = 0;

                double discriminantSqrt = Math.Sqrt(Math.Pow(b, 2) - 4 * a * (c - yMaxRange));

                // A vertex above the view gives NaN under the root, which fails this test: nothing
                // is drawn.
                if (discriminantSqrt >= 0)
                {
                    xMaxY = (-b + discriminantSqrt) / (2 * a);
                    xMinY = (-b - discriminantSqrt) / (2 * a);

                    Cycle(xMaxY, xMinY);
                }
            }
            else
            {
               observablePoints.Clear();

               double xMaxY = 0, xMinY = 0;

                // Downward parabola: the same solution against the bottom edge yMin gives where it
                // leaves the view below.
                double discriminantSqrt = Math.Sqrt(Math.Pow(b, 2) - 4 * a * (c - yMinRange));

                if (discriminantSqrt >= 0)
                {
                    xMaxY = (-b + discriminantSqrt) / (2 * a);
                    xMinY = (-b - discriminantSqrt) / (2 * a);

                    Cycle(xMaxY, xMinY);
                }
            }

            lineSeries.Values = observablePoints;
        }

        /// <summary>
        /// Steps of (xMaxY - xMinY) / count from xMinY to xMaxY; about 0.26 for the ±7.07 example.
        /// </summary>
        private void Cycle(double xMaxY, double xMinY, int count = pointCount + 2)
        {
            List<ObservablePoint> points = new List<ObservablePoint>();
            
            // count + 1 iterations include both ends: i = 0 gives xMinY and i = count gives xMaxY,
            // so 54 steps produce 55 points.
            for (int i = 0; i < count + 1; i++)
            {   
                double x = xMinY + (xMaxY - xMinY) * i / count;
                double y = a * Math.Pow(x, 2) + b * x + c;
                points.Add(new ObservablePoint
                {
                    X = x,
                    Y = y
                });
            }

            observablePoints.AddRange(points);
        }

        private void zoomSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Zoom();
        }
    }
}

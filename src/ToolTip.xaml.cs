/*
 * Fills a details window for y = ax² + bx + c with the formula, the vertex as minimum or maximum,
 * the derivative, the axis crossings and the discriminant, then shows it owned by the main window.
 * Numbers are rounded to three decimals, and nothing happens if any coefficient is NaN.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace CartesianChart
{
    /// <summary>
    /// Логика взаимодействия для ToolTip.xaml
    /// </summary>
    public partial class ToolTip : Window
    {
        public ToolTip()
        {
            InitializeComponent();
        }

        public void Start(double a, double b, double c)
        {
            if (!double.IsNaN(a) && !double.IsNaN(b) && !double.IsNaN(c))
            {
                // ToString uses the current culture, so the decimal separator follows system
                // settings.
                string valueA = Math.Round(a, 3).ToString();
                string valueB;

                // A "+" is prepended to non-negative values because negative ones carry their own
                // minus: a = 1, b = −2, c = 0.5 gives F(x)=1x²-2x+0.5.
                if (b >= 0)
                {
                    valueB = "+" + Math.Round(b, 3).ToString();
                }
                else
                {
                    valueB = Math.Round(b, 3).ToString();
                }

                string valueC;
                if (c >= 0)
                {
                    valueC = "+" + Math.Round(c, 3).ToString();
                }
                else
                {
                    valueC = Math.Round(c, 3).ToString();
                }

                function.Content = $"F(x)={valueA}x²{valueB}x{valueC}";

                string vertexValues = "";
                
                // With a = 0 there is no vertex, and the division would be by zero.
                if(a != 0)
                {
                    double vertexX = -b / (2 * a);
                    vertexValues = $"V[{Math.Round(vertexX, 3)}; {Math.Round(a * Math.Pow(vertexX, 2) + b * vertexX + c, 3)}]";
                }

                if (a > 0)
                {
                    extremeLabel.Content = "Minimum";
                    extreme.Content = vertexValues;
                    // The derivative of ax² + bx + c is 2ax + b.
                    derivation.Content = $"F'(x)= {Math.Round(2 * a, 3)}x{valueB}";
                }
                else if (a < 0)
                {
                    extremeLabel.Content = "Maximum";
                    extreme.Content = vertexValues;
                    derivation.Content = $"F'(x)= {Math.Round(2 * a, 3)}x{valueB}";
                }
                else
                {
                    extremeLabel.Content = "Function type";
                    extreme.Content = "Linear";
                    derivation.Content = $"F'(x)={b}";
                }
                
                double discriminantValue = Math.Pow(b, 2) - 4 * a * c;
                // A negative discriminant makes this NaN, which fails both tests below and reaches
                // "There are no intersections".
                double discriminantSqrt = Math.Sqrt(discriminantValue);

                // A straight line crosses the abscissa once, at -c/b.
                if (a == 0 && b != 0)
                {
                    intersectionX.Content = $"V[{Math.Round(-c / b, 3)};0]";
                }
                else if (discriminantSqrt > 0)
                {
                    intersectionX.Content = $"V[{Math.Round((-b - discriminantSqrt) / (2 * a), 3)};0]" +
                        $" V[{Math.Round((-b + discriminantSqrt) / (2 * a), 3)};0]";
                }
                else if (discriminantSqrt == 0)
                {
                    intersectionX.Content = $"V[{Math.Round(-b / (2 * a), 3)};0]";
                }
                else
                {
                    intersectionX.Content = "There are no intersections";
                }
                intersectionY.Content = $"V[0;{Math.Round(c, 3)}]";
                discriminant.Content = $"{Math.Round(discriminantValue, 3)}";

                // An exception from setting Owner or from Show is caught and discarded.
                try
                {
                    Owner = MainWindow.mainWindow;
                    Show();
                }
                catch (Exception)
                {

                }
            }
        }
    }
}

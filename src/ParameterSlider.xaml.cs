/*
 * Exposes the number typed into parameterInput as Parameter, parsed with the invariant culture on
 * every read.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace CartesianChart
{
    /// <summary>
    /// Логика взаимодействия для ParameterSlider.xaml
    /// </summary>
    public partial class ParameterSlider : UserControl
    {
        public double Parameter
        {
            get
            {
                // A failed parse leaves result 0, so empty or unreadable text yields 0.
                double.TryParse(parameterInput.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out double result);
                return result;
            }
        }

        public ParameterSlider()
        {
            InitializeComponent();
        }
    }
}

/*
 * Exposes the three coefficient boxes as strings A, B and C; the setters write straight into the
 * boxes.
 */
using System.Windows;
using System.Windows.Controls;

namespace CartesianChart
{
    /// <summary>
    /// Логика взаимодействия для QuadraticInput.xaml
    /// </summary>
    public partial class QuadraticInput : UserControl
    {
        public string A
        {
            get
            {
                // Only exactly empty text is replaced: a blank A or B reads as "1" and a blank C
                // as "0", so empty boxes give x² + x.
                if (aBox.Text == "")
                {
                    return "1";
                }
                return aBox.Text;
            }

            set
            {
                aBox.Text = value;
            }
        }

        public string B
        {
            get
            {
                if (bBox.Text == "")
                {
                    return "1";
                }
                return bBox.Text;
            }

            set
            {
                bBox.Text = value;
            }
        }

        public string C
        {
            get
            {
                if (cBox.Text == "")
                {
                    return "0";
                }
                return cBox.Text;
            }

            set
            {
                cBox.Text = value;
            }
        }

        public QuadraticInput()
        {
            InitializeComponent();
        }
    }
}

using System.Windows;

namespace CartesianChart
{
    public partial class App : Application
    {
    }
}

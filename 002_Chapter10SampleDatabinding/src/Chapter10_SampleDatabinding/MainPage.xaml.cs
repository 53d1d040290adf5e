using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Chapter10_SampleDatabinding
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Builds the page from MainPage.xaml; its list box shows the WeatherDataCollection resource.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
        }

    }
}

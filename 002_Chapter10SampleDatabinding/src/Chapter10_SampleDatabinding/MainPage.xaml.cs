using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Chapter10_SampleDatabinding
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Builds the page from MainPage.xaml; the list box starts empty here.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
        }

    }
}

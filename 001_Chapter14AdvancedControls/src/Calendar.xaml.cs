/*
 * Code-behind for a XAML user control that adds no behavior of its own beyond loading its markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Chapter14_AdvancedControls
{
    public partial class Calendar : UserControl
    {
        public Calendar()
        {
            // Required to initialize variables
            InitializeComponent();
        }
    }
}

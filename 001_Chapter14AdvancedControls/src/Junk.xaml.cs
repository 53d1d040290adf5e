/*
 * Code-behind for another XAML user control whose constructor only loads the markup-defined
 * content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Chapter14_AdvancedControls
{
    public partial class Junk : UserControl
    {
        public Junk()
        {
            // Required to initialize variables
            InitializeComponent();
        }
    }
}

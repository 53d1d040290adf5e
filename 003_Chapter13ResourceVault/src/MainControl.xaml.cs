/*
 * WPF user control whose only behavior is loading the content declared in its markup when
 * constructed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Chapter13_ResourceVault
{
    public partial class MainControl : UserControl
    {
        /// <summary>
        /// Elements declared in the markup exist only after InitializeComponent returns.
        /// </summary>
        public MainControl()
        {
            // Required to initialize variables
            InitializeComponent();
        }
    }
}

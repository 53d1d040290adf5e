/*
 * Checks that App.Run ends on MainPage and that each control builds its tree from its own embedded
 * XAML. It also checks that each x:Name resolves through FindName to the same object that sits in
 * the tree.
 */
using System.Windows;
using System.Windows.Controls;
using Xunit;

// The stand-in's application and dispatcher are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void AppStartsOnMainPageWithItsListBox()
        {
            Chapter10_SampleDatabinding.App app = new Chapter10_SampleDatabinding.App();
            app.Run();

            Chapter10_SampleDatabinding.MainPage page = Assert.IsType<Chapter10_SampleDatabinding.MainPage>(app.RootVisual);
            // The element named listBox must be the only child of LayoutRoot, not a second copy.
            Assert.Same(page.FindName("listBox"), Assert.IsType<ListBox>(Assert.Single(LayoutRoot(page).Children)));
        }

        [Fact]
        public void ControlsBuildTheirTreesFromTheirXaml()
        {
            Chapter14_AdvancedControls.Junk junk = new Chapter14_AdvancedControls.Junk();
            Grid layoutRoot = LayoutRoot(junk);
            Assert.Same(junk.FindName("AutoBox"), Assert.IsType<AutoCompleteBox>(Assert.Single(layoutRoot.Children)));
            // These two controls declare an empty LayoutRoot Grid.
            Assert.Empty(LayoutRoot(new Chapter14_AdvancedControls.Calendar()).Children);
            Assert.Empty(LayoutRoot(new Chapter13_ResourceVault.MainControl()).Children);
        }

        /// <summary>
        /// Asserts that the control's Content is a Grid registered under the name LayoutRoot, and
        /// returns it for further checks.
        /// </summary>
        private static Grid LayoutRoot(UserControl control)
        {
            Grid grid = Assert.IsType<Grid>(control.Content);
            Assert.Same(grid, control.FindName("LayoutRoot"));
            return grid;
        }
    }
}

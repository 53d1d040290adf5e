/*
 * Checks the ListBox on MainPage and the generated collection behind it. The ListBox gets its
 * items from the App's run, and each item is shown through the ListBox's ItemTemplate.
 */
using System.Linq;
using System.Windows.Controls;
using Chapter10_SampleDatabinding;
using Xunit;

namespace Tests
{
    public class WeatherListTests
    {
        [Fact]
        public void ListBoxShowsTheWeatherDataThroughItsTemplate()
        {
            App app = new App();
            app.Run();

            ListBox listBox = (ListBox)((MainPage)app.RootVisual).FindName("listBox");
            WeatherDataCollection data = Assert.IsType<WeatherDataCollection>(listBox.ItemsSource);
            // The collection generates ten reports, so a count other than ten means the ListBox is
            // bound to something else.
            Assert.Equal(10, data.Count);
            WeatherDataItem first = data[0];
            // Builds the template for one item outside any run. This gives a StackPanel whose
            // TextBlocks show name, high, low and wind speed, in that order.
            StackPanel shown = (StackPanel)listBox.ItemTemplate.LoadContent(first);
            // The wind speed gets a " mph" suffix, while the temperatures appear as their plain
            // ToString text.
            Assert.Equal(new[] { first.PostName, first.HighTemperature.ToString(), first.LowTemperature.ToString(), first.WindSpeed + " mph" }, shown.Children.Select(child => ((TextBlock)child).Text));
        }

        [Fact]
        public void CollectionGeneratesTenReportsWithinTheirRanges()
        {
            WeatherDataCollection collection = new WeatherDataCollection();

            Assert.Equal(10, collection.Count);
            for (int i = 0; i < collection.Count; i++)
            {
                WeatherDataItem item = collection[i];
                Assert.Equal("Location " + i, item.PostName);
                Assert.StartsWith("ITEM " + i + ": ", item.GeneralReport);
                // InRange is inclusive, so highs run from 10 to 39 and each low stays at least one
                // degree below its own high.
                Assert.InRange(item.HighTemperature, 10, 39);
                Assert.InRange(item.LowTemperature, 10, item.HighTemperature - 1);
                Assert.InRange(item.WindSpeed, 2, 24);
                Assert.InRange(item.WindDirection, 0, 359);
            }
        }
    }
}

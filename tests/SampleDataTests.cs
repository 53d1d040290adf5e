/*
 * Checks the Blend sample data and the change notification of its items.
 */
using System.Collections.Generic;
using System.Linq;
using Expression.Blend.SampleData.WeatherDataSample;
using Xunit;

namespace Tests
{
    public class SampleDataTests
    {
        [Fact]
        public void SampleLoadsTheItemsOfItsXaml()
        {
            WeatherDataSample sample = new WeatherDataSample();

            // The three items come from the sample's XAML, in document order.
            Assert.Equal(new[] { "Location 0", "Location 1", "Location 2" }, sample.Collection.Select(item => item.PostName));
            Item first = sample.Collection[0];
            // Boxed values compare by type as well as value, so these must be doubles and not
            // ints.
            Assert.Equal(new object[] { 31.5, 18.0, 12.0, "Clear and dry.", 270.0 }, new object[] { first.HighTemperature, first.LowTemperature, first.WindSpeed, first.GeneralReport, first.WindDirection });
        }

        [Fact]
        public void ItemRaisesPropertyChangedOnlyForANewValue()
        {
            Item item = new Item();
            List<string> changed = new List<string>();
            item.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            // Each second assignment repeats the value just set, so it must raise no event and
            // each name appears once.
            item.WindSpeed = 12;
            item.WindSpeed = 12;
            item.PostName = "Location 0";
            item.PostName = "Location 0";

            Assert.Equal(new[] { "WindSpeed", "PostName" }, changed);
        }
    }
}

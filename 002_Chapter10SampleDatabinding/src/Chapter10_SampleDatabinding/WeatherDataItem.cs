/*
 * Fills an observable list with ten made-up weather reports as soon as it is built. The collection
 * constructor runs GenerateSampleData, which gives each record a fixed report text and location
 * name numbered by its index, plus random temperatures, wind direction and wind speed. All random
 * values come from the one Random held by the collection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace Chapter10_SampleDatabinding
{
    /// <summary>
    /// Plain auto-properties that raise no change notification, so only adding or removing items is
    /// signalled to bound views.
    /// </summary>
    public class WeatherDataItem
    {
        public WeatherDataItem()
        {
        }

        public string GeneralReport { get; set; }

        public double HighTemperature { get; set; }

        public double LowTemperature { get; set; }

        public string PostName { get; set; }

        public double WindDirection { get; set; }

        public double WindSpeed { get; set; }
    }

    public class WeatherDataCollection : ObservableCollection<WeatherDataItem>
    {
        /// <summary>
        /// Seeded from the current second, so collections created within the same second get
        /// identical values.
        /// </summary>
        Random RND = new Random(DateTime.Now.Second);

        public WeatherDataCollection()
        {
            GenerateSampleData();
        }


        void MakeTemperatures(ref double High, ref double Low)
        {
            High = Convert.ToDouble(RND.Next(11, 40));
            // Next has an exclusive upper bound, so High is 11 to 39 and Low is 10 to High - 1,
            // always below High; e.g. High 25 gives Low 10 to 24.
            Low = Convert.ToDouble(RND.Next(10, Convert.ToInt32(High)));
        }

        double MakeWindSpeed()
        {
            // Whole numbers 2 to 24, because the upper bound of Next is exclusive.
            return Convert.ToDouble(RND.Next(2, 25));
        }

        double MakeWindDirection()
        {
            // Whole numbers 0 to 359; 360 is never returned.
            return Convert.ToDouble(RND.Next(0, 360));
        }



        void GenerateSampleData()
        {  // 10 items
            for (int i = 0; i < 10; i++)
            {

                WeatherDataItem sampleItem = new WeatherDataItem();

                {
                    sampleItem.GeneralReport = "ITEM " + i.ToString() + ": This is a sample weather report which can contain a lot of text as you would expect a weather report to contain.";

                    // temperture
                    double High = double.NaN;
                    // These NaN values are always overwritten by MakeTemperatures before they are
                    // read.
                    double Low = double.NaN;
                    MakeTemperatures(ref High, ref Low);
                    sampleItem.HighTemperature = High;
                    sampleItem.LowTemperature = Low;

                    sampleItem.PostName = "Location " + i.ToString();

                    sampleItem.WindDirection = MakeWindDirection();

                    // wind speed
                    sampleItem.WindSpeed = MakeWindSpeed();

                    // Add on the ObservableCollection raises CollectionChanged for each item.
                    Add(sampleItem);


                }
            }
        }
    }
}

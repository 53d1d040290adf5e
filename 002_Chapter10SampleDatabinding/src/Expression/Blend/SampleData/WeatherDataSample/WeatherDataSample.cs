using System;
using System.Windows;
using System.Windows.Resources;

namespace Expression.Blend.SampleData.WeatherDataSample
{
    // To significantly reduce the sample data footprint in your production application, you can set
    // the DISABLE_SAMPLE_DATA conditional compilation constant and disable sample data at runtime.
    #if DISABLE_SAMPLE_DATA
    #else

    public class WeatherDataSample : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private ItemCollection _Collection = new ItemCollection();


        public WeatherDataSample()
        {
            try
            {
                System.Uri resourceUri = new System.Uri("/Chapter10_SampleDatabinding;component/SampleData/WeatherDataSample/WeatherDataSample.xaml", System.UriKind.Relative);
                if (System.Windows.Application.GetResourceStream(resourceUri) != null)
                {
                    System.Windows.Application.LoadComponent(this, resourceUri);
                }
            }
            catch (Exception)
            {
            }
        }

        public ItemCollection Collection
        {
            get
            {
                return this._Collection;
            }
        }
    }

    public class Item : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private string _PostName = string.Empty;
        private double _HighTemperature = 0.0;
        private double _LowTemperature = 0.0;
        private double _WindSpeed = 0.0;
        private string _GeneralReport = string.Empty;
        private double _WindDirection = 0.0;

        public string PostName
        {
            get
            {
                return this._PostName;
            }

            set
            {
                if (this._PostName != value)
                {
                    this._PostName = value;
                    this.OnPropertyChanged("PostName");
                }
            }
        }

        public double HighTemperature
        {
            get
            {
                return this._HighTemperature;
            }

            set
            {
                if (this._HighTemperature != value)
                {
                    this._HighTemperature = value;
                    this.OnPropertyChanged("HighTemperature");
                }
            }
        }

        public double LowTemperature
        {
            get
            {
                return this._LowTemperature;
            }

            set
            {
                if (this._LowTemperature != value)
                {
                    this._LowTemperature = value;
                    this.OnPropertyChanged("LowTemperature");
                }
            }
        }

        public double WindSpeed
        {
            get
            {
                return this._WindSpeed;
            }

            set
            {
                if (this._WindSpeed != value)
                {
                    this._WindSpeed = value;
                    this.OnPropertyChanged("WindSpeed");
                }
            }
        }

        public string GeneralReport
        {
            get
            {
                return this._GeneralReport;
            }

            set
            {
                if (this._GeneralReport != value)
                {
                    this._GeneralReport = value;
                    this.OnPropertyChanged("GeneralReport");
                }
            }
        }

        public double WindDirection
        {
            get
            {
                return this._WindDirection;
            }

            set
            {
                if (this._WindDirection != value)
                {
                    this._WindDirection = value;
                    this.OnPropertyChanged("WindDirection");
                }
            }
        }
    }

    public class ItemCollection : System.Collections.ObjectModel.ObservableCollection<Item>
    {
    }
    #endif
}

// Stand-in for the plug-in runtime's application model: the members that the parts call, and
// the run that the plug-in gives an application. No browser, layout or drawing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Resources;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public FrameworkElement RootVisual { get; set; }

        public Dictionary<object, object> Resources { get; } = new Dictionary<object, object>();

        /// <summary>
        /// Returns the resource at /Assembly;component/path, or null where that assembly has none.
        /// </summary>
        public static StreamResourceInfo GetResourceStream(Uri uriResource)
        {
            string[] parts = uriResource.OriginalString.TrimStart('/').Split(";component/");
            Stream stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[1]);
            return stream == null ? null : new StreamResourceInfo(stream);
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlReader.Load(component, XElement.Load(GetResourceStream(resourceLocator).Stream));
        }

        protected void InitializeComponent()
        {
            XamlReader.Initialize(this);
        }

        /// <summary>
        /// Runs the application as the plug-in does: Startup, then the dispatched work in order,
        /// then Exit. An exception goes to UnhandledException and stops the run unless handled.
        /// </summary>
        public void Run()
        {
            try
            {
                this.Guard(() => this.Startup?.Invoke(this, new StartupEventArgs()));
                Queue<Action> queue = Deployment.Current.Dispatcher.Queue;
                while (queue.Count > 0)
                {
                    this.Guard(queue.Dequeue());
                }
            }
            finally
            {
                this.Exit?.Invoke(this, EventArgs.Empty);
            }
        }

        private void Guard(Action work)
        {
            try
            {
                work();
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs(exception);
                this.UnhandledException?.Invoke(this, args);
                if (!args.Handled)
                {
                    throw;
                }
            }
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exception)
        {
            this.ExceptionObject = exception;
        }

        public Exception ExceptionObject { get; }

        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        internal Queue<Action> Queue { get; } = new Queue<Action>();

        /// <summary>
        /// Queues the work; Application.Run runs it after the caller has returned.
        /// </summary>
        public void BeginInvoke(Action work)
        {
            this.Queue.Enqueue(work);
        }
    }
}

namespace System.Windows.Resources
{
    public class StreamResourceInfo
    {
        public StreamResourceInfo(Stream stream)
        {
            this.Stream = stream;
        }

        public Stream Stream { get; }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// Stands in for the page's script engine: writes the script to standard error, runs none.
        /// </summary>
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture);

        object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture);
    }
}

// Homes for namespaces that the parts name only in using lines.
namespace System.Windows.Ink
{
    internal class Home
    {
    }
}

namespace System.Windows.Media.Animation
{
    internal class Home
    {
    }
}

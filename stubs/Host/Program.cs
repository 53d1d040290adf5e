// Stand-in for the browser plug-in: creates the class that it is given, runs an application or
// shows a control as the root visual of a plain one, then prints the root visual's tree.
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Host
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Each part's assembly is named after its namespace.
            string name = args[0];
            object shown = Activator.CreateInstance(Type.GetType(name + ", " + name.Substring(0, name.LastIndexOf('.')), true));
            Application application = shown as Application ?? new Application { RootVisual = (FrameworkElement)shown };
            application.Run();
            Print(application.RootVisual, "");
        }

        private static void Print(FrameworkElement element, string indent)
        {
            Console.WriteLine(indent + element.GetType().Name + " " + element.Name + (element is TextBlock text ? "\"" + text.Text + "\"" : ""));
            IEnumerable children = element switch
            {
                UserControl control => new[] { control.Content },
                Panel panel => panel.Children,
                ListBox list => list.ItemsSource?.Cast<object>().Select(list.ItemTemplate.LoadContent),
                _ => null,
            };
            foreach (FrameworkElement child in children ?? Array.Empty<FrameworkElement>())
            {
                Print(child, indent + "    ");
            }
        }
    }
}

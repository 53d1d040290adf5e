// Stand-in for the plug-in runtime's XAML loading: creates each element, sets its attributes and
// puts its children in place. Markup extensions: {StaticResource key} and {Binding Path} with an
// optional Converter, read from the DataContext that a DataTemplate is built for.
using System.Collections;
using System.Collections.Immutable;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml.Linq;

namespace System.Windows
{
    internal class XamlReader
    {
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        private readonly object dataContext;
        private ImmutableStack<IDictionary> resources;
        private FrameworkElement scope;

        internal XamlReader(ImmutableStack<IDictionary> resources, object dataContext)
        {
            this.resources = resources;
            this.dataContext = dataContext;
        }

        /// <summary>
        /// Loads the embedded XAML whose x:Class is the component's type into the component.
        /// </summary>
        internal static void Initialize(object component)
        {
            Type type = component.GetType();
            // This finds the XAML by matching x:Class across every .xaml resource in the assembly.
            // Silverlight's generated InitializeComponent instead loads one resource by its
            // component URI.
            Load(component, type.Assembly.GetManifestResourceNames()
                .Where(name => name.EndsWith(".xaml"))
                .Select(name => XElement.Load(type.Assembly.GetManifestResourceStream(name)))
                .Single(xaml => (string)xaml.Attribute(X + "Class") == type.FullName));
        }

        internal static void Load(object component, XElement xaml)
        {
            new XamlReader(ImmutableStack<IDictionary>.Empty, null).Fill(component, xaml);
        }

        internal object Build(XElement element)
        {
            Type type = Resolve(element.Name);
            if (type == typeof(DataTemplate))
            {
                return new DataTemplate(element.Elements().Single(), this.resources);
            }

            object built = Activator.CreateInstance(type);
            this.Fill(built, element);
            return built;
        }

        private void Fill(object target, XElement element)
        {
            this.scope ??= target as FrameworkElement;
            foreach (XAttribute attribute in element.Attributes().Where(attribute => !attribute.IsNamespaceDeclaration))
            {
                if (attribute.Name == X + "Name")
                {
                    ((FrameworkElement)target).Name = attribute.Value;
                    this.scope.Names[attribute.Value] = target;
                }
                else if (attribute.Name.Namespace != X)
                {
                    Set(target, target.GetType().GetProperty(attribute.Name.LocalName), this.Value(attribute.Value));
                }
            }

            ImmutableStack<IDictionary> outer = this.resources;
            if (target is FrameworkElement frameworkElement)
            {
                this.resources = this.resources.Push(frameworkElement.Resources);
            }

            foreach (XElement child in element.Elements())
            {
                string[] names = child.Name.LocalName.Split('.');
                if (names.Length == 2)
                {
                    // A property element: its children go into the property's dictionary or list, or
                    // become its value.
                    PropertyInfo property = target.GetType().GetProperty(names[1]);
                    object value = property.GetValue(target);
                    foreach (XElement item in child.Elements())
                    {
                        object built = this.Build(item);
                        if (value is IDictionary dictionary)
                        {
                            dictionary.Add((string)item.Attribute(X + "Key"), built);
                        }
                        else if (value is IList list)
                        {
                            list.Add(built);
                        }
                        else
                        {
                            Set(target, property, built);
                        }
                    }
                }
                else if (target is Panel panel)
                {
                    panel.Children.Add((FrameworkElement)this.Build(child));
                }
                else
                {
                    ((UserControl)target).Content = (FrameworkElement)this.Build(child);
                }
            }

            this.resources = outer;
        }

        private object Value(string text)
        {
            if (!text.StartsWith('{'))
            {
                return text;
            }

            string[] words = text[1..^1].Split(' ', 2, StringSplitOptions.TrimEntries);
            if (words[0] == "StaticResource")
            {
                IDictionary found = this.resources.FirstOrDefault(dictionary => dictionary.Contains(words[1]));
                return found != null ? found[words[1]] : Application.Current.Resources[words[1]];
            }

            // {Binding Path} or {Binding Path, Converter={StaticResource key}}
            string[] terms = words[1].Split(',', 2, StringSplitOptions.TrimEntries);
            // The binding is read once, when the element is built, from the data context given to
            // this reader. Unlike Silverlight, it does not follow the inherited DataContext or
            // later PropertyChanged events.
            object value = this.dataContext.GetType().GetProperty(terms[0]).GetValue(this.dataContext);
            if (terms.Length == 1)
            {
                return value;
            }

            IValueConverter converter = (IValueConverter)this.Value(terms[1].Split('=', 2)[1]);
            // The converter gets typeof(object) and a null parameter. Silverlight would pass the
            // bound property's type and the ConverterParameter.
            return converter.Convert(value, typeof(object), null, CultureInfo.InvariantCulture);
        }

        private static void Set(object target, PropertyInfo property, object value)
        {
            property.SetValue(target, property.PropertyType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The default XAML namespace maps to the runtime's controls; clr-namespace:N to N in the
        /// loaded assemblies.
        /// </summary>
        private static Type Resolve(XName name)
        {
            string space = name.NamespaceName;
            string[] spaces = space.StartsWith("clr-namespace:") ? new[] { space.Substring(14).Split(';')[0] } : new[] { "System.Windows.Controls", "System.Windows" };
            return AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(assembly => spaces.Select(prefix => assembly.GetType(prefix + "." + name.LocalName)))
                .First(type => type != null);
        }
    }
}

// Stand-in for the plug-in runtime's elements: what the parts' XAML names, holding its values and
// children. No layout, drawing, styles or animation.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Xml.Linq;

namespace System.Windows
{
    public class FrameworkElement
    {
        internal Dictionary<string, object> Names { get; } = new Dictionary<string, object>();

        public string Name { get; set; }

        public object DataContext { get; set; }

        public Dictionary<object, object> Resources { get; } = new Dictionary<object, object>();

        /// <summary>
        /// Finds an element by its x:Name in the XAML that this element was built from.
        /// </summary>
        public object FindName(string name)
        {
            return this.Names.GetValueOrDefault(name);
        }

        protected void InitializeComponent()
        {
            XamlReader.Initialize(this);
        }
    }

    public class DataTemplate
    {
        private readonly XElement content;
        private readonly ImmutableStack<IDictionary> resources;

        internal DataTemplate(XElement content, ImmutableStack<IDictionary> resources)
        {
            this.content = content;
            this.resources = resources;
        }

        /// <summary>
        /// Builds the template's content for one item, with that item as the DataContext.
        /// </summary>
        public FrameworkElement LoadContent(object item)
        {
            FrameworkElement element = (FrameworkElement)new XamlReader(this.resources, item).Build(this.content);
            element.DataContext = item;
            return element;
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public FrameworkElement Content { get; set; }
    }

    public class Panel : FrameworkElement
    {
        public List<FrameworkElement> Children { get; } = new List<FrameworkElement>();
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class ListBox : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }

        public DataTemplate ItemTemplate { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class AutoCompleteBox : FrameworkElement
    {
    }
}

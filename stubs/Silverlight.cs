// Stand-in for the Silverlight 5 runtime: only the types and members that the program and its
// XAML use. LoadComponent reads the embedded XAML of a component for real, in the forms that
// App.xaml and MainPage.xaml use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public class DependencyObject { }

    public class UIElement : DependencyObject { }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<PropertyInfo, Binding> Bindings = new();
        internal readonly Dictionary<string, object> Names = new();
        object dataContext;

        public string Name { get; set; }
        public ResourceDictionary Resources { get; } = new();

        // Updates this element's bindings; the children inherit it.
        public object DataContext
        {
            get { return dataContext; }
            // Unlike Silverlight, where a child keeps a DataContext set on it and children added
            // later also inherit, this setter overwrites the value on each current child and never
            // reaches later ones.
            set
            {
                dataContext = value;
                foreach (var b in Bindings) b.Key.SetValue(this, b.Value.Eval(value));
                foreach (var c in Visuals) c.DataContext = value;
            }
        }

        public object FindName(string name) => Names.GetValueOrDefault(name);

        internal virtual IEnumerable<FrameworkElement> Visuals => Enumerable.Empty<FrameworkElement>();

        // Shows this element as a line of its plain values, its children indented under it.
        internal virtual void Show(StringBuilder s, string indent)
        {
            s.Append(indent + GetType().Name);
            foreach (var p in GetType().GetProperties())
            {
                var v = p.GetValue(this);
                if (v is string || v is ValueType) s.Append($" {p.Name}={v}");
            }
            s.AppendLine();
            foreach (var c in Visuals) c.Show(s, indent + "  ");
        }
    }

    public class ResourceDictionary : Dictionary<object, object> { }

    public class DataTemplate : DependencyObject
    {
        internal XElement Content;
        internal string Key;

        public DependencyObject LoadContent() => (DependencyObject)Xaml.Build(Content, null, null);
    }

    public class StartupEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; internal set; }
        public bool Handled { get; set; }
    }

    public class Application
    {
        public UIElement RootVisual { get; set; }
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        internal void OnStartup() => Startup?.Invoke(this, new StartupEventArgs());
        internal void OnExit() => Exit?.Invoke(this, EventArgs.Empty);
        internal void OnUnhandledException(ApplicationUnhandledExceptionEventArgs e) => UnhandledException?.Invoke(this, e);

        // Finds the XAML embedded under the file name of the component's URI.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            using (var stream = component.GetType().Assembly.GetManifestResourceStream(Path.GetFileName(resourceLocator.OriginalString)))
                Xaml.Build(XElement.Load(stream), component, component as FrameworkElement);
        }
    }

    public class Deployment : DependencyObject
    {
        public static Deployment Current { get; } = new();
        public Dispatcher Dispatcher { get; } = new();
    }

    static class Xaml
    {
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        // Builds element e into o, or into a new object of its type; names and resources go to scope.
        internal static object Build(XElement e, object o, FrameworkElement scope)
        {
            o = o ?? Activator.CreateInstance(TypeOf(e.Name));
            foreach (var a in e.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name != X + "Class" && a.Name != X + "Key"))
            {
                if (a.Name == X + "Name") scope.Names[a.Value] = o;
                var p = o.GetType().GetProperty(a.Name.LocalName);
                // A StaticResource is looked up only in the scope element's Resources, while
                // Silverlight also searches enclosing elements and the application's resources.
                var markup = a.Value.StartsWith("{") ? a.Value.Trim('{', '}').Split(' ') : null;
                if (markup?[0] == "Binding")
                {
                    var binding = new Binding { Path = markup.ElementAtOrDefault(1) };
                    if (p.PropertyType == typeof(Binding)) p.SetValue(o, binding);
                    else ((FrameworkElement)o).Bindings[p] = binding;
                }
                else if (markup?[0] == "StaticResource") p.SetValue(o, scope.Resources[markup[1]]);
                else p.SetValue(o, p.PropertyType.IsEnum ? Enum.Parse(p.PropertyType, a.Value) : Convert.ChangeType(a.Value, p.PropertyType, CultureInfo.InvariantCulture));
            }
            foreach (var c in e.Elements())
            {
                if (c.Name.LocalName.EndsWith(".Resources"))
                    foreach (var r in c.Elements())
                    {
                        var key = (string)r.Attribute(X + "Key");
                        var resource = scope.Resources[key] = Build(r, null, scope);
                        if (resource is DataTemplate template) template.Key = key;
                    }
                else if (o is DataTemplate t) t.Content = c;
                else if (o is Panel panel) panel.Children.Add((FrameworkElement)Build(c, null, scope));
                else ((UserControl)o).Content = (FrameworkElement)Build(c, null, scope);
            }
            return o;
        }

        static Type TypeOf(XName name)
        {
            var namespaces = name.NamespaceName.StartsWith("clr-namespace:")
                ? new[] { name.NamespaceName.Substring(14) }
                : new[] { "System.Windows.Controls", "Telerik.Windows.Controls" };
            return namespaces.Select(n => typeof(Xaml).Assembly.GetType(n + "." + name.LocalName)).First(t => t != null);
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public FrameworkElement Content { get; set; }
        internal override IEnumerable<FrameworkElement> Visuals => new[] { Content };
    }

    public class Panel : FrameworkElement
    {
        public List<FrameworkElement> Children { get; } = new();
        internal override IEnumerable<FrameworkElement> Visuals => Children;
    }

    public enum Orientation { Vertical, Horizontal }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }
    }

    public class Image : FrameworkElement
    {
        public object Source { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }
}

namespace System.Windows.Data
{
    public class Binding
    {
        public string Path { get; set; }
        /// <summary>
        /// A path that is not a single property name of the source throws here, dotted paths
        /// included, while Silverlight throws nothing and leaves the target unset.
        /// </summary>
        internal object Eval(object source) => Path == null ? source : source?.GetType().GetProperty(Path).GetValue(source);
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        internal readonly Queue<Action> Queued = new();
        /// <summary>
        /// Silverlight runs the action later on the UI thread by itself and returns a
        /// DispatcherOperation; this one only queues it until the queue is drained.
        /// </summary>
        public void BeginInvoke(Action a) => Queued.Enqueue(a);
    }
}

namespace System.Windows.Browser
{
    // The page's script: written to standard error, where the browser would show it.
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// Silverlight runs the code as page script and returns its result; this runs nothing and
        /// always returns null.
        /// </summary>
        public object Eval(string code) { Console.Error.WriteLine(code); return null; }
    }
}

namespace System.Windows.Ink { }
namespace System.Windows.Media.Animation { }

// Stand-in for the tree control library: the template selector, the hierarchical template and
// the tree, which shows each item through the template that its selector picks, at every level.
using System.Collections;
using System.Text;
using System.Windows;
using System.Windows.Data;

namespace Telerik.Windows.Controls
{
    public class DataTemplateSelector
    {
        public virtual DataTemplate SelectTemplate(object item, DependencyObject container) => null;
    }

    public class HierarchicalDataTemplate : DataTemplate
    {
        public Binding ItemsSource { get; set; }
    }

    public class RadTreeView : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }
        public DataTemplateSelector ItemTemplateSelector { get; set; }

        internal override void Show(StringBuilder s, string indent)
        {
            base.Show(s, indent);
            ShowItems(ItemsSource, s, indent + "  ");
        }

        void ShowItems(IEnumerable items, StringBuilder s, string indent)
        {
            foreach (var item in items)
            {
                var template = ItemTemplateSelector.SelectTemplate(item, this);
                var content = (FrameworkElement)template.LoadContent();
                content.DataContext = item;
                s.AppendLine(indent + template.Key + ":");
                content.Show(s, indent + "  ");
                if (template is HierarchicalDataTemplate hierarchical)
                    ShowItems((IEnumerable)hierarchical.ItemsSource.Eval(item), s, indent + "  ");
            }
        }
    }
}

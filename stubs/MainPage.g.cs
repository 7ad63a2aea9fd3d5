// Stand-in for what Silverlight's build generates from MainPage.xaml.
namespace TemplateSelector
{
    public partial class MainPage : System.Windows.Controls.UserControl
    {
        internal Telerik.Windows.Controls.RadTreeView TemplateSelectorTree;

        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/TemplateSelector;component/MainPage.xaml", System.UriKind.Relative));
            this.TemplateSelectorTree = ((Telerik.Windows.Controls.RadTreeView)(this.FindName("TemplateSelectorTree")));
        }
    }
}

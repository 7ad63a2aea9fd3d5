// Stand-in for what Silverlight's build generates from App.xaml.
namespace TemplateSelector
{
    public partial class App : System.Windows.Application
    {
        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/TemplateSelector;component/App.xaml", System.UriKind.Relative));
        }
    }
}

/*
 * Shows the page and gives its tree control a SampleViewModel of root entities as its data
 * context.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;
using System.Windows.Browser;

namespace TemplateSelector
{
    public partial class MainPage : UserControl
    {
        SampleViewModel sampleVM = new SampleViewModel();
        public MainPage()
        {
            InitializeComponent();
            TemplateSelectorTree.DataContext = sampleVM;
        }
    }
}

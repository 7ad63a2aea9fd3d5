/*
 * Picks one of two data templates for each Entity shown by a Telerik control, based on whether the
 * entity's picture is small. Both templates are supplied from outside through the two properties.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;

namespace TemplateSelector
{
    public class EntityTemplateSelector : DataTemplateSelector
    {
        private DataTemplate bigImageTemplate;
        private DataTemplate smallImageTemplate; 
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Expects every item to be an Entity; a picture height of 16 selects
            // SmallImageTemplate, and any other height selects BigImageTemplate.
            if ((item as Entity).IsSmallPicture())
                return SmallImageTemplate;

            return BigImageTemplate;
           
        }
      
        public DataTemplate BigImageTemplate
        {
            get
            {
                return this.bigImageTemplate;
            }
            set
            {
                this.bigImageTemplate = value;
            }
        }

        public DataTemplate SmallImageTemplate
        {
            get
            {
                return this.smallImageTemplate;
            }
            set
            {
                this.smallImageTemplate = value;
            }
        }
        
    }
}

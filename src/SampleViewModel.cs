/*
 * Supplies sample data: the view model is itself an observable collection of root entities, filled
 * once in its constructor. Four roots named "1" to "4" each get six children named like "1.1" to
 * "1.6", so the tree holds 28 entities, each with a randomly chosen picture.
 */
using System.Collections.ObjectModel;

namespace TemplateSelector
{
    public class SampleViewModel : ObservableCollection<Entity>
    {
        public SampleViewModel()
        {
            InitializeDataSource();
        }

        /// <summary>
        /// Reuses one variable t for each root: the root is added first, then its children are
        /// named from t.Name, so all six children must be added before t is reassigned. For
        /// example, the third block's children are "3.1" through "3.6".
        /// </summary>
        void InitializeDataSource()
        {
            Entity t = new Entity("1");
            // Add appends to this collection, making t a top-level node.
            Add(t);
            t.SubEntities.Add(new Entity(t.Name + ".1"));
            t.SubEntities.Add(new Entity(t.Name + ".2"));
            t.SubEntities.Add(new Entity(t.Name + ".3"));
            t.SubEntities.Add(new Entity(t.Name + ".4"));
            t.SubEntities.Add(new Entity(t.Name + ".5"));
            t.SubEntities.Add(new Entity(t.Name + ".6"));
            t = new Entity("2");
            Add(t);
            t.SubEntities.Add(new Entity(t.Name + ".1"));
            t.SubEntities.Add(new Entity(t.Name + ".2"));
            t.SubEntities.Add(new Entity(t.Name + ".3"));
            t.SubEntities.Add(new Entity(t.Name + ".4"));
            t.SubEntities.Add(new Entity(t.Name + ".5"));
            t.SubEntities.Add(new Entity(t.Name + ".6"));
             t = new Entity("3");
            Add(t);
            t.SubEntities.Add(new Entity(t.Name + ".1"));
            t.SubEntities.Add(new Entity(t.Name + ".2"));
            t.SubEntities.Add(new Entity(t.Name + ".3"));
            t.SubEntities.Add(new Entity(t.Name + ".4"));
            t.SubEntities.Add(new Entity(t.Name + ".5"));
            t.SubEntities.Add(new Entity(t.Name + ".6"));
             t = new Entity("4");
            Add(t);
            t.SubEntities.Add(new Entity(t.Name + ".1"));
            t.SubEntities.Add(new Entity(t.Name + ".2"));
            t.SubEntities.Add(new Entity(t.Name + ".3"));
            t.SubEntities.Add(new Entity(t.Name + ".4"));
            t.SubEntities.Add(new Entity(t.Name + ".5"));
            t.SubEntities.Add(new Entity(t.Name + ".6"));
        }

        public void LoadChildren(Entity t)
        {
         
        }

    }
}

/*
 * Checks Entity and EntityTemplateSelector: the selector hands a picture 16 high the small
 * template and a taller one the big template, and PictureWidth and PictureHeight raise
 * PropertyChanged only when the value actually changes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using TemplateSelector;
using Xunit;

public class EntityTests
{
    /// <summary>
    /// Records every name passed to NotifyPropertyChanged while still forwarding it, so the test
    /// can check that constructing an entity raises nothing.
    /// </summary>
    class RecordedEntity : Entity
    {
        public readonly List<string> Notified = new List<string>();
        public RecordedEntity() : base("1") { }
        protected override void NotifyPropertyChanged(string propertyname)
        {
            Notified.Add(propertyname);
            base.NotifyPropertyChanged(propertyname);
        }
    }

    [Fact]
    public void SelectorGivesSmallPicturesTheSmallTemplateAndOthersTheBig()
    {
        var small = new DataTemplate();
        var big = new DataTemplate();
        var selector = new EntityTemplateSelector { SmallImageTemplate = small, BigImageTemplate = big };
        var entity = new Entity("1") { PictureHeight = 16 };
        Assert.Same(small, selector.SelectTemplate(entity, null));
        entity.PictureHeight = 32;
        Assert.Same(big, selector.SelectTemplate(entity, null));
        Assert.Null(new EntityTemplateSelector().SelectTemplate(entity, null));
        // An item that is not an Entity is expected to throw NullReferenceException rather than
        // get any template.
        Assert.Throws<NullReferenceException>(() => selector.SelectTemplate("1", null));
    }

    [Fact]
    public void PictureSizeChangesAreRaisedOnceAndOnlyWhenTheValueChanges()
    {
        var entity = new RecordedEntity();
        Assert.Empty(entity.Notified);
        var raised = new List<string>();
        entity.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
        entity.PictureWidth = 48;
        entity.PictureWidth = 48;
        entity.PictureHeight = 48;
        entity.PictureHeight = 48;
        Assert.False(entity.IsSmallPicture());
        entity.PictureHeight = 16;
        Assert.True(entity.IsSmallPicture());
        // Width 48 is set twice, then height 48 twice, then height 16, so the repeated equal
        // values raise nothing.
        Assert.Equal(new[] { "PictureWidth", "PictureHeight", "PictureHeight" }, raised);
    }
}

/*
 * Models one node of a tree of named items, each with a picture chosen at random when it is built
 * and a collection of child nodes. The picture's size follows from which image was drawn, and
 * IsSmallPicture reports that size so a template selector can choose how to show the node. Only
 * the two size properties raise change notifications.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace TemplateSelector
{
    public class Entity : INotifyPropertyChanged
    {
        /// <summary>
        /// One generator shared by every Entity; each constructor call draws the next value from
        /// it.
        /// </summary>
        static Random r = new Random();
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the named property; with no subscribers nothing happens.
        /// </summary>
        protected virtual void NotifyPropertyChanged(string propertyname)
        {
            if (PropertyChanged !=null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }
        #endregion

        /// <summary>
        /// Backing fields for the picture size, set again by the constructor to match the drawn
        /// image.
        /// </summary>
        double pictureWidth=16;
        double pictureHeight = 16;

        public Entity(string name)
        {
            Name = name;
            // Next(1, 3) excludes its upper bound, so the name is either "/1.png" or "/2.png".
            PictureName = "/" + r.Next(1, 3).ToString() + ".png";
            // "/1.png" gets 16 by 16; the other image gets 32 by 32.
            if (PictureName.Equals("/1.png"))
            {
                pictureHeight = 16;
                pictureWidth = 16;
            }
            else
            {
                pictureHeight = 32;
                pictureWidth = 32;
            }
            // Starts empty so callers can add children without a null check.
            SubEntities = new ObservableCollection<Entity>();
        }

        private string name;
        /// <summary>
        /// Setting Name, PictureName or SubEntities raises no notification, so bound views will not
        /// see those changes.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        private string pictureName;
        public string PictureName
        {
            get
            {
                return pictureName;
            }
            set
            {
                pictureName = value;
            }
        }

        /// <summary>
        /// Tests only the height: a 32-high entity whose PictureHeight is later set to 16 counts as
        /// small from then on.
        /// </summary>
        public bool IsSmallPicture()
        {
            if (pictureHeight == 16)
            {
                return true;
            }
            return false;
        }

        private ObservableCollection<Entity> subEntities;
        public ObservableCollection<Entity> SubEntities
        {
            get
            {
                return subEntities;
            }
            set
            {
                subEntities = value;
            }

        }

        public double PictureWidth
        {
            get
            {
                return pictureWidth;
            }
            set
            {
                // Only a real change notifies, so assigning the same value twice raises one event.
                if (pictureWidth != value)
                {
                    pictureWidth = value;
                    NotifyPropertyChanged("PictureWidth");
                }
            }
        }

        public double PictureHeight
        {
            get
            {
                return pictureHeight;
            }
            set
            {
                if (pictureHeight != value)
                {
                    pictureHeight = value;
                    NotifyPropertyChanged("PictureHeight");
                }
            }
        }
    }
}

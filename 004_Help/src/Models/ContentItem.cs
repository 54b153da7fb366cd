/*
 * Observable tree item holding a tag, text and key/value attributes, with child items kept in a
 * ContentItems collection that points back at this item. Setting Tag, Text or Attributes raises
 * PropertyChanged with that property's name, so bound views update. Parent is filled in by the
 * children collection when an item is inserted into it.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Help.Models
{
    public class ContentItem : INotifyPropertyChanged
    {
        private string tag;
        private string text;
        /// <summary>
        /// Built in the constructor with this item as owner, so every item inserted into Children
        /// gets Parent set to this item; the field is readonly and Children has no setter.
        /// </summary>
        private readonly ContentItems children;
        private ContentItem parent;
        private ObservableCollection<ContentItemAttribute> attributes = new ObservableCollection<ContentItemAttribute>();

        public ContentItem()
        {
            children = new ContentItems(this);
        }

        public string Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
                OnPropertyChanged("Tag");
            }
        }

        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
                OnPropertyChanged("Text");
            }
        }

        public ObservableCollection<ContentItemAttribute> Attributes
        {
            get
            {
                return attributes;
            }
            set
            {
                attributes = value;
                OnPropertyChanged("Attributes");
            }
        }

        public ContentItems Children
        {
            get
            {
                return children;
            }
        }

        public ContentItem Parent
        {
            get
            {
                return parent;
            }
            set
            {
                // Raises no PropertyChanged, unlike Tag, Text and Attributes.
                parent = value;
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

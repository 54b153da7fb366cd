/*
 * One key/value pair of strings for a ContentItem, raising PropertyChanged with "Key" or "Value"
 * each time that property is set.
 */
using System.ComponentModel;

namespace Help.Models
{
    public class ContentItemAttribute : INotifyPropertyChanged
    {
        // Constructor
        public ContentItemAttribute()
        {

        }

        // Attribute Key Property
        private string key;
        public string Key
        {
            get
            {
                return key;
            }
            set
            {
                key = value;
                OnPropertyChanged("Key");
            }
        }

        // Attribute Value Property
        private string attributeValue;

        public string Value
        {
            get
            {
                return attributeValue;
            }
            set
            {
                attributeValue = value;
                OnPropertyChanged("Value");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            // Raises only when a handler is attached, and raises on every set, even when the new
            // value equals the old one.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

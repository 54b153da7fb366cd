/*
 * Holds bindable items for a file list and a color list. Each file item keeps an exported status
 * and a product-image value, both starting at 2 and raising PropertyChanged when they change.
 * Checking or unchecking a file also resets its status to 2 and raises one notification that
 * covers every property, so bound views refresh checkbox and status together.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace VUEExport
{
    public class MyFileItem : INotifyPropertyChanged
    {
        public string FileName { get; set; }
        public string FileSize { get; set; }
        /// <summary>
        /// Parsed from FileSize on every read: null gives 0, while non-numeric text or values
        /// beyond int range throw. A set writes FileSize.
        /// </summary>
        public int nFileSize { get { return Convert.ToInt32(FileSize); } set { FileSize = value.ToString(); } }
        /// <summary>
        /// Parsed from Modified with the current culture on every read; null gives
        /// DateTime.MinValue. A set writes Modified.
        /// </summary>
        public DateTime LastModified { get { return Convert.ToDateTime(Modified); } set { Modified = value.ToString(); } }
        /// <summary>
        /// Backing field for IsChecked, starting unchecked.
        /// </summary>
        bool IsChk = false;
        public bool IsChecked
        {
            get { return IsChk; }
            set
            {
                if (value != IsChk)
                {
                    IsChk = value;
                    // Any toggle puts status back to 2, its starting value, without going through
                    // IsFileExported; the single event raised next still refreshes that binding.
                    status = 2;
                    OnPropertyChanged();
                }
            }
        }
        private int status = 2;
        public string Modified { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged()
        {
            if (PropertyChanged != null)
            {
                // An empty property name tells WPF bindings that every property of this item
                // changed, not just the one that was set.
                PropertyChanged(this, new PropertyChangedEventArgs(""));
            }
        }

        public int IsFileExported
        {
            get
            {
                return status;
            }
            set
            {
                // Assigning the current value raises no event, so repeated writes of the same
                // status cost no binding refresh.
                if (value != status)
                {
                    status = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for IsPVElite; like status it starts at 2 and changes only through the
        /// setter below.
        /// </summary>
        private int ProductImage = 2;
        public int IsPVElite
        {
            get
            {
                return ProductImage;
            }
            set
            {
                if (value != ProductImage)
                {
                    ProductImage = value;
                    OnPropertyChanged();
                }
            }

        }
        public string Grouping { get; set; }
    }
    /// <summary>
    /// A plain color entry with no change notification, so edits made after it is bound do not
    /// update the view.
    /// </summary>
    public class ColorItem
    {
        public string Name { get; set; }
        public string Color { get; set; }
        public SolidColorBrush ColorFill { get; set; }
        public string Grouping { get; set; }
    }
}

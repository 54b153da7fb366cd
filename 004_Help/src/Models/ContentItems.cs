using System.Collections.ObjectModel;

namespace Help.Models
{
    /// <summary>
    /// Provides a strongly typed observable collection of <see cref="ContentItem" />,
    /// which can maintain a parent object reference.
    /// </summary>
    public class ContentItems : ObservableCollection<ContentItem>
    {
        /// <summary>
        /// An unowned collection; items added to it get a null Parent.
        /// </summary>
        public ContentItems()
            : this(null)
        {
        }

        public ContentItems(ContentItem parent)
        {
            this.parent = parent;
        }

        private ContentItem parent;
        public ContentItem Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }

        /// <summary>
        /// Every insert, including Add, stamps this collection's owner onto the item before storing
        /// it, so Parent always points to the owner at insert time.
        /// </summary>
        protected override void InsertItem(int index, ContentItem item)
        {
            item.Parent = Parent;
            base.InsertItem(index, item);
        }
    }
}

using System.Collections.ObjectModel;

namespace Help.Models
{
    /// <summary>
    /// A collection of <see cref="TocItem" /> that sets its owner as each added item's Parent,
    /// as ContentItems does.
    /// </summary>
    public class TocItems : ObservableCollection<TocItem>
    {
        private readonly TocItem parent;

        public TocItems()
            : this(null)
        {
        }

        public TocItems(TocItem parent)
        {
            this.parent = parent;
        }

        protected override void InsertItem(int index, TocItem item)
        {
            item.Parent = parent;
            base.InsertItem(index, item);
        }
    }
}

using System.Collections.Generic;

namespace Help.Models
{
    /// <summary>
    /// A contents-tree entry; its parent link is set by the TocItems collection it is added to.
    /// </summary>
    public class TocItem
    {
        public TocItem()
        {
            Children = new TocItems(this);
        }

        public string Id { get; set; }

        public string Description { get; set; }

        public bool IsHidden { get; set; }

        public bool IsSubTopic { get; set; }

        public string SubTopicId { get; set; }

        public TocItems Children { get; }

        public TocItem Parent { get; set; }

        /// <summary>
        /// The descriptions from the top of the tree down to this item, as "Top > ... > Item".
        /// </summary>
        public string GetPath()
        {
            var descriptions = new List<string>();
            for (var item = this; item != null; item = item.Parent)
            {
                descriptions.Insert(0, item.Description);
            }
            return string.Join(" > ", descriptions);
        }
    }
}

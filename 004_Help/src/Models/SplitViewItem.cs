/*
 * Plain holder of five settable strings: id, icon key, title, group id and view name, with no
 * logic or change notification.
 */
namespace Help.Models
{
    public class SplitViewItem
    {
        public SplitViewItem() { }

        public string Id { get; set; }

        public string IconKey { get; set; }

        public string Title { get; set; }

        public string GroupId { get; set; }

        public string ViewName { get; set; }
    }
}

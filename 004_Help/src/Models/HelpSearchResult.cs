namespace Help.Models
{
    /// <summary>
    /// One topic found by a search, as the search results list shows it.
    /// </summary>
    public class HelpSearchResult
    {
        public string TopicId { get; set; }

        public string TopicTitle { get; set; }

        public string ParentTopicTitle { get; set; }

        public string Snippet { get; set; }
    }
}

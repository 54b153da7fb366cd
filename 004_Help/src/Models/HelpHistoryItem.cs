namespace Help.Models
{
    /// <summary>
    /// One back/forward history step: the view shown and the topic or search text it showed.
    /// </summary>
    public class HelpHistoryItem
    {
        public HelpViewState ViewState { get; set; }

        public string TopicId { get; set; }

        public string SubTopicId { get; set; }

        public string SearchText { get; set; }
    }
}

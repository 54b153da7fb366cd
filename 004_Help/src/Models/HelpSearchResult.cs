using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Documents;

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

        /// <summary>
        /// The snippet as runs for TextBlockInlinesBindingBehavior, the hits that the search marks
        /// with &lt;B&gt; in bold.
        /// </summary>
        public List<Inline> SnippetInlines
        {
            // Splitting on the marks leaves the hits at the odd places.
            get { return Regex.Split(Snippet ?? "", "</?B>").Select((part, i) => i % 2 == 1 ? new Bold(new Run(part)) : (Inline)new Run(part)).ToList(); }
        }
    }
}

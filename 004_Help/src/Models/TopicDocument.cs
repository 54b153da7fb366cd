/*
 * Wraps a Node tree as a search-index document: the SearchField attributes mark Id, Description
 * and Text for the search library, while the JsonProperty members shape its JSON form. Text is
 * taken from the tree once in the constructor, whereas Html and Weight are recomputed from Root on
 * every read.
 */
using Pelrenor.UX.Search;
using Newtonsoft.Json;

namespace Help.Models
{
    public class TopicDocument : IDocument
    {
        public TopicDocument(Node root, string id, string description = "", bool isIndexed = true)
        {
            if (id == null || root == null)
                throw new System.ArgumentNullException("Cannot insert null value!");
            
            Root = root;
            IsIndexed = isIndexed;
            // A snapshot: later changes to the tree do not update Text, and Text is left out of
            // JSON while the derived Html is written.
            Text = root.InnerText;
            Id = id;
            Description = description;
        }

        [JsonProperty]
        public string Html
        {
            get { return Root.InnerHtml; }
        }

        [SearchField(IsHighlightingEnabled = false, IsSearchable = true, IsStored = true, Name = "Id")]
        public string Id { get; private set; }

        [JsonProperty]
        public Node Root { get; private set; }

        [SearchField(IsHighlightingEnabled = false, IsSearchable = true, IsStored = true, Name = "Description")]
		[JsonProperty]
        public string Description { get; set; }

        [SearchField(IsHighlightingEnabled = true, IsSearchable = true, IsStored = true, Name = "Text")]
        [JsonIgnore]
        public string Text { get; set; }

        [JsonProperty]
        public bool IsIndexed { get; private set; }
        
        [JsonProperty]
        public double Weight
        {
            // Bigger topics weigh more: a root with two leaf children weighs 3.
            get { return Root.InnerNodeCount; }
        }
    }
}

/*
 * Declares the contract for searchable documents: a stored, searchable Id field.
 */
namespace Pelrenor.UX.Search {
    public interface IDocument {
        [SearchField(Name = "Id", IsSearchable = true, IsStored = true, IsHighlightingEnabled = false)]
        string Id { get; }
    }
}

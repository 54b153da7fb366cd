/*
 * The view Help shows: the home page, a topic or search results.
 */
namespace Help.Models
{
    public enum HelpViewState
    {
        Home,
        Topic,
        SearchResults
    }
}

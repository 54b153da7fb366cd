/*
 * Tests the search library end to end on a fresh index folder under the temp path. The constructor
 * opens a SearchIndexManager on that folder and writes three notes. Each test searches through a
 * SearchEngine that has its own SearchIndex on the same folder. Dispose closes the manager before
 * it deletes the folder. xUnit builds a new instance for each test, so every test starts from the
 * same three notes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Pelrenor.UX.Search.Tests
{
    public class Note : IDocument
    {
        [SearchField(IsSearchable = true, IsStored = true)]
        public string Id { get; set; }

        [SearchField(IsSearchable = true, IsStored = true, IsHighlightingEnabled = true)]
        public string Text { get; set; }
    }

    public class Numbered : IDocument
    {
        [SearchField(IsSearchable = true, IsStored = true)]
        public string Id { get; set; }

        [SearchField(IsSearchable = true)]
        public int Number { get; set; }
    }

    public class SearchTests : IDisposable
    {
        readonly string _path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly SearchIndexManager _manager = new SearchIndexManager();
        readonly SearchEngine _engine = new SearchEngine();

        public SearchTests()
        {
            _manager.SearchIndex = new SearchIndex(_path);
            _engine.SearchIndex = new SearchIndex(_path);
            _manager.Open();
            _manager.AddItemsToIndex(new List<Note>
            {
                new Note { Id = "1", Text = "The fast search engine finds a red car quickly" },
                new Note { Id = "2", Text = "The brown dog is quick and sleeps" },
                new Note { Id = "3", Text = "A quick brown fox jumps" }
            });
        }

        public void Dispose()
        {
            _manager.Close();
            Directory.Delete(_path, true);
        }

        /// <summary>
        /// Ids searches with a null field name and returns the stored Id of each hit in result
        /// order.
        /// </summary>
        List<string> Ids(string text) => _engine.PerformSearch<Note>(text, (string)null).Select(r => r.Fields["Id"]).ToList();

        [Fact]
        public void DefaultSearchFindsMisspeltWordAndMarksIt()
        {
            var result = _engine.PerformSearch<Note>("serch", "Text").Single();

            Assert.Equal("1", result.Fields["Id"]);
            Assert.Contains("<B>search</B>", result.Fragments["Text"]);
        }

        [Fact]
        public void FragmentKeepsHitAsFirstWord()
        {
            _manager.AddItemToIndex(new Note { Id = "4", Text = "Chocolate cake is sweet" });
            _manager.AddItemToIndex(new Note { Id = "5", Text = "marzipan cake is sweet" });

            // Each hit is the first word of its note, so the fragment must begin with the marked
            // hit and not with words before it. "chocolat" is not the whole word, but the default
            // behaviour still finds it.
            Assert.StartsWith("<B>Chocolate</B> cake", _engine.PerformSearch<Note>("chocolat", "Text").Single().Fragments["Text"]);
            Assert.StartsWith("<B>marzipan</B> cake", _engine.PerformSearch<Note>("marzipan", "Text").Single().Fragments["Text"]);
            _engine.SearchBehavior = new SynonymSearchBehavior();
            Assert.StartsWith("<B>Chocolate</B> cake", _engine.PerformSearch<Note>("chocolate", "Text").Single().Fragments["Text"]);
            Assert.StartsWith("<B>marzipan</B> cake", _engine.PerformSearch<Note>("marzipan", "Text").Single().Fragments["Text"]);
        }

        [Fact]
        public void SynonymSearchFindsBySynonymAndPhraseOnlyByAdjacentWords()
        {
            _engine.SearchBehavior = new SynonymSearchBehavior { SynonymSets = new List<List<string>> { new List<string> { "automobile", "car" } } };

            // Only note 1 holds "car", so finding that note by "automobile" shows that the synonym
            // set was applied.
            Assert.Equal(new[] { "1" }, Ids("automobile"));
            // Note 2 holds "brown" and "quick" but not side by side, so only note 3 matches the
            // quoted phrase.
            Assert.Equal(new[] { "3" }, Ids("\"quick brown\""));
        }

        [Fact]
        public void SearchSeesLaterWritesAndClear()
        {
            Assert.Empty(Ids("zebra"));

            _manager.AddItemToIndex(new Note { Id = "4", Text = "A zebra grazes" });
            Assert.Equal(new[] { "4" }, Ids("zebra"));

            // Clear runs after the manager is reopened, and the search after it shows that the
            // engine sees the emptied index too.
            _manager.Close();
            _manager.Open();
            _manager.Clear();
            Assert.Empty(Ids("quick"));
        }

        [Fact]
        public void RejectsBadFieldsAndWrites()
        {
            Assert.Throws<Exception>(() => _engine.PerformSearch<Note>("car", "Missing"));
            Assert.Throws<Exception>(() => _engine.PerformSearch<Note>("car", new List<string>()));
            // A searchable field that is not a string is refused with InvalidCastException.
            Assert.Throws<InvalidCastException>(() => _manager.AddItemToIndex(new Numbered { Id = "5", Number = 5 }));
            // A manager that was never opened can't write to the index.
            Assert.Throws<Exception>(() => new SearchIndexManager { SearchIndex = new SearchIndex(_path) }.AddItemToIndex(new Note { Id = "6", Text = "x" }));
            // A second manager can't open the folder while the first one has it open.
            Assert.ThrowsAny<IOException>(() => new SearchIndexManager { SearchIndex = new SearchIndex(_path) }.Open());
        }
    }
}

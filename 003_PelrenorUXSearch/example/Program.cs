/*
 * Builds a three-topic index in the folder named by the single argument and prints what three
 * searches find in it. SearchIndexManager opens, clears, fills and closes the index before a
 * SearchEngine with its own SearchIndex reads it. The engine searches first with the default
 * behaviour and then with a synonym behaviour set on the same engine.
 */
using System;
using System.Collections.Generic;
using Pelrenor.UX.Search;

namespace SearchExample
{
    public class Topic : IDocument
    {
        [SearchField(IsSearchable = true, IsStored = true)]
        public string Id { get; set; }

        [SearchField(IsSearchable = true, IsStored = true, IsHighlightingEnabled = true)]
        public string Title { get; set; }

        [SearchField(IsSearchable = true, IsStored = true, IsHighlightingEnabled = true)]
        public string Body { get; set; }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Usage: SearchExample <index folder>");
                return 1;
            }

            var manager = new SearchIndexManager { SearchIndex = new SearchIndex(args[0]) };
            manager.Open();
            // Clearing first keeps topics from an earlier run out of the results, so a run on the
            // same folder gives the same output each time.
            manager.Clear();
            manager.AddItemsToIndex(new List<Topic>
            {
                new Topic { Id = "1", Title = "Opening a tank", Body = "The ballast tank view lists every tank of the vessel with its level." },
                new Topic { Id = "2", Title = "Exporting a job", Body = "Each job file is exported with the ship name and the tank plan." },
                new Topic { Id = "3", Title = "Printing labels", Body = "Labels are printed for every cargo tank after the export." }
            });
            manager.Close();

            var engine = new SearchEngine { SearchIndex = new SearchIndex(args[0]) };
            // "exportd" is a misspelling of words in topics 2 and 3, so only a behaviour that
            // tolerates misspellings finds them.
            Print("Default behaviour, misspelt \"exportd\"", engine.PerformSearch<Topic>("exportd", (string)null));

            engine.SearchBehavior = new SynonymSearchBehavior
            {
                SynonymSets = new List<List<string>> { new List<string> { "vessel", "ship", "boat" } }
            };
            // No topic holds "boat", but topic 1 holds "vessel" and topic 2 holds "ship", so any
            // hit here comes through the synonym set.
            Print("Synonym behaviour, \"boat\"", engine.PerformSearch<Topic>("boat", (string)null));
            Print("Synonym behaviour, phrase \"ballast tank\"", engine.PerformSearch<Topic>("\"ballast tank\"", (string)null));
            return 0;
        }

        static void Print(string title, List<SearchResult> results)
        {
            Console.WriteLine("== {0}: {1} result(s)", title, results.Count);
            foreach (var result in results)
            {
                Console.WriteLine("  score {0:0.000}", result.Score);
                foreach (var field in result.Fields) Console.WriteLine("    {0}: {1}", field.Key, field.Value);
                foreach (var fragment in result.Fragments) Console.WriteLine("    fragment {0}: {1}", fragment.Key, fragment.Value);
            }
        }
    }
}

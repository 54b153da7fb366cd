using System;
using System.IO;
using Lucene.Net.Index;
using Lucene.Net.Store;


namespace Pelrenor.UX.Search
{
    /// <summary>
    /// Models a Lucene search index stored in a file system directory
    /// </summary>
    public class SearchIndex
    {
        /// <summary>
        /// Open a search index from a given path
        /// </summary>
        public SearchIndex(string path = null)
        {
            var directoryPath = path != null ? new DirectoryInfo(path) : new DirectoryInfo(GetDirectoryPath());
            // The folder is created if absent so FSDirectory can open it.
            if(!directoryPath.Exists) directoryPath.Create();

            _directory = FSDirectory.Open(directoryPath.FullName);
        }

        public FSDirectory Directory
        {
            get
            {
                // Every access clears a write lock file left by a crashed process, so it does not
                // block opening; a lock held by a live writer is kept.
                UnlockDirectory(_directory);
                return _directory;
            }
        }

        public void Close()
        {
            var path = _directory.Directory.FullName;
            _directory.Dispose();
            // The folder is opened afresh, so a manager closed and then opened again can write.
            _directory = FSDirectory.Open(path);
        }

        private static string GetDirectoryPath()
        {
            return Path.Combine(GetExecutingPath(), "data");
        }

        private static string GetExecutingPath()
        {
            return Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }

        private static void UnlockDirectory(FSDirectory directory)
        {
            if (IndexWriter.IsLocked(directory))
            {
                // A live writer holds the lock, so it is left in place and a second writer fails.
                Console.WriteLine("Warning: Directory was locked...");
                return;
            }

            // Otherwise a leftover lock file is deleted directly; failures only log a warning.
            var lockFilePath = Path.Combine(directory.Directory.FullName, "write.lock");

            if (!File.Exists(lockFilePath)) return;
            
            try
            {
                File.Delete(lockFilePath);
            }
            catch
            {
                Console.WriteLine("Warning: Unable to delete lockfile");
            }
        }

        private FSDirectory _directory;
    }
}

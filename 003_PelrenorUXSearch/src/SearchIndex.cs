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
                // Every access forcibly clears any write lock, so a writer left locked by a
                // crashed process does not block opening; this also ignores a lock held by a live
                // writer.
                UnlockDirectory(_directory);
                return _directory;
            }
        }

        public void Close()
        {
            _directory.Dispose();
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
                IndexWriter.Unlock(directory);
                // After the index API unlock, a leftover lock file is also deleted directly;
                // failures only log a warning.
                Console.WriteLine("Warning: Directory was locked...");
            }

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

        private readonly FSDirectory _directory;
    }
}

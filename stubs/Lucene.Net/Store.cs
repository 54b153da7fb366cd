// Stands in for Lucene.Net 3.0.3's FSDirectory; hands on to Lucene.Net 4.8's FSDirectory.
extern alias L48;

using System.IO;

namespace Lucene.Net.Store
{
    public class FSDirectory
    {
        private FSDirectory(L48::Lucene.Net.Store.FSDirectory directory)
        {
            Inner = directory;
        }

        internal L48::Lucene.Net.Store.FSDirectory Inner { get; }

        public static FSDirectory Open(string path)
        {
            return new FSDirectory(L48::Lucene.Net.Store.FSDirectory.Open(path));
        }

        public DirectoryInfo Directory => Inner.Directory;

        public void Dispose() { Inner.Dispose(); }
    }
}

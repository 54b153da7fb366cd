// Stands in for Lucene.Net 3.0.3's Lucene.Net.Util.Version; each value hands on to Lucene.Net 4.8's LuceneVersion.
extern alias L48;

namespace Lucene.Net.Util
{
    public enum Version
    {
        LUCENE_30
    }

    internal static class VersionExtensions
    {
        internal static L48::Lucene.Net.Util.LuceneVersion ToLucene48(this Version version)
        {
#pragma warning disable 618 // 4.8 keeps 3.0's behaviour under this obsolete value
            return L48::Lucene.Net.Util.LuceneVersion.LUCENE_30;
#pragma warning restore 618
        }
    }
}

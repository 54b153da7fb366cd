// Stands in for Lucene.Net 3.0.3's Analyzer, TokenStream and ITermAttribute and Contrib's SnowballAnalyzer;
// each hands on to Lucene.Net 4.8 and Lucene.Net.Analysis.Common 4.8.
extern alias L48;

using System.IO;
using Lucene.Net.Util;

namespace Lucene.Net.Analysis
{
    public class Analyzer
    {
        internal Analyzer(L48::Lucene.Net.Analysis.Analyzer analyzer)
        {
            Inner = analyzer;
        }

        internal L48::Lucene.Net.Analysis.Analyzer Inner { get; }

        public TokenStream TokenStream(string fieldName, TextReader reader)
        {
            // Lucene.Net 3.0.3's Analyzer.TokenStream builds a new stream on each call. The 4.8
            // analyzer behind this one reuses one stream per thread, so the previous stream must
            // be disposed before this is called again.
            return new TokenStream(Inner.GetTokenStream(fieldName, reader));
        }
    }

    public sealed class TokenStream
    {
        internal TokenStream(L48::Lucene.Net.Analysis.TokenStream stream)
        {
            Inner = stream;
        }

        internal L48::Lucene.Net.Analysis.TokenStream Inner { get; }

        /// <summary>
        /// The 3.0 term attribute is the 4.8 char term attribute.
        /// </summary>
        public T AddAttribute<T>() where T : Tokenattributes.ITermAttribute
        {
            return (T)(object)new Tokenattributes.TermAttribute(Inner.AddAttribute<L48::Lucene.Net.Analysis.TokenAttributes.ICharTermAttribute>());
        }

        public void Reset() { Inner.Reset(); }
        public bool IncrementToken() { return Inner.IncrementToken(); }
        public void End() { Inner.End(); }
        public void Dispose() { Inner.Dispose(); }
    }
}

namespace Lucene.Net.Analysis.Tokenattributes
{
    public interface ITermAttribute
    {
        string Term { get; }
    }

    internal class TermAttribute : ITermAttribute
    {
        private readonly L48::Lucene.Net.Analysis.TokenAttributes.ICharTermAttribute _attribute;

        internal TermAttribute(L48::Lucene.Net.Analysis.TokenAttributes.ICharTermAttribute attribute)
        {
            _attribute = attribute;
        }

        public string Term => _attribute.ToString();
    }
}

namespace Lucene.Net.Analysis.Standard
{
    public class StandardAnalyzer : Analyzer
    {
        public StandardAnalyzer(Version version)
            : base(new L48::Lucene.Net.Analysis.Standard.StandardAnalyzer(version.ToLucene48()))
        {
        }
    }
}

namespace Lucene.Net.Analysis.Snowball
{
    public class SnowballAnalyzer : Analyzer
    {
#pragma warning disable 618 // 4.8 keeps SnowballAnalyzer as obsolete; it is the same analyzer 3.0's Contrib had
        public SnowballAnalyzer(Version version, string name)
            : base(new L48::Lucene.Net.Analysis.Snowball.SnowballAnalyzer(version.ToLucene48(), name))
        {
        }
#pragma warning restore 618
    }
}

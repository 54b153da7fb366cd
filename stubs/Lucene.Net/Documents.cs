// Stands in for Lucene.Net 3.0.3's Document and Field; each hands on to Lucene.Net 4.8's Document and Field.
extern alias L48;

using System.Collections.Generic;
using System.Linq;
using L = L48::Lucene.Net.Documents;

namespace Lucene.Net.Documents
{
    public class Document
    {
        public Document() : this(new L.Document())
        {
        }

        internal Document(L.Document document)
        {
            Inner = document;
        }

        internal L.Document Inner { get; }

        public void Add(Field field) { Inner.Add(field.Inner); }

        public string Get(string name) { return Inner.Get(name); }

        public IList<Field> GetFields()
        {
            return Inner.Fields.Select(field => new Field(field)).ToList();
        }
    }

    public class Field
    {
        public enum Store { YES, NO }
        /// <summary>
        /// Index and TermVector hold only two values each. Lucene.Net 3.0.3 also has Index.NO and
        /// the two NO_NORMS values, and TermVector.YES, WITH_POSITIONS and WITH_OFFSETS.
        /// </summary>
        public enum Index { ANALYZED, NOT_ANALYZED }
        public enum TermVector { WITH_POSITIONS_OFFSETS, NO }

#pragma warning disable 618 // 4.8 keeps the 3.0 Store/Index/TermVector constructor as obsolete
        public Field(string name, string value, Store store, Index index, TermVector termVector)
            : this(new L.Field(name, value,
                store == Store.YES ? L.Field.Store.YES : L.Field.Store.NO,
                index == Index.ANALYZED ? L.Field.Index.ANALYZED : L.Field.Index.NOT_ANALYZED,
                termVector == TermVector.WITH_POSITIONS_OFFSETS ? L.Field.TermVector.WITH_POSITIONS_OFFSETS : L.Field.TermVector.NO))
        {
        }
#pragma warning restore 618

        internal Field(L48::Lucene.Net.Index.IIndexableField field)
        {
            Inner = field;
        }

        internal L48::Lucene.Net.Index.IIndexableField Inner { get; }

        public string Name => Inner.Name;

        public string StringValue => Inner.GetStringValue();
    }
}

/*
 * Uses reflection to turn properties marked with SearchFieldAttribute into Lucene fields, and to
 * list the names of those properties. Indexing calls GetFields once per item, and searching calls
 * GetFieldNames to validate fields or default to all of them. GetSearchFieldAttribute then reads
 * each searched field's flags to decide which fields get highlighted. A field's name is always the
 * property name, and the attribute's flags pick the store, index and term-vector options.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Lucene.Net.Documents;

namespace Pelrenor.UX.Search
{
    public static class DocumentReflection
    {
        public static List<Field> GetFields<T>(T obj) where T : IDocument
        {
            var fields = new List<Field>();

            // The runtime type of obj is reflected, not T, so properties declared on a derived
            // type are included too.
            var properties = obj.GetType().GetProperties();
            // Only properties that carry the attribute are kept, paired with their attribute
            // instance.
            var propertiesToIndex = properties
                .Select(p =>
                    new
                    {
                        p,
                        attributes = p.GetCustomAttributes(typeof (SearchFieldAttribute), true)
                    }).Where(f => f.attributes.Length == 1)
                .Select(f =>
                    new
                    {
                        p = f.p,
                        attribute = f.attributes.First() as SearchFieldAttribute
                    });

            foreach (var prop in propertiesToIndex)
            {
                // Any marked property that is not a string aborts the whole item, so no partial
                // field list is returned.
                if (prop.p.PropertyType != typeof(string))
                {
                    throw new InvalidCastException(string.Format("{0} must be a string to get indexed", prop.p.Name));
                }

                var value = obj.GetType().GetProperty(prop.p.Name).GetValue(obj).ToString();
                var field = GetField<T>(prop.p.Name, prop.attribute, value);
                fields.Add(field);
            }

            return fields;
        }

        /// <summary>
        /// Unlike GetFields, this reads the static type T. Searching calls it only after the field
        /// names have passed validation against GetFieldNames.
        /// </summary>
        public static SearchFieldAttribute GetSearchFieldAttribute<T>(string propertyName)
        {
            var attributes = typeof (T).GetProperty(propertyName).GetCustomAttributes(typeof (SearchFieldAttribute), true);

            if (!attributes.Any())
            {
                throw new Exception(string.Format("{0} does not specify the SearchField attribute", propertyName));
            }

            return attributes.First() as SearchFieldAttribute;
        }

        /// <summary>
        /// The list of names comes from property names alone; the attribute's Name value is not
        /// consulted here.
        /// </summary>
        public static List<string> GetFieldNames<T>() where T : IDocument
        {
            var properties = typeof (T).GetProperties();
            return properties
                .Select(p =>
                    new
                    {
                        p,
                        attributes = p.GetCustomAttributes(typeof(SearchFieldAttribute), true)
                    }).Where(f => f.attributes.Length == 1)
                .Select(f => f.p.Name)
                .ToList();
        }

        /// <summary>
        /// Example: IsStored=true, IsSearchable=false and IsHighlightingEnabled=true give
        /// Store.YES, Index.NOT_ANALYZED and WITH_POSITIONS_OFFSETS. A field that is not searchable
        /// is therefore still indexed, but as a single untokenized term.
        /// </summary>
        private static Field GetField<T>(string name, SearchFieldAttribute configuration, string value = "") where T : IDocument
        {
            var store = configuration.IsStored ? Field.Store.YES : Field.Store.NO;
            var index = configuration.IsSearchable ? Field.Index.ANALYZED : Field.Index.NOT_ANALYZED;
            var vector = configuration.IsHighlightingEnabled ? Field.TermVector.WITH_POSITIONS_OFFSETS : Field.TermVector.NO;

            return new Field(name, value, store, index, vector);
        }
    }
}

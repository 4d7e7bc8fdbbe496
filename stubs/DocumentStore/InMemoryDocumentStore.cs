// Stand-in for the document store (a RavenDB server): keeps documents in memory under
// "<collection>/<Id>", the collection being the type's name in camel case and plural
// (products/42, searchRecords/<guid>, dataTypes/<guid>), with keys compared without case.
// It also takes the facets and range facets that the indexers give their facet indexers.
using System;
using System.Collections.Generic;
using System.Linq;
using ZenvaLix.Search.Facets;
using ZenvaLix.Search.Indexers;

namespace Stubs.DocumentStore
{
    public class InMemoryDocumentStore : IRepository,
        IIndexer<IEnumerable<Facet>>, IDeindexer<IEnumerable<Facet>>, IIndexer<RangeFacet>, IDeindexer<RangeFacet>
    {
        public IDictionary<string, object> Documents { get; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public static string Collection(Type type)
        {
            return char.ToLowerInvariant(type.Name[0]) + type.Name.Substring(1) + "s";
        }

        public void SaveMany<T>(IEnumerable<T> documents)
        {
            foreach (var document in documents)
            {
                Documents[Collection(typeof(T)) + "/" + typeof(T).GetProperty("Id").GetValue(document)] = document;
            }
        }

        public void Delete<T>(IEnumerable<string> ids)
        {
            foreach (var id in ids)
            {
                Documents.Remove(id);
            }
        }

        public void Index(IEnumerable<Facet> subjects)
        {
            foreach (var facet in subjects)
            {
                Documents[FacetKey(facet)] = facet;
            }
        }

        public void Deindex(IEnumerable<Facet> subjects)
        {
            Delete<Facet>(subjects.Select(FacetKey).ToList());
        }

        public void Index(RangeFacet subjects)
        {
            Documents[Collection(typeof(RangeFacet)) + "/" + subjects.Name] = subjects;
        }

        public void Deindex(RangeFacet subjects)
        {
            Documents.Remove(Collection(typeof(RangeFacet)) + "/" + subjects.Name);
        }

        /// <summary>A facet is one per name and culture.</summary>
        private static string FacetKey(Facet facet)
        {
            return Collection(typeof(Facet)) + "/" + facet.CultureCode + "/" + facet.Name;
        }
    }
}

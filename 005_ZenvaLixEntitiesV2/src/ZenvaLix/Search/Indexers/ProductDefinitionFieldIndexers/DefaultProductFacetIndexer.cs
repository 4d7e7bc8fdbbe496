/*
 * Keeps the facet store in step with product definition fields, with one facet per field and per
 * language, named after the field's display name in that language's culture. Index sorts each
 * facet into one of three outcomes and logs the choice: added when the field's Facet flag is set,
 * removed when FacetShouldBeRemoved returns true, or left alone. The collected lists then go to
 * the facet indexer and afterwards to the facet deindexer. Deindex removes the facet of every
 * language for each given field, with no check. FacetShouldBeRemoved opens a fresh session for
 * each facet it checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenvaLix.EntitiesV2;
using ZenvaLix.EntitiesV2.Queries.Catalog;
using ZenvaLix.Infrastructure.Globalization;
using ZenvaLix.Infrastructure.Logging;
using ZenvaLix.Search.Facets;
using ZenvaLix.Search.Indexers;
using ZenvaLix.Search.Indexers.ProductDefinitionFieldIndexers;

namespace ZenvaLix.Search.Indexers.ProductDefinitionFieldIndexers
{
    using EntitiesV2;

    public class DefaultProductFacetIndexer : IIndexer<EntitiesV2.ProductDefinitionField>, IDeindexer<EntitiesV2.ProductDefinitionField>,
                                              IIndexer<IEnumerable<EntitiesV2.ProductDefinitionField>>, IDeindexer<IEnumerable<EntitiesV2.ProductDefinitionField>>
    {
        private readonly IIndexer<IEnumerable<Facet>> _facetIndexer;
        private readonly IDeindexer<IEnumerable<Facet>> _facetDeIndexer;
        private readonly ILanguageService _languageService;
        private readonly ISessionProvider _sessionProvider;
        private readonly ILoggingService _loggingService;

        public DefaultProductFacetIndexer(IIndexer<IEnumerable<Facet>> facetIndexer,
                                          IDeindexer<IEnumerable<Facet>> facetDeIndexer,
                                          ILanguageService languageService,
                                          ISessionProvider sessionProvider,
                                          ILoggingService loggingService)
        {
            _facetIndexer = facetIndexer;
            _facetDeIndexer = facetDeIndexer;
            _languageService = languageService;
            _sessionProvider = sessionProvider;
            _loggingService = loggingService;
        }

        public void Index(EntitiesV2.ProductDefinitionField subjects)
        {
            Index(new List<ProductDefinitionField> { subjects });
        }

        public void Index(IEnumerable<EntitiesV2.ProductDefinitionField> subjects)
        {
            // Both lists are filled across all fields and languages, so the injected indexer and
            // deindexer each get one batch, even when it is empty.
            var facetsToIndex = new List<Facet>();
            var facetsToRemove = new List<Facet>();
            
            foreach (var subject in subjects)
            {
                // With three languages and two fields, six facets are built; a display name shared
                // by two cultures still gives two facets, told apart by CultureCode.
                foreach (var language in _languageService.GetAllLanguages())
                {
                    string displayName = subject.GetDisplayName(language.CultureCode);
                    var facet = new Facet()
                    {
                        DisplayName = displayName,
                        Name = displayName,
                        CultureCode = language.CultureCode
                    };
                    // The Facet flag wins: when it is set, FacetShouldBeRemoved is never called,
                    // so no database query runs for that facet.
                    if (subject.Facet)
                    {
                        _loggingService.Log<DefaultProductFacetIndexer>(string.Format("Creating facet '{0}' for culture '{1}'", facet.DisplayName, facet.CultureCode));
                        facetsToIndex.Add(facet);     
                    }
                    else if (FacetShouldBeRemoved(facet))
                    {
                        _loggingService.Log<DefaultProductFacetIndexer>(string.Format("Removing facet '{0}' for culture '{1}'", facet.DisplayName, facet.CultureCode));
                        facetsToRemove.Add(facet);
                    }
                    else
                    {
                        _loggingService.Log<DefaultProductFacetIndexer>(string.Format("Leaving facet '{0}' for culture '{1}'", facet.DisplayName, facet.CultureCode));
                    }
                    
                }
                
            }

            // Additions are sent before removals, and both calls happen on every Index.
            _facetIndexer.Index(facetsToIndex);
            _facetDeIndexer.Deindex(facetsToRemove);
        }

        public void Deindex(EntitiesV2.ProductDefinitionField subjects)
        {
            Deindex(new List<ProductDefinitionField> {subjects});
        }

        public void Deindex(IEnumerable<EntitiesV2.ProductDefinitionField> subjects)
        {
            var facetsToDeindex = new List<Facet>();
            foreach (var subject in subjects)
            {
                foreach (var language in _languageService.GetAllLanguages())
                {
                    string displayName = subject.GetDisplayName(language.CultureCode);
                    // Name, DisplayName and CultureCode are built exactly as in Index, so the same
                    // field and language yield the same facet values in both paths.
                    var facet = new Facet() {DisplayName = displayName, Name = displayName, CultureCode = language.CultureCode};
                    facetsToDeindex.Add(facet);                    
                }

            }
            
            _facetDeIndexer.Deindex(facetsToDeindex);
        }

        /// <summary>
        /// Virtual, so a subclass can replace the check. First throws when the query returns no
        /// rows. The method returns true only when FacetExists equals "False" exactly, compared
        /// case-sensitively; any other text, such as "True" or "false", leaves the facet in place.
        /// The session is disposed when the using block ends, also when the query throws.
        /// </summary>
        public virtual bool FacetShouldBeRemoved(Facet facet)
        {
            using (var session = _sessionProvider.GetSession())
            {
                string result = new ExistsFacetWithThisNameAndCultureCode(facet.CultureCode, facet.Name).Execute(session).First().FacetExists;
                return result == "False";
            }
        }
    }
}

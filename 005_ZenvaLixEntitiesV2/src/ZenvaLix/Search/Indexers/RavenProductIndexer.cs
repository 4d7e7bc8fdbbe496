/*
 * Writes products to the document store in two forms: a full product document with its variants
 * nested inside, and a flat search record for the product and for each variant. Index builds both
 * lists for the whole batch and saves the search records before the product documents. Deindex
 * deletes product documents by ProductId and search records by Guid. Mapping pulls images,
 * relations, properties, localized descriptions, prices and categories off the entity, and each
 * property value goes through the first injected converter that supports it. The single-item,
 * batch and mapping methods are virtual, so a subclass can change them.
 */
using System.Collections.Generic;
using System.Linq;
using ZenvaLix.Content;
using ZenvaLix.Infrastructure.Globalization;

namespace ZenvaLix.Search.Indexers
{
    using EntitiesV2;
    using Documents = ZenvaLix.Documents;

    public class RavenProductIndexer : IIndexer<IEnumerable<EntitiesV2.Product>>, IDeindexer<IEnumerable<EntitiesV2.Product>>, IIndexer<EntitiesV2.Product>, IDeindexer<EntitiesV2.Product>
    {
        private readonly IRepository _ravenDbRepository;
        private readonly ILanguageService _languageService;
        private readonly IImageService _imageService;
        /// <summary>
        /// Order matters here: ConvertValue uses the first converter whose Supports returns true.
        /// </summary>
        private readonly IList<IPropertyValueConverter> _propertyValueConverters;

        public RavenProductIndexer(IRepository ravenDbRepository, ILanguageService languageService, IImageService imageService, IList<IPropertyValueConverter> propertyValueConverters)
        {
            _ravenDbRepository = ravenDbRepository;
            _languageService = languageService;
            _imageService = imageService;
            _propertyValueConverters = propertyValueConverters;
        }

        public virtual void Index(EntitiesV2.Product subjects)
        {
            Index(new List<Product>{subjects});
        }

        public virtual void Index(IEnumerable<EntitiesV2.Product> subjects)
        {
            var ravenProducts = new List<Documents.Product>();
            var searchRecords = new List<Documents.SearchRecord>();
            foreach (var subject in subjects)
            {
                ravenProducts.Add(MapProductToRavenProduct(subject));
                searchRecords.Add(MapProductsAndVariantsToSearchResults(subject));
                // Variants get their own search records here, but their product documents are
                // nested inside the parent's by MapProductToRavenProduct; a product with two
                // variants yields one document and three search records.
                foreach (var variant in subject.Variants)
                {
                    searchRecords.Add(MapProductsAndVariantsToSearchResults(variant));
                }
            }
            _ravenDbRepository.SaveMany(searchRecords);
            _ravenDbRepository.SaveMany(ravenProducts);
        }

        public virtual void Deindex(EntitiesV2.Product subjects)
        {
            Deindex(new List<Product> {subjects});
        }

        /// <summary>
        /// Removes the parent's product document, and the search records of the parent and of each
        /// of its variants, keyed by each one's own Guid.
        /// </summary>
        public virtual void Deindex(IEnumerable<EntitiesV2.Product> subjects)
        {
            // Product documents are keyed by ProductId, the same Id that MapProductToRavenProduct
            // sets; variants are not deleted on their own, since Index nests them in the parent.
            List<string> ravenProductsToDelete = subjects.Select(x => string.Format("products/{0}", x.ProductId)).ToList();
            List<string> searchRecordsToDelete = subjects.Concat(subjects.SelectMany(x => x.Variants)).Select(x => string.Format("searchRecords/{0}", x.Guid)).ToList();
            _ravenDbRepository.Delete<EntitiesV2.Product>(ravenProductsToDelete);
            _ravenDbRepository.Delete<Documents.SearchRecord>(searchRecordsToDelete);
        }
        
        protected virtual Documents.SearchRecord MapProductsAndVariantsToSearchResults(EntitiesV2.Product product)
        {
            var searchRecord = new Documents.SearchRecord
                        {
                            Id = product.Guid, 
                            ItemId = product.Id,
                            Name = string.Format("{0} - {1}", product.Sku, product.Name),   
                            Icon = "tag_green.png",
                        };
            // A record is typed productVariant or product and, when sellable, also
            // sellableProduct; so a plain product with no variants carries both product and
            // sellableProduct.
            searchRecord.ItemTypes.Add(product.IsVariant ? "productVariant" : "product");
            if (IsSellable(product))
            {
                searchRecord.ItemTypes.Add("sellableProduct");
            }
            return searchRecord;
        }

        /// <summary>
        /// Sellable means a non-blank VariantSku or no variants at all; a parent that has variants
        /// and a blank VariantSku is not sellable.
        /// </summary>
        private bool IsSellable(Product product)
        {
            return !string.IsNullOrWhiteSpace(product.VariantSku) || !product.Variants.Any();
        }

        protected virtual Documents.Product MapProductToRavenProduct(EntitiesV2.Product product)
        {
            // Both image lookups run for every product and every variant; a null Rating becomes 0,
            // and ProductDefinition is stored as "definitions/" plus the definition's Guid.
            var ravenProduct = new Documents.Product
                                   {
                                       PrimaryImageUrl = _imageService.GetImage(product.PrimaryImageMediaId).Url,
                                       ThumbnailImageUrl = _imageService.GetImage(product.ThumbnailImageMediaId).Url,
                                       AllowOrdering = product.AllowOrdering,
                                       CreatedBy = product.CreatedBy,
                                       CreatedOn = product.CreatedOn,
                                       DisplayOnSite = product.DisplayOnSite,
                                       Id = product.ProductId,
                                       Guid = product.Guid,
                                       ModifiedBy = product.ModifiedBy,
                                       ModifiedOn = product.ModifiedOn,
                                       Name = product.Name,
                                       Rating = product.Rating ?? 0,
                                       Sku = product.Sku,
                                       VariantSku = product.VariantSku,
                                       Weight = product.Weight,
                                       ProductDefinition = string.Concat("definitions/",product.ProductDefinition.Guid)
                                   };

            foreach (var variant in product.Variants)
            {
                // Recursive: each variant is mapped by this same method, so its own variants,
                // properties, descriptions and prices are nested as well.
                ravenProduct.Variants.Add(MapProductToRavenProduct(variant));    
            }

            foreach(var productRelation in product.ProductRelations)
            {
                ravenProduct.RelatedProductIds.Add(productRelation.RelatedProduct.ProductId.ToString());
            }

            var allProperties = product.GetProperties();
            // Multilingual properties are grouped by their own culture code, and a blank code is
            // stored under Constants.Search.InvariantCulture so that no culture key is empty.
            foreach(var cultureProperties in allProperties.Where(x=>x.GetDefinitionField().Multilingual).GroupBy(x=>x.CultureCode))
            {
                var cultureCode = !string.IsNullOrWhiteSpace(cultureProperties.Key) ? cultureProperties.Key : Constants.Search.InvariantCulture;
                foreach (var property in cultureProperties)
                {
                    ravenProduct.Properties.AddProperty(cultureCode, property.GetDefinitionField().Name, ConvertValue(property));
                }
            }

            // Non-multilingual properties go at the top level, keyed only by field name, with no
            // culture.
            foreach (var property in allProperties.Where(x => !x.GetDefinitionField().Multilingual))
            {
                string key = property.GetDefinitionField().Name;
                object value = ConvertValue(property);
                ravenProduct.Properties.AddProperty(key, value);
            }


            foreach (var language in _languageService.GetAllLanguages())
            {
                // SingleOrDefault throws when the product has more than one description for a
                // culture code; with none it returns null and the language is skipped.
                var productDescription = product.ProductDescriptions.SingleOrDefault(x => x.CultureCode == language.CultureCode);

                if(productDescription != null)
                {
                    // making sure that the culture key is never empty (if it is, use the invariant culture)
                    var cultureKey = !string.IsNullOrWhiteSpace(language.CultureCode) ? language.CultureCode : Constants.Search.InvariantCulture;

                    // Creates an empty inner dictionary for the culture when the multilingual
                    // property loop above added nothing under that key.
                    if (!ravenProduct.Properties.ContainsKey(cultureKey))
                    {
                        ravenProduct.Properties.Add(cultureKey, new Dictionary<string, object>());
                    }

                    ravenProduct.Properties.AddProperty(cultureKey, "DisplayName", productDescription.DisplayName);
                    ravenProduct.Properties.AddProperty(cultureKey, "ShortDescription", productDescription.ShortDescription);
                    ravenProduct.Properties.AddProperty(cultureKey, "LongDescription", productDescription.LongDescription);
                }
            }

            // Prices of deleted price groups and null prices are left out; each remaining price is
            // keyed by its group's name.
            foreach (var priceGroupPrice in product.PriceGroupPrices.Where(x=>!x.PriceGroup.Deleted))
            {
                if (priceGroupPrice.Price.HasValue)
                {
                    ravenProduct.Prices.Add(priceGroupPrice.PriceGroup.Name, priceGroupPrice.Price.Value);
                }
            }

            // CategoryIds is replaced with a new list built from the ids that GetCategories
            // returns.
            ravenProduct.CategoryIds = product.GetCategories().Select(x => x.CategoryId).ToList();

            return ravenProduct;
        }

        protected virtual object ConvertValue(EntitiesV2.Definitions.IProperty property)
        {
            // The DefaultPropertyValueConverter is used only when no injected converter supports
            // the property, and a new one is created on each such call.
            return (_propertyValueConverters.FirstOrDefault(x => x.Supports(property)) ?? new PropertyValueConverters.DefaultPropertyValueConverter()).Convert(property);
        }
    }
}

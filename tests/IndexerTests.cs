/*
 * Tests the search indexers that turn commerce entities into documents in an
 * InMemoryDocumentStore. Each test builds rows with the Commerce helpers and calls NewSession. It
 * then indexes entities loaded afresh and checks the keys and contents of _store.Documents.
 * Finally it deindexes them and expects an empty store. _languages offers only "en-GB" and
 * "da-DK", and data in other cultures is expected to be left out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Stubs.DocumentStore;
using Stubs.Host;
using Stubs.Media;
using Xunit;
using ZenvaLix.Catalog;
using ZenvaLix.EntitiesV2;
using ZenvaLix.EntitiesV2.Definitions;
using ZenvaLix.Infrastructure.Logging;
using ZenvaLix.Search.Facets;
using ZenvaLix.Search.Indexers;
using ZenvaLix.Search.Indexers.DefinitionIndexers;
using ZenvaLix.Search.Indexers.ProductDefinitionFieldIndexers;
using ZenvaLix.Search.Indexers.ProductIndexers;
using static Tests.Commerce;
using Documents = ZenvaLix.Documents;

namespace Tests
{
    [Collection("Commerce")]
    public class IndexerTests
    {
        private readonly InMemoryDocumentStore _store = new InMemoryDocumentStore();
        private readonly HostLanguageService _languages = new HostLanguageService("en-GB", "da-DK");

        public IndexerTests()
        {
            NewDatabase();
        }

        private class UpperCaseSizes : IPropertyValueConverter
        {
            /// <summary>
            /// Accepts only properties whose field is named Size, and upper-cases the value, so
            /// "xl" becomes "XL".
            /// </summary>
            public bool Supports(IProperty property) => property.GetDefinitionField().Name == "Size";

            public object Convert(IProperty property) => ((string)property.GetValue()).ToUpperInvariant();
        }

        private class Constant : IPropertyValueConverter
        {
            /// <summary>
            /// Accepts every property and always returns "constant".
            /// </summary>
            public bool Supports(IProperty property) => true;

            public object Convert(IProperty property) => "constant";
        }

        [Fact]
        public void ProductsAreIndexedWithTheirVariantsAndDeindexed()
        {
            var definition = Definition("*Colour", "Size");
            var colour = definition.ProductDefinitionFields.Single(f => f.Multilingual);
            var shirt = Product(definition, "SHIRT");
            // The media id is set after the product was saved and flushed. It reaches the database
            // when NewSession writes pending changes.
            shirt.PrimaryImageMediaId = "1001";
            var red = Product(definition, "SHIRT", "RED", shirt);
            var tee = Product(definition, "TEE");
            shirt.ProductRelations.Add(Save(new ProductRelation { Product = shirt, RelatedProduct = tee }));
            shirt.ProductProperties.Add(Save(new ProductProperty { Product = shirt, ProductDefinitionField = definition.ProductDefinitionFields.Single(f => !f.Multilingual), Value = "xl" }));
            // A blank culture, " ", is used alongside "en-GB". Both descriptions carry Colour as
            // "Red".
            foreach (var culture in new[] { "en-GB", " " })
            {
                var description = Describe(shirt, culture, "Shirt " + culture);
                description.ProductDescriptionProperties.Add(Save(new ProductDescriptionProperty { ProductDescription = description, ProductDefinitionField = colour, Value = "Red" }));
            }
            // de-DE is not among the host languages, and the document ends up without a "de-DE"
            // entry.
            Describe(shirt, "de-DE", "Hemd");
            Price(shirt, PriceGroup("EUR"), 100m);
            Price(shirt, PriceGroup("USD"), null);
            var old = PriceGroup("Old");
            old.Deleted = true;
            // Shirt is priced in three groups: 100 in "EUR", null in "USD", and 90 in a deleted
            // group. Only the first survives in the document.
            Price(shirt, old, 90m);
            Place(shirt, Category(Store("Web", "Shirts").ProductCatalogs.Single(), "Tops"));
            NewSession();

            // Converters are given in order. Size comes out as "XL", not "constant", so for Size
            // the earlier converter wins over Constant, while Colour, which only Constant accepts,
            // becomes "constant".
            var indexer = new RavenProductIndexer(_store, _languages, new MediaLibraryImageService("https://media.example/"), new IPropertyValueConverter[] { new UpperCaseSizes(), new Constant() });
            indexer.Index(Session.Get<Product>(shirt.ProductId));
            indexer.Index(Session.Get<Product>(tee.ProductId));

            var document = (Documents.Product)_store.Documents["products/" + shirt.ProductId];
            Assert.Equal("RED", document.Variants.Single().VariantSku);
            Assert.Equal(new[] { tee.ProductId.ToString() }, document.RelatedProductIds);
            // The image URL is the image service's base text followed by the media id "1001".
            Assert.Equal("https://media.example/1001", document.PrimaryImageUrl);
            Assert.Equal("XL", document.Properties["Size"]);
            // The multilingual Colour is found under the "invariant" key, already converted.
            Assert.Equal("constant", ((IDictionary<string, object>)document.Properties["invariant"])["Colour"]);
            Assert.Equal("Shirt en-GB", ((IDictionary<string, object>)document.Properties["en-GB"])["DisplayName"]);
            Assert.False(document.Properties.ContainsKey("de-DE"));
            Assert.Equal(new Dictionary<string, decimal> { { "EUR", 100m } }, document.Prices);
            Assert.Single(document.CategoryIds);

            // Records are keyed by item id. Red gets a record although only shirt and tee were
            // passed to Index, so indexing a product also writes its variants' records.
            var records = _store.Documents.Values.OfType<Documents.SearchRecord>().ToDictionary(r => r.ItemId);
            Assert.Equal(new[] { "product" }, records[shirt.ProductId].ItemTypes);
            // Shirt has a variant and is only a "product". Its variant and the plain tee are both
            // "sellableProduct".
            Assert.Equal(new[] { "productVariant", "sellableProduct" }, records[red.ProductId].ItemTypes);
            Assert.Equal(new[] { "product", "sellableProduct" }, records[tee.ProductId].ItemTypes);

            // Deindexing the two products also removes the variant's record, since the store ends
            // empty.
            indexer.Deindex(new[] { Session.Get<Product>(shirt.ProductId), Session.Get<Product>(tee.ProductId) });
            Assert.Empty(_store.Documents);
        }

        [Fact]
        public void DataTypesAreIndexedWithTheirValuesAndPropertiesAndDeindexed()
        {
            var link = Save(new Definition { Name = "Colours", Guid = Guid.NewGuid() });
            var field = Save(new DefinitionField { Name = "Label", Definition = link });
            var colours = Save(new DataType { Name = "Colour", DefinitionName = "Enum", Guid = Guid.NewGuid(), Definition = link });
            var red = Save(new DataTypeEnum { Name = "Red", Value = "red", DataType = colours });
            Save(new DataTypeEnumDescription { DataTypeEnum = red, CultureCode = "da-DK", DisplayName = "Rød" });
            // Both property rows point at the data type through its Guid. One has no culture, and
            // the other is in da-DK.
            Save(new EntityProperty { EntityId = colours.Guid, Guid = Guid.NewGuid(), DefinitionField = field, Value = "Colours" });
            Save(new EntityProperty { EntityId = colours.Guid, Guid = Guid.NewGuid(), DefinitionField = field, Value = "Farver", CultureCode = "da-DK" });
            NewSession();

            var indexer = new DataTypeIndexer(_store, _languages);
            indexer.Index(Session.Get<DataType>(colours.DataTypeId));
            // The document key is "dataTypes/" plus the data type's Guid. Its Definition holds
            // "definitions/" plus the linked definition's Guid.
            var document = (Documents.Definitions.DataType)_store.Documents["dataTypes/" + colours.Guid];
            Assert.Equal("definitions/" + link.Guid, document.Definition);
            Assert.Equal("Rød", ((IDictionary<string, object>)document.PreValues.Single().Properties["da-DK"])["DisplayName"]);
            Assert.Equal("Colours", document.Properties["Label"]);
            // The culture-less value sits at the top of Properties. The da-DK value is nested
            // under its culture key.
            Assert.Equal("Farver", ((IDictionary<string, object>)document.Properties["da-DK"])["Label"]);

            indexer.Deindex(Session.Get<DataType>(colours.DataTypeId));
            Assert.Empty(_store.Documents);
        }

        [Fact]
        public void FacetsFollowTheFieldsMarkedFacetInEachLanguage()
        {
            // Only "Colour!" is a facet field. Size and Fit are plain fields.
            var definition = Definition("Colour!", "Size", "Fit");
            var fields = definition.ProductDefinitionFields.ToDictionary(f => f.Name);
            // In Danish the facet field Colour shows as "Fit", so the facet "Fit" stays there.
            fields["Colour"].ProductDefinitionFieldDescriptions.Add(Save(new ProductDefinitionFieldDescription { ProductDefinitionField = fields["Colour"], CultureCode = "da-DK", DisplayName = "Fit" }));
            NewSession();
            // Four facets are put in the store beforehand: Size and Fit, each in en-GB and da-DK.
            var existing = new[] { "Size", "Fit" }.SelectMany(name => new[] { "en-GB", "da-DK" }.Select(culture => new Facet { Name = name, CultureCode = culture })).ToList();
            _store.Index(existing);

            var indexer = new DefaultProductFacetIndexer(_store, _store, _languages, new SessionProvider(), new LoggingService());
            indexer.Index(Session.Query<ProductDefinitionField>().ToList());
            // Facet keys are "facets/culture/name". Colour is named by its description where one
            // exists, "Fit" in da-DK, and by its field name, "Colour", in en-GB. Every facet of a
            // non-facet name is removed.
            Assert.Equal(new[] { "facets/da-DK/Fit", "facets/en-GB/Colour" }, _store.Documents.Keys.OrderBy(k => k));

            indexer.Deindex(Session.Query<ProductDefinitionField>().ToList());
            Assert.Empty(_store.Documents);
        }

        [Fact]
        public void RatingAndPriceRangesReachTheHighestValue()
        {
            var definition = Definition("Size");
            var euro = PriceGroup("EUR");
            PriceGroup("Unpriced");
            var shirt = Product(definition, "SHIRT");
            Price(shirt, euro, 100m);
            Price(Product(definition, "TEE"), euro, 60m);
            // The argument 4 determines the range layout traced below.
            var ratings = new ProductRatingIndexer(_store, _store, 4, new Repository<Product>());
            ratings.Index(shirt);
            // No product has a rating yet, so nothing is written.
            Assert.Empty(_store.Documents);

            shirt.Rating = 2;
            // Tee's rating is set through the session and flushed. Indexing shirt below still
            // reaches 4, so the ranges follow the highest rating among all products, not shirt's
            // own 2.
            Session.Query<Product>().First(p => p.Sku == "TEE").Rating = 4;
            Session.Flush();
            ratings.Index(shirt);
            var rating = (RangeFacet)_store.Documents["rangeFacets/Rating"];
            // With the highest rating 4, the ranges start at 0, 1, 2 and 3, and the last one ends
            // at 4.
            Assert.Equal(new[] { 0m, 1m, 2m, 3m }, rating.Ranges.Select(r => r.From));
            Assert.Equal(4m, rating.Ranges.Last().To);
            ratings.Deindex(shirt);
            Assert.Empty(_store.Documents);

            new ProductPriceRangeFacetIndexer(_store, new Repository<PriceGroupPrice>(), new Repository<PriceGroup>(), new TaxService(), 5).Index(shirt);
            // Only one range facet is written, although a second price group named "Unpriced"
            // exists.
            var prices = (RangeFacet)Assert.Single(_store.Documents.Values);
            Assert.Equal("EUR", prices.Name);
            // The five upper bounds are 25 apart, and the last, 125, lies above the highest price
            // of 100.
            Assert.Equal(new[] { 25m, 50m, 75m, 100m, 125m }, prices.Ranges.Select(r => r.To));
        }
    }
}

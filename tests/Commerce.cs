/*
 * Builds commerce test data for the tests in the "Commerce" collection, all through the one
 * session that SessionProvider.Current holds for the unit of work. Each helper saves and flushes
 * its entities at once, so generated ids and foreign keys exist before the next helper links to
 * them. Each helper also adds the new child to its parent's collection in memory, so the object
 * graph matches the rows without a reload. Tests call NewDatabase first to get empty tables, then
 * build their data, then call NewSession so that later reads come from the database and not from
 * the session's cache.
 */
using System;
using NHibernate;
using Xunit;
using ZenvaLix.EntitiesV2;

namespace Tests
{
    /// <summary>
    /// Test data for the commerce part (005), stored through NHibernate in SQLite. The tests that
    /// use it share the unit of work's session, so they run one at a time.
    /// </summary>
    [CollectionDefinition("Commerce", DisableParallelization = true)]
    public class Commerce
    {
        /// <summary>
        /// Read anew on every access, so callers always get the session the provider holds at that
        /// moment, never one captured before a NewSession or NewDatabase call.
        /// </summary>
        public static ISession Session => SessionProvider.Current;

        /// <summary>Drops and creates every table, and starts a new unit of work.</summary>
        public static void NewDatabase()
        {
            // The running unit of work is ended before the tables are dropped and created.
            SessionProvider.EndUnitOfWork();
            SessionProvider.CreateSchema();
        }

        /// <summary>Writes what the unit of work holds and starts a new one, so that what follows loads afresh.</summary>
        public static void NewSession()
        {
            SessionProvider.EndUnitOfWork();
        }

        /// <summary>
        /// Flushing right after Save makes the insert run now. It returns the same instance so
        /// calls can nest, as in Save(new Currency { ... }) inside another initializer.
        /// </summary>
        public static T Save<T>(T entity)
        {
            Session.Save(entity);
            Session.Flush();
            return entity;
        }

        /// <summary>
        /// Catalogs are created in the order their names are given, each saved with its group
        /// already set. With no names the group has no catalogs.
        /// </summary>
        public static ProductCatalogGroup Store(string name, params string[] catalogs)
        {
            var store = Save(new ProductCatalogGroup { Name = name });
            foreach (var catalog in catalogs)
            {
                store.ProductCatalogs.Add(Save(new ProductCatalog { Name = catalog, ProductCatalogGroup = store }));
            }
            return store;
        }

        public static PriceGroup PriceGroup(string name, string currency = "EUR")
        {
            // Every call saves a new Currency row, so two price groups in "EUR" point at two
            // different currency rows. The VAT rate is always 0.25.
            return Save(new PriceGroup { Name = name, VATRate = 0.25m, Guid = Guid.NewGuid(), Currency = Save(new Currency { ISOCode = currency }) });
        }

        /// <summary>
        /// The definition is always named "Shirt". For example, "*Colour" gives Name "Colour" and
        /// Multilingual true, "Colour!" gives Name "Colour" and Facet true, and "*Size!" is both,
        /// because Trim strips every leading and trailing * and !.
        /// </summary>
        public static ProductDefinition Definition(params string[] fields)
        {
            var definition = Save(new ProductDefinition { Name = "Shirt", Guid = Guid.NewGuid() });
            foreach (var field in fields)
            {
                // A field named with a leading * is multilingual, one with a trailing ! a facet.
                definition.ProductDefinitionFields.Add(Save(new ProductDefinitionField
                {
                    Name = field.Trim('*', '!'), Multilingual = field.StartsWith("*"), Facet = field.EndsWith("!"), ProductDefinition = definition
                }));
            }
            return definition;
        }

        public static Product Product(ProductDefinition definition, string sku, string variantSku = null, Product parent = null)
        {
            // Name is sku followed by variantSku, so "SHIRT" and "RED" give "SHIRTRED". A null
            // variantSku adds nothing to the name, so it stays "SHIRT".
            var product = Save(new Product { Sku = sku, VariantSku = variantSku, Name = sku + variantSku, Guid = Guid.NewGuid(), ProductDefinition = definition, ParentProduct = parent, DisplayOnSite = true });
            // The variant is linked to its parent in memory only when a parent is given. The
            // parent itself is not saved again here.
            parent?.Variants.Add(product);
            return product;
        }

        public static Category Category(ProductCatalog catalog, string name, Category parent = null, int sortOrder = 0)
        {
            // With no parent the category is a root of its catalog.
            return Save(new Category { Name = name, Guid = Guid.NewGuid(), ProductCatalog = catalog, ParentCategory = parent, SortOrder = sortOrder });
        }

        public static void Place(Product product, Category category, int sortOrder = 0)
        {
            // Only the product's side of the relation is updated in memory. The category's
            // collections are left as they are.
            product.CategoryProductRelations.Add(Save(new CategoryProductRelation { Product = product, Category = category, SortOrder = sortOrder }));
        }

        public static void Price(Product product, PriceGroup priceGroup, decimal? price)
        {
            // A null price is stored as it is. IndexerTests relies on this for a price group that
            // has no price.
            product.PriceGroupPrices.Add(Save(new PriceGroupPrice { Product = product, PriceGroup = priceGroup, Price = price }));
        }

        public static ProductDescription Describe(Product product, string cultureCode, string displayName)
        {
            // The description is saved first and then added to the product's collection, so it has
            // its id before the product refers to it.
            var description = Save(new ProductDescription { Product = product, CultureCode = cultureCode, DisplayName = displayName });
            product.ProductDescriptions.Add(description);
            return description;
        }

        public static PurchaseOrder Order(ProductCatalogGroup store, OrderStatus status, DateTime created, DateTime? completed, params string[] skus)
        {
            // Every order gets its own new address, country and currency rows, even when several
            // orders are built in one test.
            var address = Save(new OrderAddress { FirstName = "Ada", LastName = "Byron", Line1 = "1 Main St", PostalCode = "1000", City = "Town", Country = Save(new Country { Name = "DK", Culture = "da-DK" }) });
            var order = Save(new PurchaseOrder
            {
                OrderNumber = completed.HasValue ? "WEB-" + created.Ticks : null, BasketId = Guid.NewGuid(), CreatedDate = created, CompletedDate = completed, OrderTotal = 100m,
                OrderStatus = status, ProductCatalogGroup = store, BillingAddress = address, BillingCurrency = Save(new Currency { ISOCode = "EUR" })
            });
            foreach (var sku in skus)
            {
                // A line written "sku/variant" names a variant.
                var parts = sku.Split('/');
                // For example, "SHIRT/RED" gives Sku "SHIRT" and VariantSku "RED", and "TEE" gives
                // VariantSku null. Any part after a second slash is ignored.
                order.OrderLines.Add(Save(new OrderLine { PurchaseOrder = order, Sku = parts[0], VariantSku = parts.Length > 1 ? parts[1] : null }));
            }
            return order;
        }
    }
}

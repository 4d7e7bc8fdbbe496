/*
 * Runs an end-to-end example against a fresh database file. It builds a store, catalog, price
 * group, definition with a facet field, category, a shirt with one variant and an order, then runs
 * catalog and order queries. It then syncs and grants roles, and finally indexes the product, a
 * data type and facets into an in-memory document store and prints each document as JSON.
 * EndUnitOfWork separates the write phases from the reads that follow.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using NHibernate;
using Stubs.DocumentStore;
using Stubs.Host;
using Stubs.Media;
using ZenvaLix.EntitiesV2;
using ZenvaLix.EntitiesV2.Queries.Catalog;
using ZenvaLix.EntitiesV2.Queries.Orders;
using ZenvaLix.Infrastructure.Logging;
using ZenvaLix.Search.Indexers;
using ZenvaLix.Search.Indexers.DefinitionIndexers;
using ZenvaLix.Search.Indexers.ProductDefinitionFieldIndexers;
using ZenvaLix.Security;

namespace Example
{
    /// <summary>
    /// The commerce part (005): a small catalog and an order stored through NHibernate, then its
    /// queries, roles and search indexers.
    /// </summary>
    public static class Commerce
    {
        /// <summary>
        /// Evaluated afresh on each access rather than cached in a field.
        /// </summary>
        private static ISession Session => SessionProvider.Current;

        /// <summary>
        /// Flushes at once so the insert reaches the database before the next step; returns the
        /// entity for inline use.
        /// </summary>
        private static T Save<T>(T entity)
        {
            Session.Save(entity);
            Session.Flush();
            return entity;
        }

        public static void Run()
        {
            // Removes the previous run's database file first; File.Delete does nothing if the file
            // is absent.
            File.Delete("commerce-example.db");
            SessionProvider.CreateSchema();

            var store = Save(new ProductCatalogGroup { Name = "Web" });
            var catalog = Save(new ProductCatalog { Name = "Shirts", ProductCatalogGroup = store });
            // The other side must be filled by hand: saving catalog with ProductCatalogGroup set
            // does not add it to store.ProductCatalogs in memory.
            store.ProductCatalogs.Add(catalog);
            var euro = Save(new PriceGroup { Name = "EUR", VATRate = 0.25m, Guid = Guid.NewGuid(), Currency = Save(new Currency { ISOCode = "EUR" }) });
            var definition = Save(new ProductDefinition { Name = "Shirt", Guid = Guid.NewGuid() });
            var colour = Save(new ProductDefinitionField { Name = "Colour", Facet = true, ProductDefinition = definition });
            var tops = Save(new Category { Name = "Tops", Guid = Guid.NewGuid(), ProductCatalog = catalog });
            var shirt = Save(new Product { Sku = "SHIRT", Name = "Shirt", Guid = Guid.NewGuid(), ProductDefinition = definition, DisplayOnSite = true, PrimaryImageMediaId = "1001" });
            // Same Sku as the parent; VariantSku "RED" and ParentProduct make it the variant, so
            // IsVariant is true.
            var red = Save(new Product { Sku = "SHIRT", VariantSku = "RED", Name = "Red shirt", Guid = Guid.NewGuid(), ProductDefinition = definition, ParentProduct = shirt });
            shirt.Variants.Add(red);
            // Each child is saved with Product set and is also added to the parent's set, so both
            // the row and the in-memory graph are complete.
            shirt.ProductProperties.Add(Save(new ProductProperty { Product = shirt, ProductDefinitionField = colour, Value = "Red" }));
            shirt.PriceGroupPrices.Add(Save(new PriceGroupPrice { Product = shirt, PriceGroup = euro, Price = 40m }));
            shirt.CategoryProductRelations.Add(Save(new CategoryProductRelation { Product = shirt, Category = tops }));
            var order = Save(new PurchaseOrder
            {
                OrderNumber = "WEB-1", BasketId = Guid.NewGuid(), CreatedDate = DateTime.Now, CompletedDate = DateTime.Now, OrderTotal = 40m,
                ProductCatalogGroup = store, OrderStatus = Save(new OrderStatus { Name = "Completed" }), BillingCurrency = euro.Currency
            });
            // The line points back at the order because the mapping's lines are inverse: OrderId
            // is written from this reference.
            order.OrderLines.Add(Save(new OrderLine { PurchaseOrder = order, Sku = "SHIRT", VariantSku = "RED" }));
            // Ends the unit of work that holds the writes above before the queries run.
            SessionProvider.EndUnitOfWork();

            Console.WriteLine("== 005 queries");
            var inTops = new Repository<Product>().Select(new ProductsInCategoryQuery(Session.Get<Category>(tops.CategoryId))).ToList();
            Console.WriteLine("products in Tops: " + string.Join(", ", inTops.Select(p => p.Name)));
            // Single throws unless the query yields exactly one product; only the red shirt was
            // saved with this Sku and VariantSku.
            Console.WriteLine("id of SHIRT/RED: " + new ProductIdBySkuAndVariantSkuQuery("SHIRT", "RED").Execute(Session).Single().ProductId);
            // Passes the store's id as a one-item list; WEB-1 was given a CompletedDate of now
            // above.
            var today = new OrdersCompletedTodayQuery(new[] { store.ProductCatalogGroupId }.ToList()).Execute(Session).ToList();
            Console.WriteLine("orders completed today: " + string.Join(", ", today.Select(o => o.OrderNumber)));
            var loaded = new Repository<PurchaseOrder>().Select(new SingleOrderQuery(order.OrderId)).Single();
            Console.WriteLine("products on WEB-1: " + string.Join(", ", new ProductsOnOrderQuery(loaded).Execute(Session).Select(p => p.Name)));

            Console.WriteLine("== 005 roles");
            var languages = new HostLanguageService("en-GB", "da-DK");
            var users = new HostUserService { SignedInUser = "ada" };
            // The first RoleService gets a sync service built from role, price-group and store
            // repositories and the two languages; the later one gets null.
            var roles = new RoleService(new Repository<Role>(), users,
                new EnsureRolesAreUpToDateService(new Repository<Role>(), new Repository<PriceGroup>(), new Repository<ProductCatalogGroup>(), languages));
            var all = roles.GetAllRoles();
            Console.WriteLine("roles after the sync: " + all.Count);
            // Grants the signed-in user only the analytics and marketing roles, picked by their
            // runtime type.
            roles.AddUserToRoles(users.GetCurrentUser(), all.Where(r => r is AnalyticsRole || r is MarketingRole).ToList());
            SessionProvider.EndUnitOfWork();
            roles = new RoleService(new Repository<Role>(), users, null);
            // Reads ParentRole.Name for each of the user's roles, so every printed role must have
            // a parent or this line throws.
            Console.WriteLine("ada's roles: " + string.Join(", ", roles.GetRolesForUser().Select(r => r.GetType().Name + " of " + r.ParentRole.Name)));

            Console.WriteLine("== 005 search indexers");
            var documents = new InMemoryDocumentStore();
            // Indexes the shirt reloaded by id, with a media service given a base address and an
            // empty converter array.
            new RavenProductIndexer(documents, languages, new MediaLibraryImageService("https://media.example/"), new IPropertyValueConverter[0]).Index(Session.Get<Product>(shirt.ProductId));
            // The data type and its enum value are saved, then the unit of work ends before the
            // type is reloaded for indexing.
            var colours = Save(new DataType { Name = "Colour", DefinitionName = "Enum", Guid = Guid.NewGuid() });
            Save(new DataTypeEnum { Name = "Red", Value = "red", DataType = colours });
            SessionProvider.EndUnitOfWork();
            new DataTypeIndexer(documents, languages).Index(Session.Get<DataType>(colours.DataTypeId));
            // Indexes every product definition field in the database; the same store is passed as
            // both of the first two arguments.
            new DefaultProductFacetIndexer(documents, documents, languages, new SessionProvider(), new LoggingService()).Index(Session.Query<ProductDefinitionField>().ToList());
            foreach (var document in documents.Documents)
            {
                // Prints each stored document's key and its JSON form.
                Console.WriteLine(document.Key + ": " + JsonConvert.SerializeObject(document.Value));
            }
        }
    }
}

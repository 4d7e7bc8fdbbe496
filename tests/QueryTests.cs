/*
 * Runs the catalog and order queries against SQLite data built with the Commerce helpers, after
 * NewSession so that results come from the database. Select runs an ICannedQuery through a new
 * Repository, while other queries are executed directly on Session. Queries given null or empty id
 * lists return nothing even with a null session. OrdersSearchSummaryQuery is run against mocked
 * ISession and ISQLQuery objects, so the test can read the SQL text it builds and the parameters
 * it sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using NHibernate;
using Xunit;
using ZenvaLix.EntitiesV2;
using ZenvaLix.EntitiesV2.Queries.Catalog;
using ZenvaLix.EntitiesV2.Queries.Orders;
using static Tests.Commerce;

namespace Tests
{
    [Collection("Commerce")]
    public class QueryTests
    {
        public QueryTests()
        {
            NewDatabase();
        }

        private static IList<T> Select<T>(ICannedQuery<T> query) where T : class
        {
            // ToList runs the query at once and returns a list in memory.
            return new Repository<T>().Select(query).ToList();
        }

        [Fact]
        public void CatalogQueriesReturnWhatTheirArgumentsName()
        {
            var web = Store("Web", "Shirts", "Shoes");
            Store("Outlet");
            var shirts = web.ProductCatalogs.Single(c => c.Name == "Shirts");
            var definition = Definition("Size");
            var tops = Category(shirts, "Tops", sortOrder: 2);
            Category(shirts, "Basics", sortOrder: 1);
            Category(shirts, "Sub", tops);
            // The deleted category "Old" and "Boots", which is in another catalog, must not show
            // up in the Shirts results.
            Save(new Category { Name = "Old", Guid = Guid.NewGuid(), ProductCatalog = shirts, Deleted = true });
            Category(web.ProductCatalogs.Single(c => c.Name == "Shoes"), "Boots");
            var shirt = Product(definition, "SHIRT");
            var red = Product(definition, "SHIRT", "RED", shirt);
            var tee = Product(definition, "TEE");
            Place(shirt, tops, 2);
            Place(tee, tops, 1);
            var categoryDefinition = Save(new Definition { Name = "Category", Guid = Guid.NewGuid() });
            Save(new Definition { Name = "Other", Guid = Guid.NewGuid() });
            var spring = Save(new CampaignItem { Name = "Spring" });
            Save(new CampaignItem { Name = "Autumn" });
            NewSession();

            Assert.Equal(new[] { "SHIRT", "TEE" }, Select(new ProductsByGuidsQuery(new[] { shirt.Guid, tee.Guid })).Select(p => p.Name).OrderBy(n => n));
            Assert.Equal("Tops", Select(new CategoriesByGuidsQuery(new[] { tops.Guid })).Single().Name);
            // Sub is a child and Old is deleted, so only Basics and Tops are roots. Basics comes
            // first, which agrees with both its sort order 1 and its name.
            Assert.Equal(new[] { "Basics", "Tops" }, Select(new RootCategoriesInCatalogQuery(shirts)).Select(c => c.Name));
            Assert.Equal("Web", new ProductCatalogGroupViewByProductCatalogGroupIdsQuery(new[] { web.ProductCatalogGroupId }).Execute(Session).Single().Name);
            // This query and the next are given a definition id and a campaign item id, and each
            // returns only the item with that id.
            Assert.Equal("Category", Select(new DefinitionTreeViewByCategoryIdsQuery(new[] { categoryDefinition.DefinitionId })).Single().Name);
            Assert.Equal("Spring", Select(new CampaignItemTreeViewByCategoryIdsQuery(new[] { spring.CampaignItemId })).Single().Name);
            Assert.All(new ProductDefinitionIdQuery().Execute(Session), row => Assert.Equal(definition.ProductDefinitionId, row.ProductDefinitionId));
            // SHIRT, RED and TEE all use the one definition, so there are three rows, each with
            // its id.
            Assert.Equal(3, new ProductDefinitionIdQuery().Execute(Session).Count());

            Assert.Equal(shirt.ProductId, new ProductIdBySkuQuery("SHIRT").Execute(Session).Single().ProductId);
            Assert.Empty(new ProductIdBySkuQuery(null).Execute(Session));
            Assert.Equal(red.ProductId, new ProductIdBySkuAndVariantSkuQuery("SHIRT", "RED").Execute(Session).Single().ProductId);
            // A null variant sku matches nothing, even though the parent SHIRT has a null
            // VariantSku.
            Assert.Empty(new ProductIdBySkuAndVariantSkuQuery("SHIRT", null).Execute(Session));

            var loaded = Select(new MultipleProductQuery(new[] { shirt.ProductId }, true)).Single();
            Assert.Equal("RED", loaded.Variants.Single().VariantSku);
            Assert.Equal(new[] { "SHIRT", "TEE" }, Select(new MultipleProductQueryWithoutDefinitions(new[] { shirt.ProductId, tee.ProductId })).Select(p => p.Sku).OrderBy(s => s));
            // Products come in their relation sort order: TEE at 1 before SHIRT at 2, not by name.
            Assert.Equal(new[] { "TEE", "SHIRT" }, Select(new ProductsInCategoryQuery(Session.Get<Category>(tops.CategoryId))).Select(p => p.Sku));
        }

        [Fact]
        public void QueriesOfNoIdsReturnNothing()
        {
            // A null session is passed here, so these queries return empty for null or empty ids
            // without using it.
            Assert.Empty(new ProductCatalogGroupViewByProductCatalogGroupIdsQuery(null).Execute(null));
            Assert.Empty(new ProductCatalogGroupViewByProductCatalogGroupIdsQuery(new int[0]).Execute(null));
            Assert.Empty(new DefinitionTreeViewByCategoryIdsQuery(null).Execute(null));
            Assert.Empty(new CampaignItemTreeViewByCategoryIdsQuery(new int[0]).Execute(null));
            Assert.Empty(new MultipleProductQuery(new int[0], false).Execute(null));
            Assert.Empty(new MultipleProductQueryWithoutDefinitions(new int[0]).Execute(Session));
            Assert.Empty(new ProductsByGuidsQuery(null).Execute(Session));
            Assert.Empty(new ProductsByGuidsQuery(new Guid[0]).Execute(Session));
            // An order with no lines gives no products, again with a null session.
            Assert.Empty(new ProductsOnOrderQuery(new PurchaseOrder()).Execute(null));
            Store("Web");
            // An empty store list returns nothing, even though a store now exists.
            Assert.Empty(new OrdersCompletedTodayQuery(new List<int>()).Execute(Session));
        }

        [Fact]
        public void OrderQueriesFilterByStoreStatusAndDate()
        {
            var web = Store("Web");
            var outlet = Store("Outlet");
            var completed = Save(new OrderStatus { Name = "Completed" });
            var open = Save(new OrderStatus { Name = "Basket" });
            var definition = Definition("Size");
            var shirt = Product(definition, "SHIRT");
            var red = Product(definition, "SHIRT", "RED", shirt);
            Product(definition, "TEE");
            // start is midnight yesterday. today is completed at 01:00 today, elsewhere is in
            // Outlet, atStart is completed exactly at start, basket is never completed, and the
            // last order is completed eight days before start.
            var start = DateTime.Today.AddDays(-1);
            var today = Order(web, completed, start, DateTime.Today.AddHours(1), "SHIRT", "SHIRT/RED", "SHIRT/RED");
            var elsewhere = Order(outlet, completed, start, DateTime.Today.AddHours(2));
            var atStart = Order(web, completed, start.AddDays(-3), start);
            var basket = Order(web, open, start.AddHours(5), null, "TEE");
            Order(web, completed, start.AddDays(-9), start.AddDays(-8));
            NewSession();

            // Only today qualifies: elsewhere belongs to another store, and atStart was completed
            // yesterday.
            Assert.Equal(today.OrderId, Select(new OrdersCompletedTodayQuery(new List<int> { web.ProductCatalogGroupId })).Single().OrderId);

            IEnumerable<int> InRange(OrderStatus status = null, IList<ProductCatalogGroup> stores = null) =>
                new OrdersByStatusAndRangeQuery(start, DateTime.Today.AddDays(1), status, stores).Execute(Session).Select(o => o.OrderId).OrderBy(id => id);
            // Ids come back sorted. The basket is included, and the order completed eight days
            // before start is left out.
            Assert.Equal(new[] { today.OrderId, elsewhere.OrderId, atStart.OrderId, basket.OrderId }, InRange());
            Assert.Equal(new[] { today.OrderId, elsewhere.OrderId, atStart.OrderId }, InRange(Session.Get<OrderStatus>(completed.OrderStatusId)));
            Assert.Equal(new[] { elsewhere.OrderId }, InRange(stores: new[] { Session.Get<ProductCatalogGroup>(outlet.ProductCatalogGroupId) }));
            // A null store list places no limit, but an empty one returns nothing.
            Assert.Empty(InRange(stores: new ProductCatalogGroup[0]));
            // With both ends at start, only atStart comes back, although today was created at that
            // moment. CustomerName joins the billing address's first and last names with a space.
            Assert.Equal("Ada Byron", new OrdersByStatusAndRangeQuery(start, start, completed).Execute(Session).Single().CustomerName);

            Assert.Equal("TEE", Select(new SingleBasketQuery(basket.BasketId)).Single().OrderLines.Single().Sku);
            var order = Select(new SingleOrderQuery(today.OrderId)).Single();
            Assert.Equal(3, order.OrderLines.Count);
            // RED is on two lines but appears once.
            Assert.Equal(new[] { shirt.ProductId, red.ProductId }, Select(new ProductsOnOrderQuery(order)).Select(p => p.ProductId).OrderBy(id => id));
            // Four orders have the completed status: today, elsewhere, atStart and the oldest.
            Assert.Equal(4, Select(new OrderStatusQuery(completed.OrderStatusId)).Single().PurchaseOrders.Count);
        }

        [Fact]
        public void OrdersSearchSummaryQueryAddsAClauseForEachFilterGiven()
        {
            // The mocked ISQLQuery returns itself from every member that returns IQuery, so
            // chained setter calls keep working. The mocked session records the SQL text passed to
            // CreateSQLQuery.
            string Sql(string firstName, int orderStatusId, IList<int> stores, out Mock<ISQLQuery> query)
            {
                string sql = null;
                var sqlQuery = new Mock<ISQLQuery>();
                sqlQuery.SetReturnsDefault<IQuery>(sqlQuery.Object);
                var session = new Mock<ISession>();
                session.Setup(s => s.CreateSQLQuery(It.IsAny<string>())).Callback<string>(text => sql = text).Returns(sqlQuery.Object);
                new OrdersSearchSummaryQuery("en-GB", null, firstName, null, null, null, orderStatusId, -1, null, stores).Execute(session.Object);
                query = sqlQuery;
                return sql;
            }

            // A first name and status 3 each add a clause. Filters left empty add none.
            var filtered = Sql("Ada", 3, null, out var withFilters);
            Assert.Contains("customer.FirstName like :FirstName", filtered);
            Assert.Contains("po.OrderStatusId = :OrderStatusId", filtered);
            Assert.DoesNotContain(":LastName", filtered);
            Assert.DoesNotContain(":StoreId", filtered);
            // The first name is wrapped in % on both sides for the like match.
            withFilters.Verify(q => q.SetParameter("FirstName", "%Ada%"));
            withFilters.Verify(q => q.SetParameter("OrderStatusId", 3));
            // With no store list, AllowedStoreIds is set to the list { -1 }. Results are capped at
            // 2000.
            withFilters.Verify(q => q.SetParameterList("AllowedStoreIds", It.Is<IEnumerable<int>>(ids => ids.SequenceEqual(new[] { -1 }))));
            withFilters.Verify(q => q.SetMaxResults(2000));

            // A blank first name and status -1 add no clauses, and SetParameter is never called at
            // all, though AllowedStoreIds is still set.
            var plain = Sql(" ", -1, new List<int>(), out var withoutFilters);
            Assert.DoesNotContain(":FirstName", plain);
            Assert.DoesNotContain(":OrderStatusId", plain);
            withoutFilters.Verify(q => q.SetParameterList("AllowedStoreIds", It.Is<IEnumerable<int>>(ids => ids.SequenceEqual(new[] { -1 }))));
            withoutFilters.Verify(q => q.SetParameter(It.IsAny<string>(), It.IsAny<It.IsAnyType>()), Times.Never);
        }
    }
}

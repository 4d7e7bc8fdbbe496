/*
 * Checks that the role sync builds one role tree per live store and keeps it in step with price
 * groups, and that the role service reads and clears the roles of a user and of their groups. Each
 * test starts on a fresh database and sees stored results only through a new session.
 */
using System;
using System.Linq;
using Stubs.Host;
using Xunit;
using ZenvaLix.EntitiesV2;
using ZenvaLix.Security;
using static Tests.Commerce;

namespace Tests
{
    [Collection("Commerce")]
    public class RoleTests
    {
        /// <summary>
        /// The stub signs in "ada" as a member of one group, "editors", which the second test reads
        /// back as the user's only group.
        /// </summary>
        private readonly HostUserService _users = new HostUserService { SignedInUser = "ada", UserGroups = { "editors" } };

        public RoleTests()
        {
            // Tests in the "Commerce" collection do not run in parallel, so each one can rebuild
            // the shared database here.
            NewDatabase();
        }

        private static EnsureRolesAreUpToDateService Sync()
        {
            // The two culture codes passed here produce the two language roles under each store.
            return new EnsureRolesAreUpToDateService(new Repository<Role>(), new Repository<PriceGroup>(), new Repository<ProductCatalogGroup>(), new HostLanguageService("en-GB", "da-DK"));
        }

        private RoleService Roles()
        {
            return new RoleService(new Repository<Role>(), _users, Sync());
        }

        [Fact]
        public void TheSyncBuildsEachStoresRoleTreeOnceAndDropsTheRolesOfDeletedPriceGroups()
        {
            Store("Web", "Shirts", "Shoes");
            Store("Outlet", "Sale");
            PriceGroup("EUR");
            var dollars = PriceGroup("USD");
            Save(new ProductCatalogGroup { Name = "Closed", Deleted = true });

            // The deleted "Closed" store gets no roles. Web (c = 2) gives 1 + 8 + 2 + 1 + 1 + 3 +
            // 2 + 2 = 20 and Outlet (c = 1) gives 16, plus the 3 roles that exist with no stores.
            Assert.True(Sync().EnsureRolesAreUpToDate());
            NewSession();
            var roles = Session.Query<Role>().ToList();
            // A store with c catalogs gets 1 + 4c + 2 + 1 + 1 + 3 + 2 languages + 2 price groups.
            Assert.Equal(20 + 16 + 3, roles.Count);
            var web = roles.OfType<ProductCatalogGroupRole>().Single(r => r.ProductCatalogGroup.Name == "Web");
            Assert.Equal(new[] { "Shirts", "Shoes" }, web.Roles.OfType<ProductCatalogRole>().Select(r => r.Name).OrderBy(n => n));
            Assert.All(web.Roles.OfType<ProductCatalogRole>(), r => Assert.Equal(3, r.Roles.Count));
            Assert.Equal(new[] { "da-DK", "en-GB" }, web.Roles.OfType<LanguageRole>().Select(r => r.CultureCode).OrderBy(c => c));
            Assert.Equal(2, web.Roles.OfType<PurchaseOrderRole>().Single().Roles.Count);

            // A second sync with nothing changed returns false and leaves all 39 roles in place.
            Assert.False(Sync().EnsureRolesAreUpToDate());
            NewSession();
            Assert.Equal(39, Session.Query<Role>().Count());

            Session.Get<PriceGroup>(dollars.PriceGroupId).Deleted = true;
            // Deleting USD removes one price group role from each store, so 39 becomes 37.
            Assert.True(Sync().EnsureRolesAreUpToDate());
            NewSession();
            Assert.Equal(new[] { "EUR", "EUR" }, Session.Query<PriceGroupRole>().Select(r => r.PriceGroup.Name).ToList());
            Assert.Equal(37, Session.Query<Role>().Count());
        }

        [Fact]
        public void RoleServiceKnowsTheRolesOfUsersAndTheirGroups()
        {
            var service = Roles();
            // An empty database still has 3 roles.
            Assert.Equal(3, service.GetAllRoles().Count);
            Store("Web", "Shirts");
            PriceGroup("EUR");
            var all = service.GetAllRoles();
            // One store with one catalog and one price group adds 1 + 4 + 2 + 1 + 1 + 3 + 2 + 1 =
            // 15 roles.
            Assert.Equal(3 + 15, all.Count);

            var user = _users.GetCurrentUser();
            var editors = user.UserGroups.Single();
            var analytics = all.OfType<AnalyticsRole>().Single();
            var settings = all.OfType<SettingsRole>().Single();
            service.AddUserToRoles(user, new Role[] { analytics, settings });
            // The group link is set on both sides and then saved, while the user's own roles go
            // through the service.
            editors.Roles.Add(analytics);
            analytics.UserGroups.Add(editors);
            Save(editors);
            NewSession();

            service = Roles();
            Assert.Equal(new[] { "Analytics", "Settings" }, service.GetRolesForUser().Select(r => r.Name).OrderBy(n => n));
            // With no argument, the result is the roles of the current user's group, so only
            // Analytics appears.
            Assert.Equal("Analytics", service.GetRolesForUserGroup().Single().Name);
            Assert.Equal("Analytics", service.GetRolesForUserGroup(editors).Single().Name);
            Assert.Empty(service.GetRolesForUser(new User { ExternalId = "grace" }));
            Assert.Throws<ArgumentNullException>(() => service.GetRolesForUser(null));

            user = _users.GetCurrentUser();
            // The cleared roles last only after the user is saved.
            service.ClearAllRolesForUser(user);
            user.Save();
            NewSession();
            Assert.Empty(Roles().GetRolesForUser());
        }
    }
}

/*
 * Checks the NHibernate mappings of the commerce entities. Each test builds objects with the
 * Commerce helpers, calls NewSession, and reads them back through a fresh session. xUnit creates a
 * new instance for each test, so the constructor's NewDatabase gives every test empty tables.
 */
using System.Linq;
using Xunit;
using ZenvaLix.EntitiesV2;
using static Tests.Commerce;

namespace Tests
{
    [Collection("Commerce")]
    public class EntityModelTests
    {
        public EntityModelTests()
        {
            NewDatabase();
        }

        [Fact]
        public void AggregatesOfEachKindLoadBackInANewSession()
        {
            var store = Store("Web", "Shirts");
            var catalog = store.ProductCatalogs.Single();
            var euro = PriceGroup("EUR prices");
            // "*Colour" is multilingual, so its value is held on a description property.
            // "Material" is not, so its value is a product property.
            var definition = Definition("*Colour", "Material");
            var shirt = Product(definition, "SHIRT");
            var red = Product(definition, "SHIRT", "RED", shirt);
            Describe(shirt, "en-GB", "Shirt").ProductDescriptionProperties.Add(Save(new ProductDescriptionProperty
            {
                ProductDescription = shirt.ProductDescriptions.Single(), ProductDefinitionField = definition.ProductDefinitionFields.Single(f => f.Multilingual), Value = "Red"
            }));
            shirt.ProductProperties.Add(Save(new ProductProperty { Product = shirt, ProductDefinitionField = definition.ProductDefinitionFields.Single(f => !f.Multilingual), Value = "Cotton" }));
            Price(shirt, euro, 100m);
            Place(shirt, Category(catalog, "Tops"));

            // The role tree is a group role over an analytics role and a catalog role, with the
            // catalog role over an edit-product role. Only groupRole.Save is called, yet all four
            // roles load back below, so the children reach the database through their parent.
            var groupRole = new ProductCatalogGroupRole(store);
            groupRole.AddRole(new AnalyticsRole(store));
            var catalogRole = new ProductCatalogRole(store, catalog);
            groupRole.AddRole(catalogRole);
            catalogRole.AddRole(new EditProductRole(store, catalog));
            groupRole.Save();

            // The award and the target are each saved on their own, linked to the campaign item
            // only through their CampaignItem property.
            var item = Save(new CampaignItem { Name = "Spring" });
            Save(new AmountOffUnitAward { Name = "10 off", AmountOff = 10m, CampaignItem = item });
            Save(new QuantityTarget { MinQuantity = 3, TargetOrderLine = true, CampaignItem = item });

            var card = Save(new PaymentMethod { Name = "Card", FeePercent = 1.5m });
            card.PaymentMethodDescriptions.Add(Save(new PaymentMethodDescription { PaymentMethod = card, CultureCode = "en-GB", DisplayName = "Card" }));
            card.PaymentMethodFees.Add(Save(new PaymentMethodFee { PaymentMethod = card, Fee = 2m, Currency = euro.Currency, PriceGroup = euro }));
            // Everything saved so far is written here, and the asserts below load it from the
            // database.
            NewSession();

            var loaded = Session.Get<Product>(shirt.ProductId);
            Assert.Equal("RED", loaded.Variants.Single().VariantSku);
            Assert.True(Session.Get<Product>(red.ProductId).IsVariant);
            // GetProperties returns both the product property and the description property.
            // Sorted, their values are "Cotton" and "Red".
            Assert.Equal(new object[] { "Cotton", "Red" }, loaded.GetProperties().Select(p => p.GetValue()).OrderBy(v => v));
            // The multilingual property takes the culture of the description it sits on.
            Assert.Equal("en-GB", loaded.GetProperties().Single(p => p.GetDefinitionField().Multilingual).CultureCode);
            Assert.Equal(100m, loaded.PriceGroupPrices.Single().Price);
            Assert.Equal("Shirts", loaded.GetCategories().Single().ProductCatalog.Name);

            var roles = Session.Query<Role>().ToList();
            var loadedGroupRole = roles.OfType<ProductCatalogGroupRole>().Single();
            Assert.Equal(store.ProductCatalogGroupId, loadedGroupRole.ProductCatalogGroup.ProductCatalogGroupId);
            // The child roles are sorted by type name, so AnalyticsRole comes before
            // ProductCatalogRole.
            Assert.Equal(new[] { typeof(AnalyticsRole), typeof(ProductCatalogRole) }, loadedGroupRole.Roles.Select(r => r.GetType()).OrderBy(t => t.Name));
            Assert.IsType<EditProductRole>(roles.OfType<ProductCatalogRole>().Single().Roles.Single());

            // Querying the base types Award and Target returns the saved subclasses.
            Assert.Equal(10m, Assert.IsType<AmountOffUnitAward>(Session.Query<Award>().Single()).AmountOff);
            Assert.Equal(3, Assert.IsType<QuantityTarget>(Session.Query<Target>().Single()).MinQuantity);
            var loadedCard = Session.Get<PaymentMethod>(card.PaymentMethodId);
            Assert.Equal("Card", loadedCard.PaymentMethodDescriptions.Single().DisplayName);
            Assert.Equal("EUR", loadedCard.PaymentMethodFees.Single().Currency.ISOCode);
        }

        [Fact]
        public void ChildRolesCascadeFromTheirParentAndUserRolesAreWrittenFromTheUserSide()
        {
            var store = Store("Web");
            var parent = new ProductCatalogGroupRole(store);
            parent.Save();
            var marketing = new MarketingRole(store);
            // The child role is added after the parent has already been saved once. The second
            // Save writes it.
            parent.AddRole(marketing);
            parent.Save();
            var user = Save(new User { ExternalId = "ada" });
            // The link between user and role is made and saved from the user's side.
            user.AddRole(marketing);
            user.Save();
            NewSession();

            var loaded = Session.Get<Role>(parent.RoleId);
            var child = loaded.Roles.Single();
            Assert.Equal("ada", child.Users.Single().ExternalId);

            var loadedUser = child.Users.Single();
            // The role is taken off the user first, then off the parent. After that the user has
            // no roles, and the role's row is gone, so removing it from the parent deletes it.
            loadedUser.RemoveRole(child);
            loadedUser.Save();
            loaded.RemoveRole(child);
            loaded.Save();
            NewSession();
            Assert.Empty(Session.Get<User>(user.UserId).Roles);
            Assert.Null(Session.Get<Role>(marketing.RoleId));
        }

        [Fact]
        public void DeletingACountryKeepsTheShippingMethodsOtherCountriesShare()
        {
            var post = new ShippingMethod { Name = "Post" };
            var denmark = new Country { Name = "DK", Culture = "da-DK" };
            denmark.ShippingMethods.Add(post);
            Save(denmark);
            var sweden = Save(new Country { Name = "SE", Culture = "sv-SE" });
            // Sweden is linked to Post after its save, with no flush here. NewSession writes that
            // pending link.
            sweden.ShippingMethods.Add(post);
            NewSession();

            // Denmark's shared shipping method is still linked to Sweden after Denmark is deleted.
            Session.Delete(Session.Get<Country>(denmark.CountryId));
            NewSession();
            Assert.Equal("Post", Session.Get<Country>(sweden.CountryId).ShippingMethods.Single().Name);
        }
    }
}

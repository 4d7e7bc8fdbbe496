/*
 * Brings the stored security roles in line with the current product catalog groups, price groups
 * and languages. For each non-deleted catalog group it finds or creates a top-level group role. It
 * then adds any missing child roles beneath it and deletes roles whose price group has been
 * deleted. Every helper searches one snapshot of roles loaded at the start and reports changes
 * through the shared _saveNeeded flag. The main loop resets that flag per group and reads it to
 * decide whether to save that group's role.
 */
namespace ZenvaLix.Security
{
    using System.Collections.Generic;
    using System.Linq;
    using ZenvaLix.EntitiesV2;
    using ZenvaLix.EntitiesV2.Queries.Security;
    using ZenvaLix.Extensions;
    using ZenvaLix.Infrastructure.Globalization;

    internal class EnsureRolesAreUpToDateService : IEnsureRolesAreUpToDateService
    {
        /// <summary>
        /// Because the lock object is static, calls on different instances of this service still
        /// run one at a time within the process.
        /// </summary>
        private static readonly object _padlock = new object();
        private bool _saveNeeded;

        private IRepository<Role> RoleRepository { get; set; }
        private IRepository<ProductCatalogGroup> ProductCatalogGroupRepository { get; set; }
        private ILanguageService LanguageService { get; set; }
        private IRepository<PriceGroup> PriceGroupRepository { get; set; }

        public EnsureRolesAreUpToDateService(IRepository<Role> roleRepository, 
            IRepository<PriceGroup> priceGroupRepository, 
            IRepository<ProductCatalogGroup> productCatalogGroupRepository, 
            ILanguageService languageService)
        {
            RoleRepository = roleRepository;
            ProductCatalogGroupRepository = productCatalogGroupRepository;
            LanguageService = languageService;
            PriceGroupRepository = priceGroupRepository;
        }

        /// <summary>
        /// Ensures roles are up to date with the product catalog groups and returns true if roles are generated;
        /// </summary>
        /// <returns></returns>
        public virtual bool EnsureRolesAreUpToDate()
        {
            lock (_padlock)
            {
                // The snapshot is never added to during the run, so roles created here are
                // invisible to later lookups. Parent matching compares ParentRole by reference
                // against roles from this list or ones just created.
                var existingRoles = GetAllRolesInternal();
                var rolesGenerated = false;

                // Deleted groups are skipped entirely, so their roles are neither extended nor
                // removed by this method.
                var productCatalogGroups = ProductCatalogGroupRepository.Select().Where(x => !x.Deleted).ToList();

                foreach (var productCatalogGroup in productCatalogGroups)
                {
                    // Reset for each group so that the check below reflects only the changes made
                    // under the current group role.
                    _saveNeeded = false;
                    var productCatalogGroupRole = EnsureCatalogRoles(productCatalogGroup, existingRoles);
                    // The cast always succeeds, because EnsureCatalogRoles returns either a new
                    // ProductCatalogGroupRole or one filtered by exact type
                    // ProductCatalogGroupRole.
                    EnsureCreateAndDeleteProductCatalogRole(productCatalogGroupRole as ProductCatalogGroupRole, existingRoles);
                    EnsureAnalyticsRoles(productCatalogGroup, productCatalogGroupRole, existingRoles);
                    EnsureMarketingRoles(productCatalogGroup, productCatalogGroupRole, existingRoles);
                    EnsurePurchaseOrderRoles(productCatalogGroupRole as ProductCatalogGroupRole, existingRoles);
                    EnsureLanguageRoles(productCatalogGroupRole as ProductCatalogGroupRole, existingRoles);
                    EnsurePriceGroupRoles(productCatalogGroupRole as ProductCatalogGroupRole, existingRoles);
                    // Only the group role's Save is called here. Child roles added beneath it get
                    // no Save call of their own in this method.
                    if (_saveNeeded)
                    {
                        productCatalogGroupRole.Save();
                        // A single changed group makes the whole call return true, which
                        // RoleService.GetAllRoles uses to rebuild its cached role lists.
                        rolesGenerated = true;
                    }
                }

                // Matching is by exact runtime type, so subclasses are not counted. Any missing
                // role is created here. All three roles are saved on every call, whether or not
                // they changed, and they do not affect the return value.
                var settingsRole = existingRoles.FirstOrDefault(x => x.GetType() == typeof(SettingsRole)) ?? new SettingsRole();
                var createProductCatalogGroupRole = existingRoles.FirstOrDefault(x => x.GetType() == typeof(CreateProductCatalogGroupRole)) ?? new CreateProductCatalogGroupRole();
                var deleteProductCatalogGroupRole = existingRoles.FirstOrDefault(x => x.GetType() == typeof(DeleteProductCatalogGroupRole)) ?? new DeleteProductCatalogGroupRole();

                settingsRole.Save();
                createProductCatalogGroupRole.Save();
                deleteProductCatalogGroupRole.Save();
                return rolesGenerated;
            }
        }

        /// <summary>
        /// Walks every price group, including deleted ones. A live price group with no role gets a
        /// new role, and a deleted price group that still has a role loses it. A live group with a
        /// role and a deleted group without one are both left as they are.
        /// </summary>
        private void EnsurePriceGroupRoles(ProductCatalogGroupRole productCatalogGroupRole, IList<Role> existingRoles)
        {
            PriceGroupRepository.Select().ForEach(priceGroup =>
            {
                var priceGroupRole = existingRoles.FirstOrDefault(x => x.ParentRole == productCatalogGroupRole && typeof(PriceGroupRole) == x.GetType() && ((PriceGroupRole)x).PriceGroup == priceGroup);

                if (priceGroupRole == null && !priceGroup.Deleted)
                {
                    priceGroupRole = new PriceGroupRole(productCatalogGroupRole.ProductCatalogGroup, priceGroup);
                    productCatalogGroupRole.AddRole(priceGroupRole);
                    _saveNeeded = true;
                }

                if (priceGroupRole != null && priceGroup.Deleted)
                {
                    // The roles that hold this one as a child are read fresh from the repository
                    // rather than from the snapshot, so every current parent lets go of it before
                    // it is deleted.
                    RoleRepository.Select().Where(x => x.Roles.Contains(priceGroupRole)).ForEach(x => x.RemoveRole(priceGroupRole));

                    DeleteRole(priceGroupRole);
                    _saveNeeded = true;
                }
            });
        }

        /// <summary>
        /// Only adds a missing analytics role under the group role and never removes one. Marketing
        /// roles below follow the same rule.
        /// </summary>
        private void EnsureAnalyticsRoles(ProductCatalogGroup productCatalogGroup, Role productCatalogGroupRole, IEnumerable<Role> existingRoles)
        {
            var analyticsRole = existingRoles.FirstOrDefault(x => x.ParentRole == productCatalogGroupRole && typeof(AnalyticsRole) == x.GetType());
            if (analyticsRole == null)
            {
                analyticsRole = new AnalyticsRole(productCatalogGroup);
                productCatalogGroupRole.AddRole(analyticsRole);
                _saveNeeded = true;
            }
        }

        private void EnsureMarketingRoles(ProductCatalogGroup productCatalogGroup, Role productCatalogGroupRole, IEnumerable<Role> existingRoles)
        {
            var marketingRole = existingRoles.FirstOrDefault(x => x.ParentRole == productCatalogGroupRole && typeof(MarketingRole) == x.GetType());
            if (marketingRole == null)
            {
                marketingRole = new MarketingRole(productCatalogGroup);
                productCatalogGroupRole.AddRole(marketingRole);
                _saveNeeded = true;
            }
        }

        /// <summary>
        /// Adds the create and delete catalog roles independently, so a group that already has one
        /// of them only gets the other.
        /// </summary>
        private void EnsureCreateAndDeleteProductCatalogRole(ProductCatalogGroupRole parentProductCatalogGroupRole, IList<Role> existingRoles)
        {
            var createProductCatalogRole = existingRoles.FirstOrDefault(x => x.ParentRole == parentProductCatalogGroupRole && x.GetType() == typeof(CreateProductCatalogRole));
            if (createProductCatalogRole == null)
            {
                createProductCatalogRole = new CreateProductCatalogRole(parentProductCatalogGroupRole.ProductCatalogGroup);
                parentProductCatalogGroupRole.AddRole(createProductCatalogRole);
                _saveNeeded = true;
            }
            var deleteProductCatalogRole = existingRoles.FirstOrDefault(x => x.ParentRole == parentProductCatalogGroupRole && x.GetType() == typeof(DeleteProductCatalogRole));
            if (deleteProductCatalogRole == null)
            {
                deleteProductCatalogRole = new DeleteProductCatalogRole(parentProductCatalogGroupRole.ProductCatalogGroup);
                parentProductCatalogGroupRole.AddRole(deleteProductCatalogRole);
                _saveNeeded = true;
            }
        }

        /// <summary>
        /// The group role is looked up only among top-level roles of non-deleted groups. For each
        /// non-deleted catalog in the group, it then ensures a catalog role with create, edit and
        /// delete product children.
        /// </summary>
        private Role EnsureCatalogRoles(ProductCatalogGroup productCatalogGroup, IList<Role> existingRoles)
        {
            var existingProductCatalogGroupRoles = GetExistingCatalogGroupRoles(existingRoles);
            var existingProductCatalogRoles = GetExistingCatalogRoles(existingRoles);

            var groupRole = existingProductCatalogGroupRoles.FirstOrDefault(x => ((ProductCatalogGroupRole)x).ProductCatalogGroup == productCatalogGroup);
            if (groupRole == null)
            {
                _saveNeeded = true;
                groupRole = new ProductCatalogGroupRole(productCatalogGroup);
            }

            foreach (var productCatalog in productCatalogGroup.ProductCatalogs.Where(x => !x.Deleted))
            {
                // SingleOrDefault throws InvalidOperationException if the snapshot holds two
                // matching catalog roles, unlike the FirstOrDefault lookups used elsewhere.
                var productCatalogRole = existingProductCatalogRoles.SingleOrDefault(x => ((ProductCatalogRole)x).ProductCatalog == productCatalog && ((ProductCatalogRole)x).ProductCatalogGroup == productCatalogGroup && x.GetType() == typeof(ProductCatalogRole));
                if (productCatalogRole == null)
                {
                    productCatalogRole = new ProductCatalogRole(productCatalogGroup, productCatalog);
                    groupRole.AddRole(productCatalogRole);
                    _saveNeeded = true;
                }

                // When the catalog role above was just created, nothing in the snapshot has it as
                // parent, so all three product roles are created as well.
                var createProductRole = existingRoles.SingleOrDefault(x => x.ParentRole == productCatalogRole && typeof(CreateProductRole) == x.GetType());
                if (createProductRole == null)
                {
                    createProductRole = new CreateProductRole(productCatalogGroup, productCatalog);
                    productCatalogRole.AddRole(createProductRole);
                    _saveNeeded = true;
                }

                var editProductRole = existingRoles.SingleOrDefault(x => x.ParentRole == productCatalogRole && typeof(EditProductRole) == x.GetType());
                if (editProductRole == null)
                {
                    editProductRole = new EditProductRole(productCatalogGroup, productCatalog);
                    productCatalogRole.AddRole(editProductRole);
                    _saveNeeded = true;
                }

                var deleteProductRole = existingRoles.SingleOrDefault(x => x.ParentRole == productCatalogRole && typeof(DeleteProductRole) == x.GetType());
                if (deleteProductRole == null)
                {
                    deleteProductRole = new DeleteProductRole(productCatalogGroup, productCatalog);
                    productCatalogRole.AddRole(deleteProductRole);
                    _saveNeeded = true;
                }
            }
            return groupRole;
        }

        /// <summary>
        /// Ensures a purchase order role under the group role, plus edit order status and edit
        /// purchase order roles beneath it. A newly created purchase order role always gets both
        /// children, since the snapshot cannot reference it.
        /// </summary>
        private void EnsurePurchaseOrderRoles(ProductCatalogGroupRole productCatalogGroupRole, IList<Role> existingRoles)
        {
            var purchaseOrderRole = existingRoles.FirstOrDefault(x => x.ParentRole == productCatalogGroupRole && typeof(PurchaseOrderRole) == x.GetType());
            if (purchaseOrderRole == null)
            {
                purchaseOrderRole = new PurchaseOrderRole(productCatalogGroupRole.ProductCatalogGroup);
                productCatalogGroupRole.AddRole(purchaseOrderRole);
                _saveNeeded = true;
            }

            var editOrderStatusRole = existingRoles.FirstOrDefault(x => x.ParentRole == purchaseOrderRole && typeof(EditOrderStatusRole) == x.GetType());
            if (editOrderStatusRole == null)
            {
                editOrderStatusRole = new EditOrderStatusRole(productCatalogGroupRole.ProductCatalogGroup);
                purchaseOrderRole.AddRole(editOrderStatusRole);
                _saveNeeded = true;
            }

            var editPurchaseOrderRole = existingRoles.FirstOrDefault(x => x.ParentRole == purchaseOrderRole && typeof(EditPurchaseOrderRole) == x.GetType());
            if (editPurchaseOrderRole == null)
            {
                editPurchaseOrderRole = new EditPurchaseOrderRole(productCatalogGroupRole.ProductCatalogGroup);
                purchaseOrderRole.AddRole(editPurchaseOrderRole);
                _saveNeeded = true;
            }
        }

        /// <summary>
        /// Creates one language role per language from the language service, matched by
        /// CultureCode. Roles for languages no longer returned are left in place.
        /// </summary>
        private void EnsureLanguageRoles(ProductCatalogGroupRole productCatalogGroupRole, IList<Role> existingRoles)
        {

            foreach (var language in LanguageService.GetAllLanguages())
            {
                var languageRole = existingRoles.FirstOrDefault(x => x.ParentRole == productCatalogGroupRole && (typeof(LanguageRole) == x.GetType() && x.CultureCode == language.CultureCode));
                if (languageRole == null)
                {
                    languageRole = new LanguageRole(productCatalogGroupRole.ProductCatalogGroup, language);
                    productCatalogGroupRole.AddRole(languageRole);
                    _saveNeeded = true;
                }
            }
        }

        /// <summary>
        /// Detaches the role from every user and user group before deleting it.
        /// </summary>
        private void DeleteRole(Role role)
        {
            // Each loop takes the first entry again after RemoveRole, so it ends only once
            // RemoveRole has taken that entry out of role.Users or role.UserGroups.
            while (role.Users.Any())
            {
                role.Users.First().RemoveRole(role);
            }

            while (role.UserGroups.Any())
            {
                role.UserGroups.First().RemoveRole(role);
            }

            role.Delete();
        }

        private List<Role> GetExistingCatalogRoles(IEnumerable<Role> existingRoles)
        {
            // Uses an exact type match, so subclasses of ProductCatalogRole are excluded, as are
            // roles whose catalog is deleted. Parent is not checked here; the caller matches on
            // catalog and group instead.
            return existingRoles.Where(x => typeof(ProductCatalogRole) == x.GetType() && !((ProductCatalogRole) x).ProductCatalog.Deleted).ToList();
        }

        private IEnumerable<Role> GetExistingCatalogGroupRoles(IEnumerable<Role> existingRoles)
        {
            // Only top-level roles for groups that are not deleted can be matched. A role for a
            // deleted group is ignored, and so is a nested one.
            return existingRoles.Where(x => x.ParentRole == null && typeof(ProductCatalogGroupRole) == x.GetType() && !((ProductCatalogGroupRole)x).ProductCatalogGroup.Deleted).ToList();
        }

        private List<Role> GetAllRolesInternal()
        {
            // Loads a new list on every call, which is why EnsureRolesAreUpToDate calls this only
            // once and reuses the result.
            return RoleRepository.Select(new AllRolesQuery()).ToList();
        }
    }
}

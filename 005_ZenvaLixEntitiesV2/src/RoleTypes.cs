namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The RoleType discriminator values of the role table; 0 is the plain Role.
    /// </summary>
    public enum RoleTypes
    {
        ProductCatalogGroup = 10,
        ProductCatalog = 20,
        PriceGroup = 30,
        Analytics = 40,
        CreateProduct = 50,
        EditProduct = 55,
        DeleteProduct = 60,
        PurchaseOrder = 70,
        EditOrderStatus = 75,
        EditPurchaseOrder = 80,
        Language = 90,
        Marketing = 100,
        Settings = 110,
        CreateProductCatalogGroup = 130,
        DeleteProductCatalogGroup = 140,
        CreateProductCatalog = 150,
        DeleteProductCatalog = 160
    }
}

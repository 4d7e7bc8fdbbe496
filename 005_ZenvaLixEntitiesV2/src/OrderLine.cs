namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A line of an order, naming the product by its skus.
    /// </summary>
    public class OrderLine : IEntity
    {
        public virtual int OrderLineId { get; set; }

        public virtual string Sku { get; set; }

        public virtual string VariantSku { get; set; }

        public virtual PurchaseOrder PurchaseOrder { get; set; }

        public virtual int Id
        {
            get { return OrderLineId; }
        }
    }
}

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// An award of a free product.
    /// </summary>
    public class FreeGiftAward : Award
    {
        public virtual int FreeGiftAwardId { get; set; }

        public virtual string Sku { get; set; }

        public virtual string VariantSku { get; set; }
    }
}

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// Met by the products of a list of skus.
    /// </summary>
    public class ProductTarget : Target
    {
        public virtual int ProductTargetId { get; set; }

        public virtual string Skus { get; set; }
    }
}

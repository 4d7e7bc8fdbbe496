namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A status a review can be in.
    /// </summary>
    public class ProductReviewStatus : IEntity
    {
        public virtual int ProductReviewStatusId { get; set; }

        public virtual string Name { get; set; }

        public virtual bool Deleted { get; set; }

        public virtual int Id
        {
            get { return ProductReviewStatusId; }
        }
    }
}

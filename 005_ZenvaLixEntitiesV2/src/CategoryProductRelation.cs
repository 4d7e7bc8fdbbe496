namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// Places a product in a category, at a sort order.
    /// </summary>
    public class CategoryProductRelation : IEntity
    {
        public virtual int CategoryProductRelationId { get; set; }

        public virtual Product Product { get; set; }

        public virtual Category Category { get; set; }

        public virtual int SortOrder { get; set; }

        public virtual int Id
        {
            get { return CategoryProductRelationId; }
        }
    }
}

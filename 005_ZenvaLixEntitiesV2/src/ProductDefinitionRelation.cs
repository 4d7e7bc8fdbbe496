/*
 * Links a product definition to a parent definition, with an integer SortOrder.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// Places a product definition under a parent definition.
    /// </summary>
    public class ProductDefinitionRelation : IEntity
    {
        public virtual int ProductDefinitionRelationId { get; set; }

        public virtual ProductDefinition ProductDefinition { get; set; }

        public virtual ProductDefinition ParentProductDefinition { get; set; }

        public virtual int SortOrder { get; set; }

        /// <summary>
        /// Id exposes ProductDefinitionRelationId.
        /// </summary>
        public virtual int Id
        {
            get { return ProductDefinitionRelationId; }
        }
    }
}

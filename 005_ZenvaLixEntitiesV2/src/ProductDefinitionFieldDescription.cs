/*
 * Holds a definition field's display name for one culture code;
 * ProductDefinitionField.GetDisplayName picks it by exact code match.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A product definition field's texts in one culture.
    /// </summary>
    public class ProductDefinitionFieldDescription : IEntity
    {
        public virtual int ProductDefinitionFieldDescriptionId { get; set; }

        public virtual string CultureCode { get; set; }

        public virtual string DisplayName { get; set; }

        public virtual ProductDefinitionField ProductDefinitionField { get; set; }

        /// <summary>
        /// Id exposes ProductDefinitionFieldDescriptionId.
        /// </summary>
        public virtual int Id
        {
            get { return ProductDefinitionFieldDescriptionId; }
        }
    }
}

/*
 * Holds one category's value for one definition field. CategoryPropertyMap requires the category
 * but lets the field be null.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A property value of a category.
    /// </summary>
    public class CategoryProperty : IEntity
    {
        public virtual int CategoryPropertyId { get; set; }

        public virtual string Value { get; set; }

        public virtual Category Category { get; set; }

        public virtual DefinitionField DefinitionField { get; set; }

        public virtual int Id
        {
            get { return CategoryPropertyId; }
        }
    }
}

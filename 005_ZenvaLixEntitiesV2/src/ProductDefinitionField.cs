/*
 * Describes one field of a product definition (name, data type, and whether it is multilingual or
 * a facet) and resolves its display name per culture from its descriptions.
 */
using System.Collections.Generic;
using System.Linq;
using ZenvaLix.EntitiesV2.Definitions;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A field of a product definition.
    /// </summary>
    public class ProductDefinitionField : IEntity, IDefinitionField
    {
        public virtual int ProductDefinitionFieldId { get; set; }

        public virtual string Name { get; set; }

        public virtual bool Multilingual { get; set; }

        public virtual bool Facet { get; set; }

        public virtual DataType DataType { get; set; }

        public virtual ProductDefinition ProductDefinition { get; set; }

        public virtual ISet<ProductDefinitionFieldDescription> ProductDefinitionFieldDescriptions { get; set; } = new HashSet<ProductDefinitionFieldDescription>();

        public virtual int Id
        {
            get { return ProductDefinitionFieldId; }
        }

        /// <summary>The field's display name in the culture, else its name.</summary>
        public virtual string GetDisplayName(string cultureCode)
        {
            // Exact, case-sensitive match on the culture code; if several descriptions share a
            // code, any one of them may win, since the set has no order.
            var description = ProductDefinitionFieldDescriptions.FirstOrDefault(x => x.CultureCode == cultureCode);
            // With no description for the culture, for example "da-DK" when only "en-GB" exists,
            // it falls back to Name, such as "Colour".
            return description != null ? description.DisplayName : Name;
        }
    }
}

/*
 * Holds a product definition: a name and Guid, the fields its products fill, and its relation
 * records to parent definitions.
 */
using System;
using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The definition a product takes its fields from.
    /// </summary>
    public class ProductDefinition : IEntity
    {
        public virtual int ProductDefinitionId { get; set; }

        public virtual Guid Guid { get; set; }

        public virtual string Name { get; set; }

        /// <summary>
        /// Product property values point at these fields.
        /// </summary>
        public virtual ISet<ProductDefinitionField> ProductDefinitionFields { get; set; } = new HashSet<ProductDefinitionField>();

        public virtual ISet<ProductDefinitionRelation> ProductDefinitionRelations { get; set; } = new HashSet<ProductDefinitionRelation>();

        /// <summary>
        /// Id exposes ProductDefinitionId.
        /// </summary>
        public virtual int Id
        {
            get { return ProductDefinitionId; }
        }
    }
}

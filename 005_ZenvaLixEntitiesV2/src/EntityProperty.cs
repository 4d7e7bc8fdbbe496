using System;
using ZenvaLix.EntitiesV2.Definitions;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A property value of an entity, such as a data type, kept by the entity's guid.
    /// </summary>
    public class EntityProperty : IEntity, IProperty
    {
        public virtual int EntityPropertyId { get; set; }

        public virtual Guid Guid { get; set; }

        public virtual string Value { get; set; }

        public virtual int Version { get; set; }

        public virtual string CultureCode { get; set; }

        public virtual Guid EntityId { get; set; }

        public virtual DefinitionField DefinitionField { get; set; }

        public virtual int Id
        {
            get { return EntityPropertyId; }
        }

        public virtual IDefinitionField GetDefinitionField()
        {
            return DefinitionField;
        }

        public virtual object GetValue()
        {
            return Value;
        }
    }
}

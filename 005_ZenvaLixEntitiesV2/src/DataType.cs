using System;
using System.Collections.Generic;
using System.Linq;
using ZenvaLix.EntitiesV2.Definitions;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The type of a definition field, with its enum values and its own properties.
    /// </summary>
    public class DataType : IEntity
    {
        public virtual int DataTypeId { get; set; }

        public virtual Guid Guid { get; set; }

        public virtual string Name { get; set; }

        public virtual string DefinitionName { get; set; }

        public virtual Definition Definition { get; set; }

        public virtual ISet<DataTypeEnum> DataTypeEnums { get; set; } = new HashSet<DataTypeEnum>();

        public virtual ISet<EntityProperty> EntityProperties { get; set; } = new HashSet<EntityProperty>();

        public virtual int Id
        {
            get { return DataTypeId; }
        }

        /// <summary>The invariant properties: those without a culture.</summary>
        public virtual IEnumerable<IProperty> GetProperties()
        {
            return EntityProperties.Where(x => string.IsNullOrWhiteSpace(x.CultureCode));
        }

        /// <summary>The properties in the given culture.</summary>
        public virtual IEnumerable<IProperty> GetProperties(string cultureCode)
        {
            return EntityProperties.Where(x => x.CultureCode == cultureCode);
        }
    }
}

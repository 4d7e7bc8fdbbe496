/*
 * One named value of a data type, with display texts per culture. DataTypeEnumMap requires the
 * data type and cascades changes and orphan deletes to the descriptions.
 */
using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// One value of an enum data type.
    /// </summary>
    public class DataTypeEnum : IEntity
    {
        public virtual int DataTypeEnumId { get; set; }

        public virtual string Name { get; set; }

        public virtual string Value { get; set; }

        public virtual DataType DataType { get; set; }

        /// <summary>
        /// Starts as an empty set.
        /// </summary>
        public virtual ISet<DataTypeEnumDescription> DataTypeEnumDescriptions { get; set; } = new HashSet<DataTypeEnumDescription>();

        public virtual int Id
        {
            get { return DataTypeEnumId; }
        }
    }
}

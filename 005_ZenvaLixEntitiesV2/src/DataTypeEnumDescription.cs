/*
 * The display name and description of one enum value in one culture. Its map requires both the
 * culture code and the owning value.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// An enum value's texts in one culture.
    /// </summary>
    public class DataTypeEnumDescription : IEntity
    {
        public virtual int DataTypeEnumDescriptionId { get; set; }

        public virtual string CultureCode { get; set; }

        public virtual string DisplayName { get; set; }

        public virtual string Description { get; set; }

        public virtual DataTypeEnum DataTypeEnum { get; set; }

        /// <summary>
        /// Id mirrors DataTypeEnumDescriptionId.
        /// </summary>
        public virtual int Id
        {
            get { return DataTypeEnumDescriptionId; }
        }
    }
}

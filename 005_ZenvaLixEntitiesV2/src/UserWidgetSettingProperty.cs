namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A key and value of a widget setting.
    /// </summary>
    public class UserWidgetSettingProperty : IEntity
    {
        public virtual int UserWidgetSettingPropertyId { get; set; }

        public virtual string Key { get; set; }

        public virtual string Value { get; set; }

        public virtual int Id
        {
            get { return UserWidgetSettingPropertyId; }
        }
    }
}

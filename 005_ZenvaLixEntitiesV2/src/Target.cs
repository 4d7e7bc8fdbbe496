namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// What an order must meet for a campaign item to apply.
    /// </summary>
    public class Target : IEntity
    {
        public virtual int TargetId { get; set; }

        public virtual bool EnabledForDisplay { get; set; }

        public virtual bool EnabledForApply { get; set; }

        public virtual CampaignItem CampaignItem { get; set; }

        public virtual int Id
        {
            get { return TargetId; }
        }
    }
}

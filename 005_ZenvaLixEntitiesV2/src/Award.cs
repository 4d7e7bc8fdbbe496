namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// What a campaign item gives when its targets are met.
    /// </summary>
    public class Award : IEntity
    {
        public virtual int AwardId { get; set; }

        public virtual string Name { get; set; }

        public virtual CampaignItem CampaignItem { get; set; }

        public virtual int Id
        {
            get { return AwardId; }
        }
    }
}

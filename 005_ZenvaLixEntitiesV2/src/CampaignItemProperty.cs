/*
 * Stores one value of a campaign item for one definition field, with a culture code so a field can
 * hold a value per culture.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A property value of a campaign item.
    /// </summary>
    public class CampaignItemProperty : IEntity
    {
        public virtual int CampaignItemPropertyId { get; set; }

        public virtual string Value { get; set; }

        public virtual string CultureCode { get; set; }

        public virtual CampaignItem CampaignItem { get; set; }

        public virtual DefinitionField DefinitionField { get; set; }

        /// <summary>
        /// Id mirrors CampaignItemPropertyId.
        /// </summary>
        public virtual int Id
        {
            get { return CampaignItemPropertyId; }
        }
    }
}

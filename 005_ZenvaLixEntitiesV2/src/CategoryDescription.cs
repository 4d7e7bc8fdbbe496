/*
 * Holds a category's display name and description for one culture code.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A category's texts in one culture.
    /// </summary>
    public class CategoryDescription : IEntity
    {
        public virtual int CategoryDescriptionId { get; set; }

        public virtual string CultureCode { get; set; }

        public virtual string DisplayName { get; set; }

        public virtual string Description { get; set; }

        public virtual Category Category { get; set; }

        /// <summary>
        /// Id mirrors CategoryDescriptionId.
        /// </summary>
        public virtual int Id
        {
            get { return CategoryDescriptionId; }
        }
    }
}

/*
 * A category in a product catalog. ParentCategory links it into a tree, and its definition governs
 * its property fields.
 */
using System;
using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A category of a product catalog.
    /// </summary>
    public class Category : IEntity
    {
        public virtual int CategoryId { get; set; }

        public virtual Guid Guid { get; set; }

        public virtual string Name { get; set; }

        public virtual Category ParentCategory { get; set; }

        public virtual Definition Definition { get; set; }

        public virtual ProductCatalog ProductCatalog { get; set; }

        public virtual bool Deleted { get; set; }

        public virtual int SortOrder { get; set; }

        /// <summary>
        /// Descriptions and properties start empty. CategoryMap cascades saves and deletes to them
        /// and deletes entries removed from the sets.
        /// </summary>
        public virtual ISet<CategoryDescription> CategoryDescriptions { get; set; } = new HashSet<CategoryDescription>();

        public virtual ISet<CategoryProperty> CategoryProperties { get; set; } = new HashSet<CategoryProperty>();

        public virtual int Id
        {
            get { return CategoryId; }
        }
    }
}

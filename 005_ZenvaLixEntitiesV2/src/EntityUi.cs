/*
 * A back office editor: a type name, the virtual path of its UI, a sort order and its
 * descriptions.
 */
using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The back office editor of an entity type.
    /// </summary>
    public class EntityUi : IEntity
    {
        public virtual int EntityUiId { get; set; }

        public virtual string Type { get; set; }

        public virtual string VirtualPathUi { get; set; }

        public virtual int SortOrder { get; set; }

        /// <summary>
        /// Starts as an empty set. EntityUiDescription.EntityUi refers back from each entry.
        /// </summary>
        public virtual ISet<EntityUiDescription> EntityUiDescriptions { get; set; } = new HashSet<EntityUiDescription>();

        public virtual int Id
        {
            get { return EntityUiId; }
        }
    }
}

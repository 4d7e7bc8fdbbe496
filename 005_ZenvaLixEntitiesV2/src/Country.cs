/*
 * A country with a culture, a soft-delete flag and the shipping methods offered there.
 */
using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A country that orders ship to.
    /// </summary>
    public class Country : IEntity
    {
        public virtual int CountryId { get; set; }

        public virtual string Name { get; set; }

        public virtual string Culture { get; set; }

        public virtual bool Deleted { get; set; }

        /// <summary>
        /// Starts as an empty set, so shipping methods can be added to a new country without
        /// creating a collection first.
        /// </summary>
        public virtual ISet<ShippingMethod> ShippingMethods { get; set; } = new HashSet<ShippingMethod>();

        public virtual int Id
        {
            get { return CountryId; }
        }
    }
}

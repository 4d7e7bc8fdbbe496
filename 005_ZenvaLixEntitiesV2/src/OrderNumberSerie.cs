/*
 * Holds an order-number series record: name, prefix and postfix text, an increment, the current
 * number, a Deleted flag and a Guid; it has no logic of its own.
 */
using System;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A series that order numbers are drawn from.
    /// </summary>
    public class OrderNumberSerie : IEntity
    {
        public virtual int OrderNumberId { get; set; }

        public virtual string OrderNumberName { get; set; }

        public virtual string Prefix { get; set; }

        public virtual string Postfix { get; set; }

        public virtual int Increment { get; set; }

        public virtual int CurrentNumber { get; set; }

        public virtual bool Deleted { get; set; }

        public virtual Guid Guid { get; set; }

        /// <summary>
        /// Id exposes the key OrderNumberId.
        /// </summary>
        public virtual int Id
        {
            get { return OrderNumberId; }
        }
    }
}

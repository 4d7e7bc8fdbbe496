using System;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A definition that entities take their fields from.
    /// </summary>
    public class Definition : IEntity
    {
        public virtual int DefinitionId { get; set; }

        public virtual Guid Guid { get; set; }

        public virtual string Name { get; set; }

        public virtual int Id
        {
            get { return DefinitionId; }
        }
    }
}

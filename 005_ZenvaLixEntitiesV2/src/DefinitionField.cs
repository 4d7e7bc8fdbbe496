/*
 * A named field of a definition that category and campaign item property values point to.
 * Multilingual is a flag that DefinitionFieldMap stores.
 */
using ZenvaLix.EntitiesV2.Definitions;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A field of a definition.
    /// </summary>
    public class DefinitionField : IEntity, IDefinitionField
    {
        public virtual int DefinitionFieldId { get; set; }

        public virtual string Name { get; set; }

        public virtual bool Multilingual { get; set; }

        public virtual Definition Definition { get; set; }

        public virtual int Id
        {
            get { return DefinitionFieldId; }
        }
    }
}

/*
 * Links a definition to a parent definition. SortOrder places it among the parent's children.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// Places a definition under a parent definition.
    /// </summary>
    public class DefinitionRelation : IEntity
    {
        public virtual int DefinitionRelationId { get; set; }

        public virtual Definition Definition { get; set; }

        public virtual Definition ParentDefinition { get; set; }

        public virtual int SortOrder { get; set; }

        /// <summary>
        /// Id mirrors DefinitionRelationId.
        /// </summary>
        public virtual int Id
        {
            get { return DefinitionRelationId; }
        }
    }
}

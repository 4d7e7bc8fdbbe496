/*
 * A description row tied to one entity editor. EntityUiDescriptionMap requires that editor.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// An entity editor's description.
    /// </summary>
    public class EntityUiDescription : IEntity
    {
        public virtual int EntityUiDescriptionId { get; set; }

        public virtual EntityUi EntityUi { get; set; }

        public virtual int Id
        {
            get { return EntityUiDescriptionId; }
        }
    }
}

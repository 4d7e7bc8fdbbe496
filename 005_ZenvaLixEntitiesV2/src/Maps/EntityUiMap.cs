/*
 * Maps EntityUi, cached in the backend region, with a required virtual path and a Type that must
 * be unique across rows.
 */
namespace ZenvaLix.EntitiesV2.Maps
{
	using FluentNHibernate.Mapping;

	public class EntityUiMap : BaseClassMap<EntityUi>
	{
		public EntityUiMap()
		{
			Cache.ReadWrite();
			Cache.Region(Constants.Cache.Regions.Backend);

			Id(x => x.EntityUiId);

			Map(x => x.Type).Unique().Not.Nullable();
			Map(x => x.VirtualPathUi).Not.Nullable();
			Map(x => x.SortOrder);

		    // Inverse means each description row writes its own foreign key. Descriptions removed
		    // from the set are deleted, and the sets for up to 2000 EntityUi rows load in one
		    // query.
		    HasMany(x => x.EntityUiDescriptions)
                .AsSet().BatchSize(2000)
                .Inverse().Cascade.AllDeleteOrphan()
                .Cache.ReadWrite();
		}
	}
}

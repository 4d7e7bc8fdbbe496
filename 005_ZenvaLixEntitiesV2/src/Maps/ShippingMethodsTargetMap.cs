using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	/// <summary>
	/// ShippingMethodsIdsList is a single mapped column, so the whole list is stored as one value
	/// rather than as a related table. The id property is read-only because it is also the key
	/// column shared with the base table.
	/// </summary>
	public class ShippingMethodsTargetMap : SubclassMap<ShippingMethodsTarget>
	{
		public ShippingMethodsTargetMap()
		{
			Table("zenvaLix_ShippingMethodsTarget");
			KeyColumn("ShippingMethodsTargetId");
			Map(x => x.ShippingMethodsTargetId).ReadOnly();
			Map(x => x.ShippingMethodsIdsList);
		}
	}
}	

namespace ZenvaLix.EntitiesV2.Maps
{
	/// <summary>
	/// Discriminator 40 in zenvaLix_Role selects AnalyticsRole. Changing it would make stored rows
	/// load as a different role.
	/// </summary>
	public class AnalyticsRoleMap : SubclassMap<AnalyticsRole>
	{
		public AnalyticsRoleMap()
		{
			Table("zenvaLix_Role");
			DiscriminatorValue((int)RoleTypes.Analytics);
		}
	}
}

namespace ZenvaLix.EntitiesV2.Maps
{
	/// <summary>
	/// Discriminator 130 marks this role's rows in zenvaLix_Role.
	/// </summary>
	public class CreateProductCatalogGroupRoleMap : SubclassMap<CreateProductCatalogGroupRole>
	{
		public CreateProductCatalogGroupRoleMap()
		{
			Table("zenvaLix_Role");
			DiscriminatorValue((int)RoleTypes.CreateProductCatalogGroup);
		}
	}
}

namespace ZenvaLix.EntitiesV2.Maps
{
	/// <summary>
	/// Discriminator 150 marks this role's rows in zenvaLix_Role.
	/// </summary>
	public class CreateProductCatalogRoleMap : SubclassMap<CreateProductCatalogRole>
	{
		public CreateProductCatalogRoleMap()
		{
			Table("zenvaLix_Role");
			DiscriminatorValue((int)RoleTypes.CreateProductCatalog);
		}
	}
}

namespace ZenvaLix.EntitiesV2.Maps
{
	/// <summary>
	/// Discriminator 50 marks this role's rows in zenvaLix_Role.
	/// </summary>
	public class CreateProductRoleMap : SubclassMap<CreateProductRole>
	{
		public CreateProductRoleMap()
		{
			Table("zenvaLix_Role");
			DiscriminatorValue((int)RoleTypes.CreateProduct);
		}
	}
}

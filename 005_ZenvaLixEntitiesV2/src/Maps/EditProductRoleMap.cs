using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	/// <summary>
	/// Rows in zenvaLix_Role with discriminator 55 load as EditProductRole. Each role map must keep
	/// a distinct value.
	/// </summary>
	public class EditProductRoleMap : SubclassMap<EditProductRole>
	{
		public EditProductRoleMap()
		{
			Table("zenvaLix_Role");
			DiscriminatorValue((int)RoleTypes.EditProduct);
		}
	}
}

/*
 * Maps one property value of a payment method, with an optional culture and a reference to its
 * definition field.
 */
using System;
using System.Linq.Expressions;
using FluentNHibernate.MappingModel.ClassBased;
using FluentNHibernate.Mapping;

namespace ZenvaLix.EntitiesV2.Maps
{
	public class PaymentMethodPropertyMap : BaseClassMap<PaymentMethodProperty>
	{
		public PaymentMethodPropertyMap()
		{
			Id(x => x.PaymentMethodPropertyId);
			// A length above 4000 lets NHibernate treat Value as large text.
			Map(x => x.Value).Length(4001);
			Map(x => x.CultureCode).Nullable();
			References(x => x.DefinitionField);
			References(x => x.PaymentMethod);
		}
	}
}

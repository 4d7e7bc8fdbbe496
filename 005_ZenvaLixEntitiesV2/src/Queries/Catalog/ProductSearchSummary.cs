/*
 * Declares a flat, behaviour-free product summary with settable properties for id, SKUs, names,
 * parent, category, definition and one price given as currency and amount.
 */
namespace ZenvaLix.EntitiesV2.Queries.Catalog
{
	public class ProductSearchSummary
	{
		public int ProductId { get; set; }

		/// <summary>
		/// Nullable, unlike ProductId, so a summary can carry no parent id.
		/// </summary>
		public int? ParentProductId { get; set; }

		public string Sku { get; set; }

		public string VariantSku { get; set; }

		public string Name { get; set; }

		public string ParentName { get; set; }

		public bool DisplayOnSite { get; set; }

		public string DisplayName { get; set; }

		public int CategoryId { get; set; }

		public string CategoryName { get; set; }

		public int ProductDefinitionId { get; set; }

		public string ProductDefinitionDisplayName { get; set; }

        public string PriceCurrency { get; set; }

        public decimal PriceAmount { get; set; }
 
	}
}

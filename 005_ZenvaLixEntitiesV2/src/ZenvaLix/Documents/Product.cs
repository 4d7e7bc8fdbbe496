/*
 * Search-index document for a product: flat catalog fields, image URLs rather than media ids, the
 * definition as a string, related product ids, properties, prices by key and category ids, with
 * variants nested as further Product documents.
 */
using System;
using System.Collections.Generic;

namespace ZenvaLix.Documents
{
    /// <summary>
    /// The search document of a product, with its variants nested.
    /// </summary>
    public class Product
    {
        public int Id { get; set; }

        public Guid Guid { get; set; }

        public string Sku { get; set; }

        public string VariantSku { get; set; }

        public string Name { get; set; }

        public bool DisplayOnSite { get; set; }

        public bool AllowOrdering { get; set; }

        /// <summary>
        /// Not nullable here, unlike the entity's Rating.
        /// </summary>
        public double Rating { get; set; }

        public decimal Weight { get; set; }

        public string PrimaryImageUrl { get; set; }

        public string ThumbnailImageUrl { get; set; }

        public string CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public string ModifiedBy { get; set; }

        public DateTime ModifiedOn { get; set; }

        public string ProductDefinition { get; set; }

        /// <summary>
        /// Variants nest the same document type.
        /// </summary>
        public List<Product> Variants { get; set; } = new List<Product>();

        public List<string> RelatedProductIds { get; set; } = new List<string>();

        public PropertyDictionary Properties { get; set; } = new PropertyDictionary();

        /// <summary>
        /// Keyed by string, with one decimal per key.
        /// </summary>
        public Dictionary<string, decimal> Prices { get; set; } = new Dictionary<string, decimal>();

        public List<int> CategoryIds { get; set; } = new List<int>();
    }
}

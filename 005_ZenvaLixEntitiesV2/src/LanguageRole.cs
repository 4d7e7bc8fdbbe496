using ZenvaLix.Infrastructure.Globalization;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The role of a language in a store.
    /// </summary>
    public class LanguageRole : Role
    {
        protected LanguageRole()
        {
        }

        public LanguageRole(ProductCatalogGroup productCatalogGroup, Language language) : base(language.CultureCode)
        {
            CultureCode = language.CultureCode;
        }
    }
}

using System.Collections.Generic;

namespace ZenvaLix.Infrastructure.Globalization
{
    /// <summary>
    /// The languages of the site.
    /// </summary>
    public interface ILanguageService
    {
        IList<Language> GetAllLanguages();
    }
}

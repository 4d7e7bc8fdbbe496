// Stand-in for the host that keeps the site's languages: lists the culture codes its caller gives.
using System.Collections.Generic;
using System.Linq;
using ZenvaLix.Infrastructure.Globalization;

namespace Stubs.Host
{
    public class HostLanguageService : ILanguageService
    {
        private readonly IList<string> _cultureCodes;

        public HostLanguageService(params string[] cultureCodes)
        {
            _cultureCodes = cultureCodes;
        }

        public IList<Language> GetAllLanguages()
        {
            return _cultureCodes.Select(x => new Language { CultureCode = x }).ToList();
        }
    }
}

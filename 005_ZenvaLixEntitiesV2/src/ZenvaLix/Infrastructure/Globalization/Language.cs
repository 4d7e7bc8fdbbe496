namespace ZenvaLix.Infrastructure.Globalization
{
    /// <summary>
    /// A language of the site, by its culture code.
    /// </summary>
    public class Language
    {
        public string CultureCode { get; set; }
    }
}

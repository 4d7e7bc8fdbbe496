/*
 * Checks a candidate facet name against the facet fields in one culture. The constructor keeps the
 * culture code and name, and Execute runs one count query on the caller's session, then wraps the
 * outcome in a one-item list for the canned query interface.
 */
using System.Collections.Generic;
using NHibernate;

namespace ZenvaLix.EntitiesV2.Queries.Catalog
{
    /// <summary>
    /// Whether a product definition field marked Facet has the given display name in the given
    /// culture (its description there, else its name): one row, FacetExists "True" or "False".
    /// </summary>
    public class ExistsFacetWithThisNameAndCultureCode : ICannedQuery<FacetExistsResult>
    {
        private readonly string _cultureCode;
        private readonly string _name;

        public ExistsFacetWithThisNameAndCultureCode(string cultureCode, string name)
        {
            _cultureCode = cultureCode;
            _name = name;
        }

        public IEnumerable<FacetExistsResult> Execute(ISession session)
        {
            // A field's own Name counts only when the field has no description in that culture.
            // Example: field "Color" with a "da" description "Farve" matches ("da","Farve") and
            // ("en","Color") but not ("da","Color").
            var count = session.CreateQuery(@"
                select count(field) from ProductDefinitionField field
                where field.Facet = :facet
                and (exists (from ProductDefinitionFieldDescription d where d.ProductDefinitionField = field and d.CultureCode = :cultureCode and d.DisplayName = :name)
                    or (field.Name = :name and not exists (from ProductDefinitionFieldDescription d where d.ProductDefinitionField = field and d.CultureCode = :cultureCode)))")
                .SetParameter("facet", true)
                .SetParameter("cultureCode", _cultureCode)
                .SetParameter("name", _name)
                .UniqueResult<long>();
            // Any count above zero gives True, and the list always holds exactly one row, with
            // False when nothing matches.
            return new List<FacetExistsResult> { new FacetExistsResult { FacetExists = (count > 0).ToString() } };
        }
    }

    public class FacetExistsResult
    {
        public string FacetExists { get; set; }
    }
}

/*
 * Turns data-type entities into definition documents for the document store, and removes them
 * again. For each entity, Index copies the Guid, name and definition name. It turns each enum into
 * a pre-value with per-culture display names and descriptions, then copies the invariant
 * properties and the properties of every language the language service returns. It links the
 * definition when there is one, and saves the whole batch in one SaveMany call. Deindex builds
 * "datatypes/" keys from the Guids and deletes them in one call, while the single-item overloads
 * wrap their argument in a one-element list.
 */
using System.Collections.Generic;
using System.Linq;
using ZenvaLix.Documents.Definitions;
using ZenvaLix.EntitiesV2;
using ZenvaLix.Infrastructure.Globalization;
using ZenvaLix.Search.Indexers;

namespace ZenvaLix.Search.Indexers.DefinitionIndexers
{
    using EntitiesV2;

    public class DataTypeIndexer : IIndexer<EntitiesV2.DataType>, IDeindexer<EntitiesV2.DataType>, IIndexer<IEnumerable<EntitiesV2.DataType>>, IDeindexer<IEnumerable<EntitiesV2.DataType>>
    {
        private readonly IRepository _ravenDbRepository;
        private readonly ILanguageService _languageService;

        public DataTypeIndexer(IRepository ravenDbRepository, 
                                      ILanguageService languageService)
        {
            _ravenDbRepository = ravenDbRepository;
            _languageService = languageService;
        }

        public void Index(EntitiesV2.DataType subjects)
        {
            Index(new List<DataType> {subjects});
        }

        public void Deindex(EntitiesV2.DataType subjects)
        {
            Deindex(new List<DataType> {subjects});
        }

        public void Index(IEnumerable<EntitiesV2.DataType> subjects)
        {
            // Documents are collected first so the repository gets the batch in a single call at
            // the end; an empty input still reaches SaveMany, with an empty list.
            var ravenDataTypes = new List<ZenvaLix.Documents.Definitions.DataType>();
            foreach (var dataType in subjects)
            {
                var ravenDataType = new ZenvaLix.Documents.Definitions.DataType
                               {
                                   Id = dataType.Guid, 
                                   Name = dataType.Name,
                                   DefinitionName = dataType.DefinitionName,
                               };

                foreach (var dataTypeEnum in dataType.DataTypeEnums)
                {
                    var preValue = new PreValue
                                       {
                                           Name = dataTypeEnum.Name,
                                           Value = dataTypeEnum.Value,
                                       };
                    // Each description adds two properties under its own culture code, so an enum
                    // described in two cultures ends up with four entries on its pre-value.
                    foreach (var dataTypeEnumDescription in dataTypeEnum.DataTypeEnumDescriptions)
                    {
                        preValue.Properties.AddProperty(dataTypeEnumDescription.CultureCode, "DisplayName", dataTypeEnumDescription.DisplayName);
                        preValue.Properties.AddProperty(dataTypeEnumDescription.CultureCode, "Description", dataTypeEnumDescription.Description);
                    }
                    ravenDataType.PreValues.Add(preValue);
                }

                // Properties with no culture go in first, keyed only by field name; the loop below
                // then adds the localized ones, keyed by culture code and field name.
                foreach (var property in dataType.GetProperties())
                {
                    ravenDataType.Properties.AddProperty(property.GetDefinitionField().Name, property.GetValue());
                }
                foreach(var language in _languageService.GetAllLanguages())
                {
                    foreach (var localizedProperty in dataType.GetProperties(language.CultureCode))
                    {
                        ravenDataType.Properties.AddProperty(language.CultureCode, localizedProperty.GetDefinitionField().Name, localizedProperty.GetValue());
                    }
                }

                // The reference is stored as "definitions/" followed by the definition's Guid;
                // with no definition the property is left unset.
                if(dataType.Definition != null)
                {
                    ravenDataType.Definition = "definitions/" + dataType.Definition.Guid;
                }

                ravenDataTypes.Add(ravenDataType);
            }
            _ravenDbRepository.SaveMany(ravenDataTypes);
        }

        public void Deindex(IEnumerable<EntitiesV2.DataType> subjects)
        {
            // ToList builds all keys before the single delete call, so the input is enumerated
            // once.
            List<string> dataTypesToDelete = subjects.Select(x => "datatypes/" + x.Guid).ToList();
            _ravenDbRepository.Delete<EntitiesV2.DataType>(dataTypesToDelete);
        }
    }
}

/*
 * Search-index document for a data type: a Guid id, names, definition text, pre-values and a
 * property dictionary, with every collection starting empty.
 */
using System;
using System.Collections.Generic;

namespace ZenvaLix.Documents.Definitions
{
    /// <summary>
    /// The search document of a data type.
    /// </summary>
    public class DataType
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string DefinitionName { get; set; }

        public string Definition { get; set; }

        public List<PreValue> PreValues { get; set; } = new List<PreValue>();

        public PropertyDictionary Properties { get; set; } = new PropertyDictionary();
    }
}

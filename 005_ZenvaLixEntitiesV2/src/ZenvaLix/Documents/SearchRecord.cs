using System;
using System.Collections.Generic;

namespace ZenvaLix.Documents
{
    /// <summary>
    /// What the back office search finds: an item by its id, name and kinds.
    /// </summary>
    public class SearchRecord
    {
        public Guid Id { get; set; }

        public int ItemId { get; set; }

        public string Name { get; set; }

        public string Icon { get; set; }

        public List<string> ItemTypes { get; set; } = new List<string>();
    }
}

using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A page of the back office and its tabs.
    /// </summary>
    public class AdminPage : IEntity
    {
        public virtual int AdminPageId { get; set; }

        public virtual string FullName { get; set; }

        public virtual string ActiveTab { get; set; }

        public virtual ISet<AdminTab> AdminTabs { get; set; } = new HashSet<AdminTab>();

        public virtual int Id
        {
            get { return AdminPageId; }
        }
    }
}

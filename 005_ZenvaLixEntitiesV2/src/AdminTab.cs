/*
 * Describes one tab of a back office page: the path it loads, its place in the tab order, and
 * which buttons and languages it offers.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A tab on a back office page.
    /// </summary>
    public class AdminTab : IEntity
    {
        public virtual int AdminTabId { get; set; }

        public virtual string VirtualPath { get; set; }

        public virtual int SortOrder { get; set; }

        public virtual bool MultiLingual { get; set; }

        public virtual string ResouceKey { get; set; }

        public virtual bool HasSaveButton { get; set; }

        public virtual bool HasDeleteButton { get; set; }

        public virtual bool Enabled { get; set; }

        public virtual AdminPage AdminPage { get; set; }

        /// <summary>
        /// Id is read-only and mirrors AdminTabId.
        /// </summary>
        public virtual int Id
        {
            get { return AdminTabId; }
        }
    }
}

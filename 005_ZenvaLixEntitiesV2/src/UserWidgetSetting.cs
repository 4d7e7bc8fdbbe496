/*
 * Holds one user's placement of a named widget in a section: X and Y position, width, height,
 * display name and extra properties.
 */
using System.Collections.Generic;

namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A user's placement of a dashboard widget.
    /// </summary>
    public class UserWidgetSetting : IEntity
    {
        public virtual int UserWidgetSettingId { get; set; }

        public virtual string Section { get; set; }

        public virtual int PositionX { get; set; }

        public virtual int PositionY { get; set; }

        public virtual int Width { get; set; }

        public virtual int Height { get; set; }

        public virtual string WidgetName { get; set; }

        public virtual string DisplayName { get; set; }

        /// <summary>
        /// The user who owns this placement.
        /// </summary>
        public virtual User User { get; set; }

        /// <summary>
        /// Extra per-widget settings, starting as an empty set.
        /// </summary>
        public virtual ISet<UserWidgetSettingProperty> UserWidgetSettingProperties { get; set; } = new HashSet<UserWidgetSettingProperty>();

        public virtual int Id
        {
            get { return UserWidgetSettingId; }
        }
    }
}

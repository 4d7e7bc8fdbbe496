namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The permission to change the settings.
    /// </summary>
    public class SettingsRole : Role
    {
        public SettingsRole() : base("Settings")
        {
        }
    }
}

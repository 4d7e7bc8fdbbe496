using ZenvaLix.EntitiesV2;

namespace ZenvaLix.Security
{
    /// <summary>
    /// The signed-in user.
    /// </summary>
    public interface IUserService
    {
        User GetCurrentUser();
    }
}

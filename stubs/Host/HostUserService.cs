// Stand-in for the host that signs users in: its caller tells it who is signed in and which
// user groups the host puts them in; it gives that user as the program's User, found or created
// by ExternalId, with those groups.
using System.Collections.Generic;
using System.Linq;
using ZenvaLix.EntitiesV2;
using ZenvaLix.Security;

namespace Stubs.Host
{
    public class HostUserService : IUserService
    {
        /// <summary>The host's id of the signed-in user.</summary>
        public string SignedInUser { get; set; }

        /// <summary>The host's ids of the signed-in user's groups.</summary>
        public IList<string> UserGroups { get; set; } = new List<string>();

        public User GetCurrentUser()
        {
            var users = new Repository<User>();
            var user = users.Select().FirstOrDefault(x => x.ExternalId == SignedInUser);
            if (user == null)
            {
                user = new User { ExternalId = SignedInUser };
                users.Save(user);
            }
            var groups = new Repository<UserGroup>();
            user.UserGroups.Clear();
            foreach (var externalId in UserGroups)
            {
                var group = groups.Select().FirstOrDefault(x => x.ExternalId == externalId);
                if (group == null)
                {
                    group = new UserGroup { ExternalId = externalId };
                    groups.Save(group);
                }
                user.UserGroups.Add(group);
            }
            return user;
        }
    }
}

// Shell until the users' issue fills it.
using System.Collections.Generic;

namespace LetsNumViewer
{
    public static class UserFunc
    {
        public class UserInfo
        {
            public string Uid = "";
            public string Pass = "";
            public bool Admin;
        }

        public static List<UserInfo> Users = new List<UserInfo>();
        public static UserInfo LoginUser;
        public static string LoginUserID => LoginUser?.Uid ?? "";
        public static bool ContainAdmin => Users.Exists(u => u.Admin);
        public static bool LoadUsers() => false;
        public static bool SaveUsers() => false;
    }
}

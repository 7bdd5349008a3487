using System.Collections.Generic;
namespace AIBoxZoneCountViewer {
    // SKELETON: issue 3 replaces this file
    public static class UserFunc {
        public class UserInfo { public string Uid; }
        public static List<UserInfo> Users = new List<UserInfo>();
        public static UserInfo LoginUser;
        public static string LoginUserID => LoginUser?.Uid;
        public static bool ContainAdmin => false;
        public static bool LoadUsers() => false;
        public static bool SaveUsers() => false;
    }
}

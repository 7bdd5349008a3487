/*
 * Keeps the registered users in a static list, stores them as an indented JSON array in users.dat,
 * and records which user is logged in. LoadUsers replaces Users from the file and SaveUsers writes
 * Users back. Login copies a matching entry into LoginUser, which LoginUserID and ContainAdmin
 * read. Until LoadUsers succeeds, the list is empty and every login fails.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace AIBoxZoneCountViewer
{
    /// <summary>
    /// ユーザー管理クラス
    /// </summary>
    public static class UserFunc
    {
        /// <summary>ユーザー情報</summary>
        public class UserInfo
        {
            /// <summary>ユーザーID</summary>
            public string Uid = "";
            /// <summary>パスワード</summary>
            public string Pass = "";
            /// <summary>管理者</summary>
            public bool Admin;
        }

        /// <summary>保存ファイル名</summary>
        private const string UserFile = "users.dat";
        /// <summary>登録ユーザーリスト</summary>
        public static List<UserInfo> Users = new List<UserInfo>();
        /// <summary>ログイン中のユーザー</summary>
        public static UserInfo LoginUser;
        /// <summary>ログイン中のユーザーID</summary>
        public static string LoginUserID => LoginUser?.Uid ?? "";
        /// <summary>管理者ユーザーが登録されているかどうか</summary>
        public static bool ContainAdmin => Users.Exists(usr => usr.Admin);

        /// <summary>読み込み</summary>
        /// <returns>成功したかどうか（ファイルが無い場合はfalse）</returns>
        public static bool LoadUsers()
        {
            // users.dat is a relative path, so it resolves against the process's current
            // directory.
            try
            {
                //読み込みファイルが存在しない
                if (!File.Exists(UserFile))
                    return false;

                //jsonデータをオブジェクト化
                var users = JsonConvert.DeserializeObject<List<UserInfo>>(File.ReadAllText(UserFile));
                // A file holding the JSON literal null deserializes to null; returning false here
                // keeps the current list instead of setting Users to null.
                if (users == null)
                    return false;

                Users = users;
                return true;
            }
            catch (Exception ex)
            {
                // Read and JSON parse errors end up here; the exception goes to
                // CommonFunc.ShowErrMsgBox, and false is returned with Users unchanged.
                CommonFunc.ShowErrMsgBox(ex, "");
            }
            return false;
        }

        /// <summary>保存</summary>
        /// <returns>成功したかどうか</returns>
        public static bool SaveUsers()
        {
            try
            {
                //ユーザーリストをjson化してファイルに書き込む
                File.WriteAllText(UserFile, JsonConvert.SerializeObject(Users, Formatting.Indented));
                return true;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
            return false;
        }

        /// <summary>ログイン</summary>
        /// <param name="uid">ユーザーID</param>
        /// <param name="pass">パスワード</param>
        /// <returns>IDとパスワードが一致するユーザーがいたかどうか</returns>
        public static bool Login(string uid, string pass)
        {
            // ID and password use ordinal, case-sensitive equality, and Find takes the first
            // match. A failed login leaves the previous LoginUser in place.
            var usr = Users.Find(u => u.Uid == uid && u.Pass == pass);
            if (usr == null)
                return false;

            LoginUser = usr;
            return true;
        }
    }
}

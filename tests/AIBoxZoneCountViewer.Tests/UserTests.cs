/*
 * Tests user registration, login and the user settings dialog against users.dat and the static
 * UserFunc state. Each test starts with no user file, an empty user list and no logged-in user.
 * The first test walks through first start (an admin is registered and saved), a restart (users
 * reloaded, a wrong password refused, login through the form), and adding a second user through
 * the settings dialog. The second test checks that a saved user list with no admin reports
 * ContainAdmin as false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AIBoxZoneCountViewer.Tests {
    public class UserTests {
        static T Ctl<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        static void Click(object form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        public UserTests() {
            // Program と同じく実行ファイルの場所をカレントにする（users.dat の置き場所）
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Removing the file makes LoadUsers return false, as it does on first start.
            File.Delete("users.dat");
            UserFunc.Users = new List<UserFunc.UserInfo>();
            UserFunc.LoginUser = null;
        }

        [Fact]
        public void FirstAdminThenLoginThenSecondUser() {
            // 初回起動：ユーザーファイルがないので管理者を登録する
            Assert.False(UserFunc.LoadUsers());
            // Passing true opens the form with the admin box already checked, which the first
            // assertion relies on.
            using (var fm = new FormEditUser(true)) {
                Assert.True(Ctl<CheckBox>(fm, "CheckAdmin").Checked);
                Ctl<TextBox>(fm, "TextID").Text = "admin";
                Ctl<TextBox>(fm, "TextPass").Text = "pw1";
                Click(fm, "ButtonOK_Click");
                Assert.Equal(DialogResult.OK, fm.DialogResult);
                // The form only builds UInfo. The test adds it to the list itself before saving.
                UserFunc.Users.Add(fm.UInfo);
            }
            Assert.True(UserFunc.SaveUsers());

            // 再起動：読み込み、誤ったパスワードは拒否、正しければログイン
            UserFunc.Users = new List<UserFunc.UserInfo>();
            // Because of the short-circuit, ContainAdmin is only checked after a successful load.
            Assert.True(UserFunc.LoadUsers() && UserFunc.ContainAdmin);
            Assert.False(UserFunc.Login("admin", "pw2"));
            // A refused login leaves LoginUser null instead of setting a partial login.
            Assert.Null(UserFunc.LoginUser);
            using (var fm = new FormLogin()) {
                Ctl<TextBox>(fm, "TextID").Text = "admin";
                Ctl<TextBox>(fm, "TextPass").Text = "pw1";
                Click(fm, "ButtonOK_Click");
                Assert.Equal(DialogResult.OK, fm.DialogResult);
            }
            Assert.Equal("admin", UserFunc.LoginUserID);

            // ユーザー設定：FormEditUser(false) で追加したユーザーを OK で保存
            using (var fm = new FormSetUser()) {
                // The form's private Users list is edited directly, skipping FormEditUser.
                // Reloading below shows that the OK handler saves this list.
                Ctl<List<UserFunc.UserInfo>>(fm, "Users").Add(new UserFunc.UserInfo { Uid = "user2", Pass = "pw2" });
                Click(fm, "ButtonOK_Click");
                Assert.Equal(DialogResult.OK, fm.DialogResult);
            }
            UserFunc.Users = new List<UserFunc.UserInfo>();
            Assert.True(UserFunc.LoadUsers());
            Assert.True(UserFunc.Login("user2", "pw2"));
        }

        [Fact]
        public void UsersWithoutAdminNeedAdminRegistration() {
            // The constructor left the list empty, so the saved file holds only this non-admin
            // user.
            UserFunc.Users.Add(new UserFunc.UserInfo { Uid = "user", Pass = "pw" });
            Assert.True(UserFunc.SaveUsers());
            Assert.True(UserFunc.LoadUsers());
            Assert.False(UserFunc.ContainAdmin);
        }
    }
}

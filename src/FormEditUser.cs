/*
 * Dialog for adding or editing one user. The constructor fills the fields from the given user and,
 * in admin registration mode, forces and locks the admin box. OK checks that the ID is set and not
 * already taken and that a password is set, then stores a new UserInfo and sets DialogResult. The
 * caller reads UInfo after OK; on cancel it still holds the user that was passed in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    /// <summary>
    /// ユーザー編集画面
    /// </summary>
    public partial class FormEditUser : Form
    {
        /// <summary>ユーザー情報  IN/OUT</summary>
        public UserFunc.UserInfo UInfo { get; private set; }
        /// <summary>他のユーザーのID  IN</summary>
        private readonly List<string> Uids;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="admin">管理者ユーザー登録（管理者固定）</param>
        /// <param name="uids">他のユーザーのID（省略時は登録済みの全ユーザー）</param>
        /// <param name="user">編集するユーザー（nullなら追加）</param>
        public FormEditUser(bool admin, List<string> uids = null, UserFunc.UserInfo user = null)
        {
            InitializeComponent();

            // When editing, pass a list without this user's own ID; the default list holds every
            // registered ID, so an unchanged ID would match itself and be rejected as a duplicate.
            Uids = uids ?? UserFunc.Users.ConvertAll(usr => usr.Uid);
            UInfo = user;
            if (user != null)
            {
                TextID.Text = user.Uid;
                TextPass.Text = user.Pass;
                CheckAdmin.Checked = user.Admin;
            }
            // 管理者ユーザー登録では管理者を外せない
            if (admin)
            {
                // Set after the prefill so it overrides a non-admin user.
                CheckAdmin.Checked = true;
                CheckAdmin.Enabled = false;
            }

            // For example, admin false with no user gives "ユーザー追加", and admin true gives
            // "管理者ユーザー登録" in every case.
            Text = admin ? "管理者ユーザー登録" : "ユーザー" + (user == null ? "追加" : "編集");
        }

        /// <summary>
        /// ［OK］ボタン押下時処理
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // チェック
                if (string.IsNullOrEmpty(TextID.Text))
                {
                    MessageBox.Show("ユーザーIDを入力してください。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TextID.Focus();
                    return;
                }
                // An exact, case-sensitive match against the other users' IDs.
                if (Uids.Contains(TextID.Text))
                {
                    MessageBox.Show("ユーザーIDが重複しています。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TextID.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(TextPass.Text))
                {
                    MessageBox.Show("パスワードを入力してください。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TextPass.Focus();
                    return;
                }

                // DialogResult == OK
                UInfo = new UserFunc.UserInfo
                {
                    Uid = TextID.Text,
                    Pass = TextPass.Text,
                    Admin = CheckAdmin.Checked
                };
                // Closes the modal dialog; the user passed in is left untouched, because UInfo now
                // points to a new object.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The error box uses the window title, which tells the add, edit and admin modes
                // apart.
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }
    }
}

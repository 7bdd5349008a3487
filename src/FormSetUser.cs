/*
 * Lets the user edit a working copy of the registered user list and commits it only when OK is
 * pressed. The constructor copies UserFunc.Users into Users and fills the list view. Add, Edit and
 * Delete change only that copy and then rebuild the whole list, so row i of ListUser is always
 * Users[i]. OK refuses a list without an administrator, then hands the copy to UserFunc and saves
 * it; the dialog closes with OK only when saving reports success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    /// <summary>
    /// ユーザー設定画面
    /// </summary>
    public partial class FormSetUser : Form
    {
        /// <summary>編集中のユーザーリスト</summary>
        private readonly List<UserFunc.UserInfo> Users;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormSetUser()
        {
            InitializeComponent();

            // OKまでは登録済みのリストを変更しない
            Users = new List<UserFunc.UserInfo>(UserFunc.Users);
            ShowUsers();
        }

        /// <summary>
        /// ユーザー一覧を表示
        /// </summary>
        private void ShowUsers()
        {
            ListUser.Items.Clear();
            // Rows are added in Users order, and Edit and Delete rely on that to turn the selected
            // row index straight into a Users index.
            foreach (var usr in Users)
                ListUser.Items.Add(new ListViewItem(new[] { usr.Uid, usr.Admin ? "○" : "" }));
        }

        /// <summary>
        /// ユーザーを追加/編集
        /// </summary>
        /// <param name="index">編集するユーザーの位置（-1なら追加）</param>
        private void EditUser(int index)
        {
            // 編集するユーザー自身のIDは重複としない
            var uids = Users.ConvertAll(usr => usr.Uid);
            // For example, with users A, B and C and index 1, the list passed on is [A, C], so
            // keeping B is allowed but renaming it to A is a duplicate; when adding (-1) every
            // existing ID counts and no user is passed.
            if (index >= 0)
                uids.RemoveAt(index);

            using (var fm = new FormEditUser(false, uids, index >= 0 ? Users[index] : null))
            {
                // Cancelling the edit dialog leaves Users and the list view exactly as they were.
                if (fm.ShowDialog(this) != DialogResult.OK)
                    return;

                if (index >= 0)
                    Users[index] = fm.UInfo;
                else
                    Users.Add(fm.UInfo);
                ShowUsers();
            }
        }

        /// <summary>
        /// ［追加］ボタン押下時処理
        /// </summary>
        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                EditUser(-1);
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// ［編集］ボタン押下時処理
        /// </summary>
        private void ButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // MultiSelect is off, so at most one row is selected; with no selection the button
                // does nothing.
                if (ListUser.SelectedIndices.Count > 0)
                    EditUser(ListUser.SelectedIndices[0]);
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// ［削除］ボタン押下時処理
        /// </summary>
        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (ListUser.SelectedIndices.Count > 0)
                {
                    Users.RemoveAt(ListUser.SelectedIndices[0]);
                    ShowUsers();
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// ［OK］ボタン押下時処理
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // 管理者がいないとアプリケーションを開始できないため、最低1人は残す
                if (!Users.Exists(usr => usr.Admin))
                {
                    // Returning without setting DialogResult keeps the dialog open, since ButtonOK
                    // has no DialogResult of its own.
                    MessageBox.Show("管理者ユーザーを1人以上登録してください。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                UserFunc.Users = Users;
                // Only a true result sets DialogResult to OK, which closes the modal dialog; on
                // false the dialog stays open.
                if (UserFunc.SaveUsers())
                    this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }
    }
}

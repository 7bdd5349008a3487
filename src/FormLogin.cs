/*
 * Login dialog: the OK handler checks the entered ID and password with UserFunc.Login. On a match
 * it closes the dialog with DialogResult.OK. Otherwise it warns, clears only the password and
 * keeps the dialog open for another try.
 */
using System;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    /// <summary>
    /// ログイン画面
    /// </summary>
    public partial class FormLogin : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormLogin()
        {
            InitializeComponent();

            Text = AplSet.AplName + " ログイン";
        }

        /// <summary>
        /// ［ログイン］ボタン押下時処理
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // IDとパスワードが一致するユーザーがいなければ画面を閉じずに再入力させる
                if (!UserFunc.Login(TextID.Text, TextPass.Text))
                {
                    MessageBox.Show("ユーザーIDまたはパスワードが違います。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TextPass.Clear();
                    TextPass.Focus();
                    return;
                }

                // On a form shown with ShowDialog, setting DialogResult closes it and hands OK
                // back to the caller.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }
    }
}

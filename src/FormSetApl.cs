/*
 * Application settings dialog that works on Xd, which starts as AplSet.Xd. Import swaps Xd for
 * settings loaded from a file and redisplays them. OK first compares the connection fields with
 * AplSet.Xd to set ConnectSetChanged, then writes all control values into Xd, saves it with
 * AplSet.SaveSetting and closes only if that succeeds. Export and count-log deletion act at once
 * and do not depend on OK.
 */
using System;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    /// <summary>
    /// アプリケーション設定画面
    /// </summary>
    public partial class FormSetApl : Form
    {
        /// <summary>AI BOXの接続設定（IP/ポート/HTTPS/ID/パスワード）が変更されたかどうか  OUT</summary>
        public bool ConnectSetChanged { get; private set; }
        /// <summary>編集中の設定（インポートした場合は読み込んだ設定）</summary>
        private AplSet.XMLData Xd = AplSet.Xd;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormSetApl()
        {
            InitializeComponent();

            // 自動ログインユーザー：先頭は「なし」、以降は登録ユーザー
            ComboAutoLogin.Items.Add("（なし）");
            // Combo index 0 is the "none" entry, and index i+1 is Users[i]; ShowSetting and
            // ButtonOK_Click both rely on this offset.
            foreach (var usr in UserFunc.Users)
                ComboAutoLogin.Items.Add(usr.Uid);
            ShowSetting();
        }

        /// <summary>
        /// 設定値を画面に表示
        /// </summary>
        private void ShowSetting()
        {
            TextIP.Text = Xd.AIBox.IP;
            // NumericUpDown throws if the value lies outside its range (0–65535 for the ports and
            // 0–99999 for the keep days); from the constructor that exception is not caught here.
            NumPort.Value = Xd.AIBox.Port;
            CheckHttps.Checked = Xd.AIBox.Https;
            TextUser.Text = Xd.AIBox.User;
            TextPass.Text = Xd.AIBox.Pass;
            NumRtspPort.Value = Xd.AIBox.RtspPort;
            // 登録ユーザーにいなければ「なし」
            ComboAutoLogin.SelectedIndex = UserFunc.Users.FindIndex(usr => usr.Uid == Xd.AutoLoginUid) + 1;
            NumKeepDays.Value = Xd.CountLogKeepDays;
            TextStayTitle.Text = Xd.LabelStayTitleText;
        }

        /// <summary>
        /// ［エクスポート］ボタン押下時処理
        /// </summary>
        private void ButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = "設定ファイル (*.xml)|*.xml|すべてのファイル (*.*)|*.*";
                    dlg.FileName = "AplSet.xml";
                    // 保存済みの設定ファイルを書き出す
                    if (dlg.ShowDialog(this).Equals(DialogResult.OK))
                        AplSet.ExportSetting(dlg.FileName);
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// ［インポート］ボタン押下時処理
        /// </summary>
        private void ButtonImport_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.Filter = "設定ファイル (*.xml)|*.xml|すべてのファイル (*.*)|*.*";
                    if (!dlg.ShowDialog(this).Equals(DialogResult.OK))
                        return;

                    // 読み込めた場合だけ画面に反映し、OKで保存する
                    var xd = AplSet.LoadSettingData(dlg.FileName);
                    // A null result leaves Xd and the screen unchanged.
                    if (xd != null)
                    {
                        // The imported data is not saved until OK, and Cancel drops it.
                        Xd = xd;
                        ShowSetting();
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// ［カウントログ削除］ボタン押下時処理
        /// </summary>
        private async void ButtonClearLog_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("カウントログをすべて削除します。\r\nよろしいですか？", AplSet.AplName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                // Awaiting keeps the window responsive, and an exception thrown after the await
                // still reaches the catch below, because it happens inside this try.
                await SQLiteHelper.RemakeDB();
                MessageBox.Show("カウントログを削除しました。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                // 接続に使う項目が変わったら再接続させる（RTSPポートは含まない）
                var box = AplSet.Xd.AIBox;
                // Xd starts as AplSet.Xd, so this comparison has to run before the writes below.
                // After an import it compares the imported values with the settings in use.
                ConnectSetChanged = box.IP != TextIP.Text || box.Port != (int)NumPort.Value || box.Https != CheckHttps.Checked ||
                    box.User != TextUser.Text || box.Pass != TextPass.Text;

                Xd.AIBox.IP = TextIP.Text;
                Xd.AIBox.Port = (int)NumPort.Value;
                Xd.AIBox.Https = CheckHttps.Checked;
                Xd.AIBox.User = TextUser.Text;
                Xd.AIBox.Pass = TextPass.Text;
                Xd.AIBox.RtspPort = (int)NumRtspPort.Value;
                // Index 0 ("none") is stored as an empty string.
                Xd.AutoLoginUid = ComboAutoLogin.SelectedIndex > 0 ? (string)ComboAutoLogin.SelectedItem : "";
                Xd.CountLogKeepDays = (int)NumKeepDays.Value;
                Xd.LabelStayTitleText = TextStayTitle.Text;

                // Xd and ConnectSetChanged are already updated even if saving fails and the dialog
                // stays open.
                if (AplSet.SaveSetting(Xd))
                    this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }
    }
}

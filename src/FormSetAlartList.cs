/*
 * Edits the alert list on a working copy. Load clones every entry of AlartManager.Sets into Sets.
 * Add, edit and delete change only that copy and then redraw it through ShowList. OK hands the
 * whole copy to AlartManager.Save and closes only when Save returns true; Cancel closes without
 * saving, so AlartManager.Sets is left as it was. Edit and delete depend on row i of ListAlart
 * showing Sets[i]. That match holds because ShowList rebuilds every row in list order after each
 * change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    public partial class FormSetAlartList : Form
    {
        /// <summary>
        /// Null until Load runs; every handler below works on this list, not on AlartManager.Sets.
        /// </summary>
        private List<AlartManager.AlartSet> Sets;             // 編集中のアラートリスト

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormSetAlartList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォーム Load
        /// </summary>
        private void FormSetAlartList_Load(object sender, EventArgs e)
        {
            try
            {
                // キャンセル時に現在の設定が変わらないよう複製を編集する
                Sets = AlartManager.Sets.Select(s => s.Clone()).ToList();
                ShowList();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// リスト表示
        /// </summary>
        private void ShowList()
        {
            // Clearing and re-adding all rows keeps the row indices equal to the indices in Sets;
            // BeginUpdate and EndUpdate stop the control repainting after each added row.
            ListAlart.BeginUpdate();
            ListAlart.Items.Clear();
            foreach (var alart in Sets)
            {
                // If no area comes back for AreaNum, the ?. and ?? operators leave the map and
                // area cells blank instead of throwing.
                Area area = CounterData.GetAreaByNum(alart.AreaNum);
                // The occupancy threshold gets a percent sign: 80 shows as "80%". Sound off shows
                // "なし". SoundNum 0 shows the file name of SoundFile, and SoundNum 2 shows "サウンド2";
                // either gets "（繰り返し）" appended when SoundRepeat is set.
                ListAlart.Items.Add(new ListViewItem(new string[] {
                    alart.Name,
                    area?.MapName ?? "",
                    area?.Name ?? "",
                    alart.Occupancy ? "占有率" : "カウント",
                    alart.Greater ? "以上" : "未満",
                    alart.Threshold.ToString() + (alart.Occupancy ? "%" : ""),
                    !alart.Sound ? "なし" : (alart.SoundNum.Equals(0) ? Path.GetFileName(alart.SoundFile) : "サウンド" + alart.SoundNum) + (alart.SoundRepeat ? "（繰り返し）" : "")
                }));
            }
            ListAlart.EndUpdate();
        }

        /// <summary>
        /// アラート名リスト取得
        /// </summary>
        /// <param name="except">除外するアラートのインデックス（-1:除外なし）</param>
        /// <returns>アラート名リスト</returns>
        private List<string> GetNames(int except = -1)
        {
            // The indexed Where skips only position except. With names A, B, C and except 1 this
            // returns A, C; the default -1 matches no index, so all names are returned.
            return Sets.Where((s, i) => i != except).Select(s => s.Name).ToList();
        }

        /// <summary>
        /// ［追加］ボタン押下時処理
        /// </summary>
        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The limit is checked before the dialog opens, so the user cannot fill in an
                // alert that could never be added.
                if (Sets.Count >= AlartManager.AlartMax)
                {
                    MessageBox.Show(string.Format("アラートは{0}件まで登録できます。", AlartManager.AlartMax), AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                using (FormSetAlart frm = new FormSetAlart(GetNames()))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        // The new alert is appended, so it appears as the last row.
                        Sets.Add(frm.Alart);
                        ShowList();
                    }
                }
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
                // A double-click on an empty part of the list also ends up here and returns
                // quietly.
                if (ListAlart.SelectedIndices.Count <= 0)
                    return;
                // MultiSelect is off, so at most one index is selected.
                int index = ListAlart.SelectedIndices[0];
                // 編集中のアラート自身の名前は重複チェックの対象外
                using (FormSetAlart frm = new FormSetAlart(GetNames(index), Sets[index]))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        Sets[index] = frm.Alart;
                        ShowList();
                        // ShowList cleared the rows, so the edited row is selected again at the
                        // same position.
                        ListAlart.Items[index].Selected = true;
                    }
                }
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
                if (ListAlart.SelectedIndices.Count <= 0)
                    return;
                int index = ListAlart.SelectedIndices[0];
                if (MessageBox.Show(string.Format("「{0}」を削除しますか？", Sets[index].Name), AplSet.AplName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                // Removing an entry shifts the later entries down by one, and the ShowList call
                // that follows keeps the rows aligned with them.
                Sets.RemoveAt(index);
                ShowList();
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
                // 保存に失敗した場合は閉じない
                if (AlartManager.Save(Sets))
                    this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }
    }
}

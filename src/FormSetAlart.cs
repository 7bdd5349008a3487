/*
 * Edits one alert condition in a modal dialog. The caller passes the names already in use and, to
 * edit, an existing alert, whose Clone() result is kept in Alart. On load the map list is filled
 * from CounterData.Maps, and each map change refills the area list with that map's areas. Edit
 * mode then reselects the saved map and area by their displayed text, while add mode proposes an
 * unused name. The sound check box and radio buttons keep the sound controls enabled together. OK
 * validates the input, builds a new Alart from the controls and sets DialogResult.OK for the
 * caller to read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    public partial class FormSetAlart : Form
    {
        /// <summary>
        /// True only when the constructor got a null alert; readonly, so it is fixed for the life
        /// of the form.
        /// </summary>
        private readonly bool ModeAdd;                        // 追加/編集モード
        /// <summary>
        /// In edit mode this starts as the clone that Load copies into the controls. ButtonOK_Click
        /// replaces it with a new object, so in add mode it stays null until OK passes validation.
        /// </summary>
        public AlartManager.AlartSet Alart = null;            // 通知条件  IN/OUT
        /// <summary>
        /// The reference the caller passed, not a copy. OK refuses any name in it, and the default
        /// name generator skips those names.
        /// </summary>
        private readonly List<string> Names;                  // 通知名       IN

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormSetAlart(List<string> names, AlartManager.AlartSet alart = null)
        {
            // Must run first, because InitializeComponent sets Text to the bare title, which the
            // line below then extends.
            InitializeComponent();

            Names = names;
            if (alart == null)
                ModeAdd = true;
            else
                Alart = alart.Clone();

            // Appends the add or edit word, chosen by whether an alert was passed in.
            Text = "アラート設定" + (ModeAdd ? "追加" : "編集");
        }

        /// <summary>
        /// フォーム Load
        /// </summary>
        private void FormAlartSet_Load(object sender, EventArgs e)
        {
            try
            {
                // コンボボックス（マップ）成分を設定
                ComboMap.SelectedIndex = -1;
                ComboMap.Items.Clear();
                // The items are Map objects, so the combo shows their ToString text, which the
                // edit branch compares with area.MapName.
                foreach (Map map in CounterData.Maps)
                    ComboMap.Items.Add(map);
                if (ComboMap.Items.Count > 0)
                    ComboMap.SelectedIndex = 0;
                // Called directly because with no maps the index never changes, so no event would
                // clear the area list.
                ComboMap_SelectedIndexChanged(null, null);

                // 編集モードの場合
                if (Alart != null)
                {
                    // 項目を設定
                    TextName.Text = Alart.Name;
                    // Selecting -1 and then a match each raise SelectedIndexChanged, which refills
                    // ComboArea for that map. If the saved area's map is not found, no map stays
                    // selected.
                    ComboMap.SelectedIndex = -1;
                    // The null checks below cover a lookup that finds no area. In that case
                    // neither combo gets a selection, and OK later asks for a map.
                    Area area = CounterData.GetAreaByNum(Alart.AreaNum);
                    // Compares by text, so when names repeat the last matching item wins.
                    for (int i = 0; i < ComboMap.Items.Count; i++)
                        if (area != null && area.MapName == ComboMap.Items[i].ToString())
                            ComboMap.SelectedIndex = i;
                    // Cleared so that an area name missing from the refilled list leaves nothing
                    // selected rather than the auto-selected first area.
                    ComboArea.SelectedIndex = -1;
                    for (int i = 0; i < ComboArea.Items.Count; i++)
                        if (area != null && area.Name == ComboArea.Items[i].ToString())
                            ComboArea.SelectedIndex = i;
                    // Checking RadioOccupancy unchecks RadioCount through their shared panel.
                    // False leaves the designer default, RadioCount, checked.
                    RadioOccupancy.Checked = Alart.Occupancy;
                    // NumericUpDown throws when the value is outside 0 to 9999. The catch then
                    // reports it, and the later fields keep their defaults.
                    NumThreshold.Value = Alart.Threshold;
                    RadioLess.Checked = !Alart.Greater;
                    CheckSound.Checked = Alart.Sound;
                    CheckSoundRepeat.Checked = Alart.SoundRepeat;
                    // 0 means a sound file and 1 to 4 the preset sounds; any other value falls
                    // back to sound 1, the same default ButtonOK_Click uses.
                    if (Alart.SoundNum.Equals(0))
                        RadioSoundFile.Checked = true;
                    else if (Alart.SoundNum.Equals(1))
                        RadioSound1.Checked = true;
                    else if (Alart.SoundNum.Equals(2))
                        RadioSound2.Checked = true;
                    else if (Alart.SoundNum.Equals(3))
                        RadioSound3.Checked = true;
                    else if (Alart.SoundNum.Equals(4))
                        RadioSound4.Checked = true;
                    else
                        RadioSound1.Checked = true;
                    TextSoundFile.Text = Alart.SoundFile;
                    // Allowed range is 0 to 3600; the label says 0 keeps the dialog shown.
                    NumTime.Value = Alart.Time;
                    TextMsg.Text = Alart.Msg;
                }

                // 新規モードの場合
                else
                {
                    // 初期設定
                    for (int i = 1; i < 9999; i++)
                    {
                        // Takes the lowest free number. For example, with 通知1 and 通知2 taken, this
                        // yields 通知3. If 1 to 9998 are all taken, the name stays empty and OK asks
                        // for one.
                        string name = string.Format("通知{0}", i);
                        if (!Names.Contains(name))
                        {
                            TextName.Text = name;
                            break;
                        }
                    }
                    if (ComboMap.Items.Count > 0)
                        ComboMap.SelectedIndex = 0;
                    if (ComboArea.Items.Count > 0)
                        ComboArea.SelectedIndex = 0;
                    // Default display time of 10 seconds for a new alert.
                    NumTime.Value = 10;
                }
            }
            catch (Exception ex)
            {
                // The form still opens, with whatever fields were set before the failure.
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// コンボボックス（マップ）インデックス変更時処理
        /// </summary>
        private void ComboMap_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so areas of the previously selected map never remain.
                ComboArea.Items.Clear();
                ComboArea.SelectedIndex = -1;
                // The type pattern also rejects a null selection, so index -1 leaves the area list
                // empty.
                if (ComboMap.SelectedItem is Map map)
                {
                    foreach (Area area in CounterData.GetAreasInMap(map.MapNum))
                        ComboArea.Items.Add(area);
                }

                // Auto-selects the first area so a map with areas always has one chosen.
                if (ComboArea.Items.Count > 0)
                    ComboArea.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// 通知テスト ボタン押下時処理
        /// </summary>
        private void ButtonDlgTest_Click(object sender, EventArgs e)
        {
            try
            {
                // Same file checks as OK, so the preview never starts with a missing sound file.
                if (CheckSound.Checked && RadioSoundFile.Checked && string.IsNullOrEmpty(TextSoundFile.Text))
                {
                    MessageBox.Show("ファイル名を入力してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TextSoundFile.Focus();
                    return;
                }
                if (CheckSound.Checked && RadioSoundFile.Checked && !File.Exists(TextSoundFile.Text))
                {
                    MessageBox.Show("ファイルが読み込めません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TextSoundFile.Focus();
                    return;
                }

                // All five sound radios share GroupDlg, so only one is checked. Falling through to
                // 0 therefore means the file option, matching the numbers that OK stores.
                using (FormAlart dlg = new FormAlart(
                    TextName.Text, CommonFunc.GetAiboxTime(), TextMsg.Text, (int)NumTime.Value,
                        CheckSound.Checked, CheckSoundRepeat.Checked,
                            RadioSound1.Checked ? 1 : RadioSound2.Checked ? 2 : RadioSound3.Checked ? 3 : RadioSound4.Checked ? 4 : 0,
                                TextSoundFile.Text))
                {
                    // Modal preview only; nothing is saved, and the using block disposes the
                    // dialog.
                    dlg.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// チェックボックス（サウンド）チェック変更時処理
        /// </summary>
        private void CheckSound_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The chained assignment copies CheckSound.Checked into every sound control except
                // the file path and browse button.
                RadioSoundFile.Enabled = RadioSound1.Enabled = RadioSound2.Enabled = RadioSound3.Enabled =
                    RadioSound4.Enabled = CheckSoundRepeat.Enabled = CheckSound.Checked;
                // Those two depend on both the check box and the radio, and toggling the check box
                // raises no radio event, so it is re-evaluated here.
                RadioSound_CheckedChanged(null, null);
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// ラジオボタン（サウンド）チェック変更時処理
        /// </summary>
        private void RadioSound_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The path box and browse button are usable only when sound is on and the file
                // option is chosen.
                TextSoundFile.Enabled = ButtonSoundFile.Enabled = CheckSound.Checked && RadioSoundFile.Checked;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// ”ボタン（サウンドファイル選択ボタン） 押下時処理
        /// </summary>
        private void ButtonSoundFile_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    // Lists audio extensions first and all files as a second choice.
                    dlg.Filter = "音声ファイル (*.mp3;*.wav;*.flac)|*.mp3;*.wav;*.flac|すべてのファイル (*.*)|*.*";
                    dlg.Title = "音声ファイルを選択してください";
                    dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
                    // The path is replaced only on OK; cancelling keeps the current text.
                    if (dlg.ShowDialog(this).Equals(DialogResult.OK))
                        TextSoundFile.Text = dlg.FileName;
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
                // チェック
                if (string.IsNullOrEmpty(TextName.Text))
                {
                    MessageBox.Show("名前を入力してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TextName.Focus();
                    return;
                }
                // An exact, case-sensitive List.Contains match against the caller's list.
                if (Names.Contains(TextName.Text))
                {
                    MessageBox.Show("名前が重複しています。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TextName.Focus();
                    return;
                }
                // A DropDownList combo has empty Text when nothing is selected, as after an
                // unmatched edit.
                if (string.IsNullOrEmpty(ComboMap.Text))
                {
                    MessageBox.Show("マップを指定してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ComboMap.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(ComboArea.Text))
                {
                    MessageBox.Show("エリアを指定してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ComboArea.Focus();
                    return;
                }
                if (CheckSound.Checked && RadioSoundFile.Checked && string.IsNullOrEmpty(TextSoundFile.Text))
                {
                    MessageBox.Show("ファイル名を入力してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TextSoundFile.Focus();
                    return;
                }
                if (CheckSound.Checked && RadioSoundFile.Checked && !File.Exists(TextSoundFile.Text))
                {
                    MessageBox.Show("ファイルが読み込めません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TextSoundFile.Focus();
                    return;
                }

                // DialogResult == OK
                Alart = new AlartManager.AlartSet
                {
                    Name = TextName.Text,
                    AreaNum = ((Area)ComboArea.SelectedItem).AreaNum,
                    Occupancy = RadioOccupancy.Checked,
                    Threshold = (int)NumThreshold.Value,
                    Greater = RadioGreater.Checked,
                    Sound = CheckSound.Checked,
                    SoundRepeat = CheckSoundRepeat.Checked,
                    SoundNum = RadioSoundFile.Checked ? 0 : RadioSound1.Checked ? 1 :
                        RadioSound2.Checked ? 2 : RadioSound3.Checked ? 3 : RadioSound4.Checked ? 4 : 1,
                    SoundFile = TextSoundFile.Text,
                    Time = (int)NumTime.Value,
                    Msg = TextMsg.Text
                };
                // On a modal form this closes the dialog. Every failed check returns earlier, so
                // the dialog stays open and Alart is unchanged.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception, including an invalid cast of the selected area, leaves
                // DialogResult unset, and the form stays open.
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }
    }
}

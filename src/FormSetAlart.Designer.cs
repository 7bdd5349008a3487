using System.ComponentModel;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    partial class FormSetAlart
    {
        private IContainer components = null;
        private Button ButtonCancel;
        private Button ButtonOK;
        private Label LabelName;
        private Label LabelMap;
        private Label LabelKind;
        private Label LabelTime;
        private Label LabelMsg;
        private TextBox TextName;
        private TextBox TextMsg;
        private ComboBox ComboMap;
        private ComboBox ComboArea;
        private NumericUpDown NumTime;
        private Label LabelTime2;
        private Button ButtonDlgTest;
        private RadioButton RadioSound1;
        private RadioButton RadioSound2;
        private RadioButton RadioSound3;
        private RadioButton RadioSound4;
        private RadioButton RadioSoundFile;
        private CheckBox CheckSound;
        private CheckBox CheckSoundRepeat;
        private TextBox TextSoundFile;
        private Button ButtonSoundFile;
        private GroupBox GroupDlg;
        private GroupBox groupBox1;
        private NumericUpDown NumThreshold;
        private Panel PanelCondition;
        private RadioButton RadioCount;
        private RadioButton RadioOccupancy;
        private Panel PanelThreshold;
        private RadioButton RadioGreater;
        private RadioButton RadioLess;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ButtonCancel = new Button();
            ButtonOK = new Button();
            LabelName = new Label();
            LabelMap = new Label();
            LabelKind = new Label();
            LabelTime = new Label();
            LabelMsg = new Label();
            TextName = new TextBox();
            TextMsg = new TextBox();
            ComboMap = new ComboBox();
            ComboArea = new ComboBox();
            NumTime = new NumericUpDown();
            LabelTime2 = new Label();
            ButtonDlgTest = new Button();
            RadioSound1 = new RadioButton();
            RadioSound2 = new RadioButton();
            RadioSound3 = new RadioButton();
            RadioSound4 = new RadioButton();
            RadioSoundFile = new RadioButton();
            CheckSound = new CheckBox();
            CheckSoundRepeat = new CheckBox();
            TextSoundFile = new TextBox();
            ButtonSoundFile = new Button();
            GroupDlg = new GroupBox();
            groupBox1 = new GroupBox();
            NumThreshold = new NumericUpDown();
            PanelCondition = new Panel();
            RadioCount = new RadioButton();
            RadioOccupancy = new RadioButton();
            PanelThreshold = new Panel();
            RadioGreater = new RadioButton();
            RadioLess = new RadioButton();
            ((System.ComponentModel.ISupportInitialize)NumTime).BeginInit();
            GroupDlg.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NumThreshold).BeginInit();
            PanelCondition.SuspendLayout();
            PanelThreshold.SuspendLayout();
            SuspendLayout();
            // 
            // ButtonCancel
            // 
            ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.Location = new System.Drawing.Point(400, 426);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new System.Drawing.Size(84, 28);
            ButtonCancel.TabIndex = 2;
            ButtonCancel.Text = "キャンセル";
            ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonOK.Location = new System.Drawing.Point(488, 426);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new System.Drawing.Size(84, 28);
            ButtonOK.TabIndex = 3;
            ButtonOK.Text = "OK";
            ButtonOK.UseVisualStyleBackColor = true;
            ButtonOK.Click += ButtonOK_Click;
            // 
            // LabelName
            // 
            LabelName.AutoSize = true;
            LabelName.Location = new System.Drawing.Point(18, 27);
            LabelName.Name = "LabelName";
            LabelName.Size = new System.Drawing.Size(32, 18);
            LabelName.TabIndex = 0;
            LabelName.Text = "名称";
            // 
            // LabelMap
            // 
            LabelMap.AutoSize = true;
            LabelMap.Location = new System.Drawing.Point(6, 59);
            LabelMap.Name = "LabelMap";
            LabelMap.Size = new System.Drawing.Size(44, 18);
            LabelMap.TabIndex = 0;
            LabelMap.Text = "マップ";
            // 
            // LabelKind
            // 
            LabelKind.AutoSize = true;
            LabelKind.Location = new System.Drawing.Point(6, 92);
            LabelKind.Name = "LabelKind";
            LabelKind.Size = new System.Drawing.Size(44, 18);
            LabelKind.TabIndex = 0;
            LabelKind.Text = "エリア";
            // 
            // LabelTime
            // 
            LabelTime.AutoSize = true;
            LabelTime.Location = new System.Drawing.Point(18, 23);
            LabelTime.Name = "LabelTime";
            LabelTime.Size = new System.Drawing.Size(56, 18);
            LabelTime.TabIndex = 0;
            LabelTime.Text = "表示時間";
            // 
            // LabelMsg
            // 
            LabelMsg.AutoSize = true;
            LabelMsg.Location = new System.Drawing.Point(6, 115);
            LabelMsg.Name = "LabelMsg";
            LabelMsg.Size = new System.Drawing.Size(68, 18);
            LabelMsg.TabIndex = 0;
            LabelMsg.Text = "メッセージ";
            // 
            // TextName
            // 
            TextName.Location = new System.Drawing.Point(56, 24);
            TextName.MaxLength = 40;
            TextName.Name = "TextName";
            TextName.Size = new System.Drawing.Size(250, 25);
            TextName.TabIndex = 1;
            // 
            // TextMsg
            // 
            TextMsg.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TextMsg.Location = new System.Drawing.Point(80, 112);
            TextMsg.MaxLength = 400;
            TextMsg.Multiline = true;
            TextMsg.Name = "TextMsg";
            TextMsg.ScrollBars = ScrollBars.Both;
            TextMsg.Size = new System.Drawing.Size(471, 80);
            TextMsg.TabIndex = 11;
            // 
            // ComboMap
            // 
            ComboMap.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboMap.FormattingEnabled = true;
            ComboMap.Location = new System.Drawing.Point(56, 56);
            ComboMap.Name = "ComboMap";
            ComboMap.Size = new System.Drawing.Size(250, 26);
            ComboMap.TabIndex = 2;
            ComboMap.SelectedIndexChanged += ComboMap_SelectedIndexChanged;
            // 
            // ComboArea
            // 
            ComboArea.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboArea.FormattingEnabled = true;
            ComboArea.Location = new System.Drawing.Point(56, 89);
            ComboArea.Name = "ComboArea";
            ComboArea.Size = new System.Drawing.Size(250, 26);
            ComboArea.TabIndex = 3;
            // 
            // NumTime
            // 
            NumTime.Location = new System.Drawing.Point(80, 21);
            NumTime.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            NumTime.Name = "NumTime";
            NumTime.Size = new System.Drawing.Size(54, 25);
            NumTime.TabIndex = 1;
            // 
            // LabelTime2
            // 
            LabelTime2.AutoSize = true;
            LabelTime2.Location = new System.Drawing.Point(140, 23);
            LabelTime2.Name = "LabelTime2";
            LabelTime2.Size = new System.Drawing.Size(195, 18);
            LabelTime2.TabIndex = 0;
            LabelTime2.Text = "秒（※0にすると表示し続けます）";
            // 
            // ButtonDlgTest
            // 
            ButtonDlgTest.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonDlgTest.Location = new System.Drawing.Point(465, 198);
            ButtonDlgTest.Name = "ButtonDlgTest";
            ButtonDlgTest.Size = new System.Drawing.Size(84, 28);
            ButtonDlgTest.TabIndex = 12;
            ButtonDlgTest.Text = "テスト";
            ButtonDlgTest.UseVisualStyleBackColor = true;
            ButtonDlgTest.Click += ButtonDlgTest_Click;
            // 
            // RadioSound1
            // 
            RadioSound1.AutoSize = true;
            RadioSound1.Checked = true;
            RadioSound1.Enabled = false;
            RadioSound1.Location = new System.Drawing.Point(161, 53);
            RadioSound1.Name = "RadioSound1";
            RadioSound1.Size = new System.Drawing.Size(81, 22);
            RadioSound1.TabIndex = 4;
            RadioSound1.TabStop = true;
            RadioSound1.Text = "サウンド1";
            RadioSound1.UseVisualStyleBackColor = true;
            RadioSound1.CheckedChanged += RadioSound_CheckedChanged;
            // 
            // RadioSound2
            // 
            RadioSound2.AutoSize = true;
            RadioSound2.Enabled = false;
            RadioSound2.Location = new System.Drawing.Point(248, 53);
            RadioSound2.Name = "RadioSound2";
            RadioSound2.Size = new System.Drawing.Size(81, 22);
            RadioSound2.TabIndex = 5;
            RadioSound2.Text = "サウンド2";
            RadioSound2.UseVisualStyleBackColor = true;
            RadioSound2.CheckedChanged += RadioSound_CheckedChanged;
            // 
            // RadioSound3
            // 
            RadioSound3.AutoSize = true;
            RadioSound3.Enabled = false;
            RadioSound3.Location = new System.Drawing.Point(335, 53);
            RadioSound3.Name = "RadioSound3";
            RadioSound3.Size = new System.Drawing.Size(81, 22);
            RadioSound3.TabIndex = 6;
            RadioSound3.Text = "サウンド3";
            RadioSound3.UseVisualStyleBackColor = true;
            RadioSound3.CheckedChanged += RadioSound_CheckedChanged;
            // 
            // RadioSound4
            // 
            RadioSound4.AutoSize = true;
            RadioSound4.Enabled = false;
            RadioSound4.Location = new System.Drawing.Point(422, 53);
            RadioSound4.Name = "RadioSound4";
            RadioSound4.Size = new System.Drawing.Size(81, 22);
            RadioSound4.TabIndex = 7;
            RadioSound4.Text = "サウンド4";
            RadioSound4.UseVisualStyleBackColor = true;
            RadioSound4.CheckedChanged += RadioSound_CheckedChanged;
            // 
            // RadioSoundFile
            // 
            RadioSoundFile.AutoSize = true;
            RadioSoundFile.Enabled = false;
            RadioSoundFile.Location = new System.Drawing.Point(80, 82);
            RadioSoundFile.Name = "RadioSoundFile";
            RadioSoundFile.Size = new System.Drawing.Size(74, 22);
            RadioSoundFile.TabIndex = 8;
            RadioSoundFile.Text = "ファイル";
            RadioSoundFile.UseVisualStyleBackColor = true;
            RadioSoundFile.CheckedChanged += RadioSound_CheckedChanged;
            // 
            // CheckSound
            // 
            CheckSound.AutoSize = true;
            CheckSound.Location = new System.Drawing.Point(23, 54);
            CheckSound.Name = "CheckSound";
            CheckSound.Size = new System.Drawing.Size(51, 22);
            CheckSound.TabIndex = 2;
            CheckSound.Text = "鳴音";
            CheckSound.UseVisualStyleBackColor = true;
            CheckSound.CheckedChanged += CheckSound_CheckedChanged;
            // 
            // CheckSoundRepeat
            // 
            CheckSoundRepeat.AutoSize = true;
            CheckSoundRepeat.Enabled = false;
            CheckSoundRepeat.Location = new System.Drawing.Point(80, 54);
            CheckSoundRepeat.Name = "CheckSoundRepeat";
            CheckSoundRepeat.Size = new System.Drawing.Size(75, 22);
            CheckSoundRepeat.TabIndex = 3;
            CheckSoundRepeat.Text = "繰り返し";
            CheckSoundRepeat.UseVisualStyleBackColor = true;
            // 
            // TextSoundFile
            // 
            TextSoundFile.Enabled = false;
            TextSoundFile.Location = new System.Drawing.Point(160, 81);
            TextSoundFile.MaxLength = 500;
            TextSoundFile.Name = "TextSoundFile";
            TextSoundFile.Size = new System.Drawing.Size(337, 25);
            TextSoundFile.TabIndex = 9;
            // 
            // ButtonSoundFile
            // 
            ButtonSoundFile.Enabled = false;
            ButtonSoundFile.Location = new System.Drawing.Point(502, 78);
            ButtonSoundFile.Name = "ButtonSoundFile";
            ButtonSoundFile.Size = new System.Drawing.Size(50, 28);
            ButtonSoundFile.TabIndex = 10;
            ButtonSoundFile.Text = "選択";
            ButtonSoundFile.UseVisualStyleBackColor = true;
            ButtonSoundFile.Click += ButtonSoundFile_Click;
            // 
            // GroupDlg
            // 
            GroupDlg.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GroupDlg.Controls.Add(TextMsg);
            GroupDlg.Controls.Add(CheckSound);
            GroupDlg.Controls.Add(LabelTime);
            GroupDlg.Controls.Add(RadioSound3);
            GroupDlg.Controls.Add(LabelMsg);
            GroupDlg.Controls.Add(RadioSound4);
            GroupDlg.Controls.Add(ButtonSoundFile);
            GroupDlg.Controls.Add(RadioSound2);
            GroupDlg.Controls.Add(NumTime);
            GroupDlg.Controls.Add(RadioSoundFile);
            GroupDlg.Controls.Add(TextSoundFile);
            GroupDlg.Controls.Add(RadioSound1);
            GroupDlg.Controls.Add(LabelTime2);
            GroupDlg.Controls.Add(ButtonDlgTest);
            GroupDlg.Controls.Add(CheckSoundRepeat);
            GroupDlg.Location = new System.Drawing.Point(12, 178);
            GroupDlg.Name = "GroupDlg";
            GroupDlg.Size = new System.Drawing.Size(560, 233);
            GroupDlg.TabIndex = 1;
            GroupDlg.TabStop = false;
            GroupDlg.Text = "通知ダイアログ";
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Controls.Add(NumThreshold);
            groupBox1.Controls.Add(PanelCondition);
            groupBox1.Controls.Add(PanelThreshold);
            groupBox1.Controls.Add(LabelName);
            groupBox1.Controls.Add(LabelMap);
            groupBox1.Controls.Add(ComboArea);
            groupBox1.Controls.Add(LabelKind);
            groupBox1.Controls.Add(ComboMap);
            groupBox1.Controls.Add(TextName);
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(560, 160);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "通知条件";
            // 
            // NumThreshold
            // 
            NumThreshold.Location = new System.Drawing.Point(154, 121);
            NumThreshold.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            NumThreshold.Name = "NumThreshold";
            NumThreshold.Size = new System.Drawing.Size(54, 25);
            NumThreshold.TabIndex = 5;
            // 
            // PanelCondition
            // 
            PanelCondition.Controls.Add(RadioCount);
            PanelCondition.Controls.Add(RadioOccupancy);
            PanelCondition.Location = new System.Drawing.Point(9, 121);
            PanelCondition.Name = "PanelCondition";
            PanelCondition.Size = new System.Drawing.Size(142, 22);
            PanelCondition.TabIndex = 4;
            // 
            // RadioCount
            // 
            RadioCount.AutoSize = true;
            RadioCount.Checked = true;
            RadioCount.Location = new System.Drawing.Point(0, 0);
            RadioCount.Name = "RadioCount";
            RadioCount.Size = new System.Drawing.Size(74, 22);
            RadioCount.TabIndex = 0;
            RadioCount.TabStop = true;
            RadioCount.Text = "カウント";
            RadioCount.UseVisualStyleBackColor = true;
            // 
            // RadioOccupancy
            // 
            RadioOccupancy.AutoSize = true;
            RadioOccupancy.Location = new System.Drawing.Point(80, 0);
            RadioOccupancy.Name = "RadioOccupancy";
            RadioOccupancy.Size = new System.Drawing.Size(62, 22);
            RadioOccupancy.TabIndex = 1;
            RadioOccupancy.Text = "占有率";
            RadioOccupancy.UseVisualStyleBackColor = true;
            // 
            // PanelThreshold
            // 
            PanelThreshold.Controls.Add(RadioGreater);
            PanelThreshold.Controls.Add(RadioLess);
            PanelThreshold.Location = new System.Drawing.Point(214, 121);
            PanelThreshold.Name = "PanelThreshold";
            PanelThreshold.Size = new System.Drawing.Size(106, 22);
            PanelThreshold.TabIndex = 6;
            // 
            // RadioGreater
            // 
            RadioGreater.AutoSize = true;
            RadioGreater.Checked = true;
            RadioGreater.Location = new System.Drawing.Point(0, 0);
            RadioGreater.Name = "RadioGreater";
            RadioGreater.Size = new System.Drawing.Size(50, 22);
            RadioGreater.TabIndex = 0;
            RadioGreater.TabStop = true;
            RadioGreater.Text = "以上";
            RadioGreater.UseVisualStyleBackColor = true;
            // 
            // RadioLess
            // 
            RadioLess.AutoSize = true;
            RadioLess.Location = new System.Drawing.Point(56, 0);
            RadioLess.Name = "RadioLess";
            RadioLess.Size = new System.Drawing.Size(50, 22);
            RadioLess.TabIndex = 1;
            RadioLess.Text = "未満";
            RadioLess.UseVisualStyleBackColor = true;
            // 
            // FormSetAlart
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = ButtonCancel;
            ClientSize = new System.Drawing.Size(584, 466);
            Controls.Add(groupBox1);
            Controls.Add(GroupDlg);
            Controls.Add(ButtonCancel);
            Controls.Add(ButtonOK);
            Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormSetAlart";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "アラート設定";
            Load += FormAlartSet_Load;
            ((System.ComponentModel.ISupportInitialize)NumTime).EndInit();
            GroupDlg.ResumeLayout(false);
            GroupDlg.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)NumThreshold).EndInit();
            PanelCondition.ResumeLayout(false);
            PanelCondition.PerformLayout();
            PanelThreshold.ResumeLayout(false);
            PanelThreshold.PerformLayout();
            ResumeLayout(false);
        }
    }
}

using System.ComponentModel;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    partial class FormSetApl
    {
        private IContainer components = null;
        private Button ButtonCancel;
        private Button ButtonOK;
        private Button ButtonExport;
        private Button ButtonImport;
        private GroupBox GroupAIBox;
        private Label LabelIP;
        private TextBox TextIP;
        private Label LabelPort;
        private NumericUpDown NumPort;
        private CheckBox CheckHttps;
        private Label LabelUser;
        private TextBox TextUser;
        private Label LabelPass;
        private TextBox TextPass;
        private Label LabelRtspPort;
        private NumericUpDown NumRtspPort;
        private GroupBox GroupApl;
        private Label LabelAutoLogin;
        private ComboBox ComboAutoLogin;
        private Label LabelKeepDays;
        private NumericUpDown NumKeepDays;
        private Label LabelKeepDays2;
        private Button ButtonClearLog;
        private Label LabelStayTitle;
        private TextBox TextStayTitle;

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
            ButtonExport = new Button();
            ButtonImport = new Button();
            GroupAIBox = new GroupBox();
            LabelIP = new Label();
            TextIP = new TextBox();
            LabelPort = new Label();
            NumPort = new NumericUpDown();
            CheckHttps = new CheckBox();
            LabelUser = new Label();
            TextUser = new TextBox();
            LabelPass = new Label();
            TextPass = new TextBox();
            LabelRtspPort = new Label();
            NumRtspPort = new NumericUpDown();
            GroupApl = new GroupBox();
            LabelAutoLogin = new Label();
            ComboAutoLogin = new ComboBox();
            LabelKeepDays = new Label();
            NumKeepDays = new NumericUpDown();
            LabelKeepDays2 = new Label();
            ButtonClearLog = new Button();
            LabelStayTitle = new Label();
            TextStayTitle = new TextBox();
            ((System.ComponentModel.ISupportInitialize)NumPort).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NumRtspPort).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NumKeepDays).BeginInit();
            GroupAIBox.SuspendLayout();
            GroupApl.SuspendLayout();
            SuspendLayout();
            // 
            // ButtonCancel
            // 
            ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.Location = new System.Drawing.Point(300, 356);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new System.Drawing.Size(84, 28);
            ButtonCancel.TabIndex = 4;
            ButtonCancel.Text = "キャンセル";
            ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonOK.Location = new System.Drawing.Point(388, 356);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new System.Drawing.Size(84, 28);
            ButtonOK.TabIndex = 5;
            ButtonOK.Text = "OK";
            ButtonOK.UseVisualStyleBackColor = true;
            ButtonOK.Click += ButtonOK_Click;
            // 
            // ButtonExport
            // 
            ButtonExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ButtonExport.Location = new System.Drawing.Point(12, 356);
            ButtonExport.Name = "ButtonExport";
            ButtonExport.Size = new System.Drawing.Size(100, 28);
            ButtonExport.TabIndex = 2;
            ButtonExport.Text = "エクスポート";
            ButtonExport.UseVisualStyleBackColor = true;
            ButtonExport.Click += ButtonExport_Click;
            // 
            // ButtonImport
            // 
            ButtonImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ButtonImport.Location = new System.Drawing.Point(116, 356);
            ButtonImport.Name = "ButtonImport";
            ButtonImport.Size = new System.Drawing.Size(100, 28);
            ButtonImport.TabIndex = 3;
            ButtonImport.Text = "インポート";
            ButtonImport.UseVisualStyleBackColor = true;
            ButtonImport.Click += ButtonImport_Click;
            // 
            // GroupAIBox
            // 
            GroupAIBox.Controls.Add(LabelIP);
            GroupAIBox.Controls.Add(TextIP);
            GroupAIBox.Controls.Add(LabelPort);
            GroupAIBox.Controls.Add(NumPort);
            GroupAIBox.Controls.Add(CheckHttps);
            GroupAIBox.Controls.Add(LabelUser);
            GroupAIBox.Controls.Add(TextUser);
            GroupAIBox.Controls.Add(LabelPass);
            GroupAIBox.Controls.Add(TextPass);
            GroupAIBox.Controls.Add(LabelRtspPort);
            GroupAIBox.Controls.Add(NumRtspPort);
            GroupAIBox.Location = new System.Drawing.Point(12, 12);
            GroupAIBox.Name = "GroupAIBox";
            GroupAIBox.Size = new System.Drawing.Size(460, 192);
            GroupAIBox.TabIndex = 0;
            GroupAIBox.TabStop = false;
            GroupAIBox.Text = "AI BOX接続設定";
            // 
            // LabelIP
            // 
            LabelIP.AutoSize = true;
            LabelIP.Location = new System.Drawing.Point(12, 27);
            LabelIP.Name = "LabelIP";
            LabelIP.Size = new System.Drawing.Size(64, 18);
            LabelIP.TabIndex = 0;
            LabelIP.Text = "IPアドレス";
            // 
            // TextIP
            // 
            TextIP.Location = new System.Drawing.Point(160, 24);
            TextIP.MaxLength = 100;
            TextIP.Name = "TextIP";
            TextIP.Size = new System.Drawing.Size(200, 25);
            TextIP.TabIndex = 1;
            // 
            // LabelPort
            // 
            LabelPort.AutoSize = true;
            LabelPort.Location = new System.Drawing.Point(12, 59);
            LabelPort.Name = "LabelPort";
            LabelPort.Size = new System.Drawing.Size(40, 18);
            LabelPort.TabIndex = 2;
            LabelPort.Text = "ポート";
            // 
            // NumPort
            // 
            NumPort.Location = new System.Drawing.Point(160, 56);
            NumPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            NumPort.Name = "NumPort";
            NumPort.Size = new System.Drawing.Size(80, 25);
            NumPort.TabIndex = 3;
            // 
            // CheckHttps
            // 
            CheckHttps.AutoSize = true;
            CheckHttps.Location = new System.Drawing.Point(256, 57);
            CheckHttps.Name = "CheckHttps";
            CheckHttps.Size = new System.Drawing.Size(64, 22);
            CheckHttps.TabIndex = 4;
            CheckHttps.Text = "HTTPS";
            CheckHttps.UseVisualStyleBackColor = true;
            // 
            // LabelUser
            // 
            LabelUser.AutoSize = true;
            LabelUser.Location = new System.Drawing.Point(12, 91);
            LabelUser.Name = "LabelUser";
            LabelUser.Size = new System.Drawing.Size(66, 18);
            LabelUser.TabIndex = 5;
            LabelUser.Text = "ユーザーID";
            // 
            // TextUser
            // 
            TextUser.Location = new System.Drawing.Point(160, 88);
            TextUser.MaxLength = 100;
            TextUser.Name = "TextUser";
            TextUser.Size = new System.Drawing.Size(200, 25);
            TextUser.TabIndex = 6;
            // 
            // LabelPass
            // 
            LabelPass.AutoSize = true;
            LabelPass.Location = new System.Drawing.Point(12, 123);
            LabelPass.Name = "LabelPass";
            LabelPass.Size = new System.Drawing.Size(62, 18);
            LabelPass.TabIndex = 7;
            LabelPass.Text = "パスワード";
            // 
            // TextPass
            // 
            TextPass.Location = new System.Drawing.Point(160, 120);
            TextPass.MaxLength = 100;
            TextPass.Name = "TextPass";
            TextPass.Size = new System.Drawing.Size(200, 25);
            TextPass.TabIndex = 8;
            TextPass.UseSystemPasswordChar = true;
            // 
            // LabelRtspPort
            // 
            LabelRtspPort.AutoSize = true;
            LabelRtspPort.Location = new System.Drawing.Point(12, 155);
            LabelRtspPort.Name = "LabelRtspPort";
            LabelRtspPort.Size = new System.Drawing.Size(72, 18);
            LabelRtspPort.TabIndex = 9;
            LabelRtspPort.Text = "RTSPポート";
            // 
            // NumRtspPort
            // 
            NumRtspPort.Location = new System.Drawing.Point(160, 152);
            NumRtspPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            NumRtspPort.Name = "NumRtspPort";
            NumRtspPort.Size = new System.Drawing.Size(80, 25);
            NumRtspPort.TabIndex = 10;
            // 
            // GroupApl
            // 
            GroupApl.Controls.Add(LabelAutoLogin);
            GroupApl.Controls.Add(ComboAutoLogin);
            GroupApl.Controls.Add(LabelKeepDays);
            GroupApl.Controls.Add(NumKeepDays);
            GroupApl.Controls.Add(LabelKeepDays2);
            GroupApl.Controls.Add(ButtonClearLog);
            GroupApl.Controls.Add(LabelStayTitle);
            GroupApl.Controls.Add(TextStayTitle);
            GroupApl.Location = new System.Drawing.Point(12, 210);
            GroupApl.Name = "GroupApl";
            GroupApl.Size = new System.Drawing.Size(460, 130);
            GroupApl.TabIndex = 1;
            GroupApl.TabStop = false;
            GroupApl.Text = "アプリケーション";
            // 
            // LabelAutoLogin
            // 
            LabelAutoLogin.AutoSize = true;
            LabelAutoLogin.Location = new System.Drawing.Point(12, 27);
            LabelAutoLogin.Name = "LabelAutoLogin";
            LabelAutoLogin.Size = new System.Drawing.Size(78, 18);
            LabelAutoLogin.TabIndex = 0;
            LabelAutoLogin.Text = "自動ログイン";
            // 
            // ComboAutoLogin
            // 
            ComboAutoLogin.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboAutoLogin.FormattingEnabled = true;
            ComboAutoLogin.Location = new System.Drawing.Point(160, 24);
            ComboAutoLogin.Name = "ComboAutoLogin";
            ComboAutoLogin.Size = new System.Drawing.Size(200, 26);
            ComboAutoLogin.TabIndex = 1;
            // 
            // LabelKeepDays
            // 
            LabelKeepDays.AutoSize = true;
            LabelKeepDays.Location = new System.Drawing.Point(12, 60);
            LabelKeepDays.Name = "LabelKeepDays";
            LabelKeepDays.Size = new System.Drawing.Size(130, 18);
            LabelKeepDays.TabIndex = 2;
            LabelKeepDays.Text = "カウントログ保存日数";
            // 
            // NumKeepDays
            // 
            NumKeepDays.Location = new System.Drawing.Point(160, 57);
            NumKeepDays.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            NumKeepDays.Name = "NumKeepDays";
            NumKeepDays.Size = new System.Drawing.Size(80, 25);
            NumKeepDays.TabIndex = 3;
            // 
            // LabelKeepDays2
            // 
            LabelKeepDays2.AutoSize = true;
            LabelKeepDays2.Location = new System.Drawing.Point(246, 60);
            LabelKeepDays2.Name = "LabelKeepDays2";
            LabelKeepDays2.Size = new System.Drawing.Size(20, 18);
            LabelKeepDays2.TabIndex = 4;
            LabelKeepDays2.Text = "日";
            // 
            // ButtonClearLog
            // 
            ButtonClearLog.Location = new System.Drawing.Point(320, 55);
            ButtonClearLog.Name = "ButtonClearLog";
            ButtonClearLog.Size = new System.Drawing.Size(128, 28);
            ButtonClearLog.TabIndex = 5;
            ButtonClearLog.Text = "カウントログ削除";
            ButtonClearLog.UseVisualStyleBackColor = true;
            ButtonClearLog.Click += ButtonClearLog_Click;
            // 
            // LabelStayTitle
            // 
            LabelStayTitle.AutoSize = true;
            LabelStayTitle.Location = new System.Drawing.Point(12, 93);
            LabelStayTitle.Name = "LabelStayTitle";
            LabelStayTitle.Size = new System.Drawing.Size(104, 18);
            LabelStayTitle.TabIndex = 6;
            LabelStayTitle.Text = "滞在数のタイトル";
            // 
            // TextStayTitle
            // 
            TextStayTitle.Location = new System.Drawing.Point(160, 90);
            TextStayTitle.MaxLength = 40;
            TextStayTitle.Name = "TextStayTitle";
            TextStayTitle.Size = new System.Drawing.Size(200, 25);
            TextStayTitle.TabIndex = 7;
            // 
            // FormSetApl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = ButtonCancel;
            ClientSize = new System.Drawing.Size(484, 396);
            Controls.Add(GroupAIBox);
            Controls.Add(GroupApl);
            Controls.Add(ButtonExport);
            Controls.Add(ButtonImport);
            Controls.Add(ButtonCancel);
            Controls.Add(ButtonOK);
            Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormSetApl";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "アプリケーション設定";
            ((System.ComponentModel.ISupportInitialize)NumPort).EndInit();
            ((System.ComponentModel.ISupportInitialize)NumRtspPort).EndInit();
            ((System.ComponentModel.ISupportInitialize)NumKeepDays).EndInit();
            GroupAIBox.ResumeLayout(false);
            GroupAIBox.PerformLayout();
            GroupApl.ResumeLayout(false);
            GroupApl.PerformLayout();
            ResumeLayout(false);
        }
    }
}

using System.ComponentModel;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    partial class FormEditUser
    {
        private IContainer components = null;
        private Button ButtonCancel;
        private Button ButtonOK;
        private Label LabelID;
        private Label LabelPass;
        private TextBox TextID;
        private TextBox TextPass;
        private CheckBox CheckAdmin;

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
            LabelID = new Label();
            LabelPass = new Label();
            TextID = new TextBox();
            TextPass = new TextBox();
            CheckAdmin = new CheckBox();
            SuspendLayout();
            // 
            // ButtonCancel
            // 
            ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.Location = new System.Drawing.Point(188, 126);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new System.Drawing.Size(84, 28);
            ButtonCancel.TabIndex = 5;
            ButtonCancel.Text = "キャンセル";
            ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonOK.Location = new System.Drawing.Point(276, 126);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new System.Drawing.Size(84, 28);
            ButtonOK.TabIndex = 6;
            ButtonOK.Text = "OK";
            ButtonOK.UseVisualStyleBackColor = true;
            ButtonOK.Click += ButtonOK_Click;
            // 
            // LabelID
            // 
            LabelID.AutoSize = true;
            LabelID.Location = new System.Drawing.Point(12, 19);
            LabelID.Name = "LabelID";
            LabelID.Size = new System.Drawing.Size(66, 18);
            LabelID.TabIndex = 0;
            LabelID.Text = "ユーザーID";
            // 
            // LabelPass
            // 
            LabelPass.AutoSize = true;
            LabelPass.Location = new System.Drawing.Point(12, 55);
            LabelPass.Name = "LabelPass";
            LabelPass.Size = new System.Drawing.Size(62, 18);
            LabelPass.TabIndex = 2;
            LabelPass.Text = "パスワード";
            // 
            // TextID
            // 
            TextID.Location = new System.Drawing.Point(110, 16);
            TextID.MaxLength = 40;
            TextID.Name = "TextID";
            TextID.Size = new System.Drawing.Size(250, 25);
            TextID.TabIndex = 1;
            // 
            // TextPass
            // 
            TextPass.Location = new System.Drawing.Point(110, 52);
            TextPass.MaxLength = 40;
            TextPass.Name = "TextPass";
            TextPass.Size = new System.Drawing.Size(250, 25);
            TextPass.TabIndex = 3;
            TextPass.UseSystemPasswordChar = true;
            // 
            // CheckAdmin
            // 
            CheckAdmin.AutoSize = true;
            CheckAdmin.Location = new System.Drawing.Point(110, 88);
            CheckAdmin.Name = "CheckAdmin";
            CheckAdmin.Size = new System.Drawing.Size(63, 22);
            CheckAdmin.TabIndex = 4;
            CheckAdmin.Text = "管理者";
            CheckAdmin.UseVisualStyleBackColor = true;
            // 
            // FormEditUser
            // 
            AcceptButton = ButtonOK;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = ButtonCancel;
            ClientSize = new System.Drawing.Size(372, 166);
            Controls.Add(LabelID);
            Controls.Add(TextID);
            Controls.Add(LabelPass);
            Controls.Add(TextPass);
            Controls.Add(CheckAdmin);
            Controls.Add(ButtonCancel);
            Controls.Add(ButtonOK);
            Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormEditUser";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ユーザー";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

using System.ComponentModel;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    partial class FormLogin
    {
        private IContainer components = null;
        private Button ButtonCancel;
        private Button ButtonOK;
        private Label LabelID;
        private Label LabelPass;
        private TextBox TextID;
        private TextBox TextPass;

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
            SuspendLayout();
            // 
            // ButtonCancel
            // 
            ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.Location = new System.Drawing.Point(188, 96);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new System.Drawing.Size(84, 28);
            ButtonCancel.TabIndex = 5;
            ButtonCancel.Text = "キャンセル";
            ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonOK.Location = new System.Drawing.Point(276, 96);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new System.Drawing.Size(84, 28);
            ButtonOK.TabIndex = 4;
            ButtonOK.Text = "ログイン";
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
            // FormLogin
            // 
            AcceptButton = ButtonOK;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = ButtonCancel;
            ClientSize = new System.Drawing.Size(372, 136);
            Controls.Add(LabelID);
            Controls.Add(TextID);
            Controls.Add(LabelPass);
            Controls.Add(TextPass);
            Controls.Add(ButtonOK);
            Controls.Add(ButtonCancel);
            Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormLogin";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ログイン";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

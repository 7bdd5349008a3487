using System.ComponentModel;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    partial class FormConnectionAlart
    {
        private IContainer components = null;
        private PictureBox PictureIcon;
        private Label LabelMsg;
        private Button ButtonClose;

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
            PictureIcon = new PictureBox();
            LabelMsg = new Label();
            ButtonClose = new Button();
            ((ISupportInitialize)PictureIcon).BeginInit();
            SuspendLayout();
            // 
            // PictureIcon
            // 
            PictureIcon.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
            PictureIcon.Location = new System.Drawing.Point(24, 28);
            PictureIcon.Name = "PictureIcon";
            PictureIcon.Size = new System.Drawing.Size(32, 32);
            PictureIcon.TabIndex = 0;
            PictureIcon.TabStop = false;
            // 
            // LabelMsg
            // 
            LabelMsg.AutoSize = true;
            LabelMsg.Font = new System.Drawing.Font("メイリオ", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LabelMsg.Location = new System.Drawing.Point(72, 24);
            LabelMsg.Name = "LabelMsg";
            LabelMsg.Size = new System.Drawing.Size(300, 48);
            LabelMsg.TabIndex = 1;
            LabelMsg.Text = "AI BOXとの接続が切断されました。\r\n接続の復旧を待っています…";
            // 
            // ButtonClose
            // 
            ButtonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonClose.Location = new System.Drawing.Point(288, 96);
            ButtonClose.Name = "ButtonClose";
            ButtonClose.Size = new System.Drawing.Size(84, 28);
            ButtonClose.TabIndex = 2;
            ButtonClose.Text = "閉じる";
            ButtonClose.UseVisualStyleBackColor = true;
            ButtonClose.Click += ButtonClose_Click;
            // 
            // FormConnectionAlart
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = ButtonClose;
            ClientSize = new System.Drawing.Size(384, 136);
            Controls.Add(PictureIcon);
            Controls.Add(LabelMsg);
            Controls.Add(ButtonClose);
            Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormConnectionAlart";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "AI BOX接続断";
            FormClosed += FormConnectionAlart_FormClosed;
            ((ISupportInitialize)PictureIcon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

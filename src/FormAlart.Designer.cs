using System.ComponentModel;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    partial class FormAlart
    {
        private IContainer components = null;
        private Label LabelName;
        private Label LabelLine;
        private TextBox TextMsg;
        private Button ButtonClose;
        private Timer TimerClose;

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
            components = new Container();
            LabelName = new Label();
            LabelLine = new Label();
            TextMsg = new TextBox();
            ButtonClose = new Button();
            TimerClose = new Timer(components);
            SuspendLayout();
            // 
            // LabelName
            // 
            LabelName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            LabelName.AutoEllipsis = true;
            LabelName.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LabelName.ForeColor = System.Drawing.Color.Red;
            LabelName.Location = new System.Drawing.Point(12, 12);
            LabelName.Name = "LabelName";
            LabelName.Size = new System.Drawing.Size(456, 32);
            LabelName.TabIndex = 0;
            // 
            // LabelLine
            // 
            LabelLine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            LabelLine.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            LabelLine.Location = new System.Drawing.Point(12, 50);
            LabelLine.Name = "LabelLine";
            LabelLine.Size = new System.Drawing.Size(456, 42);
            LabelLine.TabIndex = 1;
            // 
            // TextMsg
            // 
            TextMsg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TextMsg.Location = new System.Drawing.Point(12, 96);
            TextMsg.Multiline = true;
            TextMsg.Name = "TextMsg";
            TextMsg.ReadOnly = true;
            TextMsg.ScrollBars = ScrollBars.Vertical;
            TextMsg.Size = new System.Drawing.Size(456, 110);
            TextMsg.TabIndex = 2;
            TextMsg.TabStop = false;
            // 
            // ButtonClose
            // 
            ButtonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonClose.Location = new System.Drawing.Point(384, 218);
            ButtonClose.Name = "ButtonClose";
            ButtonClose.Size = new System.Drawing.Size(84, 28);
            ButtonClose.TabIndex = 3;
            ButtonClose.Text = "閉じる";
            ButtonClose.UseVisualStyleBackColor = true;
            ButtonClose.Click += ButtonClose_Click;
            // 
            // TimerClose
            // 
            TimerClose.Tick += TimerClose_Tick;
            // 
            // FormAlart
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = ButtonClose;
            ClientSize = new System.Drawing.Size(480, 258);
            Controls.Add(LabelName);
            Controls.Add(LabelLine);
            Controls.Add(TextMsg);
            Controls.Add(ButtonClose);
            Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormAlart";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "アラート";
            FormClosed += FormAlart_FormClosed;
            Shown += FormAlart_Shown;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

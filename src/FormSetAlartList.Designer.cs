using System.ComponentModel;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    partial class FormSetAlartList
    {
        private IContainer components = null;
        private ListView ListAlart;
        private ColumnHeader ColumnName;
        private ColumnHeader ColumnMap;
        private ColumnHeader ColumnArea;
        private ColumnHeader ColumnKind;
        private ColumnHeader ColumnCondition;
        private ColumnHeader ColumnThreshold;
        private ColumnHeader ColumnSound;
        private Button ButtonAdd;
        private Button ButtonEdit;
        private Button ButtonDelete;
        private Button ButtonCancel;
        private Button ButtonOK;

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
            ListAlart = new ListView();
            ColumnName = new ColumnHeader();
            ColumnMap = new ColumnHeader();
            ColumnArea = new ColumnHeader();
            ColumnKind = new ColumnHeader();
            ColumnCondition = new ColumnHeader();
            ColumnThreshold = new ColumnHeader();
            ColumnSound = new ColumnHeader();
            ButtonAdd = new Button();
            ButtonEdit = new Button();
            ButtonDelete = new Button();
            ButtonCancel = new Button();
            ButtonOK = new Button();
            SuspendLayout();
            // 
            // ListAlart
            // 
            ListAlart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ListAlart.Columns.AddRange(new ColumnHeader[] { ColumnName, ColumnMap, ColumnArea, ColumnKind, ColumnCondition, ColumnThreshold, ColumnSound });
            ListAlart.FullRowSelect = true;
            ListAlart.GridLines = true;
            ListAlart.HideSelection = false;
            ListAlart.Location = new System.Drawing.Point(12, 12);
            ListAlart.MultiSelect = false;
            ListAlart.Name = "ListAlart";
            ListAlart.Size = new System.Drawing.Size(760, 360);
            ListAlart.TabIndex = 0;
            ListAlart.UseCompatibleStateImageBehavior = false;
            ListAlart.View = View.Details;
            ListAlart.DoubleClick += ButtonEdit_Click;
            // 
            // ColumnName
            // 
            ColumnName.Text = "名称";
            ColumnName.Width = 150;
            // 
            // ColumnMap
            // 
            ColumnMap.Text = "マップ";
            ColumnMap.Width = 130;
            // 
            // ColumnArea
            // 
            ColumnArea.Text = "エリア";
            ColumnArea.Width = 130;
            // 
            // ColumnKind
            // 
            ColumnKind.Text = "種別";
            ColumnKind.Width = 70;
            // 
            // ColumnCondition
            // 
            ColumnCondition.Text = "条件";
            ColumnCondition.Width = 50;
            // 
            // ColumnThreshold
            // 
            ColumnThreshold.Text = "閾値";
            ColumnThreshold.TextAlign = HorizontalAlignment.Right;
            ColumnThreshold.Width = 60;
            // 
            // ColumnSound
            // 
            ColumnSound.Text = "サウンド";
            ColumnSound.Width = 145;
            // 
            // ButtonAdd
            // 
            ButtonAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ButtonAdd.Location = new System.Drawing.Point(12, 382);
            ButtonAdd.Name = "ButtonAdd";
            ButtonAdd.Size = new System.Drawing.Size(84, 28);
            ButtonAdd.TabIndex = 1;
            ButtonAdd.Text = "追加";
            ButtonAdd.UseVisualStyleBackColor = true;
            ButtonAdd.Click += ButtonAdd_Click;
            // 
            // ButtonEdit
            // 
            ButtonEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ButtonEdit.Location = new System.Drawing.Point(102, 382);
            ButtonEdit.Name = "ButtonEdit";
            ButtonEdit.Size = new System.Drawing.Size(84, 28);
            ButtonEdit.TabIndex = 2;
            ButtonEdit.Text = "編集";
            ButtonEdit.UseVisualStyleBackColor = true;
            ButtonEdit.Click += ButtonEdit_Click;
            // 
            // ButtonDelete
            // 
            ButtonDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ButtonDelete.Location = new System.Drawing.Point(192, 382);
            ButtonDelete.Name = "ButtonDelete";
            ButtonDelete.Size = new System.Drawing.Size(84, 28);
            ButtonDelete.TabIndex = 3;
            ButtonDelete.Text = "削除";
            ButtonDelete.UseVisualStyleBackColor = true;
            ButtonDelete.Click += ButtonDelete_Click;
            // 
            // ButtonCancel
            // 
            ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.Location = new System.Drawing.Point(598, 382);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new System.Drawing.Size(84, 28);
            ButtonCancel.TabIndex = 4;
            ButtonCancel.Text = "キャンセル";
            ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonOK.Location = new System.Drawing.Point(688, 382);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new System.Drawing.Size(84, 28);
            ButtonOK.TabIndex = 5;
            ButtonOK.Text = "OK";
            ButtonOK.UseVisualStyleBackColor = true;
            ButtonOK.Click += ButtonOK_Click;
            // 
            // FormSetAlartList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = ButtonCancel;
            ClientSize = new System.Drawing.Size(784, 422);
            Controls.Add(ListAlart);
            Controls.Add(ButtonAdd);
            Controls.Add(ButtonEdit);
            Controls.Add(ButtonDelete);
            Controls.Add(ButtonCancel);
            Controls.Add(ButtonOK);
            Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(600, 300);
            Name = "FormSetAlartList";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "アラート設定";
            Load += FormSetAlartList_Load;
            ResumeLayout(false);
        }
    }
}

using System.ComponentModel;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    partial class FormSetUser
    {
        private IContainer components = null;
        private Button ButtonCancel;
        private Button ButtonOK;
        private Button ButtonAdd;
        private Button ButtonEdit;
        private Button ButtonDelete;
        private ListView ListUser;
        private ColumnHeader ColumnID;
        private ColumnHeader ColumnAdmin;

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
            ButtonAdd = new Button();
            ButtonEdit = new Button();
            ButtonDelete = new Button();
            ListUser = new ListView();
            ColumnID = new ColumnHeader();
            ColumnAdmin = new ColumnHeader();
            SuspendLayout();
            // 
            // ButtonCancel
            // 
            ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.Location = new System.Drawing.Point(216, 326);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new System.Drawing.Size(84, 28);
            ButtonCancel.TabIndex = 4;
            ButtonCancel.Text = "キャンセル";
            ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonOK.Location = new System.Drawing.Point(304, 326);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new System.Drawing.Size(84, 28);
            ButtonOK.TabIndex = 5;
            ButtonOK.Text = "OK";
            ButtonOK.UseVisualStyleBackColor = true;
            ButtonOK.Click += ButtonOK_Click;
            // 
            // ButtonAdd
            // 
            ButtonAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonAdd.Location = new System.Drawing.Point(304, 12);
            ButtonAdd.Name = "ButtonAdd";
            ButtonAdd.Size = new System.Drawing.Size(84, 28);
            ButtonAdd.TabIndex = 1;
            ButtonAdd.Text = "追加";
            ButtonAdd.UseVisualStyleBackColor = true;
            ButtonAdd.Click += ButtonAdd_Click;
            // 
            // ButtonEdit
            // 
            ButtonEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonEdit.Location = new System.Drawing.Point(304, 46);
            ButtonEdit.Name = "ButtonEdit";
            ButtonEdit.Size = new System.Drawing.Size(84, 28);
            ButtonEdit.TabIndex = 2;
            ButtonEdit.Text = "編集";
            ButtonEdit.UseVisualStyleBackColor = true;
            ButtonEdit.Click += ButtonEdit_Click;
            // 
            // ButtonDelete
            // 
            ButtonDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonDelete.Location = new System.Drawing.Point(304, 80);
            ButtonDelete.Name = "ButtonDelete";
            ButtonDelete.Size = new System.Drawing.Size(84, 28);
            ButtonDelete.TabIndex = 3;
            ButtonDelete.Text = "削除";
            ButtonDelete.UseVisualStyleBackColor = true;
            ButtonDelete.Click += ButtonDelete_Click;
            // 
            // ListUser
            // 
            ListUser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ListUser.Columns.AddRange(new ColumnHeader[] { ColumnID, ColumnAdmin });
            ListUser.FullRowSelect = true;
            ListUser.HideSelection = false;
            ListUser.Location = new System.Drawing.Point(12, 12);
            ListUser.MultiSelect = false;
            ListUser.Name = "ListUser";
            ListUser.Size = new System.Drawing.Size(284, 302);
            ListUser.TabIndex = 0;
            ListUser.UseCompatibleStateImageBehavior = false;
            ListUser.View = View.Details;
            // 
            // ColumnID
            // 
            ColumnID.Text = "ユーザーID";
            ColumnID.Width = 200;
            // 
            // ColumnAdmin
            // 
            ColumnAdmin.Text = "管理者";
            ColumnAdmin.TextAlign = HorizontalAlignment.Center;
            ColumnAdmin.Width = 60;
            // 
            // FormSetUser
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = ButtonCancel;
            ClientSize = new System.Drawing.Size(400, 366);
            Controls.Add(ListUser);
            Controls.Add(ButtonAdd);
            Controls.Add(ButtonEdit);
            Controls.Add(ButtonDelete);
            Controls.Add(ButtonCancel);
            Controls.Add(ButtonOK);
            Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormSetUser";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "ユーザー設定";
            ResumeLayout(false);
        }
    }
}

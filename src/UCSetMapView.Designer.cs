namespace AIBoxZoneCountViewer {
	partial class UCSetMapView {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.LabelList = new System.Windows.Forms.Label();
			this.ListMap = new System.Windows.Forms.ListBox();
			this.LabelName = new System.Windows.Forms.Label();
			this.TextName = new System.Windows.Forms.TextBox();
			this.ButtonAdd = new System.Windows.Forms.Button();
			this.ButtonRename = new System.Windows.Forms.Button();
			this.ButtonImage = new System.Windows.Forms.Button();
			this.ButtonDelete = new System.Windows.Forms.Button();
			this.PictureMap = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.PictureMap)).BeginInit();
			this.SuspendLayout();
			// 
			// LabelList
			// 
			this.LabelList.AutoSize = true;
			this.LabelList.Location = new System.Drawing.Point(6, 6);
			this.LabelList.Name = "LabelList";
			this.LabelList.Size = new System.Drawing.Size(68, 18);
			this.LabelList.TabIndex = 0;
			this.LabelList.Text = "マップ一覧";
			// 
			// ListMap
			// 
			this.ListMap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.ListMap.FormattingEnabled = true;
			this.ListMap.IntegralHeight = false;
			this.ListMap.ItemHeight = 18;
			this.ListMap.Location = new System.Drawing.Point(6, 32);
			this.ListMap.Name = "ListMap";
			this.ListMap.Size = new System.Drawing.Size(240, 776);
			this.ListMap.TabIndex = 1;
			this.ListMap.SelectedIndexChanged += new System.EventHandler(this.ListMap_SelectedIndexChanged);
			// 
			// LabelName
			// 
			this.LabelName.AutoSize = true;
			this.LabelName.Location = new System.Drawing.Point(258, 6);
			this.LabelName.Name = "LabelName";
			this.LabelName.Size = new System.Drawing.Size(56, 18);
			this.LabelName.TabIndex = 2;
			this.LabelName.Text = "マップ名";
			// 
			// TextName
			// 
			this.TextName.Location = new System.Drawing.Point(320, 3);
			this.TextName.Name = "TextName";
			this.TextName.Size = new System.Drawing.Size(200, 25);
			this.TextName.TabIndex = 3;
			// 
			// ButtonAdd
			// 
			this.ButtonAdd.Location = new System.Drawing.Point(530, 3);
			this.ButtonAdd.Name = "ButtonAdd";
			this.ButtonAdd.Size = new System.Drawing.Size(100, 26);
			this.ButtonAdd.TabIndex = 4;
			this.ButtonAdd.Text = "追加";
			this.ButtonAdd.UseVisualStyleBackColor = true;
			this.ButtonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
			// 
			// ButtonRename
			// 
			this.ButtonRename.Location = new System.Drawing.Point(636, 3);
			this.ButtonRename.Name = "ButtonRename";
			this.ButtonRename.Size = new System.Drawing.Size(100, 26);
			this.ButtonRename.TabIndex = 5;
			this.ButtonRename.Text = "名称変更";
			this.ButtonRename.UseVisualStyleBackColor = true;
			this.ButtonRename.Click += new System.EventHandler(this.ButtonRename_Click);
			// 
			// ButtonImage
			// 
			this.ButtonImage.Location = new System.Drawing.Point(742, 3);
			this.ButtonImage.Name = "ButtonImage";
			this.ButtonImage.Size = new System.Drawing.Size(100, 26);
			this.ButtonImage.TabIndex = 6;
			this.ButtonImage.Text = "画像変更";
			this.ButtonImage.UseVisualStyleBackColor = true;
			this.ButtonImage.Click += new System.EventHandler(this.ButtonImage_Click);
			// 
			// ButtonDelete
			// 
			this.ButtonDelete.Location = new System.Drawing.Point(848, 3);
			this.ButtonDelete.Name = "ButtonDelete";
			this.ButtonDelete.Size = new System.Drawing.Size(100, 26);
			this.ButtonDelete.TabIndex = 7;
			this.ButtonDelete.Text = "削除";
			this.ButtonDelete.UseVisualStyleBackColor = true;
			this.ButtonDelete.Click += new System.EventHandler(this.ButtonDelete_Click);
			// 
			// PictureMap
			// 
			this.PictureMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.PictureMap.BackColor = System.Drawing.Color.Gray;
			this.PictureMap.Location = new System.Drawing.Point(258, 32);
			this.PictureMap.Name = "PictureMap";
			this.PictureMap.Size = new System.Drawing.Size(900, 776);
			this.PictureMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PictureMap.TabIndex = 8;
			this.PictureMap.TabStop = false;
			// 
			// UCSetMapView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.PictureMap);
			this.Controls.Add(this.ButtonDelete);
			this.Controls.Add(this.ButtonImage);
			this.Controls.Add(this.ButtonRename);
			this.Controls.Add(this.ButtonAdd);
			this.Controls.Add(this.TextName);
			this.Controls.Add(this.LabelName);
			this.Controls.Add(this.ListMap);
			this.Controls.Add(this.LabelList);
			this.Font = new System.Drawing.Font("メイリオ", 9F);
			this.Name = "UCSetMapView";
			this.Size = new System.Drawing.Size(1164, 814);
			((System.ComponentModel.ISupportInitialize)(this.PictureMap)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label LabelList;
		private System.Windows.Forms.ListBox ListMap;
		private System.Windows.Forms.Label LabelName;
		private System.Windows.Forms.TextBox TextName;
		private System.Windows.Forms.Button ButtonAdd;
		private System.Windows.Forms.Button ButtonRename;
		private System.Windows.Forms.Button ButtonImage;
		private System.Windows.Forms.Button ButtonDelete;
		private System.Windows.Forms.PictureBox PictureMap;
	}
}

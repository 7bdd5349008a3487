namespace AIBoxZoneCountViewer {
	partial class UCRealTime {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.LabelAreaTitle = new System.Windows.Forms.Label();
			this.LabelArea = new System.Windows.Forms.Label();
			this.LabelMapTitle = new System.Windows.Forms.Label();
			this.LabelMap = new System.Windows.Forms.Label();
			this.LabelKindTitle = new System.Windows.Forms.Label();
			this.LabelKind = new System.Windows.Forms.Label();
			this.LabelCountTitle = new System.Windows.Forms.Label();
			this.LabelCount = new System.Windows.Forms.Label();
			this.LabelOccupancyTitle = new System.Windows.Forms.Label();
			this.LabelOccupancy = new System.Windows.Forms.Label();
			this.LabelCapacity = new System.Windows.Forms.Label();
			this.LabelEntTitle = new System.Windows.Forms.Label();
			this.LabelEntCount = new System.Windows.Forms.Label();
			this.LabelExtTitle = new System.Windows.Forms.Label();
			this.LabelExtCount = new System.Windows.Forms.Label();
			this.LabelTimeTitle = new System.Windows.Forms.Label();
			this.LabelTime = new System.Windows.Forms.Label();
			this.PanelEntExt = new System.Windows.Forms.Panel();
			this.PanelSub = new System.Windows.Forms.Panel();
			this.PanelEntExt.SuspendLayout();
			this.SuspendLayout();
			// 
			// LabelAreaTitle
			// 
			this.LabelAreaTitle.Location = new System.Drawing.Point(10, 4);
			this.LabelAreaTitle.Name = "LabelAreaTitle";
			this.LabelAreaTitle.Size = new System.Drawing.Size(80, 32);
			this.LabelAreaTitle.TabIndex = 0;
			this.LabelAreaTitle.Text = "エリア";
			this.LabelAreaTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelArea
			// 
			this.LabelArea.AutoEllipsis = true;
			this.LabelArea.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.LabelArea.Location = new System.Drawing.Point(90, 4);
			this.LabelArea.Name = "LabelArea";
			this.LabelArea.Size = new System.Drawing.Size(300, 32);
			this.LabelArea.TabIndex = 0;
			this.LabelArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelMapTitle
			// 
			this.LabelMapTitle.Location = new System.Drawing.Point(10, 40);
			this.LabelMapTitle.Name = "LabelMapTitle";
			this.LabelMapTitle.Size = new System.Drawing.Size(80, 28);
			this.LabelMapTitle.TabIndex = 0;
			this.LabelMapTitle.Text = "マップ";
			this.LabelMapTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelMap
			// 
			this.LabelMap.AutoEllipsis = true;
			this.LabelMap.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.LabelMap.Location = new System.Drawing.Point(90, 40);
			this.LabelMap.Name = "LabelMap";
			this.LabelMap.Size = new System.Drawing.Size(300, 28);
			this.LabelMap.TabIndex = 0;
			this.LabelMap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelKindTitle
			// 
			this.LabelKindTitle.Location = new System.Drawing.Point(10, 72);
			this.LabelKindTitle.Name = "LabelKindTitle";
			this.LabelKindTitle.Size = new System.Drawing.Size(80, 28);
			this.LabelKindTitle.TabIndex = 0;
			this.LabelKindTitle.Text = "種別";
			this.LabelKindTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelKind
			// 
			this.LabelKind.AutoEllipsis = true;
			this.LabelKind.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.LabelKind.Location = new System.Drawing.Point(90, 72);
			this.LabelKind.Name = "LabelKind";
			this.LabelKind.Size = new System.Drawing.Size(300, 28);
			this.LabelKind.TabIndex = 0;
			this.LabelKind.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelCountTitle
			// 
			this.LabelCountTitle.Location = new System.Drawing.Point(10, 104);
			this.LabelCountTitle.Name = "LabelCountTitle";
			this.LabelCountTitle.Size = new System.Drawing.Size(80, 48);
			this.LabelCountTitle.TabIndex = 0;
			this.LabelCountTitle.Text = "カウント";
			this.LabelCountTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelCount
			// 
			this.LabelCount.AutoEllipsis = true;
			this.LabelCount.Font = new System.Drawing.Font("メイリオ", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.LabelCount.Location = new System.Drawing.Point(90, 104);
			this.LabelCount.Name = "LabelCount";
			this.LabelCount.Size = new System.Drawing.Size(300, 48);
			this.LabelCount.TabIndex = 0;
			this.LabelCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelOccupancyTitle
			// 
			this.LabelOccupancyTitle.Location = new System.Drawing.Point(10, 156);
			this.LabelOccupancyTitle.Name = "LabelOccupancyTitle";
			this.LabelOccupancyTitle.Size = new System.Drawing.Size(80, 32);
			this.LabelOccupancyTitle.TabIndex = 0;
			this.LabelOccupancyTitle.Text = "占有率";
			this.LabelOccupancyTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelOccupancy
			// 
			this.LabelOccupancy.AutoEllipsis = true;
			this.LabelOccupancy.Font = new System.Drawing.Font("メイリオ", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.LabelOccupancy.Location = new System.Drawing.Point(90, 156);
			this.LabelOccupancy.Name = "LabelOccupancy";
			this.LabelOccupancy.Size = new System.Drawing.Size(140, 32);
			this.LabelOccupancy.TabIndex = 0;
			this.LabelOccupancy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelCapacity
			// 
			this.LabelCapacity.Location = new System.Drawing.Point(230, 156);
			this.LabelCapacity.Name = "LabelCapacity";
			this.LabelCapacity.Size = new System.Drawing.Size(160, 32);
			this.LabelCapacity.TabIndex = 0;
			this.LabelCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelEntTitle
			// 
			this.LabelEntTitle.Location = new System.Drawing.Point(10, 0);
			this.LabelEntTitle.Name = "LabelEntTitle";
			this.LabelEntTitle.Size = new System.Drawing.Size(80, 36);
			this.LabelEntTitle.TabIndex = 0;
			this.LabelEntTitle.Text = "入場";
			this.LabelEntTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelEntCount
			// 
			this.LabelEntCount.AutoEllipsis = true;
			this.LabelEntCount.Font = new System.Drawing.Font("メイリオ", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.LabelEntCount.Location = new System.Drawing.Point(90, 0);
			this.LabelEntCount.Name = "LabelEntCount";
			this.LabelEntCount.Size = new System.Drawing.Size(100, 36);
			this.LabelEntCount.TabIndex = 0;
			this.LabelEntCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelExtTitle
			// 
			this.LabelExtTitle.Location = new System.Drawing.Point(200, 0);
			this.LabelExtTitle.Name = "LabelExtTitle";
			this.LabelExtTitle.Size = new System.Drawing.Size(50, 36);
			this.LabelExtTitle.TabIndex = 0;
			this.LabelExtTitle.Text = "退場";
			this.LabelExtTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelExtCount
			// 
			this.LabelExtCount.AutoEllipsis = true;
			this.LabelExtCount.Font = new System.Drawing.Font("メイリオ", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.LabelExtCount.Location = new System.Drawing.Point(250, 0);
			this.LabelExtCount.Name = "LabelExtCount";
			this.LabelExtCount.Size = new System.Drawing.Size(100, 36);
			this.LabelExtCount.TabIndex = 0;
			this.LabelExtCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelTimeTitle
			// 
			this.LabelTimeTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.LabelTimeTitle.Location = new System.Drawing.Point(10, 434);
			this.LabelTimeTitle.Name = "LabelTimeTitle";
			this.LabelTimeTitle.Size = new System.Drawing.Size(80, 28);
			this.LabelTimeTitle.TabIndex = 0;
			this.LabelTimeTitle.Text = "更新時刻";
			this.LabelTimeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelTime
			// 
			this.LabelTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.LabelTime.AutoEllipsis = true;
			this.LabelTime.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.LabelTime.Location = new System.Drawing.Point(90, 434);
			this.LabelTime.Name = "LabelTime";
			this.LabelTime.Size = new System.Drawing.Size(300, 28);
			this.LabelTime.TabIndex = 0;
			this.LabelTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PanelEntExt
			// 
			this.PanelEntExt.Controls.Add(this.LabelEntTitle);
			this.PanelEntExt.Controls.Add(this.LabelEntCount);
			this.PanelEntExt.Controls.Add(this.LabelExtTitle);
			this.PanelEntExt.Controls.Add(this.LabelExtCount);
			this.PanelEntExt.Location = new System.Drawing.Point(0, 192);
			this.PanelEntExt.Name = "PanelEntExt";
			this.PanelEntExt.Size = new System.Drawing.Size(400, 36);
			this.PanelEntExt.TabIndex = 0;
			// 
			// PanelSub
			// 
			this.PanelSub.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.PanelSub.AutoScroll = true;
			this.PanelSub.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.PanelSub.Location = new System.Drawing.Point(10, 232);
			this.PanelSub.Name = "PanelSub";
			this.PanelSub.Size = new System.Drawing.Size(380, 196);
			this.PanelSub.TabIndex = 0;
			// 
			// UCRealTime
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.PanelSub);
			this.Controls.Add(this.PanelEntExt);
			this.Controls.Add(this.LabelAreaTitle);
			this.Controls.Add(this.LabelArea);
			this.Controls.Add(this.LabelMapTitle);
			this.Controls.Add(this.LabelMap);
			this.Controls.Add(this.LabelKindTitle);
			this.Controls.Add(this.LabelKind);
			this.Controls.Add(this.LabelCountTitle);
			this.Controls.Add(this.LabelCount);
			this.Controls.Add(this.LabelOccupancyTitle);
			this.Controls.Add(this.LabelOccupancy);
			this.Controls.Add(this.LabelCapacity);
			this.Controls.Add(this.LabelTimeTitle);
			this.Controls.Add(this.LabelTime);
			this.Font = new System.Drawing.Font("メイリオ", 9F);
			this.Name = "UCRealTime";
			this.Size = new System.Drawing.Size(400, 471);
			this.PanelEntExt.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label LabelAreaTitle;
		private System.Windows.Forms.Label LabelArea;
		private System.Windows.Forms.Label LabelMapTitle;
		private System.Windows.Forms.Label LabelMap;
		private System.Windows.Forms.Label LabelKindTitle;
		private System.Windows.Forms.Label LabelKind;
		private System.Windows.Forms.Label LabelCountTitle;
		private System.Windows.Forms.Label LabelCount;
		private System.Windows.Forms.Label LabelOccupancyTitle;
		private System.Windows.Forms.Label LabelOccupancy;
		private System.Windows.Forms.Label LabelCapacity;
		private System.Windows.Forms.Label LabelEntTitle;
		private System.Windows.Forms.Label LabelEntCount;
		private System.Windows.Forms.Label LabelExtTitle;
		private System.Windows.Forms.Label LabelExtCount;
		private System.Windows.Forms.Label LabelTimeTitle;
		private System.Windows.Forms.Label LabelTime;
		private System.Windows.Forms.Panel PanelEntExt;
		private System.Windows.Forms.Panel PanelSub;
	}
}

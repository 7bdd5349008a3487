namespace AIBoxZoneCountViewer {
	partial class FormEditAreaDesign {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent() {
			this.ButtonOK = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.PanelDesign = new System.Windows.Forms.Panel();
			this.LabelName = new System.Windows.Forms.Label();
			this.LabelCount = new System.Windows.Forms.Label();
			this.LabelBackColor = new System.Windows.Forms.Label();
			this.LabelRectColor = new System.Windows.Forms.Label();
			this.LabelRectSelectColor = new System.Windows.Forms.Label();
			this.ButtonBackColor = new System.Windows.Forms.Button();
			this.PanelBackColor = new System.Windows.Forms.Panel();
			this.ButtonRectColor = new System.Windows.Forms.Button();
			this.PanelRectColor = new System.Windows.Forms.Panel();
			this.ButtonRectSelectColor = new System.Windows.Forms.Button();
			this.PanelRectSelectColor = new System.Windows.Forms.Panel();
			this.NumRectWidth = new System.Windows.Forms.NumericUpDown();
			this.NumRectSelectWidth = new System.Windows.Forms.NumericUpDown();
			this.ButtonNameColor = new System.Windows.Forms.Button();
			this.PanelNameColor = new System.Windows.Forms.Panel();
			this.LabelNameColor = new System.Windows.Forms.Label();
			this.CheckBackColor = new System.Windows.Forms.CheckBox();
			this.TrackBarBack = new System.Windows.Forms.TrackBar();
			this.LabelBackAlpha = new System.Windows.Forms.Label();
			this.TrackBarName = new System.Windows.Forms.TrackBar();
			this.TrackBarCount = new System.Windows.Forms.TrackBar();
			this.ButtonDefault = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.NumRectWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumRectSelectWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TrackBarBack)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TrackBarName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TrackBarCount)).BeginInit();
			this.SuspendLayout();
			// 
			// ButtonOK
			// 
			this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonOK.Location = new System.Drawing.Point(1252, 382);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(80, 30);
			this.ButtonOK.TabIndex = 12;
			this.ButtonOK.Text = "OK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(1166, 382);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(80, 30);
			this.ButtonCancel.TabIndex = 11;
			this.ButtonCancel.Text = "キャンセル";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// PanelDesign
			// 
			this.PanelDesign.BackColor = System.Drawing.Color.White;
			this.PanelDesign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PanelDesign.Location = new System.Drawing.Point(12, 12);
			this.PanelDesign.Name = "PanelDesign";
			this.PanelDesign.Size = new System.Drawing.Size(800, 400);
			this.PanelDesign.TabIndex = 0;
			this.PanelDesign.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelDesign_Paint);
			// 
			// LabelName
			// 
			this.LabelName.AutoSize = true;
			this.LabelName.Location = new System.Drawing.Point(830, 17);
			this.LabelName.Name = "LabelName";
			this.LabelName.Size = new System.Drawing.Size(116, 18);
			this.LabelName.TabIndex = 0;
			this.LabelName.Text = "エリア名表示サイズ";
			// 
			// LabelCount
			// 
			this.LabelCount.AutoSize = true;
			this.LabelCount.Location = new System.Drawing.Point(830, 48);
			this.LabelCount.Name = "LabelCount";
			this.LabelCount.Size = new System.Drawing.Size(116, 18);
			this.LabelCount.TabIndex = 0;
			this.LabelCount.Text = "カウント表示サイズ";
			// 
			// LabelBackColor
			// 
			this.LabelBackColor.AutoSize = true;
			this.LabelBackColor.Location = new System.Drawing.Point(830, 112);
			this.LabelBackColor.Name = "LabelBackColor";
			this.LabelBackColor.Size = new System.Drawing.Size(104, 18);
			this.LabelBackColor.TabIndex = 0;
			this.LabelBackColor.Text = "エリア背景表示色";
			// 
			// LabelRectColor
			// 
			this.LabelRectColor.AutoSize = true;
			this.LabelRectColor.Location = new System.Drawing.Point(830, 144);
			this.LabelRectColor.Name = "LabelRectColor";
			this.LabelRectColor.Size = new System.Drawing.Size(68, 18);
			this.LabelRectColor.TabIndex = 0;
			this.LabelRectColor.Text = "エリア枠線";
			// 
			// LabelRectSelectColor
			// 
			this.LabelRectSelectColor.AutoSize = true;
			this.LabelRectSelectColor.Location = new System.Drawing.Point(830, 176);
			this.LabelRectSelectColor.Name = "LabelRectSelectColor";
			this.LabelRectSelectColor.Size = new System.Drawing.Size(92, 18);
			this.LabelRectSelectColor.TabIndex = 0;
			this.LabelRectSelectColor.Text = "エリア選択枠線";
			// 
			// ButtonBackColor
			// 
			this.ButtonBackColor.Location = new System.Drawing.Point(1091, 107);
			this.ButtonBackColor.Name = "ButtonBackColor";
			this.ButtonBackColor.Size = new System.Drawing.Size(80, 26);
			this.ButtonBackColor.TabIndex = 4;
			this.ButtonBackColor.Text = "色変更";
			this.ButtonBackColor.UseVisualStyleBackColor = true;
			this.ButtonBackColor.Click += new System.EventHandler(this.ButtonColor_Click);
			// 
			// PanelBackColor
			// 
			this.PanelBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PanelBackColor.Location = new System.Drawing.Point(1004, 108);
			this.PanelBackColor.Name = "PanelBackColor";
			this.PanelBackColor.Size = new System.Drawing.Size(80, 24);
			this.PanelBackColor.TabIndex = 0;
			// 
			// ButtonRectColor
			// 
			this.ButtonRectColor.Location = new System.Drawing.Point(1091, 138);
			this.ButtonRectColor.Name = "ButtonRectColor";
			this.ButtonRectColor.Size = new System.Drawing.Size(80, 26);
			this.ButtonRectColor.TabIndex = 7;
			this.ButtonRectColor.Text = "色変更";
			this.ButtonRectColor.UseVisualStyleBackColor = true;
			this.ButtonRectColor.Click += new System.EventHandler(this.ButtonColor_Click);
			// 
			// PanelRectColor
			// 
			this.PanelRectColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PanelRectColor.Location = new System.Drawing.Point(1004, 139);
			this.PanelRectColor.Name = "PanelRectColor";
			this.PanelRectColor.Size = new System.Drawing.Size(80, 24);
			this.PanelRectColor.TabIndex = 0;
			// 
			// ButtonRectSelectColor
			// 
			this.ButtonRectSelectColor.Location = new System.Drawing.Point(1091, 170);
			this.ButtonRectSelectColor.Name = "ButtonRectSelectColor";
			this.ButtonRectSelectColor.Size = new System.Drawing.Size(80, 26);
			this.ButtonRectSelectColor.TabIndex = 9;
			this.ButtonRectSelectColor.Text = "色変更";
			this.ButtonRectSelectColor.UseVisualStyleBackColor = true;
			this.ButtonRectSelectColor.Click += new System.EventHandler(this.ButtonColor_Click);
			// 
			// PanelRectSelectColor
			// 
			this.PanelRectSelectColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PanelRectSelectColor.Location = new System.Drawing.Point(1004, 171);
			this.PanelRectSelectColor.Name = "PanelRectSelectColor";
			this.PanelRectSelectColor.Size = new System.Drawing.Size(80, 24);
			this.PanelRectSelectColor.TabIndex = 0;
			// 
			// NumRectWidth
			// 
			this.NumRectWidth.Location = new System.Drawing.Point(952, 138);
			this.NumRectWidth.Maximum = new decimal(new int[] {
			9,
			0,
			0,
			0});
			this.NumRectWidth.Name = "NumRectWidth";
			this.NumRectWidth.Size = new System.Drawing.Size(32, 25);
			this.NumRectWidth.TabIndex = 6;
			this.NumRectWidth.ValueChanged += new System.EventHandler(this.Refresh_Event);
			// 
			// NumRectSelectWidth
			// 
			this.NumRectSelectWidth.Location = new System.Drawing.Point(952, 170);
			this.NumRectSelectWidth.Maximum = new decimal(new int[] {
			9,
			0,
			0,
			0});
			this.NumRectSelectWidth.Name = "NumRectSelectWidth";
			this.NumRectSelectWidth.Size = new System.Drawing.Size(32, 25);
			this.NumRectSelectWidth.TabIndex = 8;
			this.NumRectSelectWidth.ValueChanged += new System.EventHandler(this.Refresh_Event);
			// 
			// ButtonNameColor
			// 
			this.ButtonNameColor.Location = new System.Drawing.Point(1039, 76);
			this.ButtonNameColor.Name = "ButtonNameColor";
			this.ButtonNameColor.Size = new System.Drawing.Size(80, 26);
			this.ButtonNameColor.TabIndex = 2;
			this.ButtonNameColor.Text = "色変更";
			this.ButtonNameColor.UseVisualStyleBackColor = true;
			this.ButtonNameColor.Click += new System.EventHandler(this.ButtonColor_Click);
			// 
			// PanelNameColor
			// 
			this.PanelNameColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PanelNameColor.Location = new System.Drawing.Point(952, 77);
			this.PanelNameColor.Name = "PanelNameColor";
			this.PanelNameColor.Size = new System.Drawing.Size(80, 24);
			this.PanelNameColor.TabIndex = 0;
			// 
			// LabelNameColor
			// 
			this.LabelNameColor.AutoSize = true;
			this.LabelNameColor.Location = new System.Drawing.Point(830, 80);
			this.LabelNameColor.Name = "LabelNameColor";
			this.LabelNameColor.Size = new System.Drawing.Size(92, 18);
			this.LabelNameColor.TabIndex = 0;
			this.LabelNameColor.Text = "エリア名表示色";
			// 
			// CheckBackColor
			// 
			this.CheckBackColor.AutoSize = true;
			this.CheckBackColor.Checked = true;
			this.CheckBackColor.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheckBackColor.Location = new System.Drawing.Point(952, 110);
			this.CheckBackColor.Name = "CheckBackColor";
			this.CheckBackColor.Size = new System.Drawing.Size(51, 22);
			this.CheckBackColor.TabIndex = 3;
			this.CheckBackColor.Text = "有効";
			this.CheckBackColor.UseVisualStyleBackColor = true;
			this.CheckBackColor.CheckedChanged += new System.EventHandler(this.Refresh_Event);
			// 
			// TrackBarBack
			// 
			this.TrackBarBack.AutoSize = false;
			this.TrackBarBack.LargeChange = 16;
			this.TrackBarBack.Location = new System.Drawing.Point(1223, 106);
			this.TrackBarBack.Maximum = 255;
			this.TrackBarBack.Name = "TrackBarBack";
			this.TrackBarBack.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.TrackBarBack.RightToLeftLayout = true;
			this.TrackBarBack.Size = new System.Drawing.Size(100, 26);
			this.TrackBarBack.SmallChange = 4;
			this.TrackBarBack.TabIndex = 5;
			this.TrackBarBack.TickFrequency = 16;
			this.TrackBarBack.Scroll += new System.EventHandler(this.Refresh_Event);
			// 
			// LabelBackAlpha
			// 
			this.LabelBackAlpha.AutoSize = true;
			this.LabelBackAlpha.Location = new System.Drawing.Point(1177, 112);
			this.LabelBackAlpha.Name = "LabelBackAlpha";
			this.LabelBackAlpha.Size = new System.Drawing.Size(44, 18);
			this.LabelBackAlpha.TabIndex = 0;
			this.LabelBackAlpha.Text = "透過率";
			// 
			// TrackBarName
			// 
			this.TrackBarName.AutoSize = false;
			this.TrackBarName.LargeChange = 4;
			this.TrackBarName.Location = new System.Drawing.Point(949, 12);
			this.TrackBarName.Maximum = 78;
			this.TrackBarName.Minimum = 8;
			this.TrackBarName.Name = "TrackBarName";
			this.TrackBarName.Size = new System.Drawing.Size(160, 26);
			this.TrackBarName.TabIndex = 0;
			this.TrackBarName.TickFrequency = 4;
			this.TrackBarName.Value = 8;
			this.TrackBarName.Scroll += new System.EventHandler(this.Refresh_Event);
			// 
			// TrackBarCount
			// 
			this.TrackBarCount.AutoSize = false;
			this.TrackBarCount.LargeChange = 4;
			this.TrackBarCount.Location = new System.Drawing.Point(949, 44);
			this.TrackBarCount.Maximum = 78;
			this.TrackBarCount.Minimum = 8;
			this.TrackBarCount.Name = "TrackBarCount";
			this.TrackBarCount.Size = new System.Drawing.Size(160, 26);
			this.TrackBarCount.TabIndex = 1;
			this.TrackBarCount.TickFrequency = 4;
			this.TrackBarCount.Value = 8;
			this.TrackBarCount.Scroll += new System.EventHandler(this.Refresh_Event);
			// 
			// ButtonDefault
			// 
			this.ButtonDefault.Location = new System.Drawing.Point(1196, 215);
			this.ButtonDefault.Name = "ButtonDefault";
			this.ButtonDefault.Size = new System.Drawing.Size(135, 26);
			this.ButtonDefault.TabIndex = 10;
			this.ButtonDefault.Text = "デフォルトに戻す";
			this.ButtonDefault.UseVisualStyleBackColor = true;
			this.ButtonDefault.Click += new System.EventHandler(this.ButtonDefault_Click);
			// 
			// FormEditAreaDesign
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(1344, 424);
			this.ControlBox = false;
			this.Controls.Add(this.ButtonDefault);
			this.Controls.Add(this.TrackBarCount);
			this.Controls.Add(this.TrackBarName);
			this.Controls.Add(this.LabelBackAlpha);
			this.Controls.Add(this.TrackBarBack);
			this.Controls.Add(this.CheckBackColor);
			this.Controls.Add(this.ButtonNameColor);
			this.Controls.Add(this.PanelNameColor);
			this.Controls.Add(this.LabelNameColor);
			this.Controls.Add(this.NumRectSelectWidth);
			this.Controls.Add(this.NumRectWidth);
			this.Controls.Add(this.ButtonRectSelectColor);
			this.Controls.Add(this.PanelRectSelectColor);
			this.Controls.Add(this.ButtonRectColor);
			this.Controls.Add(this.PanelRectColor);
			this.Controls.Add(this.ButtonBackColor);
			this.Controls.Add(this.PanelBackColor);
			this.Controls.Add(this.LabelRectSelectColor);
			this.Controls.Add(this.LabelRectColor);
			this.Controls.Add(this.LabelBackColor);
			this.Controls.Add(this.LabelCount);
			this.Controls.Add(this.LabelName);
			this.Controls.Add(this.PanelDesign);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.ButtonCancel);
			this.Font = new System.Drawing.Font("メイリオ", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FormEditAreaDesign";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "デザイン設定";
			this.Load += new System.EventHandler(this.FormEditAreaDesign_Load);
			((System.ComponentModel.ISupportInitialize)(this.NumRectWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumRectSelectWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrackBarBack)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrackBarName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrackBarCount)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.Panel PanelDesign;
		private System.Windows.Forms.Label LabelName;
		private System.Windows.Forms.Label LabelCount;
		private System.Windows.Forms.Label LabelBackColor;
		private System.Windows.Forms.Label LabelRectColor;
		private System.Windows.Forms.Label LabelRectSelectColor;
		private System.Windows.Forms.Button ButtonBackColor;
		private System.Windows.Forms.Panel PanelBackColor;
		private System.Windows.Forms.Button ButtonRectColor;
		private System.Windows.Forms.Panel PanelRectColor;
		private System.Windows.Forms.Button ButtonRectSelectColor;
		private System.Windows.Forms.Panel PanelRectSelectColor;
		private System.Windows.Forms.NumericUpDown NumRectWidth;
		private System.Windows.Forms.NumericUpDown NumRectSelectWidth;
		private System.Windows.Forms.Button ButtonNameColor;
		private System.Windows.Forms.Panel PanelNameColor;
		private System.Windows.Forms.Label LabelNameColor;
		private System.Windows.Forms.CheckBox CheckBackColor;
		private System.Windows.Forms.TrackBar TrackBarBack;
		private System.Windows.Forms.Label LabelBackAlpha;
		private System.Windows.Forms.TrackBar TrackBarName;
		private System.Windows.Forms.TrackBar TrackBarCount;
		private System.Windows.Forms.Button ButtonDefault;
	}
}

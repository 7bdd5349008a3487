namespace AIBoxZoneCountViewer {
	partial class UCSetAreaView {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.LabelMap = new System.Windows.Forms.Label();
			this.ComboMap = new System.Windows.Forms.ComboBox();
			this.PictureMap = new System.Windows.Forms.PictureBox();
			this.LabelList = new System.Windows.Forms.Label();
			this.ListViewArea = new System.Windows.Forms.ListView();
			this.ColumnNum = new System.Windows.Forms.ColumnHeader();
			this.ColumnName = new System.Windows.Forms.ColumnHeader();
			this.ColumnKind = new System.Windows.Forms.ColumnHeader();
			this.ColumnUuid = new System.Windows.Forms.ColumnHeader();
			this.ButtonNew = new System.Windows.Forms.Button();
			this.ButtonDelete = new System.Windows.Forms.Button();
			this.GroupEdit = new System.Windows.Forms.GroupBox();
			this.LabelName = new System.Windows.Forms.Label();
			this.TextName = new System.Windows.Forms.TextBox();
			this.LabelUuid = new System.Windows.Forms.Label();
			this.TextUuid = new System.Windows.Forms.TextBox();
			this.LabelKind = new System.Windows.Forms.Label();
			this.PanelKind = new System.Windows.Forms.Panel();
			this.RadioPerson = new System.Windows.Forms.RadioButton();
			this.RadioCar = new System.Windows.Forms.RadioButton();
			this.RadioZone = new System.Windows.Forms.RadioButton();
			this.LabelRect = new System.Windows.Forms.Label();
			this.LabelRectValue = new System.Windows.Forms.Label();
			this.LabelOpenTime = new System.Windows.Forms.Label();
			this.PanelOpenTime = new System.Windows.Forms.Panel();
			this.LabelCapacity = new System.Windows.Forms.Label();
			this.NumCapacity = new System.Windows.Forms.NumericUpDown();
			this.LabelLevel = new System.Windows.Forms.Label();
			this.NumLevelLow = new System.Windows.Forms.NumericUpDown();
			this.LabelLevelMid = new System.Windows.Forms.Label();
			this.NumLevelHigh = new System.Windows.Forms.NumericUpDown();
			this.LabelLevelPct = new System.Windows.Forms.Label();
			this.LabelColor = new System.Windows.Forms.Label();
			this.PanelColor1 = new System.Windows.Forms.Panel();
			this.PanelColor2 = new System.Windows.Forms.Panel();
			this.PanelColor3 = new System.Windows.Forms.Panel();
			this.LabelColorHint = new System.Windows.Forms.Label();
			this.ButtonSave = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.PictureMap)).BeginInit();
			this.GroupEdit.SuspendLayout();
			this.PanelKind.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NumCapacity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumLevelLow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumLevelHigh)).BeginInit();
			this.SuspendLayout();
			// 
			// LabelMap
			// 
			this.LabelMap.AutoSize = true;
			this.LabelMap.Location = new System.Drawing.Point(3, 6);
			this.LabelMap.Name = "LabelMap";
			this.LabelMap.Size = new System.Drawing.Size(44, 18);
			this.LabelMap.TabIndex = 0;
			this.LabelMap.Text = "マップ";
			// 
			// ComboMap
			// 
			this.ComboMap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboMap.FormattingEnabled = true;
			this.ComboMap.Location = new System.Drawing.Point(53, 3);
			this.ComboMap.Name = "ComboMap";
			this.ComboMap.Size = new System.Drawing.Size(141, 26);
			this.ComboMap.TabIndex = 1;
			this.ComboMap.SelectedIndexChanged += new System.EventHandler(this.ComboMap_SelectedIndexChanged);
			// 
			// PictureMap
			// 
			this.PictureMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.PictureMap.BackColor = System.Drawing.Color.White;
			this.PictureMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureMap.Cursor = System.Windows.Forms.Cursors.Cross;
			this.PictureMap.Location = new System.Drawing.Point(3, 35);
			this.PictureMap.Name = "PictureMap";
			this.PictureMap.Size = new System.Drawing.Size(1093, 923);
			this.PictureMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PictureMap.TabIndex = 2;
			this.PictureMap.TabStop = false;
			this.PictureMap.Paint += new System.Windows.Forms.PaintEventHandler(this.PictureMap_Paint);
			this.PictureMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureMap_MouseDown);
			this.PictureMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureMap_MouseMove);
			this.PictureMap.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureMap_MouseUp);
			// 
			// LabelList
			// 
			this.LabelList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.LabelList.AutoSize = true;
			this.LabelList.Location = new System.Drawing.Point(1104, 6);
			this.LabelList.Name = "LabelList";
			this.LabelList.Size = new System.Drawing.Size(68, 18);
			this.LabelList.TabIndex = 3;
			this.LabelList.Text = "エリア一覧";
			// 
			// ListViewArea
			// 
			this.ListViewArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ListViewArea.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.ColumnNum,
			this.ColumnName,
			this.ColumnKind,
			this.ColumnUuid});
			this.ListViewArea.FullRowSelect = true;
			this.ListViewArea.GridLines = true;
			this.ListViewArea.HideSelection = false;
			this.ListViewArea.Location = new System.Drawing.Point(1104, 35);
			this.ListViewArea.MultiSelect = false;
			this.ListViewArea.Name = "ListViewArea";
			this.ListViewArea.Size = new System.Drawing.Size(600, 240);
			this.ListViewArea.TabIndex = 4;
			this.ListViewArea.UseCompatibleStateImageBehavior = false;
			this.ListViewArea.View = System.Windows.Forms.View.Details;
			this.ListViewArea.SelectedIndexChanged += new System.EventHandler(this.ListViewArea_SelectedIndexChanged);
			// 
			// ColumnNum
			// 
			this.ColumnNum.Text = "No";
			this.ColumnNum.Width = 50;
			// 
			// ColumnName
			// 
			this.ColumnName.Text = "エリア名";
			this.ColumnName.Width = 160;
			// 
			// ColumnKind
			// 
			this.ColumnKind.Text = "カウント種別";
			this.ColumnKind.Width = 140;
			// 
			// ColumnUuid
			// 
			this.ColumnUuid.Text = "UUID";
			this.ColumnUuid.Width = 225;
			// 
			// ButtonNew
			// 
			this.ButtonNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonNew.Location = new System.Drawing.Point(1498, 281);
			this.ButtonNew.Name = "ButtonNew";
			this.ButtonNew.Size = new System.Drawing.Size(100, 30);
			this.ButtonNew.TabIndex = 5;
			this.ButtonNew.Text = "新規";
			this.ButtonNew.UseVisualStyleBackColor = true;
			this.ButtonNew.Click += new System.EventHandler(this.ButtonNew_Click);
			// 
			// ButtonDelete
			// 
			this.ButtonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonDelete.Location = new System.Drawing.Point(1604, 281);
			this.ButtonDelete.Name = "ButtonDelete";
			this.ButtonDelete.Size = new System.Drawing.Size(100, 30);
			this.ButtonDelete.TabIndex = 6;
			this.ButtonDelete.Text = "削除";
			this.ButtonDelete.UseVisualStyleBackColor = true;
			this.ButtonDelete.Click += new System.EventHandler(this.ButtonDelete_Click);
			// 
			// GroupEdit
			// 
			this.GroupEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.GroupEdit.Controls.Add(this.LabelName);
			this.GroupEdit.Controls.Add(this.TextName);
			this.GroupEdit.Controls.Add(this.LabelUuid);
			this.GroupEdit.Controls.Add(this.TextUuid);
			this.GroupEdit.Controls.Add(this.LabelKind);
			this.GroupEdit.Controls.Add(this.PanelKind);
			this.GroupEdit.Controls.Add(this.LabelRect);
			this.GroupEdit.Controls.Add(this.LabelRectValue);
			this.GroupEdit.Controls.Add(this.LabelOpenTime);
			this.GroupEdit.Controls.Add(this.PanelOpenTime);
			this.GroupEdit.Controls.Add(this.LabelCapacity);
			this.GroupEdit.Controls.Add(this.NumCapacity);
			this.GroupEdit.Controls.Add(this.LabelLevel);
			this.GroupEdit.Controls.Add(this.NumLevelLow);
			this.GroupEdit.Controls.Add(this.LabelLevelMid);
			this.GroupEdit.Controls.Add(this.NumLevelHigh);
			this.GroupEdit.Controls.Add(this.LabelLevelPct);
			this.GroupEdit.Controls.Add(this.LabelColor);
			this.GroupEdit.Controls.Add(this.PanelColor1);
			this.GroupEdit.Controls.Add(this.PanelColor2);
			this.GroupEdit.Controls.Add(this.PanelColor3);
			this.GroupEdit.Controls.Add(this.LabelColorHint);
			this.GroupEdit.Controls.Add(this.ButtonSave);
			this.GroupEdit.Enabled = false;
			this.GroupEdit.Location = new System.Drawing.Point(1104, 320);
			this.GroupEdit.Name = "GroupEdit";
			this.GroupEdit.Size = new System.Drawing.Size(600, 560);
			this.GroupEdit.TabIndex = 7;
			this.GroupEdit.TabStop = false;
			this.GroupEdit.Text = "エリア設定";
			// 
			// LabelName
			// 
			this.LabelName.AutoSize = true;
			this.LabelName.Location = new System.Drawing.Point(16, 31);
			this.LabelName.Name = "LabelName";
			this.LabelName.Size = new System.Drawing.Size(56, 18);
			this.LabelName.TabIndex = 0;
			this.LabelName.Text = "エリア名";
			// 
			// TextName
			// 
			this.TextName.Location = new System.Drawing.Point(120, 28);
			this.TextName.MaxLength = 50;
			this.TextName.Name = "TextName";
			this.TextName.Size = new System.Drawing.Size(300, 25);
			this.TextName.TabIndex = 1;
			// 
			// LabelUuid
			// 
			this.LabelUuid.AutoSize = true;
			this.LabelUuid.Location = new System.Drawing.Point(16, 65);
			this.LabelUuid.Name = "LabelUuid";
			this.LabelUuid.Size = new System.Drawing.Size(40, 18);
			this.LabelUuid.TabIndex = 2;
			this.LabelUuid.Text = "UUID";
			// 
			// TextUuid
			// 
			this.TextUuid.Location = new System.Drawing.Point(120, 62);
			this.TextUuid.Name = "TextUuid";
			this.TextUuid.Size = new System.Drawing.Size(460, 25);
			this.TextUuid.TabIndex = 3;
			// 
			// LabelKind
			// 
			this.LabelKind.AutoSize = true;
			this.LabelKind.Location = new System.Drawing.Point(16, 99);
			this.LabelKind.Name = "LabelKind";
			this.LabelKind.Size = new System.Drawing.Size(80, 18);
			this.LabelKind.TabIndex = 4;
			this.LabelKind.Text = "カウント種別";
			// 
			// PanelKind
			// 
			this.PanelKind.Controls.Add(this.RadioPerson);
			this.PanelKind.Controls.Add(this.RadioCar);
			this.PanelKind.Controls.Add(this.RadioZone);
			this.PanelKind.Location = new System.Drawing.Point(120, 96);
			this.PanelKind.Name = "PanelKind";
			this.PanelKind.Size = new System.Drawing.Size(460, 24);
			this.PanelKind.TabIndex = 5;
			// 
			// RadioPerson
			// 
			this.RadioPerson.AutoSize = true;
			this.RadioPerson.Checked = true;
			this.RadioPerson.Location = new System.Drawing.Point(0, 1);
			this.RadioPerson.Name = "RadioPerson";
			this.RadioPerson.Size = new System.Drawing.Size(122, 22);
			this.RadioPerson.TabIndex = 0;
			this.RadioPerson.TabStop = true;
			this.RadioPerson.Text = "占有人数カウント";
			this.RadioPerson.UseVisualStyleBackColor = true;
			// 
			// RadioCar
			// 
			this.RadioCar.AutoSize = true;
			this.RadioCar.Location = new System.Drawing.Point(150, 1);
			this.RadioCar.Name = "RadioCar";
			this.RadioCar.Size = new System.Drawing.Size(122, 22);
			this.RadioCar.TabIndex = 1;
			this.RadioCar.Text = "占有車両カウント";
			this.RadioCar.UseVisualStyleBackColor = true;
			// 
			// RadioZone
			// 
			this.RadioZone.AutoSize = true;
			this.RadioZone.Location = new System.Drawing.Point(300, 1);
			this.RadioZone.Name = "RadioZone";
			this.RadioZone.Size = new System.Drawing.Size(110, 22);
			this.RadioZone.TabIndex = 2;
			this.RadioZone.Text = "ゾーンカウント";
			this.RadioZone.UseVisualStyleBackColor = true;
			// 
			// LabelRect
			// 
			this.LabelRect.AutoSize = true;
			this.LabelRect.Location = new System.Drawing.Point(16, 133);
			this.LabelRect.Name = "LabelRect";
			this.LabelRect.Size = new System.Drawing.Size(32, 18);
			this.LabelRect.TabIndex = 6;
			this.LabelRect.Text = "範囲";
			// 
			// LabelRectValue
			// 
			this.LabelRectValue.AutoSize = true;
			this.LabelRectValue.Location = new System.Drawing.Point(120, 133);
			this.LabelRectValue.Name = "LabelRectValue";
			this.LabelRectValue.Size = new System.Drawing.Size(0, 18);
			this.LabelRectValue.TabIndex = 7;
			// 
			// LabelOpenTime
			// 
			this.LabelOpenTime.AutoSize = true;
			this.LabelOpenTime.Location = new System.Drawing.Point(16, 167);
			this.LabelOpenTime.Name = "LabelOpenTime";
			this.LabelOpenTime.Size = new System.Drawing.Size(56, 18);
			this.LabelOpenTime.TabIndex = 8;
			this.LabelOpenTime.Text = "営業時間";
			// 
			// PanelOpenTime
			// 
			this.PanelOpenTime.Location = new System.Drawing.Point(120, 164);
			this.PanelOpenTime.Name = "PanelOpenTime";
			this.PanelOpenTime.Size = new System.Drawing.Size(460, 210);
			this.PanelOpenTime.TabIndex = 9;
			// 
			// LabelCapacity
			// 
			this.LabelCapacity.AutoSize = true;
			this.LabelCapacity.Location = new System.Drawing.Point(16, 391);
			this.LabelCapacity.Name = "LabelCapacity";
			this.LabelCapacity.Size = new System.Drawing.Size(56, 18);
			this.LabelCapacity.TabIndex = 10;
			this.LabelCapacity.Text = "収容人数";
			// 
			// NumCapacity
			// 
			this.NumCapacity.Location = new System.Drawing.Point(120, 388);
			this.NumCapacity.Maximum = new decimal(new int[] {
			99999,
			0,
			0,
			0});
			this.NumCapacity.Name = "NumCapacity";
			this.NumCapacity.Size = new System.Drawing.Size(100, 25);
			this.NumCapacity.TabIndex = 11;
			// 
			// LabelLevel
			// 
			this.LabelLevel.AutoSize = true;
			this.LabelLevel.Location = new System.Drawing.Point(16, 425);
			this.LabelLevel.Name = "LabelLevel";
			this.LabelLevel.Size = new System.Drawing.Size(80, 18);
			this.LabelLevel.TabIndex = 12;
			this.LabelLevel.Text = "混雑度境界";
			// 
			// NumLevelLow
			// 
			this.NumLevelLow.Location = new System.Drawing.Point(120, 422);
			this.NumLevelLow.Maximum = new decimal(new int[] {
			999,
			0,
			0,
			0});
			this.NumLevelLow.Name = "NumLevelLow";
			this.NumLevelLow.Size = new System.Drawing.Size(70, 25);
			this.NumLevelLow.TabIndex = 13;
			// 
			// LabelLevelMid
			// 
			this.LabelLevelMid.AutoSize = true;
			this.LabelLevelMid.Location = new System.Drawing.Point(196, 425);
			this.LabelLevelMid.Name = "LabelLevelMid";
			this.LabelLevelMid.Size = new System.Drawing.Size(36, 18);
			this.LabelLevelMid.TabIndex = 14;
			this.LabelLevelMid.Text = "% ／";
			// 
			// NumLevelHigh
			// 
			this.NumLevelHigh.Location = new System.Drawing.Point(238, 422);
			this.NumLevelHigh.Maximum = new decimal(new int[] {
			999,
			0,
			0,
			0});
			this.NumLevelHigh.Name = "NumLevelHigh";
			this.NumLevelHigh.Size = new System.Drawing.Size(70, 25);
			this.NumLevelHigh.TabIndex = 15;
			// 
			// LabelLevelPct
			// 
			this.LabelLevelPct.AutoSize = true;
			this.LabelLevelPct.Location = new System.Drawing.Point(314, 425);
			this.LabelLevelPct.Name = "LabelLevelPct";
			this.LabelLevelPct.Size = new System.Drawing.Size(160, 18);
			this.LabelLevelPct.TabIndex = 16;
			this.LabelLevelPct.Text = "%（占有率 低→中／中→高）";
			// 
			// LabelColor
			// 
			this.LabelColor.AutoSize = true;
			this.LabelColor.Location = new System.Drawing.Point(16, 459);
			this.LabelColor.Name = "LabelColor";
			this.LabelColor.Size = new System.Drawing.Size(80, 18);
			this.LabelColor.TabIndex = 17;
			this.LabelColor.Text = "混雑度表示色";
			// 
			// PanelColor1
			// 
			this.PanelColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PanelColor1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PanelColor1.Location = new System.Drawing.Point(120, 456);
			this.PanelColor1.Name = "PanelColor1";
			this.PanelColor1.Size = new System.Drawing.Size(60, 24);
			this.PanelColor1.TabIndex = 18;
			this.PanelColor1.Click += new System.EventHandler(this.PanelColor_Click);
			// 
			// PanelColor2
			// 
			this.PanelColor2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PanelColor2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PanelColor2.Location = new System.Drawing.Point(190, 456);
			this.PanelColor2.Name = "PanelColor2";
			this.PanelColor2.Size = new System.Drawing.Size(60, 24);
			this.PanelColor2.TabIndex = 19;
			this.PanelColor2.Click += new System.EventHandler(this.PanelColor_Click);
			// 
			// PanelColor3
			// 
			this.PanelColor3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PanelColor3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PanelColor3.Location = new System.Drawing.Point(260, 456);
			this.PanelColor3.Name = "PanelColor3";
			this.PanelColor3.Size = new System.Drawing.Size(60, 24);
			this.PanelColor3.TabIndex = 20;
			this.PanelColor3.Click += new System.EventHandler(this.PanelColor_Click);
			// 
			// LabelColorHint
			// 
			this.LabelColorHint.AutoSize = true;
			this.LabelColorHint.Location = new System.Drawing.Point(326, 459);
			this.LabelColorHint.Name = "LabelColorHint";
			this.LabelColorHint.Size = new System.Drawing.Size(200, 18);
			this.LabelColorHint.TabIndex = 21;
			this.LabelColorHint.Text = "（低／中／高　クリックで変更）";
			// 
			// ButtonSave
			// 
			this.ButtonSave.Location = new System.Drawing.Point(480, 512);
			this.ButtonSave.Name = "ButtonSave";
			this.ButtonSave.Size = new System.Drawing.Size(100, 30);
			this.ButtonSave.TabIndex = 22;
			this.ButtonSave.Text = "登録";
			this.ButtonSave.UseVisualStyleBackColor = true;
			this.ButtonSave.Click += new System.EventHandler(this.ButtonSave_Click);
			// 
			// UCSetAreaView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.GroupEdit);
			this.Controls.Add(this.ButtonDelete);
			this.Controls.Add(this.ButtonNew);
			this.Controls.Add(this.ListViewArea);
			this.Controls.Add(this.LabelList);
			this.Controls.Add(this.PictureMap);
			this.Controls.Add(this.ComboMap);
			this.Controls.Add(this.LabelMap);
			this.Font = new System.Drawing.Font("メイリオ", 9F);
			this.Name = "UCSetAreaView";
			this.Size = new System.Drawing.Size(1707, 961);
			((System.ComponentModel.ISupportInitialize)(this.PictureMap)).EndInit();
			this.GroupEdit.ResumeLayout(false);
			this.GroupEdit.PerformLayout();
			this.PanelKind.ResumeLayout(false);
			this.PanelKind.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.NumCapacity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumLevelLow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumLevelHigh)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label LabelMap;
		private System.Windows.Forms.ComboBox ComboMap;
		private System.Windows.Forms.PictureBox PictureMap;
		private System.Windows.Forms.Label LabelList;
		private System.Windows.Forms.ListView ListViewArea;
		private System.Windows.Forms.ColumnHeader ColumnNum;
		private System.Windows.Forms.ColumnHeader ColumnName;
		private System.Windows.Forms.ColumnHeader ColumnKind;
		private System.Windows.Forms.ColumnHeader ColumnUuid;
		private System.Windows.Forms.Button ButtonNew;
		private System.Windows.Forms.Button ButtonDelete;
		private System.Windows.Forms.GroupBox GroupEdit;
		private System.Windows.Forms.Label LabelName;
		private System.Windows.Forms.TextBox TextName;
		private System.Windows.Forms.Label LabelUuid;
		private System.Windows.Forms.TextBox TextUuid;
		private System.Windows.Forms.Label LabelKind;
		private System.Windows.Forms.Panel PanelKind;
		private System.Windows.Forms.RadioButton RadioPerson;
		private System.Windows.Forms.RadioButton RadioCar;
		private System.Windows.Forms.RadioButton RadioZone;
		private System.Windows.Forms.Label LabelRect;
		private System.Windows.Forms.Label LabelRectValue;
		private System.Windows.Forms.Label LabelOpenTime;
		private System.Windows.Forms.Panel PanelOpenTime;
		private System.Windows.Forms.Label LabelCapacity;
		private System.Windows.Forms.NumericUpDown NumCapacity;
		private System.Windows.Forms.Label LabelLevel;
		private System.Windows.Forms.NumericUpDown NumLevelLow;
		private System.Windows.Forms.Label LabelLevelMid;
		private System.Windows.Forms.NumericUpDown NumLevelHigh;
		private System.Windows.Forms.Label LabelLevelPct;
		private System.Windows.Forms.Label LabelColor;
		private System.Windows.Forms.Panel PanelColor1;
		private System.Windows.Forms.Panel PanelColor2;
		private System.Windows.Forms.Panel PanelColor3;
		private System.Windows.Forms.Label LabelColorHint;
		private System.Windows.Forms.Button ButtonSave;
	}
}

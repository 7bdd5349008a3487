namespace AIBoxZoneCountViewer {
	partial class FormCsvDownload {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.LabelMap = new System.Windows.Forms.Label();
			this.LabelArea = new System.Windows.Forms.Label();
			this.LabelPeriod = new System.Windows.Forms.Label();
			this.LabelTilde = new System.Windows.Forms.Label();
			this.LabelScale = new System.Windows.Forms.Label();
			this.ComboMap = new System.Windows.Forms.ComboBox();
			this.ComboArea = new System.Windows.Forms.ComboBox();
			this.DTPStart = new System.Windows.Forms.DateTimePicker();
			this.DTPEnd = new System.Windows.Forms.DateTimePicker();
			this.RBScale10 = new System.Windows.Forms.RadioButton();
			this.RBScale30 = new System.Windows.Forms.RadioButton();
			this.RBScale60 = new System.Windows.Forms.RadioButton();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// LabelMap
			// 
			this.LabelMap.Location = new System.Drawing.Point(12, 12);
			this.LabelMap.Name = "LabelMap";
			this.LabelMap.Size = new System.Drawing.Size(60, 26);
			this.LabelMap.TabIndex = 0;
			this.LabelMap.Text = "マップ";
			this.LabelMap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelArea
			// 
			this.LabelArea.Location = new System.Drawing.Point(12, 46);
			this.LabelArea.Name = "LabelArea";
			this.LabelArea.Size = new System.Drawing.Size(60, 26);
			this.LabelArea.TabIndex = 0;
			this.LabelArea.Text = "エリア";
			this.LabelArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelPeriod
			// 
			this.LabelPeriod.Location = new System.Drawing.Point(12, 80);
			this.LabelPeriod.Name = "LabelPeriod";
			this.LabelPeriod.Size = new System.Drawing.Size(60, 26);
			this.LabelPeriod.TabIndex = 0;
			this.LabelPeriod.Text = "期間";
			this.LabelPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelTilde
			// 
			this.LabelTilde.Location = new System.Drawing.Point(196, 80);
			this.LabelTilde.Name = "LabelTilde";
			this.LabelTilde.Size = new System.Drawing.Size(24, 26);
			this.LabelTilde.TabIndex = 0;
			this.LabelTilde.Text = "～";
			this.LabelTilde.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelScale
			// 
			this.LabelScale.Location = new System.Drawing.Point(12, 114);
			this.LabelScale.Name = "LabelScale";
			this.LabelScale.Size = new System.Drawing.Size(60, 26);
			this.LabelScale.TabIndex = 0;
			this.LabelScale.Text = "間隔";
			this.LabelScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ComboMap
			// 
			this.ComboMap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboMap.FormattingEnabled = true;
			this.ComboMap.Location = new System.Drawing.Point(76, 12);
			this.ComboMap.Name = "ComboMap";
			this.ComboMap.Size = new System.Drawing.Size(260, 26);
			this.ComboMap.TabIndex = 1;
			this.ComboMap.SelectedIndexChanged += new System.EventHandler(this.ComboMap_SelectedIndexChanged);
			// 
			// ComboArea
			// 
			this.ComboArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboArea.FormattingEnabled = true;
			this.ComboArea.Location = new System.Drawing.Point(76, 46);
			this.ComboArea.Name = "ComboArea";
			this.ComboArea.Size = new System.Drawing.Size(260, 26);
			this.ComboArea.TabIndex = 2;
			// 
			// DTPStart
			// 
			this.DTPStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.DTPStart.Location = new System.Drawing.Point(76, 80);
			this.DTPStart.Name = "DTPStart";
			this.DTPStart.Size = new System.Drawing.Size(114, 25);
			this.DTPStart.TabIndex = 3;
			// 
			// DTPEnd
			// 
			this.DTPEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.DTPEnd.Location = new System.Drawing.Point(222, 80);
			this.DTPEnd.Name = "DTPEnd";
			this.DTPEnd.Size = new System.Drawing.Size(114, 25);
			this.DTPEnd.TabIndex = 4;
			// 
			// RBScale10
			// 
			this.RBScale10.AutoSize = true;
			this.RBScale10.Location = new System.Drawing.Point(76, 116);
			this.RBScale10.Name = "RBScale10";
			this.RBScale10.Size = new System.Drawing.Size(52, 22);
			this.RBScale10.TabIndex = 5;
			this.RBScale10.Text = "10分";
			this.RBScale10.UseVisualStyleBackColor = true;
			// 
			// RBScale30
			// 
			this.RBScale30.AutoSize = true;
			this.RBScale30.Location = new System.Drawing.Point(136, 116);
			this.RBScale30.Name = "RBScale30";
			this.RBScale30.Size = new System.Drawing.Size(52, 22);
			this.RBScale30.TabIndex = 6;
			this.RBScale30.Text = "30分";
			this.RBScale30.UseVisualStyleBackColor = true;
			// 
			// RBScale60
			// 
			this.RBScale60.AutoSize = true;
			this.RBScale60.Checked = true;
			this.RBScale60.Location = new System.Drawing.Point(196, 116);
			this.RBScale60.Name = "RBScale60";
			this.RBScale60.Size = new System.Drawing.Size(52, 22);
			this.RBScale60.TabIndex = 7;
			this.RBScale60.TabStop = true;
			this.RBScale60.Text = "60分";
			this.RBScale60.UseVisualStyleBackColor = true;
			// 
			// ButtonOK
			// 
			this.ButtonOK.Location = new System.Drawing.Point(170, 154);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(80, 30);
			this.ButtonOK.TabIndex = 8;
			this.ButtonOK.Text = "OK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(256, 154);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(80, 30);
			this.ButtonCancel.TabIndex = 9;
			this.ButtonCancel.Text = "キャンセル";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// FormCsvDownload
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(348, 196);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.RBScale60);
			this.Controls.Add(this.RBScale30);
			this.Controls.Add(this.RBScale10);
			this.Controls.Add(this.DTPEnd);
			this.Controls.Add(this.DTPStart);
			this.Controls.Add(this.ComboArea);
			this.Controls.Add(this.ComboMap);
			this.Controls.Add(this.LabelScale);
			this.Controls.Add(this.LabelTilde);
			this.Controls.Add(this.LabelPeriod);
			this.Controls.Add(this.LabelArea);
			this.Controls.Add(this.LabelMap);
			this.Font = new System.Drawing.Font("メイリオ", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCsvDownload";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CSVダウンロード";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label LabelMap;
		private System.Windows.Forms.Label LabelArea;
		private System.Windows.Forms.Label LabelPeriod;
		private System.Windows.Forms.Label LabelTilde;
		private System.Windows.Forms.Label LabelScale;
		private System.Windows.Forms.ComboBox ComboMap;
		private System.Windows.Forms.ComboBox ComboArea;
		private System.Windows.Forms.DateTimePicker DTPStart;
		private System.Windows.Forms.DateTimePicker DTPEnd;
		private System.Windows.Forms.RadioButton RBScale10;
		private System.Windows.Forms.RadioButton RBScale30;
		private System.Windows.Forms.RadioButton RBScale60;
		private System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.Button ButtonCancel;
	}
}

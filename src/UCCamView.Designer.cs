namespace AIBoxZoneCountViewer {
	partial class UCCamView {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.SplitContainerMain = new System.Windows.Forms.SplitContainer();
			this.ButtonReconnect = new System.Windows.Forms.Button();
			this.TableCam = new System.Windows.Forms.TableLayoutPanel();
			this.ListEvent = new System.Windows.Forms.ListView();
			this.ColumnTime = new System.Windows.Forms.ColumnHeader();
			this.ColumnCh = new System.Windows.Forms.ColumnHeader();
			this.ColumnEvent = new System.Windows.Forms.ColumnHeader();
			this.ColumnCount = new System.Windows.Forms.ColumnHeader();
			this.ColumnUuid = new System.Windows.Forms.ColumnHeader();
			this.ImageListThumb = new System.Windows.Forms.ImageList(this.components);
			this.PictureSnapshot = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.SplitContainerMain)).BeginInit();
			this.SplitContainerMain.Panel1.SuspendLayout();
			this.SplitContainerMain.Panel2.SuspendLayout();
			this.SplitContainerMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureSnapshot)).BeginInit();
			this.SuspendLayout();
			// 
			// SplitContainerMain
			// 
			this.SplitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SplitContainerMain.Location = new System.Drawing.Point(0, 0);
			this.SplitContainerMain.Name = "SplitContainerMain";
			this.SplitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// SplitContainerMain.Panel1
			// 
			this.SplitContainerMain.Panel1.BackColor = System.Drawing.Color.Black;
			this.SplitContainerMain.Panel1.Controls.Add(this.ButtonReconnect);
			this.SplitContainerMain.Panel1.Controls.Add(this.TableCam);
			// 
			// SplitContainerMain.Panel2
			// 
			this.SplitContainerMain.Panel2.Controls.Add(this.ListEvent);
			this.SplitContainerMain.Panel2.Controls.Add(this.PictureSnapshot);
			this.SplitContainerMain.Size = new System.Drawing.Size(1707, 961);
			this.SplitContainerMain.SplitterDistance = 520;
			this.SplitContainerMain.SplitterWidth = 6;
			this.SplitContainerMain.TabIndex = 0;
			// 
			// ButtonReconnect
			// 
			this.ButtonReconnect.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ButtonReconnect.BackColor = System.Drawing.SystemColors.Control;
			this.ButtonReconnect.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ButtonReconnect.Location = new System.Drawing.Point(753, 235);
			this.ButtonReconnect.Name = "ButtonReconnect";
			this.ButtonReconnect.Size = new System.Drawing.Size(200, 50);
			this.ButtonReconnect.TabIndex = 1;
			this.ButtonReconnect.Text = "再接続";
			this.ButtonReconnect.UseVisualStyleBackColor = false;
			this.ButtonReconnect.Visible = false;
			this.ButtonReconnect.Click += new System.EventHandler(this.ButtonReconnect_Click);
			// 
			// TableCam
			// 
			this.TableCam.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableCam.Location = new System.Drawing.Point(0, 0);
			this.TableCam.Name = "TableCam";
			this.TableCam.RowCount = 2;
			this.TableCam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableCam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableCam.Size = new System.Drawing.Size(1707, 520);
			this.TableCam.TabIndex = 0;
			// 
			// ListEvent
			// 
			this.ListEvent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.ColumnTime,
			this.ColumnCh,
			this.ColumnEvent,
			this.ColumnCount,
			this.ColumnUuid});
			this.ListEvent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ListEvent.FullRowSelect = true;
			this.ListEvent.HideSelection = false;
			this.ListEvent.Location = new System.Drawing.Point(560, 0);
			this.ListEvent.Name = "ListEvent";
			this.ListEvent.Size = new System.Drawing.Size(1147, 435);
			this.ListEvent.SmallImageList = this.ImageListThumb;
			this.ListEvent.TabIndex = 1;
			this.ListEvent.UseCompatibleStateImageBehavior = false;
			this.ListEvent.View = System.Windows.Forms.View.Details;
			// 
			// ColumnTime
			// 
			this.ColumnTime.Text = "時刻";
			this.ColumnTime.Width = 240;
			// 
			// ColumnCh
			// 
			this.ColumnCh.Text = "チャンネル";
			this.ColumnCh.Width = 160;
			// 
			// ColumnEvent
			// 
			this.ColumnEvent.Text = "イベント名";
			this.ColumnEvent.Width = 200;
			// 
			// ColumnCount
			// 
			this.ColumnCount.Text = "カウント";
			this.ColumnCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ColumnCount.Width = 80;
			// 
			// ColumnUuid
			// 
			this.ColumnUuid.Text = "UUID";
			this.ColumnUuid.Width = 300;
			// 
			// ImageListThumb
			// 
			this.ImageListThumb.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.ImageListThumb.ImageSize = new System.Drawing.Size(80, 45);
			// 
			// PictureSnapshot
			// 
			this.PictureSnapshot.BackColor = System.Drawing.Color.Black;
			this.PictureSnapshot.Dock = System.Windows.Forms.DockStyle.Left;
			this.PictureSnapshot.Location = new System.Drawing.Point(0, 0);
			this.PictureSnapshot.Name = "PictureSnapshot";
			this.PictureSnapshot.Size = new System.Drawing.Size(560, 435);
			this.PictureSnapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PictureSnapshot.TabIndex = 0;
			this.PictureSnapshot.TabStop = false;
			// 
			// UCCamView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.SplitContainerMain);
			this.Font = new System.Drawing.Font("メイリオ", 9F);
			this.Name = "UCCamView";
			this.Size = new System.Drawing.Size(1707, 961);
			this.SplitContainerMain.Panel1.ResumeLayout(false);
			this.SplitContainerMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SplitContainerMain)).EndInit();
			this.SplitContainerMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PictureSnapshot)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.SplitContainer SplitContainerMain;
		private System.Windows.Forms.TableLayoutPanel TableCam;
		private System.Windows.Forms.Button ButtonReconnect;
		private System.Windows.Forms.ListView ListEvent;
		private System.Windows.Forms.ColumnHeader ColumnTime;
		private System.Windows.Forms.ColumnHeader ColumnCh;
		private System.Windows.Forms.ColumnHeader ColumnEvent;
		private System.Windows.Forms.ColumnHeader ColumnCount;
		private System.Windows.Forms.ColumnHeader ColumnUuid;
		private System.Windows.Forms.ImageList ImageListThumb;
		private System.Windows.Forms.PictureBox PictureSnapshot;
	}
}

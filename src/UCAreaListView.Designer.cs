namespace AIBoxZoneCountViewer
{
    partial class UCAreaListView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PanelHeader = new System.Windows.Forms.Panel();
            this.LabelMap = new System.Windows.Forms.Label();
            this.LabelArea = new System.Windows.Forms.Label();
            this.LabelKind = new System.Windows.Forms.Label();
            this.LabelOpenTime = new System.Windows.Forms.Label();
            this.LabelCount = new System.Windows.Forms.Label();
            this.LabelCapacity = new System.Windows.Forms.Label();
            this.LabelOccupancy = new System.Windows.Forms.Label();
            this.LabelTime = new System.Windows.Forms.Label();
            this.FlowPanelMain = new AIBoxZoneCountViewer.DoubleBufferedFlowLayoutPanel();
            this.TmUpdate = new System.Windows.Forms.Timer(this.components);
            this.PanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelHeader
            // 
            this.PanelHeader.BackColor = System.Drawing.SystemColors.ControlDark;
            this.PanelHeader.Controls.Add(this.LabelMap);
            this.PanelHeader.Controls.Add(this.LabelArea);
            this.PanelHeader.Controls.Add(this.LabelKind);
            this.PanelHeader.Controls.Add(this.LabelOpenTime);
            this.PanelHeader.Controls.Add(this.LabelCount);
            this.PanelHeader.Controls.Add(this.LabelCapacity);
            this.PanelHeader.Controls.Add(this.LabelOccupancy);
            this.PanelHeader.Controls.Add(this.LabelTime);
            this.PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelHeader.ForeColor = System.Drawing.Color.White;
            this.PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.PanelHeader.Name = "PanelHeader";
            this.PanelHeader.Size = new System.Drawing.Size(1707, 34);
            this.PanelHeader.TabIndex = 0;
            // 
            // LabelMap
            // 
            this.LabelMap.AutoEllipsis = true;
            this.LabelMap.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelMap.Location = new System.Drawing.Point(3, 5);
            this.LabelMap.Name = "LabelMap";
            this.LabelMap.Size = new System.Drawing.Size(220, 23);
            this.LabelMap.TabIndex = 0;
            this.LabelMap.Text = "マップ";
            this.LabelMap.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelArea
            // 
            this.LabelArea.AutoEllipsis = true;
            this.LabelArea.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelArea.Location = new System.Drawing.Point(223, 5);
            this.LabelArea.Name = "LabelArea";
            this.LabelArea.Size = new System.Drawing.Size(260, 23);
            this.LabelArea.TabIndex = 0;
            this.LabelArea.Text = "エリア";
            this.LabelArea.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelKind
            // 
            this.LabelKind.AutoEllipsis = true;
            this.LabelKind.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelKind.Location = new System.Drawing.Point(483, 5);
            this.LabelKind.Name = "LabelKind";
            this.LabelKind.Size = new System.Drawing.Size(180, 23);
            this.LabelKind.TabIndex = 0;
            this.LabelKind.Text = "種別";
            this.LabelKind.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelOpenTime
            // 
            this.LabelOpenTime.AutoEllipsis = true;
            this.LabelOpenTime.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelOpenTime.Location = new System.Drawing.Point(663, 5);
            this.LabelOpenTime.Name = "LabelOpenTime";
            this.LabelOpenTime.Size = new System.Drawing.Size(200, 23);
            this.LabelOpenTime.TabIndex = 0;
            this.LabelOpenTime.Text = "本日の営業時間";
            this.LabelOpenTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelCount
            // 
            this.LabelCount.AutoEllipsis = true;
            this.LabelCount.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelCount.Location = new System.Drawing.Point(863, 5);
            this.LabelCount.Name = "LabelCount";
            this.LabelCount.Size = new System.Drawing.Size(200, 23);
            this.LabelCount.TabIndex = 0;
            this.LabelCount.Text = "現在の滞在数";
            this.LabelCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelCapacity
            // 
            this.LabelCapacity.AutoEllipsis = true;
            this.LabelCapacity.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelCapacity.Location = new System.Drawing.Point(1063, 5);
            this.LabelCapacity.Name = "LabelCapacity";
            this.LabelCapacity.Size = new System.Drawing.Size(150, 23);
            this.LabelCapacity.TabIndex = 0;
            this.LabelCapacity.Text = "収容人数";
            this.LabelCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelOccupancy
            // 
            this.LabelOccupancy.AutoEllipsis = true;
            this.LabelOccupancy.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelOccupancy.Location = new System.Drawing.Point(1213, 5);
            this.LabelOccupancy.Name = "LabelOccupancy";
            this.LabelOccupancy.Size = new System.Drawing.Size(150, 23);
            this.LabelOccupancy.TabIndex = 0;
            this.LabelOccupancy.Text = "占有率";
            this.LabelOccupancy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelTime
            // 
            this.LabelTime.AutoEllipsis = true;
            this.LabelTime.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelTime.Location = new System.Drawing.Point(1363, 5);
            this.LabelTime.Name = "LabelTime";
            this.LabelTime.Size = new System.Drawing.Size(220, 23);
            this.LabelTime.TabIndex = 0;
            this.LabelTime.Text = "更新時刻";
            this.LabelTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FlowPanelMain
            // 
            this.FlowPanelMain.AutoScroll = true;
            this.FlowPanelMain.BackColor = System.Drawing.Color.Gainsboro;
            this.FlowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowPanelMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.FlowPanelMain.Location = new System.Drawing.Point(0, 34);
            this.FlowPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.FlowPanelMain.Name = "FlowPanelMain";
            this.FlowPanelMain.Size = new System.Drawing.Size(1707, 927);
            this.FlowPanelMain.TabIndex = 1;
            this.FlowPanelMain.WrapContents = false;
            this.FlowPanelMain.Resize += new System.EventHandler(this.FlowPanelMain_Resize);
            // 
            // TmUpdate
            // 
            this.TmUpdate.Enabled = true;
            this.TmUpdate.Interval = 1000;
            this.TmUpdate.Tick += new System.EventHandler(this.TmUpdate_Tick);
            // 
            // UCAreaListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.FlowPanelMain);
            this.Controls.Add(this.PanelHeader);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Name = "UCAreaListView";
            this.Size = new System.Drawing.Size(1707, 961);
            this.PanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel PanelHeader;
        private System.Windows.Forms.Label LabelMap;
        private System.Windows.Forms.Label LabelArea;
        private System.Windows.Forms.Label LabelKind;
        private System.Windows.Forms.Label LabelOpenTime;
        private System.Windows.Forms.Label LabelCount;
        private System.Windows.Forms.Label LabelCapacity;
        private System.Windows.Forms.Label LabelOccupancy;
        private System.Windows.Forms.Label LabelTime;
        private AIBoxZoneCountViewer.DoubleBufferedFlowLayoutPanel FlowPanelMain;
        private System.Windows.Forms.Timer TmUpdate;
    }
}

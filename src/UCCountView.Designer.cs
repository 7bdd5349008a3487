namespace AIBoxZoneCountViewer
{
    partial class UCCountView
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
            this.LabelCount = new System.Windows.Forms.Label();
            this.LabelEntCount = new System.Windows.Forms.Label();
            this.LabelExtCount = new System.Windows.Forms.Label();
            this.LabelTime = new System.Windows.Forms.Label();
            this.LabelName = new System.Windows.Forms.Label();
            this.LabelUuid = new System.Windows.Forms.Label();
            this.LabelChart = new System.Windows.Forms.Label();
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
            this.PanelHeader.Controls.Add(this.LabelCount);
            this.PanelHeader.Controls.Add(this.LabelEntCount);
            this.PanelHeader.Controls.Add(this.LabelExtCount);
            this.PanelHeader.Controls.Add(this.LabelTime);
            this.PanelHeader.Controls.Add(this.LabelName);
            this.PanelHeader.Controls.Add(this.LabelUuid);
            this.PanelHeader.Controls.Add(this.LabelChart);
            this.PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelHeader.ForeColor = System.Drawing.Color.White;
            this.PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.PanelHeader.Name = "PanelHeader";
            this.PanelHeader.Size = new System.Drawing.Size(1707, 34);
            this.PanelHeader.TabIndex = 0;
            // 
            // LabelMap
            // 
            this.LabelMap.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelMap.Location = new System.Drawing.Point(3, 5);
            this.LabelMap.Name = "LabelMap";
            this.LabelMap.Size = new System.Drawing.Size(140, 23);
            this.LabelMap.TabIndex = 0;
            this.LabelMap.Text = "マップ";
            this.LabelMap.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelArea
            // 
            this.LabelArea.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelArea.Location = new System.Drawing.Point(143, 5);
            this.LabelArea.Name = "LabelArea";
            this.LabelArea.Size = new System.Drawing.Size(180, 23);
            this.LabelArea.TabIndex = 0;
            this.LabelArea.Text = "エリア";
            this.LabelArea.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelKind
            // 
            this.LabelKind.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelKind.Location = new System.Drawing.Point(323, 5);
            this.LabelKind.Name = "LabelKind";
            this.LabelKind.Size = new System.Drawing.Size(90, 23);
            this.LabelKind.TabIndex = 0;
            this.LabelKind.Text = "種別";
            this.LabelKind.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelCount
            // 
            this.LabelCount.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelCount.Location = new System.Drawing.Point(413, 5);
            this.LabelCount.Name = "LabelCount";
            this.LabelCount.Size = new System.Drawing.Size(100, 23);
            this.LabelCount.TabIndex = 0;
            this.LabelCount.Text = "カウント";
            this.LabelCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEntCount
            // 
            this.LabelEntCount.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelEntCount.Location = new System.Drawing.Point(513, 5);
            this.LabelEntCount.Name = "LabelEntCount";
            this.LabelEntCount.Size = new System.Drawing.Size(100, 23);
            this.LabelEntCount.TabIndex = 0;
            this.LabelEntCount.Text = "入場数";
            this.LabelEntCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelExtCount
            // 
            this.LabelExtCount.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelExtCount.Location = new System.Drawing.Point(613, 5);
            this.LabelExtCount.Name = "LabelExtCount";
            this.LabelExtCount.Size = new System.Drawing.Size(100, 23);
            this.LabelExtCount.TabIndex = 0;
            this.LabelExtCount.Text = "退場数";
            this.LabelExtCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelTime
            // 
            this.LabelTime.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelTime.Location = new System.Drawing.Point(713, 5);
            this.LabelTime.Name = "LabelTime";
            this.LabelTime.Size = new System.Drawing.Size(180, 23);
            this.LabelTime.TabIndex = 0;
            this.LabelTime.Text = "更新時刻";
            this.LabelTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelName
            // 
            this.LabelName.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelName.Location = new System.Drawing.Point(893, 5);
            this.LabelName.Name = "LabelName";
            this.LabelName.Size = new System.Drawing.Size(190, 23);
            this.LabelName.TabIndex = 0;
            this.LabelName.Text = "名前";
            this.LabelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelUuid
            // 
            this.LabelUuid.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelUuid.Location = new System.Drawing.Point(1083, 5);
            this.LabelUuid.Name = "LabelUuid";
            this.LabelUuid.Size = new System.Drawing.Size(240, 23);
            this.LabelUuid.TabIndex = 0;
            this.LabelUuid.Text = "uuid";
            this.LabelUuid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelChart
            // 
            this.LabelChart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelChart.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelChart.Location = new System.Drawing.Point(1337, 5);
            this.LabelChart.Name = "LabelChart";
            this.LabelChart.Size = new System.Drawing.Size(350, 23);
            this.LabelChart.TabIndex = 0;
            this.LabelChart.Text = "直近6時間";
            this.LabelChart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // UCCountView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.FlowPanelMain);
            this.Controls.Add(this.PanelHeader);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Name = "UCCountView";
            this.Size = new System.Drawing.Size(1707, 961);
            this.PanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel PanelHeader;
        private System.Windows.Forms.Label LabelMap;
        private System.Windows.Forms.Label LabelArea;
        private System.Windows.Forms.Label LabelKind;
        private System.Windows.Forms.Label LabelCount;
        private System.Windows.Forms.Label LabelEntCount;
        private System.Windows.Forms.Label LabelExtCount;
        private System.Windows.Forms.Label LabelTime;
        private System.Windows.Forms.Label LabelName;
        private System.Windows.Forms.Label LabelUuid;
        private System.Windows.Forms.Label LabelChart;
        private AIBoxZoneCountViewer.DoubleBufferedFlowLayoutPanel FlowPanelMain;
        private System.Windows.Forms.Timer TmUpdate;
    }
}

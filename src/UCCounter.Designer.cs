namespace AIBoxZoneCountViewer
{
    partial class UCCounter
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 2D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 5D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 3D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint4 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 6D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint5 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 5D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint6 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 5D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint7 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(6D, 8D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint8 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(7D, 3D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint9 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(8D, 2D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint10 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(9D, 4D);
            this.ChartMain = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.LabelName = new System.Windows.Forms.Label();
            this.LabelArea = new System.Windows.Forms.Label();
            this.LabelMap = new System.Windows.Forms.Label();
            this.LabelCount = new System.Windows.Forms.Label();
            this.LabelTime = new System.Windows.Forms.Label();
            this.LabelKind = new System.Windows.Forms.Label();
            this.LabelEntCount = new System.Windows.Forms.Label();
            this.LabelExtCount = new System.Windows.Forms.Label();
            this.LabelUuid = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ChartMain)).BeginInit();
            this.SuspendLayout();
            // 
            // ChartMain
            // 
            this.ChartMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.Name = "ChartArea1";
            this.ChartMain.ChartAreas.Add(chartArea1);
            this.ChartMain.Location = new System.Drawing.Point(647, 3);
            this.ChartMain.Name = "ChartMain";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series1.CustomProperties = "PieStartAngle=270";
            series1.Name = "Series1";
            series1.Points.Add(dataPoint1);
            series1.Points.Add(dataPoint2);
            series1.Points.Add(dataPoint3);
            series1.Points.Add(dataPoint4);
            series1.Points.Add(dataPoint5);
            series1.Points.Add(dataPoint6);
            series1.Points.Add(dataPoint7);
            series1.Points.Add(dataPoint8);
            series1.Points.Add(dataPoint9);
            series1.Points.Add(dataPoint10);
            this.ChartMain.Series.Add(series1);
            this.ChartMain.Size = new System.Drawing.Size(350, 86);
            this.ChartMain.TabIndex = 0;
            // 
            // LabelName
            // 
            this.LabelName.AutoEllipsis = true;
            this.LabelName.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelName.Location = new System.Drawing.Point(555, 35);
            this.LabelName.Name = "LabelName";
            this.LabelName.Size = new System.Drawing.Size(40, 23);
            this.LabelName.TabIndex = 0;
            this.LabelName.Text = "名前";
            this.LabelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelArea
            // 
            this.LabelArea.AutoEllipsis = true;
            this.LabelArea.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelArea.Location = new System.Drawing.Point(58, 35);
            this.LabelArea.Name = "LabelArea";
            this.LabelArea.Size = new System.Drawing.Size(55, 23);
            this.LabelArea.TabIndex = 0;
            this.LabelArea.Text = "エリア";
            this.LabelArea.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelMap
            // 
            this.LabelMap.AutoEllipsis = true;
            this.LabelMap.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelMap.Location = new System.Drawing.Point(3, 35);
            this.LabelMap.Name = "LabelMap";
            this.LabelMap.Size = new System.Drawing.Size(55, 23);
            this.LabelMap.TabIndex = 0;
            this.LabelMap.Text = "マップ";
            this.LabelMap.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelCount
            // 
            this.LabelCount.AutoEllipsis = true;
            this.LabelCount.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelCount.Location = new System.Drawing.Point(153, 28);
            this.LabelCount.Name = "LabelCount";
            this.LabelCount.Size = new System.Drawing.Size(79, 36);
            this.LabelCount.TabIndex = 0;
            this.LabelCount.Text = "8888";
            this.LabelCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelTime
            // 
            this.LabelTime.AutoEllipsis = true;
            this.LabelTime.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelTime.Location = new System.Drawing.Point(390, 36);
            this.LabelTime.Name = "LabelTime";
            this.LabelTime.Size = new System.Drawing.Size(165, 20);
            this.LabelTime.TabIndex = 0;
            this.LabelTime.Text = "XXXX/XX/XX XX:XX:XX";
            this.LabelTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelKind
            // 
            this.LabelKind.AutoEllipsis = true;
            this.LabelKind.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelKind.Location = new System.Drawing.Point(113, 35);
            this.LabelKind.Name = "LabelKind";
            this.LabelKind.Size = new System.Drawing.Size(40, 23);
            this.LabelKind.TabIndex = 0;
            this.LabelKind.Text = "種別";
            this.LabelKind.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEntCount
            // 
            this.LabelEntCount.AutoEllipsis = true;
            this.LabelEntCount.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelEntCount.Location = new System.Drawing.Point(232, 28);
            this.LabelEntCount.Name = "LabelEntCount";
            this.LabelEntCount.Size = new System.Drawing.Size(79, 36);
            this.LabelEntCount.TabIndex = 0;
            this.LabelEntCount.Text = "8888";
            this.LabelEntCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelExtCount
            // 
            this.LabelExtCount.AutoEllipsis = true;
            this.LabelExtCount.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelExtCount.Location = new System.Drawing.Point(311, 28);
            this.LabelExtCount.Name = "LabelExtCount";
            this.LabelExtCount.Size = new System.Drawing.Size(79, 36);
            this.LabelExtCount.TabIndex = 0;
            this.LabelExtCount.Text = "8888";
            this.LabelExtCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelUuid
            // 
            this.LabelUuid.AutoEllipsis = true;
            this.LabelUuid.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelUuid.Location = new System.Drawing.Point(595, 36);
            this.LabelUuid.Name = "LabelUuid";
            this.LabelUuid.Size = new System.Drawing.Size(40, 20);
            this.LabelUuid.TabIndex = 0;
            this.LabelUuid.Text = "uuid";
            this.LabelUuid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UCCounter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.LabelUuid);
            this.Controls.Add(this.LabelExtCount);
            this.Controls.Add(this.LabelEntCount);
            this.Controls.Add(this.LabelKind);
            this.Controls.Add(this.LabelTime);
            this.Controls.Add(this.LabelCount);
            this.Controls.Add(this.LabelName);
            this.Controls.Add(this.LabelArea);
            this.Controls.Add(this.LabelMap);
            this.Controls.Add(this.ChartMain);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCCounter";
            this.Size = new System.Drawing.Size(1000, 92);
            this.Resize += new System.EventHandler(this.UCCounter_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ChartMain)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataVisualization.Charting.Chart ChartMain;
        private System.Windows.Forms.Label LabelName;
        private System.Windows.Forms.Label LabelArea;
        private System.Windows.Forms.Label LabelMap;
        private System.Windows.Forms.Label LabelCount;
        private System.Windows.Forms.Label LabelTime;
        private System.Windows.Forms.Label LabelKind;
        private System.Windows.Forms.Label LabelEntCount;
        private System.Windows.Forms.Label LabelExtCount;
        private System.Windows.Forms.Label LabelUuid;
    }
}

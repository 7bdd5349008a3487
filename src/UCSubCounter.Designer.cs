namespace AIBoxZoneCountViewer
{
    partial class UCSubCounter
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
            this.ChartMain = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.LabelKind = new System.Windows.Forms.Label();
            this.LabelCount = new System.Windows.Forms.Label();
            this.LabelTime = new System.Windows.Forms.Label();
            this.LabelName = new System.Windows.Forms.Label();
            this.LabelUuid = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ChartMain)).BeginInit();
            this.SuspendLayout();
            // 
            // ChartMain
            // 
            this.ChartMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChartMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ChartMain.Location = new System.Drawing.Point(647, 2);
            this.ChartMain.Name = "ChartMain";
            this.ChartMain.Size = new System.Drawing.Size(350, 66);
            this.ChartMain.TabIndex = 0;
            // 
            // LabelKind
            // 
            this.LabelKind.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelKind.Location = new System.Drawing.Point(182, 25);
            this.LabelKind.Name = "LabelKind";
            this.LabelKind.Size = new System.Drawing.Size(50, 20);
            this.LabelKind.TabIndex = 0;
            this.LabelKind.Text = "入口";
            this.LabelKind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelCount
            // 
            this.LabelCount.AutoEllipsis = true;
            this.LabelCount.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelCount.Location = new System.Drawing.Point(232, 20);
            this.LabelCount.Name = "LabelCount";
            this.LabelCount.Size = new System.Drawing.Size(79, 30);
            this.LabelCount.TabIndex = 0;
            this.LabelCount.Text = "8888";
            this.LabelCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelTime
            // 
            this.LabelTime.AutoEllipsis = true;
            this.LabelTime.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelTime.Location = new System.Drawing.Point(390, 25);
            this.LabelTime.Name = "LabelTime";
            this.LabelTime.Size = new System.Drawing.Size(165, 20);
            this.LabelTime.TabIndex = 0;
            this.LabelTime.Text = "XXXX/XX/XX XX:XX:XX";
            this.LabelTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelName
            // 
            this.LabelName.AutoEllipsis = true;
            this.LabelName.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelName.Location = new System.Drawing.Point(555, 25);
            this.LabelName.Name = "LabelName";
            this.LabelName.Size = new System.Drawing.Size(40, 20);
            this.LabelName.TabIndex = 0;
            this.LabelName.Text = "名前";
            this.LabelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelUuid
            // 
            this.LabelUuid.AutoEllipsis = true;
            this.LabelUuid.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelUuid.Location = new System.Drawing.Point(595, 25);
            this.LabelUuid.Name = "LabelUuid";
            this.LabelUuid.Size = new System.Drawing.Size(40, 20);
            this.LabelUuid.TabIndex = 0;
            this.LabelUuid.Text = "uuid";
            this.LabelUuid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UCSubCounter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.LabelUuid);
            this.Controls.Add(this.LabelName);
            this.Controls.Add(this.LabelTime);
            this.Controls.Add(this.LabelCount);
            this.Controls.Add(this.LabelKind);
            this.Controls.Add(this.ChartMain);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCSubCounter";
            this.Size = new System.Drawing.Size(1000, 70);
            ((System.ComponentModel.ISupportInitialize)(this.ChartMain)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataVisualization.Charting.Chart ChartMain;
        private System.Windows.Forms.Label LabelKind;
        private System.Windows.Forms.Label LabelCount;
        private System.Windows.Forms.Label LabelTime;
        private System.Windows.Forms.Label LabelName;
        private System.Windows.Forms.Label LabelUuid;
    }
}

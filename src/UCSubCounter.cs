/*
 * Shows one entry or exit zone of an occupancy counter as a single row: count, time, label and
 * name, UUID and a line chart. The row works on a clone of the SubCounter and replaces it on each
 * UpdateData call. The chart is rebuilt asynchronously by ShowChart, which a semaphore limits to
 * one run at a time. When the control is built before its window handle exists, the first chart is
 * drawn when the handle is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace AIBoxZoneCountViewer
{
    /// <summary>
    /// 占有カウンターの入口・出口ゾーン１行分の表示
    /// </summary>
    public partial class UCSubCounter : UserControl
    {
        /// <summary>
        /// A clone of the counter last shown; UpdateData compares against it to color count
        /// changes.
        /// </summary>
        public SubCounter Counter { get; private set; } = null;
        private readonly bool IsEnter;
        /// <summary>
        /// Lets only one ShowChart run at a time, so overlapping refreshes cannot interleave
        /// clearing and adding series.
        /// </summary>
        private readonly SemaphoreSlim ChartLock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// labelLefts は UCCounter の入場数～uuid 列の境界（入場数, 退場数, 時刻, 名前, uuid の左端と uuid の右端）
        /// </summary>
        public UCSubCounter(SubCounter counter, bool isEnter, List<int> labelLefts)
        {
            InitializeComponent();

            DoubleBuffered = true;
            // Double buffering reduces flicker when the row is repainted on updates.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            UpdateStyles();

            IsEnter = isEnter;
            Counter = counter.Clone();

            // 入口は入場数の列、出口は退場数の列にカウントを置く
            List<Label> labels = new List<Label>()
            {
                isEnter ? LabelCount : null, isEnter ? null : LabelCount, LabelTime, LabelName, LabelUuid
            };
            // Five label slots need six boundaries, the last being the right edge of the UUID
            // column. The list holds a null for the column this row does not use, so five entries
            // are still counted.
            if (labelLefts != null && labelLefts.Count >= labels.Count + 1)
            {
                for (int i = 0; i < labels.Count; i++)
                {
                    if (labels[i] == null) continue;
                    labels[i].Left = labelLefts[i];
                    // Width runs to the next boundary: lefts 232 and 311 give a width of 79.
                    labels[i].Width = labelLefts[i + 1] - labelLefts[i];
                }
                // 入口・出口の印はカウント列のすぐ左に置く
                LabelKind.Left = LabelCount.Left - LabelKind.Width;
            }
            LabelKind.Text = isEnter ? "入口" : "出口";
            LabelKind.ForeColor = isEnter ? System.Drawing.Color.RoyalBlue : System.Drawing.Color.Crimson;

            LabelCount.Text = Counter.Count.ToString();
            LabelTime.Text = Counter.Time.ToString("yyyy/MM/dd HH:mm:ss");
            LabelName.Text = $"{Counter.Label} {Counter.Name}";
            LabelUuid.Text = Counter.Uuid;

            // The chart is drawn only once a window handle exists; otherwise drawing waits for
            // HandleCreated.
            if (IsHandleCreated)
                ShowChart();
            else
                HandleCreated += UCSubCounter_HandleCreatedOnce;
        }

        private void UCSubCounter_HandleCreatedOnce(object sender, EventArgs e)
        {
            // Unsubscribing first means the deferred chart is drawn only once.
            HandleCreated -= UCSubCounter_HandleCreatedOnce;
            ShowChart();
        }

        public void UpdateData(SubCounter counter)
        {
            try
            {
                if (IsDisposed) return;
                if (counter == null) return;
                // The old count is kept so the label color can reflect the change.
                var countOld = Counter.Count;

                Counter = counter.Clone();
                CommonFunc.UpdateCountLabelColor(LabelCount, countOld, Counter.Count);
                CommonFunc.UpdateTimeLabelColor(LabelTime, Counter.Time);
                LabelName.Text = $"{Counter.Label} {Counter.Name}";
                LabelUuid.Text = Counter.Uuid;

                // Not awaited; the semaphore orders overlapping runs, and ShowChart logs its own
                // errors.
                ShowChart();
            }
            catch (Exception ex) { CommonFunc.ErrLogWrite(ex); }
        }

        /// <summary>
        /// 最新時刻までの６時間分のゾーン通過数グラフ
        /// </summary>
        private async Task ShowChart()
        {
            await ChartLock.WaitAsync();
            try
            {
                // Checked after waiting, because the control may have been disposed while a
                // previous run held the lock.
                if (IsDisposed || !IsHandleCreated) return;
                ChartMain.Series.Clear();
                ChartMain.ChartAreas.Clear();

                var area = new ChartArea();
                area.AxisX.LabelStyle.Format = "HH:mm";
                area.AxisX.IntervalType = DateTimeIntervalType.Hours;
                area.AxisX.Interval = 1;
                area.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
                area.AxisY.LabelStyle.Format = "N0";
                area.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
                ChartMain.ChartAreas.Add(area);

                var series = new Series
                {
                    XValueType = ChartValueType.DateTime,
                    BorderWidth = 2,
                    ChartType = SeriesChartType.Line,
                    Color = IsEnter ? System.Drawing.Color.RoyalBlue : System.Drawing.Color.Crimson,
                };
                // Reads the six hours ending at the counter's latest time, passing 5 and the
                // entry/exit flag to GetTotalSubCount.
                var datap = await CountLogger.GetTotalSubCount(Counter.Uuid, Counter.Time.AddHours(-6), Counter.Time, 5, IsEnter);
                foreach (var dy in datap) { series.Points.AddXY(dy.Key, dy.Value); }
                // 行が低いので、目盛は 0 を含めて３本程度の整数にする
                area.AxisY.Interval = Math.Max(1, Math.Ceiling(datap.Select(dy => dy.Value).DefaultIfEmpty(0).Max() / 2.0));
                ChartMain.Series.Add(series);
            }
            catch (Exception ex) { CommonFunc.ErrLogWrite(ex); }
            finally { ChartLock.Release(); }
        }
    }
}

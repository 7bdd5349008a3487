/*
 * Shows one counter as a row of labels beside a line chart of its recent averaged counts, with one
 * sub row per entry and exit sub counter stacked beneath. The constructor places the labels from
 * shared column boundaries, then InitView fills them, adds the sub rows and grows the control's
 * height to fit. UpdateData refreshes the same labels in place, colouring counts through
 * CommonFunc, reloads the chart and passes changed sub counter data to the sub rows already
 * present. ShowChart runs under a one-slot semaphore, and a one-shot PostPaint handler rewrites
 * the Y axis labels once the chart has computed its axis range.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.XPath;

namespace AIBoxZoneCountViewer
{
    public partial class UCCounter : UserControl
    {
        /// <summary>
        /// Holds the result of Clone() on the latest counter given; UpdateData reads the previous
        /// counts from it before replacing it.
        /// </summary>
        public Counter Counter { get; private set; } = null;
        /// <summary>
        /// Lets one ShowChart run at a time, because it awaits the database read between clearing
        /// the chart and adding the new series.
        /// </summary>
        private readonly SemaphoreSlim ChartLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Single-row height from the designer; InitView resets to it before stacking sub rows so
        /// repeated calls do not keep growing the control.
        /// </summary>
        private readonly int HeightDef;
        /// <summary>
        /// Column boundaries handed to each UCSubCounter, or null when no usable layout list was
        /// given.
        /// </summary>
        private List<int> SubLabelLefts = null;
        /// <summary>
        /// Set by ChartMain_PostPaint after it writes the custom Y labels; ShowChart clears it so
        /// each new series gets fresh labels.
        /// </summary>
        private bool AxisCustomLabelsDone = false;

        public UCCounter(Counter counter, List<int> labelLefts)
        {
            InitializeComponent();

            DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            UpdateStyles();

            // Read before any sub row is added, so it is the height of the main row alone.
            HeightDef = Height;
            Counter = counter.Clone();

            List<Label> labels = new List<Label>()
            {
                LabelMap, LabelArea, LabelKind, LabelCount,LabelEntCount,LabelExtCount, LabelTime, LabelName, LabelUuid
            };
            // Each width is the gap to the next boundary, so nine labels need at least ten
            // entries; e.g. boundaries 3, 58, 113 give LabelMap left 3 and width 55 and LabelArea
            // left 58 and width 55. With fewer entries the designer positions stay.
            if (labelLefts != null && labelLefts.Count > labels.Count)
            {
                for (int i = 0; i < labels.Count; i++)
                {
                    labels[i].Left = labelLefts[i];
                    labels[i].Width = labelLefts[i + 1] - labelLefts[i];
                }
            }
            // Entries 4 to 9 are the boundaries of the columns from LabelEntCount to LabelUuid,
            // which sub rows reuse; without them sub rows keep their own layout.
            int[] subIndexes = new int[] { 4, 5, 6, 7, 8, 9 };
            SubLabelLefts = (labelLefts != null && labelLefts.Count > labels.Count) ? subIndexes.Select(i => labelLefts[i]).ToList() : null;

            InitView(counter);
        }

        /// <summary>
        /// Stretches every sub row to the full client width on resize, with layout suspended so the
        /// children change in one pass.
        /// </summary>
        private void UCCounter_Resize(object sender, EventArgs e)
        {
            SuspendLayout();
            try
            {
                foreach (var uc in Controls.OfType<UCSubCounter>())
                {
                    uc.Width = ClientSize.Width;
                }
            }
            catch (Exception ex) { CommonFunc.ErrLogWrite(ex); }
            finally { ResumeLayout(false); }
        }

        /// <summary>
        /// Clears the chart and sub rows and resets the height, then fills the row; on a null
        /// counter it stops after clearing, leaving the label text and Counter as they were.
        /// </summary>
        private void InitView(Counter counter)
        {
            SuspendLayout();
            try
            {
                ChartMain.Series.Clear();
                ChartMain.ChartAreas.Clear();
                foreach (var uc in Controls.OfType<UCSubCounter>()) { Controls.Remove(uc); }
                Height = HeightDef;

                if (counter == null) return;
                Counter = counter.Clone();
                LabelMap.Text = Counter.MapName;
                LabelArea.Text = Counter.AreaName;
                // Shows zone, otherwise occupied vehicles when Car is set, otherwise occupied
                // people.
                LabelKind.Text = Counter.Zone ? "ゾーン" : Counter.Car ? "占有車両" : "占有人数";
                LabelCount.Text = Counter.Count.ToString();
                // Zone counters have no entry or exit counts, so those columns are left blank.
                LabelEntCount.Text = Counter.Zone ? "" : Counter.EntCount.ToString();
                LabelExtCount.Text = Counter.Zone ? "" : Counter.ExtCount.ToString();
                LabelTime.Text = Counter.Time.ToString("yyyy/MM/dd HH:mm:ss");
                LabelName.Text = Counter.Name;
                LabelUuid.Text = Counter.Uuid;

                // ShowChart returns early without a window handle, so before the handle exists the
                // chart load waits for a one-shot HandleCreated handler. The returned task is not
                // awaited; ShowChart logs its own errors.
                if (IsHandleCreated)
                    ShowChart(Counter.Uuid, Counter.Time);
                else
                    HandleCreated += UCCounter_HandleCreatedOnce;

                // Each sub row's Top is the current Height, which then grows by that row's height,
                // so entry rows come first and exit rows follow; the second argument is true for
                // entry rows.
                if (!Counter.Zone)
                {
                    if (Counter.EntCounter != null)
                    {
                        foreach (var ct in Counter.EntCounter)
                        {
                            var ucCount = new UCSubCounter(ct, true, SubLabelLefts);
                            ucCount.Top = Height;
                            Height += ucCount.Height;
                            Controls.Add(ucCount);
                        }
                    }
                    if (Counter.ExtCounter != null)
                    {
                        foreach (var ct in Counter.ExtCounter)
                        {
                            var ucCount = new UCSubCounter(ct, false, SubLabelLefts);
                            ucCount.Top = Height;
                            Height += ucCount.Height;
                            Controls.Add(ucCount);
                        }
                    }
                }

            }
            catch (Exception ex) { CommonFunc.ErrLogWrite(ex); }
            finally { ResumeLayout(true); }
        }
        /// <summary>
        /// Unsubscribes first so it runs once, and reads Counter at that moment, so it charts the
        /// latest data rather than what InitView had.
        /// </summary>
        private void UCCounter_HandleCreatedOnce(object sender, EventArgs e)
        {
            HandleCreated -= UCCounter_HandleCreatedOnce;
            ShowChart(Counter.Uuid, Counter.Time);
        }

        /// <summary>
        /// Returns without changes when the control is disposed or the input is null. Old counts
        /// are saved before Counter is replaced so the colour helper can compare old and new
        /// values.
        /// </summary>
        public void UpdateData(Counter counter)
        {
            try
            {
                if (IsDisposed) return;
                if (counter == null) return;
                var countOld = Counter.Count;
                var entCountOld = Counter.EntCount;
                var extCountOld = Counter.ExtCount;

                Counter = counter.Clone();
                LabelMap.Text = Counter.MapName;
                LabelArea.Text = Counter.AreaName;
                LabelKind.Text = Counter.Zone ? "ゾーン" : Counter.Car ? "占有車両" : "占有人数";
                CommonFunc.UpdateCountLabelColor(LabelCount, countOld, Counter.Count);
                if (!Counter.Zone)
                    CommonFunc.UpdateCountLabelColor(LabelEntCount, entCountOld, Counter.EntCount);
                if (!Counter.Zone)
                    CommonFunc.UpdateCountLabelColor(LabelExtCount, extCountOld, Counter.ExtCount);
                CommonFunc.UpdateTimeLabelColor(LabelTime, Counter.Time);
                LabelName.Text = Counter.Name;
                LabelUuid.Text = Counter.Uuid;

                ShowChart(Counter.Uuid, Counter.Time);


                if (!Counter.Zone)
                {
                    foreach (var uc in Controls.OfType<UCSubCounter>())
                    {
                        // Takes the first entry or exit sub counter with this row's Uuid and a
                        // different Time, so rows whose time is unchanged are skipped and sub
                        // counters without a row are not added here.
                        var match = ((Counter.EntCounter ?? new List<SubCounter>())
                           .Concat(Counter.ExtCounter ?? new List<SubCounter>()))
                           .FirstOrDefault(sc => sc.Uuid == uc.Counter.Uuid && sc.Time != uc.Counter.Time);
                        if (match != null)
                        {
                            uc.UpdateData(match);
                        }
                    }
                }

            }
            catch (Exception ex) { CommonFunc.ErrLogWrite(ex); }
        }

        /// <summary>
        /// Rebuilds the chart from the averaged counts of the six hours ending at end, plotting
        /// each Key on the X axis with hourly HH:mm ticks and each Value on the Y axis. The handle
        /// check comes after the lock, since disposal can happen while waiting.
        /// </summary>
        private async Task ShowChart(string uuid, DateTime end)
        {
            await ChartLock.WaitAsync();
            try
            {
                if (IsDisposed || !IsHandleCreated) return;
                ChartMain.Series.Clear();
                ChartMain.ChartAreas.Clear();

                var area = new ChartArea();
                area.AxisX.LabelStyle.Format = "HH:mm";
                area.AxisX.IntervalType = DateTimeIntervalType.Hours;
                area.AxisX.Interval = 1;
                area.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;

                area.AxisY.IsLabelAutoFit = false;
                area.AxisY.LabelStyle.IsStaggered = false;
                area.AxisY.LabelStyle.Format = "N0";
                area.AxisY.Interval = 0;   // <- 自動に戻す
                area.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;

                ChartMain.ChartAreas.Add(area);


                var series = new Series
                {
                    XValueType = ChartValueType.DateTime,
                    BorderWidth = 2,
                    ChartType = SeriesChartType.Line,
                };

                var start = end.AddHours(-6);
                var datap = await CountLogger.GetAverageCount(uuid, start, end, 5);
                if (datap.Count > 0) datap.RemoveAt(datap.Count - 1);    // 最新データは一つ前とは違い不安定なので
                foreach (var dy in datap) { series.Points.AddXY(dy.Key, dy.Value); }

                ChartMain.Series.Add(series);

                // Removing before adding keeps a single PostPaint subscription however often
                // ShowChart runs.
                AxisCustomLabelsDone = false;
                ChartMain.PostPaint -= ChartMain_PostPaint;
                ChartMain.PostPaint += ChartMain_PostPaint;


            }
            catch (Exception ex) { CommonFunc.ErrLogWrite(ex); }
            finally { ChartLock.Release(); }
        }

        /// <summary>
        /// Replaces the automatic Y labels with whole numbers. For Minimum 0 and Maximum 23, step
        /// is Round(4.6) = 5, giving labels 0, 5, 10, 15, 20, each spanning v ± 0.5 so it centres
        /// on the integer; for a range of 3, Round(0.6) is 1 and the step stays 1.
        /// </summary>
        private void ChartMain_PostPaint(object sender, ChartPaintEventArgs e)
        {
            if (AxisCustomLabelsDone) return;
            if (ChartMain.ChartAreas.Count <= 0) return;

            var axisY = ChartMain.ChartAreas[0].AxisY;
            if (double.IsNaN(axisY.Minimum) || double.IsNaN(axisY.Maximum)) return;   // まだ計算されていないかも

            axisY.LabelStyle.Format = "N0";
            axisY.LabelStyle.IsStaggered = false;
            axisY.CustomLabels.Clear();

            double range = axisY.Maximum - axisY.Minimum;
            double step = Math.Max(1, Math.Round(range / 5)); // 5刻みくらい

            double start = Math.Ceiling(axisY.Minimum);  // 小数切り上げ → 0.5 は 1 開始
            double max = Math.Floor(axisY.Maximum);

            for (double v = start; v <= max; v += step)
            {
                axisY.CustomLabels.Add(v - 0.5, v + 0.5, v.ToString("N0"));
            }

            // From here the handler does nothing until ShowChart clears the flag and subscribes it
            // again.
            AxisCustomLabelsDone = true;

            ChartMain.PostPaint -= ChartMain_PostPaint; // 1回だけ
        }
    }
}

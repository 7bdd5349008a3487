/*
 * Shows one bordered row per area under a fixed header and keeps the rows in step with the counter
 * data. InitControls builds the rows from CounterData.GetSortedAreas, giving each row one label
 * per header label at the same left edge and width. Other code only raises the PendingUpdate flag
 * through UpdateData; the one-second timer, while Conected is true and the control is in front,
 * redraws every row when that flag was set or when the AI BOX clock's minute has changed. Each row
 * remembers the last count and time it showed, so ShowRow can send changes through CommonFunc's
 * colour helpers instead of writing them plainly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    /// <summary>
    /// エリア一覧（エリア１つにつき１行）
    /// </summary>
    public partial class UCAreaListView : UserControl
    {
        /// <summary>
        /// Set from outside; while false the timer skips all redrawing.
        /// </summary>
        public bool Conected = false;
        /// <summary>
        /// 1 means a redraw is waiting, 0 means none; the timer reads and clears it in one
        /// Interlocked.Exchange, so a request raised between the read and the clear is not lost.
        /// </summary>
        private int PendingUpdate;
        /// <summary>
        /// -1 never equals a minute (0 to 59), so the first tick that passes the connection and
        /// front checks always redraws.
        /// </summary>
        private int UpdatedMinute = -1;
        /// <summary>
        /// One entry per row panel in FlowPanelMain, in the same order.
        /// </summary>
        private readonly List<AreaRow> Rows = new List<AreaRow>();
        private readonly Font RowFont = new Font("メイリオ", 11.25F, FontStyle.Bold);
        private readonly Font CountFont = new Font("メイリオ", 18F, FontStyle.Bold);

        /// <summary>
        /// １行分の表示と、前回表示したカウント・時刻（未表示や「－」表示中は null）
        /// </summary>
        private class AreaRow
        {
            public Area Area;
            public Label[] Labels;
            /// <summary>
            /// Null makes the next ShowRow write the value plainly instead of treating it as a
            /// change.
            /// </summary>
            public int? Count;
            public DateTime? Time;
        }

        private bool IsFront
        {
            get
            {
                return CommonFunc.IsFront(this);
            }
        }

        public UCAreaListView()
        {
            InitializeComponent();
            LabelCount.Text = AplSet.Xd.LabelStayTitleText;
            InitControls();
        }

        /// <summary>
        /// 行を作り直す
        /// </summary>
        public void InitControls()
        {
            FlowPanelMain.SuspendLayout();
            try
            {
                // The panels are copied to a list first because disposing a panel removes it from
                // FlowPanelMain.Controls, which would disturb a live enumeration; disposing also
                // removes its labels.
                foreach (var p in FlowPanelMain.Controls.OfType<Panel>().ToList()) { p.Dispose(); }
                Rows.Clear();

                // 各列は見出しのラベルと同じ位置・幅にする
                var headers = new List<Label>()
                {
                    LabelMap, LabelArea, LabelKind, LabelOpenTime, LabelCount, LabelCapacity, LabelOccupancy, LabelTime
                };
                foreach (var area in CounterData.GetSortedAreas())
                {
                    // Height 46 with a single-pixel border on each side leaves 44 pixels inside,
                    // the height given to every label.
                    var panel = new Panel()
                    {
                        BackColor = Color.White,
                        BorderStyle = BorderStyle.FixedSingle,
                        Margin = new Padding(0),
                        Size = new Size(RowWidth, 46),
                    };
                    // Labels[i] belongs to headers[i], so ShowRow's lbl[0] to lbl[7] follow the
                    // header order; only the count column gets the larger font.
                    var row = new AreaRow()
                    {
                        Area = area,
                        Labels = headers.Select(h => new Label()
                        {
                            AutoEllipsis = true,
                            Font = (h == LabelCount) ? CountFont : RowFont,
                            Bounds = new Rectangle(h.Left, 0, h.Width, 44),
                            TextAlign = ContentAlignment.MiddleCenter,
                        }).ToArray(),
                    };
                    panel.Controls.AddRange(row.Labels);
                    FlowPanelMain.Controls.Add(panel);
                    Rows.Add(row);
                    // Count and Time are still null here, so the first display writes plain values
                    // without highlighting.
                    ShowRow(row);
                }
            }
            catch (Exception ex) { CommonFunc.ErrLogWrite(ex); }
            finally { FlowPanelMain.ResumeLayout(); }
        }

        /// <summary>
        /// 行の幅（縦スクロールバーの分を空ける）
        /// </summary>
        private int RowWidth
        {
            get
            {
                // For example, a client width of 1707 and a 17-pixel scroll bar give rows 1690
                // wide, so rows never hide under the bar.
                return FlowPanelMain.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
            }
        }

        /// <summary>
        /// １行の表示を更新する。変化したカウントと時刻は強調する
        /// </summary>
        private void ShowRow(AreaRow row)
        {
            var area = row.Area;
            var lbl = row.Labels;
            // An area without a counter shows a count of 0, and its time column is left blank.
            Counter counter = CounterData.Counters.FirstOrDefault(c => c.Uuid == area.Uuid);
            int count = (counter != null) ? counter.Count : 0;
            bool isOpen = area.IsOpen();

            lbl[0].Text = area.MapName;
            lbl[1].Text = area.Name;
            lbl[2].Text = CommonFunc.GetCountKindString(area);
            // 営業時間は月曜始まりなので、AI BOX時刻の曜日を月曜=0 に直す
            int day = ((int)CommonFunc.GetAiboxTime().DayOfWeek + 6) % 7;
            // For example, Sunday (DayOfWeek 0) gives (0 + 6) % 7 = 6 and Monday gives 0; the text
            // is blank when fewer than seven entries exist or that day's entry is null.
            lbl[3].Text = (area.OpenTimes?.Count >= 7 && area.OpenTimes[day] != null) ? CommonFunc.GetOpenTimeString(area.OpenTimes[day]) : "";

            // 営業時間外は「－」
            if (!isOpen)
            {
                // Resetting Count to null means that when the area reopens, its count is shown
                // plainly and not treated as a change.
                lbl[4].ForeColor = Color.Black;
                lbl[4].Text = "－";
                row.Count = null;
            }
            else if (row.Count == null)
            {
                lbl[4].Text = count.ToString();
                row.Count = count;
            }
            else if (row.Count != count)
            {
                // The old and new counts go to CommonFunc.UpdateCountLabelColor; an unchanged
                // count leaves the label alone.
                CommonFunc.UpdateCountLabelColor(lbl[4], row.Count.Value, count);
                row.Count = count;
            }
            lbl[5].Text = area.Capacity.ToString();
            // One decimal place, so an occupancy of 45.67 shows as 45.7%; outside opening hours it
            // shows "－" in black.
            lbl[6].Text = isOpen ? $"{area.GetOccupancy(count):0.0}%" : "－";
            lbl[6].ForeColor = isOpen ? area.GetCrowdColor(count) : Color.Black;

            if (counter == null)
            {
                lbl[7].Text = "";
                row.Time = null;
            }
            else if (row.Time == null)
            {
                // First display, or the first after the counter went missing, writes the time
                // plainly.
                lbl[7].Text = counter.Time.ToString("yyyy/MM/dd HH:mm:ss");
                row.Time = counter.Time;
            }
            else if (row.Time != counter.Time)
            {
                // A changed time goes through CommonFunc.UpdateTimeLabelColor; an equal time
                // leaves the label alone.
                CommonFunc.UpdateTimeLabelColor(lbl[7], counter.Time);
                row.Time = counter.Time;
            }
        }

        /// <summary>
        /// 変化を記録するだけで、接続中かつ前面のときに次のタイマーで反映する
        /// </summary>
        public void UpdateData()
        {
            Interlocked.Exchange(ref PendingUpdate, 1);
        }

        /// <summary>
        /// 見出しを含めてすぐに反映する
        /// </summary>
        public void UpdateView()
        {
            LabelCount.Text = AplSet.Xd.LabelStayTitleText;
            // Clearing the flag first stops the next tick from redrawing again for the same
            // change; this redraw ignores the Conected and front checks.
            Interlocked.Exchange(ref PendingUpdate, 0);
            ApplyUpdate();
        }

        private void TmUpdate_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!Conected || !IsFront) return;
                // 営業時間の出入りはカウントが来なくても反映するよう、分が変わったときにも更新する
                var now = CommonFunc.GetAiboxTime();
                // For example, ticks at 10:05:59 and 10:06:00 redraw on the second one even with
                // no pending data, because the minute went from 5 to 6.
                if (Interlocked.Exchange(ref PendingUpdate, 0) == 1 || now.Minute != UpdatedMinute)
                {
                    UpdatedMinute = now.Minute;
                    ApplyUpdate();
                }
            }
            catch (Exception ex) { CommonFunc.ErrLogWrite(ex); }
        }

        private void ApplyUpdate()
        {
            // Guards against a redraw after the control has been disposed.
            if (IsDisposed) return;
            foreach (var row in Rows) { ShowRow(row); }
        }

        private void FlowPanelMain_Resize(object sender, EventArgs e)
        {
            try
            {
                // Keeps every row as wide as the panel's client area minus the scroll bar whenever
                // the panel is resized.
                foreach (var p in FlowPanelMain.Controls.OfType<Panel>()) { p.Width = RowWidth; }
            }
            catch (Exception ex) { CommonFunc.ErrLogWrite(ex); }
        }
    }
}

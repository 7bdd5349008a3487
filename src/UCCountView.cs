/*
 * Shows one UCCounter row per counter, ordered by area display order, with column positions taken
 * from the header labels. UpdateData only raises a flag, which the one-second timer consumes while
 * connected and in front; UpdateView applies at once. ApplyUpdate refreshes rows whose time
 * changed and rebuilds everything when a counter has no row. Resizing keeps each row as wide as
 * the panel minus a scroll bar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    /// <summary>
    /// カウンター表示（カウンター１つにつき１行）
    /// </summary>
    public partial class UCCountView : UserControl
    {
        public bool Conected = false;
        /// <summary>
        /// 1 means a change is waiting, 0 none. Interlocked keeps a set from another thread from
        /// being lost against the timer's read-and-clear.
        /// </summary>
        private int PendingUpdate;

        private bool IsFront
        {
            get
            {
                return CommonFunc.IsFront(this);
            }
        }

        /// <summary>
        /// 行の幅（縦スクロールバーの分を空ける）
        /// </summary>
        private int CounterWidth
        {
            get
            {
                // The scroll bar width is subtracted whether or not a bar is shown.
                return FlowPanelMain.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
            }
        }

        public UCCountView()
        {
            InitializeComponent();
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
                // A snapshot list is taken first, because disposing a row removes it from the
                // collection being walked.
                foreach (var uc in FlowPanelMain.Controls.OfType<UCCounter>().ToList()) { uc.Dispose(); }

                // 見出しの列の左端を UCCounter の並び順で渡し、最後に右端を加える
                var labelLefts = new List<Label>()
                {
                    LabelMap, LabelArea, LabelKind, LabelCount, LabelEntCount, LabelExtCount, LabelTime, LabelName, LabelUuid
                }.Select(l => l.Left).ToList();
                // This gives 10 positions: the 9 left edges plus the right edge of the uuid
                // column.
                labelLefts.Add(LabelUuid.Right);

                foreach (var counter in GetSortedCounters())
                {
                    FlowPanelMain.Controls.Add(new UCCounter(counter, labelLefts) { Width = CounterWidth });
                }
            }
            catch (Exception ex) { CommonFunc.ErrLogWrite(ex); }
            finally { FlowPanelMain.ResumeLayout(); }
        }

        /// <summary>
        /// エリアが存在するカウンターをエリアの表示順に返す
        /// </summary>
        private static List<Counter> GetSortedCounters()
        {
            var counters = CounterData.Counters ?? new List<Counter>();
            // Counters whose AreaNum matches no area are dropped. Counters sharing an area keep
            // their order in Counters.
            return CounterData.GetSortedAreas().SelectMany(a => counters.Where(c => c.AreaNum == a.AreaNum)).ToList();
        }

        /// <summary>
        /// 変化を記録するだけで、接続中かつ前面のときに次のタイマーで反映する
        /// </summary>
        public void UpdateData()
        {
            Interlocked.Exchange(ref PendingUpdate, 1);
        }

        /// <summary>
        /// すぐに反映する
        /// </summary>
        public void UpdateView()
        {
            // The flag is cleared first so the timer does not apply the same change again.
            Interlocked.Exchange(ref PendingUpdate, 0);
            ApplyUpdate();
        }

        private void TmUpdate_Tick(object sender, EventArgs e)
        {
            try
            {
                // While disconnected or hidden the flag stays set, so the change is applied on the
                // first tick after returning.
                if (!Conected || !IsFront) return;
                if (Interlocked.Exchange(ref PendingUpdate, 0) == 1) ApplyUpdate();
            }
            catch (Exception ex) { CommonFunc.ErrLogWrite(ex); }
        }

        private void ApplyUpdate()
        {
            if (IsDisposed) return;
            var ucs = FlowPanelMain.Controls.OfType<UCCounter>().ToList();
            foreach (var counter in GetSortedCounters())
            {
                // Rows are matched by Uuid. Rows whose counter has disappeared are not removed
                // here.
                var uc = ucs.FirstOrDefault(u => u.Counter.Uuid == counter.Uuid);
                // 行のないカウンターが来たら一覧を作り直す
                if (uc == null)
                {
                    // InitControls disposes the rows in ucs and rebuilds from current data, so the
                    // loop must stop here.
                    InitControls();
                    return;
                }
                // 時刻が変わった行だけ更新する（更新のない行の時刻を強調しないため）
                if (uc.Counter.Time != counter.Time) uc.UpdateData(counter);
            }
        }

        private void FlowPanelMain_Resize(object sender, EventArgs e)
        {
            try
            {
                foreach (var uc in FlowPanelMain.Controls.OfType<UCCounter>()) { uc.Width = CounterWidth; }
            }
            catch (Exception ex) { CommonFunc.ErrLogWrite(ex); }
        }
    }
}

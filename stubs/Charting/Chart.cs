// System.Windows.Forms.DataVisualization.Charting のスタンドイン（stubs/）。
// Mono の同名アセンブリは Series を追加した時点で NotImplementedException を投げるため、
// src/ が呼ぶメンバーだけを持つ簡易グラフで置き換える。系列の点を軸の範囲内に
// 折れ線（Column は棒）で素直に描き、描画後に PostPaint を発生させる。
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line, Spline, Column }
    public enum ChartValueType { Auto, Double, DateTime }
    public enum DateTimeIntervalType { Auto, Number, Minutes, Hours, Days }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum MarkerStyle { None, Square, Circle }
    public enum Docking { Top, Right, Bottom, Left }
    public enum ScrollBarButtonStyles { None, ResetZoom, SmallScroll, All }

    /// <summary>実物のグラフと同じく、変わるとグラフ（Owner）を描き直すコレクション</summary>
    public class ChartCollection<T> : Collection<T>
    {
        internal Control Owner;
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed(item); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed(item); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(default(T)); }
        protected override void ClearItems() { base.ClearItems(); Changed(default(T)); }
        private void Changed(T item)
        {
            if (item is Series s) s.Points.Owner = Owner;
            Owner?.Invalidate();
        }
    }

    /// <summary>名前で引ける要素のコレクション</summary>
    public class NamedCollection<T> : ChartCollection<T> where T : class
    {
        /// <summary>
        /// A name that matches no element gives null in this stub, unlike the real chart's named
        /// collections, which throw ArgumentException.
        /// </summary>
        public T this[string name] => this.FirstOrDefault(x => (string)typeof(T).GetProperty("Name").GetValue(x) == name);
    }

    public class ChartPaintEventArgs : EventArgs
    {
        public ChartPaintEventArgs(Graphics g) { Graphics = g; }
        public Graphics Graphics { get; }
    }

    public class Chart : Control, ISupportInitialize
    {
        public NamedCollection<ChartArea> ChartAreas { get; } = new NamedCollection<ChartArea>();
        public NamedCollection<Series> Series { get; } = new NamedCollection<Series>();
        public NamedCollection<Legend> Legends { get; } = new NamedCollection<Legend>();
        public event EventHandler<ChartPaintEventArgs> PostPaint;

        public Chart()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.White;
            ChartAreas.Owner = Series.Owner = Legends.Owner = this;
        }

        /// <summary>ズーム中の X 軸を動かすスクロールバー（ScrollBar.Enabled のとき表示）</summary>
        private HScrollBar XScroll;

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            try
            {
                var g = e.Graphics;
                // Only the first ChartArea is drawn, and series with no area name or a matching
                // one go into it (every series when there is one area); the real chart lays out
                // and draws every area.
                var area = ChartAreas.FirstOrDefault();
                if (area != null)
                {
                    var series = Series.Where(s => s.ChartArea == null || s.ChartArea == area.Name || ChartAreas.Count == 1).ToList();
                    // Axis bounds left at NaN are filled from these points and then kept, so
                    // points added later outside them are clipped until the bounds are set back to
                    // NaN; a real auto-scaled axis rescales as the data changes.
                    var pts = series.SelectMany(s => s.Points).Where(p => !p.IsEmpty && !double.IsNaN(p.YValue)).ToList();
                    // 未設定の範囲はデータから求めて保持する
                    if (double.IsNaN(area.AxisX.Minimum)) area.AxisX.Minimum = pts.Count > 0 ? pts.Min(p => p.XValue) : 0;
                    if (double.IsNaN(area.AxisX.Maximum)) area.AxisX.Maximum = pts.Count > 0 ? Math.Max(pts.Max(p => p.XValue), area.AxisX.Minimum + 1e-9) : 1;
                    if (double.IsNaN(area.AxisY.Minimum)) area.AxisY.Minimum = pts.Count > 0 ? Math.Min(0, Math.Floor(pts.Min(p => p.YValue))) : 0;
                    if (double.IsNaN(area.AxisY.Maximum)) area.AxisY.Maximum = pts.Count > 0 ? Math.Max(area.AxisY.Minimum + 1, Math.Ceiling(pts.Max(p => p.YValue) * 1.1)) : area.AxisY.Minimum + 1;
                    DrawArea(g, area, series);
                }
                else if (XScroll != null) XScroll.Visible = false;
                DrawLegend(g);
                // PostPaint で目盛ラベルが付け替えられたら描き直す
                int labels = ChartAreas.Sum(a => a.AxisY.CustomLabels.Count);
                PostPaint?.Invoke(this, new ChartPaintEventArgs(g));
                if (labels != ChartAreas.Sum(a => a.AxisY.CustomLabels.Count)) Invalidate();
            }
            catch (Exception ex) { Console.Error.WriteLine(ex); }
        }

        private void DrawArea(Graphics g, ChartArea area, System.Collections.Generic.List<Series> series)
        {
            UpdateScrollBar(area.AxisX);
            int legendH = (Legends.Count > 0 ? Font.Height + 6 : 0) + (XScroll != null && XScroll.Visible ? XScroll.Height : 0);
            var plot = new Rectangle(50, 8, Math.Max(1, Width - 60), Math.Max(1, Height - 30 - legendH));
            var ax = area.AxisX; var ay = area.AxisY;
            double x0 = ax.ScaleView.ViewMinimum ?? ax.Minimum, x1 = ax.ScaleView.ViewMaximum ?? ax.Maximum;
            double y0 = ay.Minimum, y1 = ay.Maximum;
            if (x1 <= x0) x1 = x0 + 1;
            if (y1 <= y0) y1 = y0 + 1;
            Func<double, float> px = x => (float)(plot.Left + (x - x0) / (x1 - x0) * plot.Width);
            Func<double, float> py = y => (float)(plot.Bottom - (y - y0) / (y1 - y0) * plot.Height);

            using (var grid = new Pen(Color.LightGray) { DashStyle = DashStyle.Dot })
            using (var axisPen = new Pen(Color.Gray))
            using (var br = new SolidBrush(ForeColor))
            {
                // Y軸目盛
                if (ay.CustomLabels.Count > 0)
                {
                    foreach (var cl in ay.CustomLabels)
                    {
                        double v = (cl.FromPosition + cl.ToPosition) / 2;
                        if (v < y0 || v > y1) continue;
                        g.DrawLine(grid, plot.Left, py(v), plot.Right, py(v));
                        g.DrawString(cl.Text, Font, br, 2, py(v) - Font.Height / 2);
                    }
                }
                else
                {
                    double step = ay.Interval > 0 ? ay.Interval : NiceStep((y1 - y0) / 5);
                    for (double v = Math.Ceiling(y0 / step) * step; v <= y1 + 1e-9; v += step)
                    {
                        g.DrawLine(grid, plot.Left, py(v), plot.Right, py(v));
                        g.DrawString(v.ToString(ay.LabelStyle.Format ?? ""), Font, br, 2, py(v) - Font.Height / 2);
                    }
                }
                // X軸目盛（日時は時間単位）
                bool dt = series.Any(s => s.XValueType == ChartValueType.DateTime);
                double xs = ax.Interval > 0 ? ax.Interval : 0;
                if (dt && ax.IntervalType == DateTimeIntervalType.Hours) xs = (xs > 0 ? xs : 1) / 24.0;
                if (xs <= 0) xs = NiceStep((x1 - x0) / 6);
                while ((x1 - x0) / xs > 48) xs *= 2;
                for (double v = Math.Ceiling(x0 / xs - 1e-9) * xs; v <= x1 + 1e-9; v += xs)
                {
                    g.DrawLine(grid, px(v), plot.Top, px(v), plot.Bottom);
                    string s = dt ? DateTime.FromOADate(v).ToString(ax.LabelStyle.Format ?? "HH:mm") : v.ToString(ax.LabelStyle.Format ?? "");
                    float sw = g.MeasureString(s, Font).Width;
                    g.DrawString(s, Font, br, Math.Min(px(v) - sw / 2, Width - sw), plot.Bottom + 2);
                }
                foreach (var sl in ay.StripLines)
                {
                    using (var p = new Pen(sl.BorderColor, Math.Max(1, sl.BorderWidth)) { DashStyle = ToDash(sl.BorderDashStyle) })
                        g.DrawLine(p, plot.Left, py(y0 + sl.IntervalOffset), plot.Right, py(y0 + sl.IntervalOffset));
                }
                g.DrawRectangle(axisPen, plot);
                if (!string.IsNullOrEmpty(ay.Title)) g.DrawString(ay.Title, Font, br, plot.Left + 2, plot.Top);
            }

            var clip = g.Clip;
            g.SetClip(plot);
            int ci = 0;
            foreach (var s in series)
            {
                // A series with no colour takes the next of five fixed colours, not the real
                // chart's default palette; DrawColor records that colour so DrawLegend can reuse
                // it.
                var color = s.Color.IsEmpty || s.Color == Color.Transparent ? Palette[ci++ % Palette.Length] : s.Color;
                s.DrawColor = color;
                var visible = s.Points.Where(p => !p.IsEmpty && !double.IsNaN(p.YValue)).ToList();
                if (s.ChartType == SeriesChartType.Column)
                {
                    double w = visible.Count > 1 ? (visible.Skip(1).Zip(visible, (a, b) => a.XValue - b.XValue).Where(d => d > 0).DefaultIfEmpty(1).Min()) : (x1 - x0) / 48;
                    if (!double.TryParse(s["PointWidth"], out double pw)) pw = 0.8;
                    using (var br = new SolidBrush(color))
                        foreach (var p in visible)
                        {
                            float l = px(p.XValue - w * pw / 2), r = px(p.XValue + w * pw / 2);
                            float t = py(Math.Max(p.YValue, y0)), b = py(Math.Max(0, y0));
                            g.FillRectangle(br, l, Math.Min(t, b), Math.Max(1, r - l), Math.Abs(b - t));
                        }
                }
                else
                {
                    using (var pen = new Pen(color, Math.Max(1, s.BorderWidth)))
                    {
                        // 空の点で線を切る
                        DataPoint prev = null;
                        foreach (var p in s.Points)
                        {
                            if (p.IsEmpty || double.IsNaN(p.YValue)) { prev = null; continue; }
                            if (prev != null) g.DrawLine(pen, px(prev.XValue), py(prev.YValue), px(p.XValue), py(p.YValue));
                            prev = p;
                        }
                    }
                    if (s.MarkerStyle != MarkerStyle.None && s.MarkerSize > 0)
                        using (var br = new SolidBrush(s.MarkerColor.IsEmpty ? color : s.MarkerColor))
                            foreach (var p in visible)
                                g.FillEllipse(br, px(p.XValue) - s.MarkerSize / 2f, py(p.YValue) - s.MarkerSize / 2f, s.MarkerSize, s.MarkerSize);
                }
            }
            g.Clip = clip;
        }

        private void UpdateScrollBar(Axis ax)
        {
            var v = ax.ScaleView;
            bool show = ax.ScrollBar.Enabled && v.ViewMinimum.HasValue && v.ViewMaximum.HasValue && !double.IsNaN(ax.Minimum) && !double.IsNaN(ax.Maximum);
            if (XScroll == null)
            {
                if (!show) return;
                XScroll = new HScrollBar() { Dock = DockStyle.Bottom };
                XScroll.Scroll += (s, e) =>
                {
                    var a = ChartAreas.FirstOrDefault()?.AxisX;
                    if (a == null || !a.ScaleView.ViewMinimum.HasValue) return;
                    double width = a.ScaleView.ViewMaximum.Value - a.ScaleView.ViewMinimum.Value;
                    double start = a.Minimum + (a.Maximum - a.Minimum) * e.NewValue / 1000.0;
                    a.ScaleView.Zoom(start, start + width);
                    Invalidate();
                };
                Controls.Add(XScroll);
            }
            XScroll.Visible = show;
            if (!show) return;
            // 0～1000 を軸の全範囲に対応させる
            double range = ax.Maximum - ax.Minimum;
            XScroll.LargeChange = Math.Max(1, (int)((v.ViewMaximum.Value - v.ViewMinimum.Value) / range * 1000));
            XScroll.SmallChange = Math.Max(1, XScroll.LargeChange / 8);
            XScroll.Maximum = 1000;
            XScroll.Value = Math.Max(0, Math.Min(1000 - XScroll.LargeChange + 1, (int)((v.ViewMinimum.Value - ax.Minimum) / range * 1000)));
        }

        /// <summary>
        /// This stub always draws the legend as one row along the bottom that lists every series;
        /// the real chart honours Docking, Alignment and each series' Legend setting, and by
        /// default docks the legend on the right.
        /// </summary>
        private void DrawLegend(Graphics g)
        {
            if (Legends.Count == 0 || Series.Count == 0) return;
            float x = 50, y = Height - Font.Height - 4 - (XScroll != null && XScroll.Visible ? XScroll.Height : 0);
            foreach (var s in Series)
            {
                using (var br = new SolidBrush(s.DrawColor)) g.FillRectangle(br, x, y + 3, 10, Font.Height - 6);
                using (var br = new SolidBrush(ForeColor)) g.DrawString(s.Name, Font, br, x + 12, y);
                x += 24 + g.MeasureString(s.Name ?? "", Font).Width;
            }
        }

        private static readonly Color[] Palette = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.Crimson, Color.Goldenrod };

        private static double NiceStep(double raw)
        {
            if (raw <= 0 || double.IsNaN(raw) || double.IsInfinity(raw)) return 1;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double n = raw / mag;
            return (n <= 1 ? 1 : n <= 2 ? 2 : n <= 5 ? 5 : 10) * mag;
        }

        private static DashStyle ToDash(ChartDashStyle s) => s == ChartDashStyle.Dot ? DashStyle.Dot : s == ChartDashStyle.Dash ? DashStyle.Dash : DashStyle.Solid;
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Axis
    {
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        /// <summary>
        /// IsMarginVisible and IsLabelAutoFit are only stored and never read when drawing, as are
        /// MajorGrid's dash style, LabelStyle.IsStaggered and ScrollBar.ButtonStyle; the real axis
        /// applies all of them.
        /// </summary>
        public bool IsMarginVisible { get; set; } = true;
        public bool IsLabelAutoFit { get; set; } = true;
        public string Title { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public Collection<StripLine> StripLines { get; } = new Collection<StripLine>();
        public CustomLabelsCollection CustomLabels { get; } = new CustomLabelsCollection();
    }

    public class LabelStyle
    {
        public string Format { get; set; }
        public bool IsStaggered { get; set; }
    }

    public class Grid
    {
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class AxisScaleView
    {
        internal double? ViewMinimum, ViewMaximum;
        public bool Zoomable { get; set; }
        public void Zoom(double viewStart, double viewEnd) { ViewMinimum = viewStart; ViewMaximum = viewEnd; }
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; }
        public ScrollBarButtonStyles ButtonStyle { get; set; }
    }

    public class StripLine
    {
        public double IntervalOffset { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
    }

    public class CustomLabel
    {
        public double FromPosition { get; set; }
        public double ToPosition { get; set; }
        public string Text { get; set; }
    }

    public class CustomLabelsCollection : Collection<CustomLabel>
    {
        public CustomLabel Add(double fromPosition, double toPosition, string text)
        {
            var cl = new CustomLabel() { FromPosition = fromPosition, ToPosition = toPosition, Text = text };
            Add(cl);
            return cl;
        }
    }

    public class Legend
    {
        public string Name { get; set; }
        public StringAlignment Alignment { get; set; }
        public Docking Docking { get; set; }
    }

    public class Series
    {
        private readonly System.Collections.Generic.Dictionary<string, string> Props = new System.Collections.Generic.Dictionary<string, string>();
        internal Color DrawColor;
        public Series() { }
        public Series(string name) { Name = name; }
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        /// <summary>
        /// Setting this string does not feed the indexer below, so a PointWidth given here is
        /// ignored and bars fall back to 0.8; in the real series, CustomProperties and the indexer
        /// share the same custom properties.
        /// </summary>
        public string CustomProperties { get; set; }
        public ChartValueType XValueType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Color BorderColor { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
        public Color MarkerColor { get; set; }
        public string this[string name]
        {
            get => Props.TryGetValue(name, out string v) ? v : null;
            set => Props[name] = value;
        }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPoint
    {
        public DataPoint() { }
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValue = yValue; }
        public double XValue { get; set; }
        public double YValue { get; set; }
        /// <summary>
        /// This stub only stores the text, while the real chart shows it when the pointer rests on
        /// the point.
        /// </summary>
        public string ToolTip { get; set; }
        public bool IsEmpty { get; set; }
    }

    public class DataPointCollection : ChartCollection<DataPoint>
    {
        /// <summary>X が DateTime のときは OLE オートメーション日付に変換する</summary>
        public int AddXY(object xValue, object yValue)
        {
            double x = xValue is DateTime d ? d.ToOADate() : Convert.ToDouble(xValue);
            Add(new DataPoint(x, Convert.ToDouble(yValue)));
            return Count - 1;
        }
    }
}

/*
 * Shows a map image with each area's rectangle, name and live count drawn over it, plus a
 * real-time counter panel and a chart for whichever area is selected. Picking a map fills the area
 * list. Picking an area, by list or by clicking the map, sets SelectedArea, refreshes the counter
 * panel and rebuilds the chart. A one-second timer, active only while Conected and IsFront hold,
 * applies updates flagged through UpdateData/UpdateView and rebuilds the chart at each new minute.
 * ShowChart runs under ChartLock, and in count mode a one-shot PostPaint handler sets whole-number
 * Y labels once the axis range is known.
 */
using FFMpegWrap;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace AIBoxZoneCountViewer {
	public partial class UCMapView : UserControl {

		// カウンター
		private readonly UCRealTime UCView;
		/// <summary>
		/// Currently selected area. While it is null, update requests, update application and chart
		/// builds all return without work.
		/// </summary>
		private Area SelectedArea;

		private System.Windows.Forms.Timer TmUpdate;
		/// <summary>
		/// 1 means an update was requested but not yet applied. Interlocked.Exchange sets or
		/// consumes it atomically, so several requests between ticks collapse into one apply.
		/// </summary>
		private int PendingUpdate;
		/// <summary>
		/// Guard so ApplyUpdate does not run inside itself; it is 1 only during an apply.
		/// </summary>
		private int IsApplyingUpdate;
		/// <summary>
		/// Minute of the last timer-driven chart rebuild. It starts at -1 so the first minute
		/// boundary always rebuilds; a second tick inside the same 10:05:00 finds 5 and skips.
		/// </summary>
		private int ChartUpdatedMinute = -1;
		/// <summary>
		/// One permit, so chart builds that span awaits never interleave their series.
		/// </summary>
		private readonly SemaphoreSlim ChartLock = new SemaphoreSlim(1, 1);
		/// <summary>
		/// Cleared on every rebuild and set by ChartMain_PostPaint once integer Y labels are
		/// placed.
		/// </summary>
		private bool AxisCustomLabelsDone;
		public bool Conected = false;

		/// <summary>
		/// The timer tick does nothing while this is false.
		/// </summary>
		private bool IsFront {
			get {
				return CommonFunc.IsFront(this);
			}
		}

		/// <summary>
		/// Layout stays suspended from here until UCDashboard_Load. UCView must be created before
		/// InitMapData, which calls UCView.Init. The combo setup at the end may trigger chart
		/// rebuilds before a handle exists, and ShowChart defers those.
		/// </summary>
		public UCMapView() {
			InitializeComponent();
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.UpdateStyles();
			if(!DesignMode) { this.SuspendLayout(); }
			// The timer is created only in Load, so the null check covers a handle destroyed
			// before Load ran.
			this.HandleDestroyed += new EventHandler((s, e) => {
				if(TmUpdate != null) {
					TmUpdate.Stop();
					TmUpdate.Tick -= new EventHandler(TmUpdate_Tick);
					TmUpdate.Dispose();
				}
			});

			SplitContainerMain.SplitterWidth = 6;
			SplitContainerTop.SplitterWidth = 8;

			UCView = new UCRealTime();
			UCView.Dock = DockStyle.Fill;
			PanelRealTime.Controls.Add(UCView);

			InitMapData();

			// Item i-1 holds month i; ShowChart passes SelectedIndex + 1 as the month number.
			for(int i = 1; i <= 12; i++) { ComboMonth.Items.Add(string.Format("{0}月", i)); }
			ComboMonth.SelectedIndex = 0;
			// Values follow DayOfWeek numbering, Sunday = 0, so the cast below selects the current
			// weekday.
			var wd = new List<KeyValuePair<string, int>> {
				new KeyValuePair<string, int>("日", 0),
				new KeyValuePair<string, int>("月", 1),
				new KeyValuePair<string, int>("火", 2),
				new KeyValuePair<string, int>("水", 3),
				new KeyValuePair<string, int>("木", 4),
				new KeyValuePair<string, int>("金", 5),
				new KeyValuePair<string, int>("土", 6),
			};
			ComboWeekday.DisplayMember = "Key";
			ComboWeekday.ValueMember = "Value";
			ComboWeekday.DataSource = wd;
			var aibtime = CommonFunc.GetAiboxTime().Date;
			// Dates after the AIBox's current day cannot be picked; the default is the day before.
			DTPDate.MaxDate = aibtime;
			DTPDate.Value = aibtime.AddDays(-1);
			ComboMonth.SelectedIndex = aibtime.Month - 1;
			ComboWeekday.SelectedValue = (int)aibtime.DayOfWeek;
		}

		private void UCDashboard_Load(object sender, EventArgs e) {
			try {
				if(!DesignMode) {
					this.ResumeLayout();
					this.PerformLayout();
				}

				// Ticks every second on the UI thread; all refresh work for this control flows
				// from here.
				TmUpdate = new System.Windows.Forms.Timer();
				TmUpdate.Interval = 1000;
				TmUpdate.Tick += new EventHandler(TmUpdate_Tick);
				TmUpdate.Start();
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		private void TmUpdate_Tick(object sender, EventArgs e) {
			try {
				if(!Conected || !IsFront) { return; }
				// 日付が変わったら
				var now = CommonFunc.GetAiboxTime().Date;
				// Moves MaxDate forward when the AIBox date rolls over, so the new day becomes
				// selectable.
				if(DTPDate.MaxDate != now) {
					DTPDate.MaxDate = now;
				}
				ProcessUpdate();
			} catch(Exception ex) {
				CommonFunc.ErrLogWrite(ex);
			}
		}

		private void ProcessUpdate() {
			if(this.IsDisposed || SelectedArea == null) { return; }
			// Exchange returns the old value, so only the tick that sees 1 applies the update and
			// the flag is left at 0.
			if(Interlocked.Exchange(ref PendingUpdate, 0) == 1) {
				ApplyUpdate();
			}
			var now = CommonFunc.GetAiboxTime();
			// Rebuilds only on a tick that lands on second 0 of a minute not yet handled.
			if(now.Second == 0 && now.Minute != ChartUpdatedMinute) {
				ChartUpdatedMinute = now.Minute;
				ShowChart();
			}
		}

		/// <summary>
		/// Rebuilds the map list from CounterData.Maps and selects the first map. The handler is
		/// also called directly, because with no maps the index stays -1, no change event fires,
		/// and the view would otherwise keep stale areas and chart.
		/// </summary>
		public void InitMapData() {
			UCView.Init();
			UCView.Visible = false;
			ComboMap.SelectedIndex = -1;
			ComboMap.Items.Clear();
			foreach(var m in CounterData.Maps) {
				ComboMap.Items.Add(m);
			}
			if(ComboMap.Items.Count > 0) {
				ComboMap.SelectedIndex = 0;
			}
			ComboMap_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Clears the area list, selection, image and chart first. Selecting index 0 then fires
		/// ComboArea_SelectedIndexChanged, which sets SelectedArea and builds the chart.
		/// </summary>
		private void ComboMap_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				ComboArea.SelectedIndex = -1;
				ComboArea.Items.Clear();
				SelectedArea = null;
				PictureMap.Image = null;
				ClearChart();

				Map sm = ComboMap.SelectedItem as Map;
				if(sm != null) {
					PictureMap.Image = sm.Img;
					foreach(var a in CounterData.GetAreasInMap(sm.MapNum)) {
						ComboArea.Items.Add(a);
					}
					if(ComboArea.Items.Count > 0) {
						ComboArea.SelectedIndex = 0;
					}
				} else {
					PictureMap.Image = null;
				}
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		private void PictureMap_Paint(object sender, PaintEventArgs e) {
			try {
				if(PictureMap.Image == null) { return; }
				// Every area in the list is drawn, not only the selected one. Image coordinates
				// are converted to display coordinates because the picture is zoomed.
				List<Area> areas = ComboArea.Items.OfType<Area>().ToList();
				foreach(Area area in areas) {
					if(area != null) {
						Rectangle rect = CommonFunc.ConvertImageToDisplayRectangle(PictureMap, area.Rect);
						// 背景
						if(AreaDesign.Sets.BackColorValid) {
							int alpha = AreaDesign.Sets.BackColorAlpha;
							Color color = AreaDesign.Sets.BackColor;
							using(SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, color))) {
								e.Graphics.FillRectangle(brush, rect);
							}
						}
						// 枠線
						if((area != SelectedArea && AreaDesign.Sets.RectWidth > 0) || (area == SelectedArea && AreaDesign.Sets.RectSelectWidth > 0)) {
							Color color = (area != SelectedArea) ? AreaDesign.Sets.RectColor : AreaDesign.Sets.RectSelectColor;
							int width = (area != SelectedArea) ? AreaDesign.Sets.RectWidth : AreaDesign.Sets.RectSelectWidth;
							using(Pen pen = new Pen(color, width)) {
								e.Graphics.DrawRectangle(pen, rect);
							}
						}
						// 名称
						using(Font nameFont = new Font("メイリオ", AreaDesign.Sets.NameSize, FontStyle.Bold)) {
							using(SolidBrush nameBrush = new SolidBrush(AreaDesign.Sets.NameColor)) {
								Point pos = rect.Location;
								SizeF ns = e.Graphics.MeasureString(area.Name, nameFont);
								// The name is centred horizontally near the top: a 100-wide rect
								// and 40-wide text shift it 30 to the right.
								pos.X += (int)(rect.Width - ns.Width) / 2;
								pos.Y += 2;
								e.Graphics.DrawString(area.Name, nameFont, nameBrush, pos);
							}
						}
						// カウント
						Counter counter = CounterData.Counters.FirstOrDefault(c => c.Uuid == area.Uuid);
						int count = (counter != null) ? counter.Count : 0;
						var isOpen = area.IsOpen();
						// A closed area shows a dash in black instead of its count and crowd
						// colour.
						string text = isOpen ? count.ToString() : "－";
						Color color2 = isOpen ? area.GetCrowdColor(count) : Color.Black;
						using(Font font = new Font("メイリオ", AreaDesign.Sets.CountSize, FontStyle.Bold)) {
							using(SolidBrush brush = new SolidBrush(color2)) {
								Point pos = rect.Location;
								SizeF _size = e.Graphics.MeasureString(text, font);
								pos.X += (int)(rect.Width - _size.Width) / 2;
								pos.Y += (int)(rect.Height - _size.Height) / 2;
								e.Graphics.DrawString(text, font, brush, pos);
							}
						}
					}
				}
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		private void PictureMap_MouseClick(object sender, MouseEventArgs e) {
			if(e.Button == MouseButtons.Left) {
				try {
					// The first area in list order whose rectangle contains the click wins.
					// Setting SelectedItem fires the area handler, which rebuilds the chart. A
					// click outside every area keeps the selection.
					foreach(Area area in ComboArea.Items.OfType<Area>()) {
						if(CommonFunc.ConvertImageToDisplayRectangle(PictureMap, area.Rect).Contains(e.Location)) {
							SelectedArea = area;
							ComboArea.SelectedItem = area;
							break;
						}
					}
					PictureMap.Refresh();
				} catch(Exception ex) {
					CommonFunc.ShowErrMsgBox(ex);
				}
			}
		}

		private void ComboArea_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				SelectedArea = ComboArea.SelectedItem as Area;
				PictureMap.Refresh();
				if(SelectedArea != null) {
					// true here versus false in ApplyUpdate separates a new selection from a
					// periodic refresh.
					UCView.UpdateData(SelectedArea, true);
					UCView.Visible = true;
					ShowChart();
				} else {
					UCView.Init();
					UCView.Visible = false;
					ClearChart();
				}
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		private void ChartMain_HandleCreated(object s, EventArgs e) {
			// Runs once: it unsubscribes itself, then builds the chart that was deferred.
			ChartMain.HandleCreated -= new EventHandler(ChartMain_HandleCreated);
			ShowChart();
		}

		private void ClearChart() {
			ChartMain.Series.Clear();
			ChartMain.ChartAreas.Clear();
		}

		/// <summary>
		/// Callers do not await this, so failures after the lock are caught and logged here.
		/// Without a chart handle, the build is deferred to ChartMain_HandleCreated.
		/// </summary>
		private async Task ShowChart() {
			if(this.IsDisposed || ChartMain.IsDisposed) { return; }
			if(!ChartMain.IsHandleCreated) {
				ChartMain.HandleCreated += ChartMain_HandleCreated;
				return;
			}
			// While another build holds the lock, this request waits for it and then builds with
			// the selection and options of that moment.
			await ChartLock.WaitAsync();
			try {
				if(this.IsDisposed || SelectedArea == null) { return; }

				// Captured before the awaits so every query in this build uses the same area.
				uint areaNum = SelectedArea.AreaNum;
				ChartMain.Series.Clear();
				ChartMain.ChartAreas.Clear();
				AxisCustomLabelsDone = false;
				ChartArea ca = new ChartArea();
				ca.AxisX.LabelStyle.Format = "HH:mm";
				ca.AxisX.IntervalType = DateTimeIntervalType.Hours;
				// The 10-minute scale labels every half hour; the other scales label every hour.
				ca.AxisX.Interval = (RBScale10.Checked) ? 0.5 : 1;
				ca.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
				DateTime today = new DateTime(2000, 1, 1, 0, 0, 0); // グラフはyy-mm-ddでは表示できないので、とりあえず年月日はダミー値で表現する
				ca.AxisX.Minimum = today.ToOADate();
				ca.AxisX.Maximum = today.AddDays(1).ToOADate();
				if(RBScale10.Checked) {
					// The 10-minute scale opens on 08:00–16:00 with a scrollbar for the rest of
					// the day.
					ca.AxisX.ScaleView.Zoom(today.AddHours(8).ToOADate(), today.AddHours(16).ToOADate());
					ca.AxisX.ScrollBar.Enabled = true;
					ca.AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
					ca.AxisX.ScaleView.Zoomable = true;
				}
				ca.AxisY.IsLabelAutoFit = false;
				ca.AxisY.LabelStyle.IsStaggered = false;
				ca.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
				ca.AxisY.Minimum = 0;
				if(RBDataCount.Checked) {
					ca.AxisY.Title = "カウント値";
				} else {
					ca.AxisY.Title = "占有率 (%)";
					ca.AxisY.LabelStyle.Format = "0'%'";
					// The occupancy axis runs 0–150 in steps of 25, and the strip line draws a red
					// dotted line at 100%.
					ca.AxisY.Maximum = 150;
					ca.AxisY.Interval = 25;
					StripLine stripLine = new StripLine();
					stripLine.IntervalOffset = 100;
					stripLine.BorderColor = Color.Red;
					stripLine.BorderWidth = 2;
					stripLine.BorderDashStyle = ChartDashStyle.Dot;
					ca.AxisY.StripLines.Add(stripLine);
				}
				ChartMain.ChartAreas.Add(ca);

				var series = new Series("当日");
				series.ChartType = SeriesChartType.Column;
				series.XValueType = ChartValueType.DateTime;
				series["PointWidth"] = "0.8";
				series.BorderWidth = 0;
				series.BorderColor = Color.Transparent;
				// Bucket size in minutes: 10, 30 or 60.
				var min = (RBScale10.Checked) ? 10 : ((RBScale30.Checked) ? 30 : 60);
				var dateCount = await CountLogger.GetDateCount(areaNum, CommonFunc.GetAiboxTime().Date, min, RBDataCount.Checked);
				foreach(KeyValuePair<DateTime, float> p in dateCount) {
					var from = p.Key;
					var to = p.Key.AddMinutes(min);
					// Each column sits at the middle of its bucket: a 60-minute bucket starting
					// 09:00 plots at 09:30, and a 10-minute one at 09:05.
					var centre = p.Key.AddMinutes(min / 2);
					var point = new DataPoint(centre.ToOADate(), p.Value)
					{
						ToolTip = string.Format("{0} {1:HH:mm}～{2:HH:mm} {3:0.0}", series.Name, from, to, p.Value),
					};
					if(RBDataOccupancy.Checked) { point.ToolTip += "%"; }
					series.Points.Add(point);
				}
				if(series.Points.Count == 0) { // スケール変更時のバグ対応
					series.Points.Add(new DataPoint(new DateTime(2000, 1, 1, 0, 0, 0).ToOADate(), 0));
				}
				ChartMain.Series.Add(series);

				// 指定月平均
				if(CheckMonth.Checked) {
					// Month number is index + 1, so index 0 queries month 1.
					AddChartAverage("指定月平均", await SQLiteHelper.GetMonthlyAverage(areaNum, ComboMonth.SelectedIndex + 1, RBDataCount.Checked, min), min, Color.Crimson);
				}
				// 指定曜日平均
				if(CheckWeekday.Checked) {
					// SelectedValue is the int from the weekday pair, 0 for Sunday.
					var list = await SQLiteHelper.GetWeekdayAverage(areaNum, (int)ComboWeekday.SelectedValue, RBDataCount.Checked, min);
					AddChartAverage("指定曜日平均", list, min, Color.Goldenrod);
				}
				// 指定日
				if(CheckDate.Checked) {
					series = new Series("指定日");
					series.ChartType = SeriesChartType.Line;
					series.XValueType = ChartValueType.DateTime;
					series.BorderWidth = 2;
					series.Color = Color.RoyalBlue;
					series.MarkerStyle = MarkerStyle.Circle;
					series.MarkerSize = 6;
					series.MarkerColor = Color.RoyalBlue;
					// Same bucketing as the current-day series, but for the picked date and drawn
					// as a line.
					dateCount = await CountLogger.GetDateCount(areaNum, DTPDate.Value.Date, min, RBDataCount.Checked);
					foreach(KeyValuePair<DateTime, float> p in dateCount) {
						var from = p.Key;
						var to = p.Key.AddMinutes(min);
						var centre = p.Key.AddMinutes(min / 2);
						var point = new DataPoint(centre.ToOADate(), p.Value)
						{
							ToolTip = string.Format("{0} {1:HH:mm}～{2:HH:mm} {3:0.0}", series.Name, from, to, p.Value),
						};
						if(RBDataOccupancy.Checked) { point.ToolTip += "%"; }
						series.Points.Add(point);
					}
					ChartMain.Series.Add(series);
				}
				// Removing the handler before adding it keeps a single PostPaint subscription
				// across rebuilds. Occupancy mode skips it because its labels are already fixed.
				if(RBDataCount.Checked && !AxisCustomLabelsDone) {
					AxisCustomLabelsDone = false;
					ChartMain.PostPaint -= ChartMain_PostPaint;
					ChartMain.PostPaint += ChartMain_PostPaint;
				}
				ChartMain.Invalidate();
			} catch(Exception ex) {
				CommonFunc.ErrLogWrite(ex);
			} finally {
				ChartLock.Release();
			}
		}

		/// <summary>
		/// Replaces the count axis labels with whole numbers once. It waits for paints where
		/// Min/Max are still NaN. With range 0–23, step 4.6 rounds to 5, giving labels 0, 5, 10,
		/// 15, 20, each spanning v±0.5. Then it unsubscribes.
		/// </summary>
		private void ChartMain_PostPaint(object sender, ChartPaintEventArgs e) {
			if(AxisCustomLabelsDone) { return; }
			if(ChartMain.ChartAreas.Count <= 0) { return; }

			var axisY = ChartMain.ChartAreas[0].AxisY;

			// 軸が未確定ならもう一回待つ
			if(double.IsNaN(axisY.Minimum) || double.IsNaN(axisY.Maximum)) { return; }

			axisY.LabelStyle.Format = "N0";
			axisY.LabelStyle.IsStaggered = false;
			axisY.CustomLabels.Clear();

			// 最小～最大の間に 5本くらい
			double step = (axisY.Maximum - axisY.Minimum) / 5.0;
			if(step <= 0) { step = 1; }

			double start = Math.Ceiling(axisY.Minimum);
			double end = Math.Floor(axisY.Maximum);
			for(double v = start; v <= end; v += Math.Max(1, Math.Round(step))) {
				axisY.CustomLabels.Add(v - 0.5, v + 0.5, v.ToString("N0"));
			}
			AxisCustomLabelsDone = true;
			ChartMain.PostPaint -= ChartMain_PostPaint;
		}

		/// <summary>
		/// A null list adds nothing. Otherwise every bucket from the earliest to the latest key is
		/// walked. Keys 08:00 and 10:00 with min 60 give points at 08:30, 09:30 (empty, no value)
		/// and 10:30. An empty list adds a series with no points.
		/// </summary>
		private void AddChartAverage(string name, Dictionary<DateTime, float> list, int min, Color color) {
			if(list == null) { return; }
			var series = new Series(name);
			series.ChartType = SeriesChartType.Line;
			series.XValueType = ChartValueType.DateTime;
			series.BorderWidth = 2;
			series.Color = color;
			series.MarkerStyle = MarkerStyle.Circle;
			series.MarkerSize = 6;
			series.MarkerColor = color;

			List<DateTime> times = list.Keys.OrderBy(t => t).ToList();
			if(times != null && times.Count > 0) {
				series["EmptyPointValue"] = "Drop";

				DateTime start = times.First();
				DateTime end = times.Last();
				for(DateTime from = start; from <= end; from = from.AddMinutes(min)) {
					DateTime to = from.AddMinutes(min);
					DateTime centre = from.AddMinutes(min / 2);
					DataPoint point;
					// Keys must fall exactly on the bucket grid; an offset key is never matched
					// and shows as a gap.
					if(!list.TryGetValue(from, out float value)) {
						point = new DataPoint(centre.ToOADate(), double.NaN)
						{
							IsEmpty = true,
						};
					} else {
						point = new DataPoint(centre.ToOADate(), value)
						{
							ToolTip = string.Format("{0} {1:HH:mm}～{2:HH:mm} {3:0.0}", name, from, to, value),
						};
					}
					if(!point.IsEmpty && RBDataOccupancy.Checked) { point.ToolTip += "%"; }
					series.Points.Add(point);
				}
			}
			ChartMain.Series.Add(series);
		}

		private void ButtonDownload_Click(object sender, EventArgs e) {
			try {
				using(FormCsvDownload f = new FormCsvDownload()) {
					// The completion message appears only when the dialog returns OK.
					if(f.ShowDialog() == DialogResult.OK) {
						MessageBox.Show("CSVファイル出力が完了しました。", "CSVダウンロード", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		private void ButtonEdit_Click(object sender, EventArgs e) {
			try {
				using(FormEditAreaDesign f = new FormEditAreaDesign()) {
					if(f.ShowDialog() == DialogResult.OK) {
						// Repaints so changed colours, widths and font sizes take effect.
						PictureMap.Refresh();
					}
				}
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		/// <summary>
		/// Only flags the update; the next timer tick applies it.
		/// </summary>
		public void UpdateData() {
			RequestUpdate(false);
		}

		/// <summary>
		/// Applies the flagged update at once and rebuilds the chart outside the once-a-minute
		/// schedule.
		/// </summary>
		public void UpdateView() {
			RequestUpdate(true);
			ShowChart();
		}

		/// <summary>
		/// Requests are dropped while no area is selected, so nothing stays pending for a later
		/// selection.
		/// </summary>
		private void RequestUpdate(bool immediate) {
			if(this.IsDisposed || SelectedArea == null) { return; }
			Interlocked.Exchange(ref PendingUpdate, 1);
			if(immediate) {
				ProcessUpdate();
			}
		}

		private void ApplyUpdate() {
			// Repaints the map counts and refreshes the counter panel for the current selection.
			if(this.IsDisposed || !this.IsHandleCreated || SelectedArea == null) { return; }
			// A nested call returns without work; the flag is cleared in finally even if a refresh
			// throws.
			if(Interlocked.Exchange(ref IsApplyingUpdate, 1) == 1) {
				return;
			}
			try {
				PictureMap.Refresh();
				UCView.UpdateData(SelectedArea, false);
			} finally {
				Interlocked.Exchange(ref IsApplyingUpdate, 0);
			}
		}

		/// <summary>
		/// Shared by the scale, data-kind, month, weekday and date controls; any change rebuilds
		/// the chart with the current settings.
		/// </summary>
		private void OccupancyConditionChanged(object sender, EventArgs e) {
			try {
				ShowChart();
			} catch(Exception ex) {
				CommonFunc.ErrLogWrite(ex);
			}
		}

		private void CheckMonth_CheckedChanged(object sender, EventArgs e) {
			// Each checkbox enables its own input control and then rebuilds the chart, so turning
			// a series on or off shows at once.
			ComboMonth.Enabled = CheckMonth.Checked;
			OccupancyConditionChanged(null, null);
		}

		private void CheckWeekday_CheckedChanged(object sender, EventArgs e) {
			ComboWeekday.Enabled = CheckWeekday.Checked;
			OccupancyConditionChanged(null, null);
		}

		private void CheckDate_CheckedChanged(object sender, EventArgs e) {
			DTPDate.Enabled = CheckDate.Checked;
			OccupancyConditionChanged(null, null);
		}
	}
}

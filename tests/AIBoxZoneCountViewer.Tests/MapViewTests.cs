/*
 * Two tests. The first logs per-minute counts for one area through CountLogger and SQLiteHelper,
 * with CommonFunc.SetTmBase fixing the clock. It then checks the 30-minute averages that
 * FormCsvDownload exports, and the per-day query in GetDateCount. The second feeds UCRealTime a
 * counter, checks the shown area, map, count, rate, colour and sub row, then checks the blue
 * highlight after a change and the dash when closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace AIBoxZoneCountViewer.Tests {
	public class MapViewTests {
		private static Area SetupArea() {
			// Repeat uses the same OpenTime object for all seven days, all of them open all day.
			var area = new Area { Uuid = "uuid-a", AreaNum = 7, MapNum = 1, Name = "入口前", Capacity = 20, OpenTimes = Enumerable.Repeat(new OpenTime { FullOpen = true }, 7).ToList() };
			CounterData.Maps = new List<Map> { new Map { MapNum = 1, Name = "1F" } };
			CounterData.Areas = new List<Area> { area };
			return area;
		}

		private static string Text(Control c, string name) => c.Controls.Find(name, true)[0].Text;

		[Fact]
		public async Task CsvRowsAreAveragesOfLoggedMinutes() {
			// With the current directory set to the startup path, relative data file names refer
			// to the folder the test binaries run from.
			Environment.CurrentDirectory = Application.StartupPath;
			var area = SetupArea();
			SQLiteHelper.Init();
			// Clears logs left by earlier runs so the averages see only the rows written here.
			await SQLiteHelper.DeleteAreaLogs(area);
			// 10:00～10:02 は 2,4,9 → 10:00 の30分平均 5、10:40 の 6 と 10:41 の 10 → 10:30 は 8
			var minutes = new Dictionary<int, int> { { 0, 2 }, { 1, 4 }, { 2, 9 }, { 40, 6 } };
			foreach(var kv in minutes) {
				// Each write happens 59 seconds into the given minute, at 10:00, 10:01, 10:02 and
				// 10:40.
				CommonFunc.SetTmBase(new DateTime(2026, 1, 5, 10, kv.Key, 59));
				var counter = new Counter { Uuid = area.Uuid, AreaNum = area.AreaNum, Count = kv.Value };
				CounterData.Counters = new List<Counter> { counter };
				CountLogger.Update(counter);
				CountLogger.Save();
				// 59秒の回が2度あっても1行
				CountLogger.Save();
			}
			// 59秒の回がなかった分は次の回に保存する
			CommonFunc.SetTmBase(new DateTime(2026, 1, 5, 10, 41, 30));
			CountLogger.Update(new Counter { Uuid = area.Uuid, AreaNum = area.AreaNum, Count = 10 });
			CommonFunc.SetTmBase(new DateTime(2026, 1, 5, 10, 42, 0));
			CountLogger.Save();
			// Polls for up to 5 seconds until all five minute rows are readable: 10:00, 10:01,
			// 10:02, 10:40 and 10:41.
			for(int i = 0; i < 50 && (await SQLiteHelper.GetLogs(area.AreaNum, new DateTime(2026, 1, 5), new DateTime(2026, 1, 6))).Count < 5; i++) {
				await Task.Delay(100);
			}

			string path = Path.Combine(Application.StartupPath, "map_view_test.csv");
			using(var f = new FormCsvDownload()) {
				((RadioButton)f.Controls.Find("RBScale30", true)[0]).Checked = true;
				// The 30-minute scale is selected before writing.
				await f.WriteCsv(path);
			}
			var lines = File.ReadAllLines(path);
			// One header line plus 48 half-hour rows, covering the whole day.
			Assert.Equal(1 + 48, lines.Length);
			Assert.Equal("日時,平均カウント", lines[0]);
			// A half-hour with no logged minutes is written as 0.
			Assert.Contains("2026/01/05 09:30,0", lines);
			Assert.Contains("2026/01/05 10:00,5", lines);
			Assert.Contains("2026/01/05 10:30,8", lines);

			// 時刻付きの日付でも、その日の分だけを返す
			CommonFunc.SetTmBase(new DateTime(2026, 1, 6, 0, 10, 59));
			// This writes one row on the next day, just after midnight.
			CountLogger.Save();
			for(int i = 0; i < 50 && (await SQLiteHelper.GetLogs(area.AreaNum, new DateTime(2026, 1, 6), new DateTime(2026, 1, 7))).Count < 1; i++) {
				await Task.Delay(100);
			}
			// The date passed has a 12:00 time part. Only the two half-hours with data on that day
			// come back, without the row saved just after midnight on the next day.
			var day = await CountLogger.GetDateCount(area.AreaNum, new DateTime(2026, 1, 5, 12, 0, 0), 30, true);
			Assert.Equal(new[] { "10:00", "10:30" }, day.Select(p => p.Key.ToString("HH:mm")));
		}

		[Fact]
		public void PanelShowsAreaValuesAndHighlightsChanges() {
			var area = SetupArea();
			var sub = new SubCounter { Uuid = "z1", Label = "A", Name = "正面入口", Count = 3 };
			// A count of 15 against the area's capacity of 20 gives the 75.0% checked below.
			var counter = new Counter { Uuid = area.Uuid, Count = 15, EntCount = 8, ExtCount = 2, EntCounter = new List<SubCounter> { sub }, Time = new DateTime(2026, 1, 5, 10, 0, 0) };
			CounterData.Counters = new List<Counter> { counter };
			using(var uc = new UCRealTime()) {
				uc.UpdateData(area, true);
				Assert.Equal("入口前", Text(uc, "LabelArea"));
				Assert.Equal("1F", Text(uc, "LabelMap"));
				Assert.Equal("15", Text(uc, "LabelCount"));
				Assert.Equal("75.0%", Text(uc, "LabelOccupancy"));
				Assert.Equal(area.CrowdColor2, uc.Controls.Find("LabelOccupancy", true)[0].ForeColor);
				Assert.Equal("8", Text(uc, "LabelEntCount"));
				var row = uc.Controls.Find("PanelSub", true)[0].Controls.Cast<Control>().Select(c => c.Text).ToList();
				// The sub row shows, in order, the kind (entrance), the label, the name and the
				// count.
				Assert.Equal(new[] { "入場", "A", "正面入口", "3" }, row);

				// The clone gets a higher count, a changed entrance count and a time 5 seconds
				// later, so both the count and the time should turn blue.
				var next = counter.Clone();
				next.Count = 16;
				next.EntCounter[0].Count = 4;
				next.Time = counter.Time.AddSeconds(5);
				CounterData.Counters = new List<Counter> { next };
				uc.UpdateData(area, false);
				var label = (Label)uc.Controls.Find("LabelCount", true)[0];
				Assert.Equal("16", label.Text);
				Assert.Equal(Color.Blue, label.ForeColor);
				Assert.Equal(Color.Blue, uc.Controls.Find("LabelTime", true)[0].ForeColor);
				// Index 3 is the count label in the sub row.
				Assert.Equal("4", uc.Controls.Find("PanelSub", true)[0].Controls[3].Text);

				// 営業時間外は「－」
				area.OpenTimes = Enumerable.Repeat(new OpenTime { Closed = true }, 7).ToList();
				// All seven days are now closed, so the count shows a dash.
				uc.UpdateData(area, true);
				Assert.Equal("－", Text(uc, "LabelCount"));
			}
		}
	}
}

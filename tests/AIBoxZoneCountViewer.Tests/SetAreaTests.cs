/*
 * An end-to-end test of UCSetAreaView. It drags a rectangle on the map picture to add an area,
 * saves it, and sets all seven days to closed. It then reloads from areas.dat, and deletes the
 * area together with its minute logs and counters. The UpdateData callback counts how often the
 * view reports a change, and a final reload must leave only the area that existed before.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace AIBoxZoneCountViewer.Tests {
    public class SetAreaTests {
        /// <summary>
        /// 地図上にドラッグして追加 → 営業時間変更 → 削除（ログ・カウンターも）→ areas.dat 再読込
        /// </summary>
        [Fact]
        public async Task AddEditDeleteArea() {
            // With the current directory set to the base directory, the relative areas.dat name
            // refers to the folder the test binaries run from.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            File.Delete("areas.dat");
            CounterData.Maps = new List<Map> { new Map { MapNum = 1, Name = "1F", Img = new Bitmap(800, 600) } };
            // 別マップに番号5のエリア：新規は全体の最大＋1
            CounterData.Areas = new List<Area> { new Area { AreaNum = 5, MapNum = 2, Name = "2F入口", Uuid = "u5" } };
            CounterData.Counters = new List<Counter>();
            SQLiteHelper.Init();
            int updated = 0;
            // Expected counts: 1 after the first save, 3 after the second save and the delete.
            var uc = new UCSetAreaView { UpdateData = () => updated++ };
            // CreateControl creates the control's handle without a form, before UCInit runs.
            uc.CreateControl();
            uc.UCInit();
            // Single fails if the name matches no control or more than one.
            T Find<T>(string name) => (T)(object)uc.Controls.Find(name, true).Single();

            // 400x400 に 800x600 の画像：倍率0.5、上下に50の余白
            var pic = Find<PictureBox>("PictureMap");
            pic.ClientSize = new Size(400, 400);
            // The protected mouse handlers are called by reflection to simulate a drag. Picture
            // (150,200) maps to image (300,300) and (50,100) maps to (100,100), as 150/0.5 = 300,
            // (200-50)/0.5 = 300, 50/0.5 = 100 and (100-50)/0.5 = 100. The drag runs from bottom
            // right to top left, and the saved rectangle is (100,100,200,200).
            void Mouse(string ev, int x, int y) => typeof(Control).GetMethod(ev, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(pic, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
            Mouse("OnMouseDown", 150, 200);
            Mouse("OnMouseMove", 100, 120);
            Mouse("OnMouseUp", 50, 100);
            Find<TextBox>("TextName").Text = "駐車場";
            Find<TextBox>("TextUuid").Text = "u6";
            Find<RadioButton>("RadioCar").Checked = true;
            Find<Button>("ButtonSave").PerformClick();

            Area added = CounterData.Areas.Single(a => a.Uuid == "u6");
            // The largest existing number is 5, on another map, so the new area gets 6.
            Assert.Equal(6u, added.AreaNum);
            Assert.Equal(1u, added.MapNum);
            Assert.Equal(new Rectangle(100, 100, 200, 200), added.Rect);
            Assert.Equal("占有車両カウント", CommonFunc.GetCountKindString(added));
            // A new area starts open all day on all seven days.
            Assert.True(added.OpenTimes.Count == 7 && added.OpenTimes.All(t => t.FullOpen && !t.Closed));
            Assert.True(added.IsOpen());
            Assert.Equal(1, updated);

            // 保存後も同じエリアを編集中：7日とも休止にする
            foreach(var cb in Find<Panel>("PanelOpenTime").Controls.OfType<ComboBox>()) { cb.SelectedIndex = 0; }
            // Index 0 is the closed choice; this second save updates the same area.
            Find<Button>("ButtonSave").PerformClick();
            // Reloading shows that the closed days were written to areas.dat.
            Assert.True(CounterData.LoadAreas());
            added = CounterData.Areas.Single(a => a.Uuid == "u6");
            Assert.True(added.OpenTimes.Count == 7 && added.OpenTimes.All(t => t.Closed));
            Assert.False(added.IsOpen());
            Assert.Equal(2, CounterData.Areas.Count);

            DateTime now = DateTime.Now;
            // A log row for area 6 at the current time gives the delete something to remove.
            await SQLiteHelper.Insert(new AreaMinuteLog { AreaNum = 6, Uuid = "u6", Timestamp = now, CountType = "car" });
            CounterData.Counters = new List<Counter> { new Counter { Uuid = "u6", AreaNum = 6 }, new Counter { Uuid = "u5", AreaNum = 5 } };
            Assert.NotEmpty(await SQLiteHelper.GetLogs(6u, now.AddMinutes(-1), now.AddMinutes(1)));
            await uc.DeleteArea(added);

            Assert.Empty(await SQLiteHelper.GetLogs(6u, now.AddMinutes(-1), now.AddMinutes(1)));
            // The deleted area's counter is removed, and area 5's counter is kept.
            Assert.Equal("u5", CounterData.Counters.Single().Uuid);
            Assert.Equal(3, updated);
            CounterData.Areas = null;
            Assert.True(CounterData.LoadAreas());
            // After clearing the list, the file reloads with only area 5.
            Assert.Equal(5u, CounterData.Areas.Single().AreaNum);
        }
    }
}

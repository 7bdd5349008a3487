/*
 * Tests the map-management control end to end against the maps.dat file and the static CounterData
 * lists. The control's edits change CounterData.Maps and each one calls the UpdateData callback.
 * Clearing the in-memory list and calling CounterData.LoadMaps shows what was saved. The test also
 * covers how map numbers are chosen after a delete, and that a map with an area cannot be deleted
 * until its areas are gone.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AIBoxZoneCountViewer.Tests {
    public class SetMapTests {
        /// <summary>
        /// マップ管理で追加・画像変更・名称変更・削除したマップが maps.dat から読み戻せること
        /// </summary>
        [Fact]
        public void AddRenameDeleteThenReload() {
            // Removing the file first means LoadMaps can only read back what this test writes.
            File.Delete("maps.dat");
            CounterData.Maps = new List<Map>();
            int updated = 0;
            // The UpdateData callback only counts calls, so the test can check how many edits
            // reported a change.
            using (var uc = new UCSetMapView() { UpdateData = () => updated++ }) {
                var list = (ListBox)uc.Controls.Find("ListMap", true)[0];
                uc.AddMap("1F", new Bitmap(40, 30));
                uc.AddMap("2F", new Bitmap(10, 10));
                Assert.Equal(new[] { "1F", "2F" }, list.Items.Cast<Map>().Select(m => m.Name));
                uc.ChangeImage(1, new Bitmap(60, 20));
                uc.RenameMap(1, "2F東");
                uc.DeleteMap(0);
                Assert.Equal(new[] { "2F東" }, list.Items.Cast<Map>().Select(m => m.Name));
                // Five is two adds, one image change, one rename and one delete, so each edit
                // triggered exactly one update.
                Assert.Equal(5, updated);

                // The list is emptied before LoadMaps so the assertions below can only pass if the
                // data came from the file.
                CounterData.Maps = new List<Map>();
                Assert.True(CounterData.LoadMaps());
                var map = Assert.Single(CounterData.Maps);
                // 1F got number 1 and 2F got number 2. Deleting index 0 leaves map 2, and its
                // width of 60 is from the ChangeImage call.
                Assert.Equal((2u, "2F東", 60), (map.MapNum, map.Name, map.Img.Width));

                // 番号は件数+1ではなく最大値+1（削除後も既存の番号と重ならない）
                uc.AddMap("3F", new Bitmap(10, 10));
                // With one map left whose number is 2, a count-based number would be 1+1 = 2 and
                // clash. The maximum-based rule gives 2+1 = 3.
                Assert.Equal(new uint[] { 2, 3 }, CounterData.Maps.Select(m => m.MapNum));

                // エリアのあるマップは削除ボタンで消えず、エリアを消した後は消える
                // （出たメッセージの既定ボタンを押す：確認なら「はい」、警告なら OK）
                var delete = (Button)uc.Controls.Find("ButtonDelete", true)[0];
                using (var timer = new Timer { Interval = 100 }) {
                    // The delete button opens modal messages. Every 100 ms the timer presses the
                    // AcceptButton of the last form in Application.OpenForms, so PerformClick
                    // returns without a person answering.
                    timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().LastOrDefault()?.AcceptButton?.PerformClick();
                    timer.Start();
                    // This area points at MapNum 3, which is the second list entry.
                    CounterData.Areas = new List<Area> { new Area { AreaNum = 1, MapNum = 3, Name = "ロビー" } };
                    list.SelectedIndex = 1;
                    delete.PerformClick();
                    // Reading the file again shows that map 3 was not removed from storage while
                    // the area existed.
                    Assert.True(CounterData.LoadMaps());
                    Assert.Equal(new uint[] { 2, 3 }, CounterData.Maps.Select(m => m.MapNum));
                    CounterData.Areas = new List<Area>();
                    delete.PerformClick();
                    // Once the areas are cleared, the same click goes through and the in-memory
                    // list drops map 3.
                    Assert.Equal(new uint[] { 2 }, CounterData.Maps.Select(m => m.MapNum));
                }
            }
        }
    }
}

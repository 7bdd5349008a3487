/*
 * Tests UCCountView. It builds one UCCounter row per area in the order of CounterData.Areas.
 * Occupancy areas get sub rows for their entrances and exits, lined up under the header's entry
 * and exit columns, and counters with no area get no row. An update highlights only the rows whose
 * values changed, and a counter with no row causes the list to be rebuilt. The UCCounter
 * constructor is also checked with a missing or unexpected column position list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AIBoxZoneCountViewer.Tests {
    public class CountViewTests {
        static readonly DateTime T = new DateTime(2026, 1, 5, 10, 0, 0);

        /// <summary>
        /// Occupancy area c2 has count 5, which is 9 entries minus 4 exits. Its exit sub counter
        /// takes subCount, so a test can change just that value.
        /// </summary>
        static Counter Occupancy(int subCount, DateTime time) {
            return new Counter {
                Uuid = "c2", AreaNum = 2, Name = "売場", Count = 5, EntCount = 9, ExtCount = 4, Time = time,
                EntCounter = new List<SubCounter> { new SubCounter { Uuid = "s1", Label = "IN", Name = "入口A", Count = 9, Time = time } },
                ExtCounter = new List<SubCounter> { new SubCounter { Uuid = "s2", Label = "OUT", Name = "出口A", Count = subCount, Time = time } },
            };
        }

        [Fact]
        public void RowsAndSubRowsFollowAreaOrderAndUpdatesReachTheirRow() {
            CounterData.Maps = new List<Map> { new Map { MapNum = 1, Name = "1F" } };
            CounterData.Areas = new List<Area> {
                new Area { AreaNum = 2, MapNum = 1, Uuid = "c2", Name = "売場" },
                new Area { AreaNum = 1, MapNum = 1, Uuid = "c1", Name = "入口", Zone = true },
            };
            var zone = new Counter { Uuid = "c1", AreaNum = 1, Zone = true, Name = "通過", Count = 1, Time = T };
            // AreaNum 9 has no area, so this counter is expected to get no row.
            var orphan = new Counter { Uuid = "c9", AreaNum = 9, Count = 1, Time = T };
            CounterData.Counters = new List<Counter> { zone, Occupancy(4, T), orphan };
            using (var view = new UCCountView()) {
                var flow = view.Controls.OfType<DoubleBufferedFlowLayoutPanel>().Single();
                var header = view.Controls.Cast<Control>().First(c => c != flow);
                var ucs = flow.Controls.OfType<UCCounter>().ToList();
                // The order follows the Areas list, where c2 comes first, not AreaNum.
                Assert.Equal(new[] { "c2", "c1" }, ucs.Select(u => u.Counter.Uuid));
                // The zone counter has no sub counters, so it has no sub rows.
                Assert.Empty(ucs[1].Controls.OfType<UCSubCounter>());
                var subs = ucs[0].Controls.OfType<UCSubCounter>().ToList();
                Assert.Equal(new[] { "s1", "s2" }, subs.Select(s => s.Counter.Uuid));
                // 入口は入場数、出口は退場数の列に出る
                Assert.Equal(header.Controls["LabelEntCount"].Left, subs[0].Controls["LabelCount"].Left);
                // The two sub rows share the LabelCount name but sit under different header
                // columns.
                Assert.Equal(header.Controls["LabelExtCount"].Left, subs[1].Controls["LabelCount"].Left);
                // LabelName joins the sub counter's label and name with a space.
                Assert.Equal(new[] { "入口", "9", "IN 入口A" }, new[] { "LabelKind", "LabelCount", "LabelName" }.Select(n => subs[0].Controls[n].Text));
                Assert.Equal("出口", subs[1].Controls["LabelKind"].Text);

                // ポーリングで c2 だけ変わると c2 の行と出口の行が更新され、c1 は強調されない
                CounterData.Counters = new List<Counter> { zone, Occupancy(6, T.AddSeconds(5)), orphan };
                // The new list has c2 with an exit count of 6 and a time 5 seconds later; the zone
                // counter is the same object as before.
                view.UpdateData();
                view.UpdateView();
                Assert.Equal("6", subs[1].Controls["LabelCount"].Text);
                Assert.Equal(Color.Blue, subs[1].Controls["LabelCount"].ForeColor);
                Assert.Equal("2026/01/05 10:00:05", ucs[0].Controls["LabelTime"].Text);
                // c1's time did not change, so its row is not highlighted.
                Assert.NotEqual(Color.Blue, ucs[1].Controls["LabelTime"].ForeColor);

                // 行のないカウンターが来ると一覧を作り直す
                CounterData.Counters = CounterData.Counters.Concat(new[] { new Counter { Uuid = "c3", AreaNum = 1, Zone = true, Time = T } }).ToList();
                view.UpdateView();
                // c3 belongs to area 1, like c1. Only UpdateView is called, and the rebuilt list
                // adds c3's row after c1.
                Assert.Equal(new[] { "c2", "c1", "c3" }, flow.Controls.OfType<UCCounter>().Select(u => u.Counter.Uuid));
            }
            // 列位置がない・足りない行も、サブ行は自身の配置のまま作れる
            using (var uc = new UCCounter(Occupancy(4, T), null))
                Assert.Equal(2, uc.Controls.OfType<UCSubCounter>().Count());
            // The second argument is the column position list. Both the null list and this
            // nine-entry list still give the entrance and exit sub rows.
            using (var uc = new UCCounter(Occupancy(4, T), Enumerable.Range(0, 9).ToList()))
                Assert.Equal(2, uc.Controls.OfType<UCSubCounter>().Count());
        }
    }
}

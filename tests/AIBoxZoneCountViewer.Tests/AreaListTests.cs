/*
 * Checks the area list view. It shows one row per area, ordered by the order of CounterData.Maps.
 * Each row holds the map, the area, the count kind, today's hours, the count, the capacity, the
 * occupancy rate with a crowd colour, and the time. A closed area shows dashes for its count and
 * rate. A later UpdateData and UpdateView pass writes new counts into the same labels and
 * highlights them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AIBoxZoneCountViewer.Tests {
    public class AreaListTests {
        // 月曜始まりの営業時間で、今日だけ24時間営業（open=false なら全曜日休止）
        static List<OpenTime> OpenToday(bool open) {
            // The week starts on Monday. Today is taken from the AIBox clock, the same clock the
            // open check uses.
            var days = new[] { DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday };
            var today = CommonFunc.GetAiboxTime().DayOfWeek;
            // Each day is closed except today, which is open all day when open is true.
            return days.Select(d => new OpenTime { Closed = !(open && d == today), FullOpen = open && d == today }).ToList();
        }

        static List<List<Label>> Rows(UCAreaListView view) {
            // Single fails unless the view has exactly one such panel. Each child of the panel is
            // one row, whose labels are read in order.
            var flow = view.Controls.OfType<DoubleBufferedFlowLayoutPanel>().Single();
            return flow.Controls.Cast<Control>().Select(p => p.Controls.Cast<Label>().ToList()).ToList();
        }

        [Fact]
        public void RowsShowAreasInMapOrderWithCountsCrowdColourAndDashWhenClosed() {
            var t = new DateTime(2026, 1, 5, 10, 0, 0);
            CounterData.Maps = new List<Map> { new Map { MapNum = 2, Name = "2F" }, new Map { MapNum = 1, Name = "1F" } };
            CounterData.Areas = new List<Area> {
                new Area { AreaNum = 1, MapNum = 1, Uuid = "u1", Name = "休憩室", Capacity = 10, OpenTimes = OpenToday(false) },
                new Area { AreaNum = 2, MapNum = 2, Uuid = "u2", Name = "売場", Capacity = 10, OpenTimes = OpenToday(true) },
            };
            CounterData.Counters = new List<Counter> {
                new Counter { Uuid = "u1", AreaNum = 1, Count = 3, Time = t },
                new Counter { Uuid = "u2", AreaNum = 2, Count = 5, Time = t },
            };
            AplSet.Xd.LabelStayTitleText = "滞在人数";
            using (var view = new UCAreaListView()) {
                var rows = Rows(view);
                // The 2F map comes first in Maps, so its area is row 0. A count of 5 against a
                // capacity of 10 gives 50.0%.
                Assert.Equal(new[] { "2F", "売場", "占有人数カウント", "24時間", "5", "10", "50.0%", "2026/01/05 10:00:00" }, rows[0].Select(l => l.Text));
                Assert.Equal(Color.LimeGreen, rows[0][6].ForeColor);
                // The area is closed, so its count of 3 shows as a dash, and so does the rate.
                Assert.Equal(new[] { "1F", "休憩室", "占有人数カウント", "休止", "－", "10", "－", "2026/01/05 10:00:00" }, rows[1].Select(l => l.Text));

                // 新しいカウントは該当行に強調して出る
                CounterData.Counters = new List<Counter> {
                    new Counter { Uuid = "u1", AreaNum = 1, Count = 4, Time = t.AddMinutes(1) },
                    new Counter { Uuid = "u2", AreaNum = 2, Count = 8, Time = t.AddMinutes(1) },
                };
                // rows was captured before the update, so the asserts below also show that the
                // same labels are updated in place.
                view.UpdateData();
                view.UpdateView();
                Assert.Equal("8", rows[0][4].Text);
                // Blue marks a value that has changed.
                Assert.Equal(Color.Blue, rows[0][4].ForeColor);
                // 8 out of 10 is 80%, which moves the rate colour from LimeGreen to Gold.
                Assert.Equal(Color.Gold, rows[0][6].ForeColor);
                Assert.Equal("2026/01/05 10:01:00", rows[0][7].Text);
                Assert.Equal("－", rows[1][4].Text);
                // The header, the first control that is not the flow panel, shows the title text
                // taken from the settings.
                Assert.Contains(view.Controls.Cast<Control>().First(c => !(c is FlowLayoutPanel)).Controls.Cast<Label>(), l => l.Text == "滞在人数");
            }
        }
    }
}

/*
 * Tests for alerts: saving alert sets from the list form and reading them back from alarts.dat,
 * showing the popup when an area's count reaches the threshold, the defaults when a set is added
 * with no maps, and the names an edited set is checked against. The tests share the static
 * CounterData and AlartManager state, so Setup resets the working directory, deletes the saved
 * file and installs one map and one area before each scenario. WhileOpen drives forms that open
 * modally or close themselves: it polls Application.OpenForms from a WinForms timer while this
 * thread pumps messages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AIBoxZoneCountViewer.Tests {
    public class AlartTests {
        // マップ「1階」のエリア「入口」と、そこでカウント5以上のアラートを用意する
        private static AlartManager.AlartSet Setup() {
            // With the current directory set to the startup path, the relative alarts.dat name
            // refers to the folder the test binaries run from.
            Environment.CurrentDirectory = Application.StartupPath;
            File.Delete("alarts.dat");
            CounterData.Maps = new List<Map> { new Map { MapNum = 1, Name = "1階" } };
            CounterData.Areas = new List<Area> { new Area { AreaNum = 7, MapNum = 1, Name = "入口" } };
            return new AlartManager.AlartSet { AreaNum = 7, Name = "混雑", Threshold = 5, Time = 1, Sound = true, SoundNum = 1, Msg = "入場制限中" };
        }

        // start で開く T を一度 onOpen に渡し、閉じるまでメッセージを回す（10秒で閉じなければ閉じて失敗）
        private static void WhileOpen<T>(Action start, Action<T> onOpen) where T : Form {
            // seen marks the first tick that finds the form; stuck marks that the 10-second limit
            // had to close it.
            bool seen = false, stuck = false;
            var sw = Stopwatch.StartNew();
            // This is the WinForms timer, so Tick runs on this thread whenever messages are
            // pumped, including inside any modal loop that start() enters.
            using (var timer = new Timer { Interval = 100 }) {
                timer.Tick += (s, e) => {
                    var f = Application.OpenForms.OfType<T>().FirstOrDefault();
                    if (f == null) return;
                    // onOpen runs only once; later ticks only check the time limit.
                    if (!seen) { seen = true; onOpen(f); }
                    else if (sw.Elapsed.TotalSeconds > 10) { stuck = true; f.Close(); }
                };
                timer.Start();
                start();
                // The loop waits until the form has been seen and has then closed. The 12-second
                // cap is longer than the 10-second forced close, so the timer closes a hung form
                // before the loop gives up.
                while ((!seen || Application.OpenForms.OfType<T>().Any()) && sw.Elapsed.TotalSeconds < 12)
                    Application.DoEvents();
            }
            Assert.True(seen);
            Assert.False(stuck, typeof(T).Name + " did not close");
        }

        [Fact]
        public void ListSavesAlartAndCountReachingItShowsPopup() {
            AlartManager.Sets = new List<AlartManager.AlartSet> { Setup() };
            using (var list = new FormSetAlartList()) {
                list.Show();
                ((Button)list.Controls["ButtonOK"]).PerformClick();
                // The OK click is expected to write Sets to alarts.dat so that Load below can read
                // them back.
                Assert.Equal(DialogResult.OK, list.DialogResult);
            }
            // 再起動時と同じく alarts.dat から読み直す
            AlartManager.Sets = null;
            Assert.True(AlartManager.Load());

            string text = null;
            using (var owner = new Form()) {
                // Reading Handle creates the owner's window without showing it, so it can own the
                // popup.
                var handle = owner.Handle;
                // 表示時間1秒で自ら閉じ、再生できないサウンドがあっても表示される
                WhileOpen<FormAlart>(() => {
                    // A count of 4 is below the threshold of 5 and opens no popup. The one
                    // WhileOpen captures must therefore come from the call with 5, which the count
                    // check below confirms.
                    AlartManager.ShowAlart(owner, CounterData.GetAreaByNum(7), 4);
                    AlartManager.ShowAlart(owner, CounterData.GetAreaByNum(7), 5);
                }, f => text = string.Join("\n", f.Controls.Cast<Control>().Select(c => c.Text)));
            }
            Assert.Contains("混雑", text);
            // The text before the opening bracket varies, so only the part after it is matched.
            Assert.Contains("] [1階] [入口] [カウント値：5]", text);
            Assert.Contains("入場制限中", text);
        }

        [Fact]
        public void AddWithoutMapsStartsWithDefaultTime() {
            Setup();
            CounterData.Maps = new List<Map>();
            // Setup's return value is not needed; only the global map and area it installs, with
            // Maps then emptied. The timer presses the AcceptButton of any other open form so that
            // an error dialog cannot block the test.
            using (var f = new FormSetAlart(new List<string> { "通知1" }))
            using (var timer = new Timer { Interval = 100 }) {
                // エラーが出たら閉じる
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().LastOrDefault(o => o != f)?.AcceptButton?.PerformClick();
                timer.Start();
                f.Show();
                // One existing name ending in 1 leads to a default name ending in 2.
                Assert.Equal("通知2", f.Controls.Find("TextName", true)[0].Text);
                // With no maps, the display time starts at 10.
                Assert.Equal(10, ((NumericUpDown)f.Controls.Find("NumTime", true)[0]).Value);
            }
        }

        [Fact]
        public void EditKeepsOwnNameOutOfDuplicateNames() {
            var a = Setup();
            // The clone has the same area and threshold. It gets a different name so that the list
            // holds two distinct names.
            var b = a.Clone();
            b.Name = "満員";
            AlartManager.Sets = new List<AlartManager.AlartSet> { a, b };
            List<string> names = null;
            using (var list = new FormSetAlartList()) {
                list.Show();
                var view = (ListView)list.Controls["ListAlart"];
                view.Items[0].Selected = true;
                WhileOpen<FormSetAlart>(() => ((Button)list.Controls["ButtonEdit"]).PerformClick(), f => {
                    // Names is private, so it is read by reflection. It holds the names that the
                    // edited set's name is checked against.
                    names = (List<string>)typeof(FormSetAlart).GetField("Names", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    // 自身の名前が含まれていれば OK は重複メッセージで止まるため、その場合は閉じるだけ
                    if (names.Contains("混雑"))
                        f.Close();
                    else
                        ((Button)f.Controls.Find("ButtonOK", true)[0]).PerformClick();
                });
                // Editing the first set, only the other set's name is in the list.
                Assert.Equal(new[] { "満員" }, names);
                // After OK, the edited row keeps its own name.
                Assert.Equal("混雑", view.Items[0].Text);
            }
        }
    }
}

/*
 * Tests the camera view against the AIBox stub server running in this process: four live tiles, an
 * event list with thumbnails, the reconnect button after the stub stops, and column widths kept in
 * the settings. A free port is found by binding port 0 and releasing it. The view's async work is
 * driven by installing FormContext, which posts continuations to the test form, and by Pump, which
 * processes them with DoEvents until a condition holds.
 */
using AIBoxStub;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace AIBoxZoneCountViewer.Tests {
    public class CamViewTests {
        /// <summary>
        /// スタンドインの映像が4chのタイルに届き、イベントは新しい順にサムネイル付きで並ぶ。
        /// スタンドイン停止で再接続ボタンになり、再起動後にボタンで映像が戻る
        /// </summary>
        [Fact]
        public void LiveTilesEventsAndReconnect() {
            // Binding to port 0 lets the system choose a free port; the listener is stopped at
            // once so the stub can bind that port.
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            // スナップショットはゾーンイベント送信時に描かれる（送信先はどこでもよい）
            var opt = new StubOptions { Port = port, FourCh = true, Zones = { "zone-a" }, IntervalSec = 1, PostUrl = "http://127.0.0.1:9/" };
            // The thread's previous context is saved so the finally block can restore it.
            var oldCtx = SynchronizationContext.Current;
            // This must be off before the form and view below are constructed.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var stub = new StubServer(opt);
            try {
                using (var form = new Form { Width = 1280, Height = 900 })
                using (var view = new UCCamView { Dock = DockStyle.Fill }) {
                    stub.Start();
                    AplSet.Mode4ch = true;
                    var api = new APIFunc();
                    api.InitClient("127.0.0.1", port, false, "", "");
                    form.Controls.Add(view);
                    form.Show();
                    // The context is installed after Show, so the form's handle exists when
                    // BeginInvoke is called.
                    SynchronizationContext.SetSynchronizationContext(new FormContext(form));
                    // Init's continuations are posted to the form and run only while Pump calls
                    // DoEvents.
                    var init = view.Init(api);
                    Pump(() => init.IsCompleted);

                    var tiles = Find<ExPictureBoxSplit>(view);
                    Assert.Equal(new[] { "CH1", "CH2", "CH3", "CH4" }, tiles.Select(t => t.CamName));
                    // Waits until every tile has received a frame.
                    Pump(() => tiles.All(t => t.Image != null));

                    // Task.Run starts the call with no synchronization context, so blocking on
                    // Result here does not wait on continuations queued to this thread. The loop
                    // waits until the stub has produced at least one snapshot.
                    Pump(() => Task.Run(api.GetSnapshotImages).Result.images.Any(f => f != ""));
                    view.AddEventList(new CounterData.CountInfo { Time = DateTime.Now, Ch = "1", ChName = "CH1", EventName = "ゾーン1", Count = 1, Uuid = "zone-a" });
                    view.AddEventList(new CounterData.CountInfo { Time = DateTime.Now, Ch = "2", ChName = "CH2", EventName = "ゾーン2", Count = 2, Uuid = "zone-b" });
                    var list = Find<ListView>(view).Single();
                    // SubItems[2] is the event name column. The event added second is listed
                    // first.
                    Assert.Equal(new[] { "ゾーン2", "ゾーン1" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                    Pump(() => list.Items.Cast<ListViewItem>().All(i => !string.IsNullOrEmpty(i.ImageKey)));
                    // One thumbnail is stored for each of the two events.
                    Assert.Equal(2, list.SmallImageList.Images.Count);

                    // Single fails unless the view contains exactly one button.
                    var button = Find<Button>(view).Single();
                    stub.Stop();
                    // The view is marked as disconnected directly; Pump then waits for the button
                    // to show and for the tile panel to hide.
                    view.Conected = false;
                    Pump(() => button.Visible && !tiles[0].Parent.Visible);

                    // The old server is disposed, and a new one with the same options takes the
                    // same port.
                    stub.Dispose();
                    stub = new StubServer(opt);
                    stub.Start();
                    button.PerformClick();
                    // The tiles are looked up again instead of reusing tiles. The wait ends once
                    // the button is hidden and four tiles have images.
                    Pump(() => !button.Visible && Find<ExPictureBoxSplit>(view).Count(t => t.Image != null) == 4);
                    view.Reset();
                }
            }
            finally {
                // stub may be the second server here; it is disposed even when an assert has
                // failed.
                stub.Dispose();
                WindowsFormsSynchronizationContext.AutoInstall = true;
                SynchronizationContext.SetSynchronizationContext(oldCtx);
            }
        }

        /// <summary>
        /// 保存された列幅がすべての列に戻り、列幅の変更は設定に残る
        /// </summary>
        [Fact]
        public void EventListColumnWidthsKept() {
            // These saved widths are expected to be applied as the view is constructed.
            AplSet.Xd.EventListViewColumnWidths = new List<int> { 201, 102, 103, 104, 105 };
            using (var view = new UCCamView()) {
                var list = Find<ListView>(view).Single();
                Assert.Equal(new[] { 201, 102, 103, 104, 105 }, list.Columns.Cast<ColumnHeader>().Select(c => c.Width));
                list.Columns[1].Width = 150;
                // Setting a column's Width updates the matching entry in the settings list.
                Assert.Equal(new[] { 201, 150, 103, 104, 105 }, AplSet.Xd.EventListViewColumnWidths);
            }
        }

        /// <summary>
        /// await の続きをテストのスレッドのフォームで動かす（Mono の WindowsFormsSynchronizationContext は、
        /// プロセスで最初にコントロールを作ったスレッドへ送るため、前のテストが別スレッドで動いていると Pump で処理されない。
        /// コントロールを作るたびに差し替えられないよう AutoInstall は止めておく）
        /// </summary>
        private class FormContext : SynchronizationContext {
            /// <summary>
            /// Only Post is overridden, so Send keeps the base behaviour of running the callback on
            /// the calling thread.
            /// </summary>
            private readonly Form Form;
            public FormContext(Form form) { Form = form; }
            public override void Post(SendOrPostCallback d, object state) { Form.BeginInvoke(d, state); }
        }

        /// <summary>
        /// Recursive search: direct children of type T first, then matches from deeper levels.
        /// </summary>
        private static List<T> Find<T>(Control c) where T : Control {
            return c.Controls.OfType<T>().Concat(c.Controls.Cast<Control>().SelectMany(Find<T>)).ToList();
        }

        private static void Pump(Func<bool> done) {
            // Polls every 20 ms for up to 20 seconds. The final assert turns a timeout into a test
            // failure.
            var end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end) {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }
    }
}

// カウント装置（AI BOX）のスタンドイン。ここでビューアを動かしてテストするための、127.0.0.1 だけで待ち受ける平文HTTPサーバ。
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace AIBoxStub {
    /// <summary>
    /// スタンドインの起動オプション
    /// </summary>
    public class StubOptions {
        public int Port = 8080;
        public bool FourCh;
        public string Mac = "00:11:22:33:44:55";
        public List<string> Zones = new List<string>();
        public string PostUrl = "http://127.0.0.1:80/Temporary_Listen_Addresses/";
        public int IntervalSec = 5;
    }

    /// <summary>
    /// AI BOXのAPI・映像・ゾーンイベント送信を模擬するサーバ
    /// </summary>
    public class StubServer : IDisposable {
        private readonly StubOptions Opt;
        private readonly HttpListener Listener = new HttpListener();
        private readonly HttpClient PostClient = new HttpClient() { Timeout = TimeSpan.FromSeconds(3) };
        private readonly DateTime StartTime = DateTime.Now;
        private readonly Random Rnd = new Random();
        /// <summary>uuidごとの滞在カウンタ</summary>
        private readonly Dictionary<string, Occupancy> Counters = new Dictionary<string, Occupancy>();
        /// <summary>ゾーンuuidごとのイベントカウント</summary>
        private readonly Dictionary<string, int> ZoneCounts = new Dictionary<string, int>();
        /// <summary>スナップショット（ファイル名→JPEG）</summary>
        private readonly Dictionary<string, byte[]> Snapshots = new Dictionary<string, byte[]>();
        private readonly List<string> SnapshotNames = new List<string>();
        private Timer TmPost;
        private volatile bool Running;
        /// <summary>libgdiplus の文字描画はスレッドセーフでないので、フレーム描画は1スレッドずつ</summary>
        private static readonly object DrawLock = new object();

        private int Channels => Opt.FourCh ? 4 : 8;

        public StubServer(StubOptions o) {
            Opt = o;
            Listener.Prefixes.Add($"http://127.0.0.1:{o.Port}/");
        }

        /// <summary>
        /// 待ち受けを開始（待ち受け開始後に戻る）。Stop後にもう一度呼べば再開する
        /// </summary>
        public void Start() {
            Listener.Start();
            Running = true;
            Task.Run(AcceptLoop);
            if (Opt.Zones.Count > 0) {
                TmPost = new Timer(_ => PostZoneEvents(), null, Opt.IntervalSec * 1000, Opt.IntervalSec * 1000);
            }
        }

        public void Stop() {
            if (!Running) {
                return;
            }
            Running = false;
            TmPost?.Dispose();
            Listener.Stop();
        }

        public void Dispose() {
            Stop();
            Listener.Close();
            PostClient.Dispose();
        }

        private async Task AcceptLoop() {
            while (Running) {
                try {
                    var ctx = await Listener.GetContextAsync();
                    _ = Task.Run(() => Handle(ctx));
                }
                catch (Exception) {
                    // 停止時はGetContextが例外で抜ける
                }
            }
        }

        /// <summary>
        /// リクエスト1件を処理
        /// </summary>
        private void Handle(HttpListenerContext ctx) {
            var resp = ctx.Response;
            try {
                string[] p = ctx.Request.Url.AbsolutePath.Trim('/').Split('/');
                string path = string.Join("/", p);
                if (path == "api/system/info") {
                    Json(resp, new {
                        swver = "1.0.0",
                        uptime = ((int)(DateTime.Now - StartTime).TotalSeconds).ToString(),
                        model = Opt.FourCh ? "SE-AIBOX-04" : "SE-AIBOX-08",
                        num_ch = Channels.ToString(),
                        mac = Opt.Mac,
                    });
                }
                else if (path == "api/datetime/datetime") {
                    Json(resp, new { datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                }
                else if (p.Length == 6 && p[0] == "api" && p[1] == "apps" && p[3] == "data" && p[5] == "realtime"
                    && (p[2] == "occupancy" || p[2] == "occupancy_car")) {
                    Json(resp, RealtimeCount(p[4], p[2] == "occupancy_car"));
                }
                else if (path == "api/source/videos") {
                    Json(resp, Enumerable.Range(1, Channels).Select(no => new {
                        no = no.ToString(),
                        name = $"CH{no}",
                        url = $"http://127.0.0.1:{Opt.Port}/video/{no}",
                        auth_required = "false",
                        state = "0",
                    }));
                }
                else if (path == "api/snapshot/image_list") {
                    lock (Snapshots) {
                        Json(resp, SnapshotNames);
                    }
                }
                else if (p.Length == 2 && p[0] == "snapshots" && TryGetSnapshot(p[1], out byte[] jpg)) {
                    resp.ContentType = "image/jpeg";
                    resp.ContentLength64 = jpg.Length;
                    resp.OutputStream.Write(jpg, 0, jpg.Length);
                }
                else if (p.Length == 2 && p[0] == "video" && int.TryParse(p[1], out int ch) && ch >= 1 && ch <= Channels) {
                    StreamVideo(resp, ch);
                }
                else {
                    resp.StatusCode = (int)HttpStatusCode.NotFound;
                }
            }
            catch (Exception) {
                // 相手の切断など
            }
            try {
                resp.Close();
            }
            catch (Exception) {
            }
        }

        private static void Json(HttpListenerResponse resp, object obj) {
            byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(obj));
            resp.ContentType = "application/json";
            resp.ContentLength64 = data.Length;
            resp.OutputStream.Write(data, 0, data.Length);
        }

        private bool TryGetSnapshot(string file, out byte[] jpg) {
            lock (Snapshots) {
                return Snapshots.TryGetValue(file, out jpg);
            }
        }

        /// <summary>
        /// uuidのカウンタを現在時刻まで進めて、RealtimeCount / RealtimeCarCount の形で返す
        /// </summary>
        private object RealtimeCount(string uuid, bool car) {
            Occupancy c;
            lock (Counters) {
                if (!Counters.TryGetValue(uuid, out c)) {
                    Counters[uuid] = c = new Occupancy(DateTime.Now, Rnd.Next());
                }
                c.Advance(DateTime.Now);
            }
            string datetime = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            long timestamp = DateTimeOffset.Now.ToUnixTimeSeconds();
            if (car) {
                return new {
                    name = $"駐車場 {uuid}",
                    uuid,
                    datetime,
                    timestamp,
                    counts = new { a = c.Entry, b = c.Exit, counts = c.Entry - c.Exit },
                    zones = new Dictionary<string, object> {
                        [uuid + "-z1"] = new { a = c.Ent[0], a_name = "入口1", name = "ゲート1" },
                        [uuid + "-z2"] = new { a = c.Ent[1], a_name = "入口2", name = "ゲート2" },
                        [uuid + "-z3"] = new { b = c.Ext[0], b_name = "出口1", name = "ゲート3" },
                        [uuid + "-z4"] = new { b = c.Ext[1], b_name = "出口2", name = "ゲート4" },
                    },
                };
            }
            return new {
                name = $"エリア {uuid}",
                uuid,
                datetime,
                timestamp,
                counts = new { entry = c.Entry, exit = c.Exit, occupancy = c.Entry - c.Exit },
                entry_zones = new Dictionary<string, object> {
                    [uuid + "-in1"] = new { count = c.Ent[0], label = "入口1", name = "正面入口" },
                    [uuid + "-in2"] = new { count = c.Ent[1], label = "入口2", name = "裏口" },
                },
                exit_zones = new Dictionary<string, object> {
                    [uuid + "-out1"] = new { count = c.Ext[0], label = "出口1", name = "正面出口" },
                    [uuid + "-out2"] = new { count = c.Ext[1], label = "出口2", name = "裏口" },
                },
            };
        }

        /// <summary>
        /// 1 uuid分の入退場カウンタ。毎秒誰かが入り、滞在数が目標値（10分周期で増減）に近づくよう退場する
        /// </summary>
        private class Occupancy {
            public readonly int[] Ent = new int[2];
            public readonly int[] Ext = new int[2];
            public int Entry => Ent[0] + Ent[1];
            public int Exit => Ext[0] + Ext[1];
            private readonly Random Rnd;
            private DateTime Last;

            public Occupancy(DateTime now, int seed) {
                Last = now;
                Rnd = new Random(seed);
            }

            public void Advance(DateTime now) {
                for (; Last.AddSeconds(1) <= now; Last = Last.AddSeconds(1)) {
                    double sec = (Last - DateTime.Today).TotalSeconds;
                    int target = (int)(20 + 15 * Math.Sin(sec * Math.PI / 300));
                    int occupancy = Entry - Exit;
                    int enter = 1 + Rnd.Next(3);
                    int leave = Math.Max(0, Math.Min(occupancy + enter, enter + (occupancy - target) / 5 + Rnd.Next(-1, 2)));
                    Ent[Rnd.Next(2)] += enter;
                    for (; leave > 0; leave--) {
                        Ext[Rnd.Next(2)]++;
                    }
                }
            }
        }

        /// <summary>
        /// 指定ゾーンのイベントをビューアへ送信し、そのスナップショットを描く
        /// </summary>
        private void PostZoneEvents() {
            for (int i = 0; i < Opt.Zones.Count && Running; i++) {
                string uuid = Opt.Zones[i];
                int ch = i % Channels + 1;
                DateTime now = DateTime.Now;
                int count;
                lock (ZoneCounts) {
                    ZoneCounts.TryGetValue(uuid, out count);
                    ZoneCounts[uuid] = count += 1 + Rnd.Next(2);
                }
                string name = $"{now:yyyyMMddHHmmss}_{ch}_{i + 1}.jpg";
                byte[] jpg = DrawFrame($"CH{ch}", now, $"ゾーン{i + 1}  count={count}");
                lock (Snapshots) {
                    Snapshots[name] = jpg;
                    SnapshotNames.Add(name);
                    if (SnapshotNames.Count > 50) {
                        Snapshots.Remove(SnapshotNames[0]);
                        SnapshotNames.RemoveAt(0);
                    }
                }
                var body = JsonConvert.SerializeObject(new {
                    MAC = Opt.Mac,
                    uuid,
                    ch = ch.ToString(),
                    ch_name = $"CH{ch}",
                    event_type = "zone",
                    event_name = $"ゾーン{i + 1}",
                    date_time = now.ToString("yyyy-MM-ddTHH:mm:ss"),
                    timestamp = new DateTimeOffset(now).ToUnixTimeSeconds().ToString(),
                    count = count.ToString(),
                });
                var req = new HttpRequestMessage(HttpMethod.Post, Opt.PostUrl) {
                    Content = new StringContent(body, Encoding.UTF8, "application/json"),
                };
                req.Headers.Add("aibox", Opt.Mac);
                PostClient.SendAsync(req).ContinueWith(t => {
                    req.Dispose();
                    t.Exception?.Handle(_ => true);
                });
            }
        }

        /// <summary>
        /// MJPEGで描画フレームを送り続ける（相手が切断するか停止するまで）
        /// </summary>
        private void StreamVideo(HttpListenerResponse resp, int ch) {
            resp.ContentType = "multipart/x-mixed-replace; boundary=frame";
            var strm = resp.OutputStream;
            while (Running) {
                byte[] jpg = DrawFrame($"CH{ch}", DateTime.Now, null);
                byte[] head = Encoding.ASCII.GetBytes($"--frame\r\nContent-Type: image/jpeg\r\nContent-Length: {jpg.Length}\r\n\r\n");
                strm.Write(head, 0, head.Length);
                strm.Write(jpg, 0, jpg.Length);
                strm.Write(new byte[] { 13, 10 }, 0, 2);
                strm.Flush();
                Thread.Sleep(250);
            }
        }

        /// <summary>
        /// チャンネル名と時刻を描いたJPEGを作る
        /// </summary>
        private static byte[] DrawFrame(string chName, DateTime tm, string note) {
            lock (DrawLock)
            using (var bmp = new Bitmap(640, 360))
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, 28))
            using (var ms = new MemoryStream()) {
                g.Clear(Color.FromArgb(30, 40, 60));
                // 時刻とともに動く帯（映像が止まっていないことが分かるように）
                float x = (float)(tm.TimeOfDay.TotalSeconds % 4 / 4 * 640);
                g.FillRectangle(Brushes.SteelBlue, x, 300, 80, 30);
                g.DrawString(chName, font, Brushes.White, 20, 20);
                g.DrawString(tm.ToString("yyyy/MM/dd HH:mm:ss"), font, Brushes.White, 20, 80);
                if (note != null) {
                    g.DrawString(note, font, Brushes.Yellow, 20, 140);
                }
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }
    }
}

/*
 * Wraps the AIBox HTTP API. InitClient builds a base address and four HttpClient instances that
 * share one handler and its digest credential, and the clients differ only in timeout. Every
 * getter sends a single GET through one of those clients and returns a tuple of the HTTP status
 * and a result, parsed with Json.NET or, for snapshots, decoded as a bitmap. A status of 0 means
 * no response arrived: InitClient has not succeeded yet, or the request timed out or failed. Such
 * failures are written to the trace log instead of being thrown. Calling InitClient again disposes
 * and replaces all clients.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace AIBoxZoneCountViewer
{
    /// <summary>
    /// AIBox API実行クラス
    /// </summary>
    public class APIFunc
    {
        /// <summary>HttpClientへの接続文字列</summary>
        private string AIBoxPass;
        /// <summary>httpハンドラ</summary>
        HttpClientHandler ClientHnd;
        /// <summary>HTTP通信処理（API実施用）</summary>
        HttpClient ClientSys;
        /// <summary>HTTP通信処理（時刻取得用）</summary>
        HttpClient ClientTime;
        /// <summary>HTTP通信処理（スナップショット取得用）</summary>
        HttpClient ClientSnapshots;
        /// <summary>HTTP通信処理（count取得用）</summary>
        HttpClient ClientGetCount;

        /// <summary>システム情報</summary>
        public class SystemInfo
        {
            //swver             Software Revision
            /// <summary>swver</summary>
            public string swver { get; set; }
            //uptime	        System Uptime
            /// <summary>uptime</summary>
            public string uptime { get; set; }
            //model		        Mode Name
            /// <summary>model</summary>
            public string model { get; set; }
            //num_ch            Number of Channels
            /// <summary>num_ch</summary>
            public string num_ch { get; set; }
            //mac		        MAC Address
            /// <summary>mac</summary>
            public string mac { get; set; }

        };

        /// <summary>日時情報</summary>
        public class DateTimeInfo
        {
            //datetime          Current Date and Time
            /// <summary>datetime</summary>
            public string datetime { get; set; }
        };

        /// <summary>ビデオソース情報</summary>
        public class VideoSource
        {
            //数値はすべて文字列だぞ
            /// <summary>no</summary>
            public string no { get; set; }            //ソース番号
            /// <summary> name</summary>
            public string name { get; set; }          //ソース名
            /// <summary>url</summary>
            public string url { get; set; }           //URL
            /// <summary>認証要求</summary>
            public string auth_required { get; set; } //true:要認証 false:認証不要
            /// <summary>認証user</summary>
            public string username { get; set; }        //認証user
            /// <summary>認証password</summary>
            public string password { get; set; }        //認証password
            /// <summary>トランスポートプロトコル</summary>
            public string transport { get; set; }     //0:TCP 1:UDP 3:UDP-Multicast  7:MPEG2-TS
            /// <summary>ポートオーバーライド</summary>
            public string over_port { get; set; }     //0-65535
            /// <summary>speaker</summary>
            public string speaker { get; set; }
            /// <summary>バッファ時間(ms)</summary>
            public string buffering_ms { get; set; }  //100-30000
            /// <summary>format</summary>
            public string format { get; set; }
            /// <summary>適用App一覧</summary>
            public List<string> apps { get; set; }
            /// <summary>0:Ok 8-10:エラー　12～:状態不明</summary>
            public string state { get; set; }
        };

        /// <summary>リアルタイムカウント情報</summary>
        public class RealtimeCount
        {
            /// <summary>name</summary>
            public string name { get; set; }
            /// <summary>uuid</summary>
            public string uuid { get; set; }
            /// <summary>datetime</summary>
            public string datetime { get; set; }
            /// <summary>timestamp</summary>
            public long timestamp { get; set; }
            /// <summary>counts</summary>
            public Counts counts { get; set; }
            /// <summary>entry_zones</summary>
            public Dictionary<string, ZoneInfo> entry_zones { get; set; }
            /// <summary>exit_zones</summary>
            public Dictionary<string, ZoneInfo> exit_zones { get; set; }
        }
        /// <summary>
        /// Totals from the counts object of a realtime reply; keys absent from the JSON leave these
        /// int properties at 0.
        /// </summary>
        public class Counts
        {
            /// <summary>entry</summary>
            public int entry { get; set; }
            /// <summary>exit</summary>
            public int exit { get; set; }
            /// <summary>occupancy</summary>
            public int occupancy { get; set; }
        }
        /// <summary>
        /// One value of the entry_zones or exit_zones dictionaries; count is nullable, so a missing
        /// or null count in the JSON stays null instead of reading as 0.
        /// </summary>
        public class ZoneInfo
        {
            /// <summary>count</summary>
            public int? count { get; set; }
            /// <summary>label</summary>
            public string label { get; set; }
            /// <summary>name</summary>
            public string name { get; set; }
        }

        /// <summary>リアルタイム車カウント情報</summary>
        public class RealtimeCarCount
        {
            /// <summary>name</summary>
            public string name { get; set; }
            /// <summary>uuid</summary>
            public string uuid { get; set; }
            /// <summary>datetime</summary>
            public string datetime { get; set; }
            /// <summary>timestamp</summary>
            public long timestamp { get; set; }
            /// <summary>counts</summary>
            public CarCounts counts { get; set; }
            /// <summary>zones</summary>
            public Dictionary<string, CarZoneInfo> zones { get; set; }
        }

        /// <summary>仮クラス1</summary>
        public class CarCounts
        {
            /// <summary> a/b</summary>
            public int a { get; set; }
            /// <summary> a/b</summary>
            public int b { get; set; }
            /// <summary>counts</summary>
            public int counts { get; set; }
        }

        /// <summary>仮クラス2</summary>
        public class CarZoneInfo
        {
            /// <summary>a/b</summary>
            public int? a { get; set; }
            /// <summary>a/b_name</summary>
            public string a_name { get; set; }
            /// <summary>a/b</summary>
            public int? b { get; set; }
            /// <summary>a/b_name</summary>
            public string b_name { get; set; }
            /// <summary>name</summary>
            public string name { get; set; }
        }

        /// <summary>HttpClient接続情報初期化</summary>
        /// <returns>成功可否</returns>
        public bool InitClient() => InitClient(
            AplSet.Xd.AIBox.IP, AplSet.Xd.AIBox.Port, AplSet.Xd.AIBox.Https, AplSet.Xd.AIBox.User, AplSet.Xd.AIBox.Pass);
        /// <summary>HttpClient接続情報初期化</summary>
        /// <returns>成功可否</returns>
        public bool InitClient(string ip, int port, bool https, string user, string pass)
        {
            //IPアドレスが無いときはなにもしない
            if (string.IsNullOrEmpty(ip))
                return false;
            // Every step below sits in one try, so a failure at any point logs the exception and
            // returns false, with the fields left as far as the steps had reached.
            try
            {
                // Old clients are disposed before the handler they share; they were built with
                // disposeHandler false, so disposing them does not dispose the handler.
                ClientSys?.Dispose();
                ClientTime?.Dispose();
                ClientSnapshots?.Dispose();
                ClientGetCount?.Dispose();

                // The shared handler is disposed on its own once no client refers to it.
                ClientHnd?.Dispose();
                AIBoxPass = string.Format("{0}://{1}:{2}", https ? "https" : "http", ip, port);

                // The cache is assigned even when user or password is empty, in which case it
                // stays empty and requests carry no credentials.
                var credential = new CredentialCache();
                // The credential is registered for Digest only under the /api/ prefix;
                // CredentialCache matches by URI prefix, so a lookup for the /snapshots/ path used
                // by GetSnapshots finds no entry.
                if (!string.IsNullOrEmpty(user) && !string.IsNullOrEmpty(pass))
                    credential.Add(new Uri(AIBoxPass + "/api/"), "Digest", new NetworkCredential(user, pass));

                // One handler, and with it one connection pool and one credential set, backs all
                // four clients.
                ClientHnd = new HttpClientHandler();
                ClientHnd.Credentials = credential;
                ClientHnd.ServerCertificateCustomValidationCallback = (request, cert, chain, policyErrors) => true;

                // ClientSys carries the system info and video source requests with the longest
                // timeout; a timeout reaches the getters as TaskCanceledException.
                ClientSys = new HttpClient(ClientHnd, false);
                // The header is added per client; default headers set on one client do not apply
                // to the others even though they share a handler.
                ClientSys.DefaultRequestHeaders.Add("User-Agent", "API Client");
                ClientSys.Timeout = TimeSpan.FromSeconds(10);           //リトライはしないので長めに。

                // ClientTime is used only by GetDateTime.
                ClientTime = new HttpClient(ClientHnd, false);
                ClientTime.DefaultRequestHeaders.Add("User-Agent", "API Client");
                ClientTime.Timeout = TimeSpan.FromSeconds(3);           //リトライはしないので長めに。

                // ClientSnapshots is used both for the image list and for image downloads.
                ClientSnapshots = new HttpClient(ClientHnd, false);
                ClientSnapshots.DefaultRequestHeaders.Add("User-Agent", "API Client");
                ClientSnapshots.Timeout = TimeSpan.FromSeconds(5);      //リトライはしないので長めに。

                // ClientGetCount is used by both realtime count getters, so they share its
                // 3-second timeout.
                ClientGetCount = new HttpClient(ClientHnd, false);
                ClientGetCount.DefaultRequestHeaders.Add("User-Agent", "API Client");
                ClientGetCount.Timeout = TimeSpan.FromSeconds(3);       //リトライはしないので長めに。
            }
            catch (Exception ex)
            {
                // Errors here go to the error log, not to a dialog.
                CommonFunc.ErrLogWrite(ex);     //エラーログ出力
                return false;
            }
            // True only means the clients exist; nothing has been sent, so reachability and
            // credentials are still untested.
            return true;
        }

        /// <summary>システム情報取得</summary>
        /// <returns>戻りコード，返却データ</returns>
        public async Task<(HttpStatusCode code, SystemInfo info)> GetSystemInfo()
        {
            //API実行結果 戻りコード（レスポンス未取得なら0）
            HttpStatusCode code = (HttpStatusCode)0;
            //API実行結果 返却データ（レスポンス未取得ならnull）
            SystemInfo info = null;
            // The null check and the request both sit inside try; a timeout arrives as
            // TaskCanceledException and is caught first, and any other exception, including a JSON
            // parse error, falls to the general handler.
            try
            {
                //HttpClient未初期化なら終了
                if (ClientSys == null)
                    return (code, info);
                //リクエストパラメータ生成
                var req = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(AIBoxPass + "/api/system/info/")
                };
                //AIBoxにAPI実行
                using (req)
                using (var res = await ClientSys.SendAsync(req))
                {
                    // The status is stored before the body is read, so if deserializing throws,
                    // the caller still gets the real status with info left null.
                    code = res.StatusCode;
                    //正常完了
                    if (code == HttpStatusCode.OK)
                    {
                        //返却データを抽出
                        info = JsonConvert.DeserializeObject<SystemInfo>(await res.Content.ReadAsStringAsync());
                    }
                    //異常
                    else
                    {
                        //トレースログに保存
                        SystemLog.WriteError(string.Format("API GetSystemInfo failed. code={0}", code));
                    }
                }
            }
            catch (TaskCanceledException)//Timeout
            {
                //例外処理
                //トレースログに保存
                SystemLog.WriteError("API GetSystemInfo timeout.");
            }
            catch (Exception ex)            //ネットワーク断など
            {
                //例外処理
                //トレースログに保存
                SystemLog.WriteError(string.Format("API GetSystemInfo Error. ex.Message={0}", ex.Message));
            }
            // (0, null) means no response; a non-200 status with null means the box answered with
            // an error; 200 with null means the body was JSON null or failed to parse.
            return (code, info);
        }


        /// <summary>日時情報取得</summary>
        /// <returns>戻りコード，返却データ</returns>
        public async Task<(HttpStatusCode code, DateTime dt)> GetDateTime()
        {
            //API実行結果 戻りコード（レスポンス未取得なら0）
            HttpStatusCode code = (HttpStatusCode)0;
            //API実行結果 返却データ（レスポンス未取得ならDateTime.MinValue）
            DateTime dt = DateTime.MinValue;
            // Runs on ClientTime, so a request that hangs gives up after 3 seconds.
            try
            {
                //HttpClient未初期化なら終了
                if (ClientTime == null)
                    return (code, dt);
                //リクエストパラメータ生成
                var req = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(AIBoxPass + "/api/datetime/datetime/")
                };
                //AIBoxにAPI実行
                using (req)
                using (var res = await ClientTime.SendAsync(req))
                {
                    // The datetime string goes through DateTime.TryParse under the current
                    // culture; a failed parse sets dt to DateTime.MinValue, and a body of JSON
                    // null makes the .datetime access throw, which the general catch logs, so both
                    // cases return status 200 with MinValue.
                    code = res.StatusCode;
                    //正常完了
                    if (code == HttpStatusCode.OK)
                    {
                        //返却データを抽出
                        DateTime.TryParse(JsonConvert.DeserializeObject<DateTimeInfo>(await res.Content.ReadAsStringAsync()).datetime, out dt);
                    }
                    //異常
                    else
                    {
                        //トレースログに保存
                        SystemLog.WriteError(string.Format("API GetDateTime failed. code={0}", code));
                    }
                }
            }
            catch (TaskCanceledException)//Timeout
            {
                //例外処理
                //トレースログに保存
                SystemLog.WriteError("API GetDateTime timeout.");
            }
            catch (Exception ex)            //ネットワーク断など
            {
                //例外処理
                //トレースログに保存
                SystemLog.WriteError(string.Format("API GetDateTime Error. ex.Message={0}", ex.Message));
            }
            // A 200 status does not guarantee a parsed time; dt is DateTime.MinValue whenever
            // parsing failed or no response arrived.
            return (code, dt);
        }

        /// <summary>スナップショット一覧を取得</summary>
        /// <returns>戻りコードと画像ファイル名一覧</returns>
        public async Task<(HttpStatusCode code, string[] images)> GetSnapshotImages()
        {
            // Unlike the other getters, a missing client returns a null array here, while every
            // later path starts from an empty array.
            if (ClientSnapshots == null)
                return (0, null);

            //API実行結果 戻りコード（レスポンス未取得なら0）
            HttpStatusCode code = 0;
            //API実行結果 返却データ（レスポンス未取得なら空配列）
            string[] images = new string[] { };
            // The body must be a JSON array of strings; anything else throws during parsing, is
            // logged below and leaves images empty.
            try
            {
                //リクエストパラメータ生成
                var req = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(AIBoxPass + "/api/snapshot/image_list/")
                };
                //AIBoxにAPI実行
                using (req)
                using (var res = await ClientSnapshots.SendAsync(req))
                {
                    // The status is recorded before parsing, so a parse failure still reports 200.
                    code = res.StatusCode;
                    //正常完了
                    if (code == HttpStatusCode.OK)
                    {
                        //返却データを抽出
                        images = JsonConvert.DeserializeObject<string[]>(await res.Content.ReadAsStringAsync());
                    }
                    //異常
                    else
                    {
                        //トレースログに保存
                        SystemLog.WriteError(string.Format("API GetSnapshotImages failed. code={0}", code));
                    }
                }
            }
            catch (TaskCanceledException)//Timeout
            {
                //例外処理
                //トレースログに保存
                SystemLog.WriteError("API GetSnapshotImages timeout.");
            }
            catch (Exception ex)            //ネットワーク断など
            {
                //例外処理
                //トレースログに保存
                SystemLog.WriteError(string.Format("API GetSnapshotImages Error. ex.Message={0}", ex.Message));
            }

            // images is empty on timeout, error or a non-200 status, and null when the client is
            // missing or a 200 body is JSON null.
            return (code, images);
        }

        /// <summary>スナップショットを取得</summary>
        /// <returns>戻りコードと画像</returns>
        public async Task<(HttpStatusCode code, Bitmap bmp)> GetSnapshots(string file)
        {
            //API実行結果 戻りコード（レスポンス未取得なら0）
            HttpStatusCode code = (HttpStatusCode)0;
            //API実行結果 返却データ（レスポンス未取得ならnull）
            Bitmap bmp = null;
            // file is appended to /snapshots/ without encoding; the Uri constructor is inside the
            // try, so a value that yields an invalid URI is logged and returns (0, null).
            try
            {
                //HttpClient未初期化なら終了
                if (ClientSnapshots == null)
                    return (code, bmp);
                //リクエストパラメータ生成
                var req = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(AIBoxPass + "/snapshots/" + file)
                };
                //AIBoxにAPI実行
                using (req)
                using (var res = await ClientSnapshots.SendAsync(req))
                {
                    // On 200 the image is decoded from the stream and copied; the caller owns the
                    // returned Bitmap and has to dispose it.
                    code = res.StatusCode;
                    //正常完了
                    if (code == HttpStatusCode.OK)
                    {
                        //適正なコードが返ってきたら
                        using (var strm = await res.Content.ReadAsStreamAsync())
                        using (var img = new Bitmap(strm))
                        {
                            //画像をビットマップ化（ストリームを閉じても使えるよう複製する）
                            //画像が壊れていたら、例外処理に飛ばす。
                            bmp = new Bitmap(img);
                        }
                    }
                    //異常
                    else
                    {
                        //トレースログに保存
                        SystemLog.WriteError(string.Format("API GetSnapshots failed. code={0}", code));
                    }
                }
            }
            catch (TaskCanceledException)//Timeout
            {
                //例外処理
                //トレースログに保存
                SystemLog.WriteError("API GetSnapshots timeout.");
            }
            catch (Exception ex)            //ネットワーク断など
            {
                //例外処理
                //トレースログに保存
                SystemLog.WriteError(string.Format("API GetSnapshots Error. ex.Message={0}", ex.Message));
            }

            // bmp is non-null only for a 200 reply with a decodable image; a 200 with null bmp
            // means decoding failed.
            return (code, bmp);
        }

        /// <summary>ビデオソース取得</summary>
        public async Task<(HttpStatusCode code, List<VideoSource> sources)> GetVideoSources()
        {
            //API実行結果 戻りコード（レスポンス未取得なら0）
            HttpStatusCode code = (HttpStatusCode)0;
            //API実行結果 返却データ（レスポンス未取得ならnull）
            List<VideoSource> sources = null;
            // Shares ClientSys and its 10-second timeout with GetSystemInfo.
            try
            {
                //HttpClient未初期化なら終了
                if (ClientSys == null)
                    return (code, sources);
                //リクエストパラメータ生成
                var req = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(AIBoxPass + "/api/source/videos/")
                };
                //AIBoxにAPI実行
                using (req)
                using (var res = await ClientSys.SendAsync(req))
                {
                    // The reply is parsed as a JSON array; an empty array yields an empty list
                    // rather than null.
                    code = res.StatusCode;
                    //正常完了
                    if (code == HttpStatusCode.OK)
                    {
                        //返却データを抽出
                        sources = JsonConvert.DeserializeObject<List<VideoSource>>(await res.Content.ReadAsStringAsync());
                    }
                    //異常
                    else
                    {
                        //トレースログに保存
                        SystemLog.WriteError(string.Format("API GetVideoSources failed. code={0}", code));
                    }
                }
            }
            catch (TaskCanceledException)//Timeout
            {
                //例外処理
                //トレースログに保存
                SystemLog.WriteError("API GetVideoSources timeout.");
            }
            catch (Exception ex)            //ネットワーク断など
            {
                //例外処理
                //トレースログに保存
                SystemLog.WriteError(string.Format("API GetVideoSources Error. ex.Message={0}", ex.Message));
            }
            // sources is null on any failure, so status 200 with a null list means the body was
            // JSON null or failed to parse.
            return (code, sources);
        }

        /// <summary>リアルタイムカウント値を取得(設定ファイル対応App)</summary>
        /// <returns>戻りコードとリアルタイムカウント値</returns>
        public async Task<(HttpStatusCode code, RealtimeCount info)> GetRealtimeCount(string uuid)
        {
            //API実行結果 戻りコード（レスポンス未取得なら0）
            HttpStatusCode code = (HttpStatusCode)0;
            //API実行結果 返却データ（レスポンス未取得ならnull）
            RealtimeCount info = null;
            // uuid is formatted into the app path, e.g. uuid "abc" gives
            // /api/apps/occupancy/data/abc/realtime/; a null uuid formats as an empty segment.
            try
            {
                //HttpClient未初期化なら終了
                if (ClientGetCount == null)
                    return (code, info);
                //リクエストパラメータ生成
                var req = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(AIBoxPass + string.Format("/api/apps/occupancy/data/{0}/realtime/", uuid))
                };
                //AIBoxにAPI実行
                using (req)
                using (var res = await ClientGetCount.SendAsync(req))
                {
                    // After the status, the body parses into RealtimeCount, where entry_zones and
                    // exit_zones become dictionaries keyed by the JSON property names.
                    code = res.StatusCode;
                    //正常完了
                    if (code == HttpStatusCode.OK)
                    {
                        //返却データを抽出
                        info = JsonConvert.DeserializeObject<RealtimeCount>(await res.Content.ReadAsStringAsync());
                    }
                    //異常
                    else
                    {
                        //トレースログに保存
                        SystemLog.WriteError(string.Format("API GetRealtimeCount failed. code={0}", code));
                    }
                }
            }
            catch (TaskCanceledException)//Timeout
            {
                //例外処理
                //トレースログに保存
                SystemLog.WriteError(string.Format("API GetRealtimeCount timeout. UUID:{0}", uuid));
            }
            catch (Exception ex)            //ネットワーク断など
            {
                //例外処理
                //トレースログに保存
                SystemLog.WriteError(string.Format("API GetRealtimeCount Error. ex.Message={0}", ex.Message));
            }

            // Only the timeout message includes the uuid; status and other failures are logged
            // without it.
            return (code, info);
        }

        /// <summary>リアルタイムカウント値を取得(attendance_management)</summary>
        /// <returns>戻りコードとリアルタイムカウント値</returns>
        public async Task<(HttpStatusCode code, RealtimeCarCount info)> GetRealtimeCarCount(string uuid)
        {
            //API実行結果 戻りコード（レスポンス未取得なら0）
            HttpStatusCode code = (HttpStatusCode)0;
            //API実行結果 返却データ（レスポンス未取得ならnull）
            RealtimeCarCount info = null;

            // Same flow as GetRealtimeCount, but against the occupancy_car app path, and it also
            // runs on ClientGetCount.
            try
            {
                //HttpClient未初期化なら終了
                if (ClientGetCount == null)
                    return (code, info);

                //リクエストパラメータ生成
                var req = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(AIBoxPass + string.Format("/api/apps/occupancy_car/data/{0}/realtime/", uuid))
                };
                //AIBoxにAPI実行
                using (req)
                using (var res = await ClientGetCount.SendAsync(req))
                {
                    // The body parses into RealtimeCarCount, whose zones map to CarZoneInfo values
                    // with nullable a and b, so absent values stay null.
                    code = res.StatusCode;
                    //正常完了
                    if (code == HttpStatusCode.OK)
                    {
                        //返却データを抽出
                        info = JsonConvert.DeserializeObject<RealtimeCarCount>(await res.Content.ReadAsStringAsync());
                    }
                    //異常
                    else
                    {
                        //トレースログに保存
                        SystemLog.WriteError(string.Format("API GetRealtimeCarCount failed. code={0}", code));
                    }
                }
            }
            catch (TaskCanceledException)//Timeout
            {
                //例外処理
                //トレースログに保存
                SystemLog.WriteError(string.Format("API GetRealtimeCarCount timeout. UUID:{0}", uuid));
            }
            catch (Exception ex)            //ネットワーク断など
            {
                //例外処理
                //トレースログに保存
                SystemLog.WriteError(string.Format("API GetRealtimeCarCount Error. ex.Message={0}", ex.Message));
            }

            // info is null unless a 200 body parsed into a RealtimeCarCount.
            return (code, info);
        }
    }
}

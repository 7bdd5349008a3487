// FFMpegWrap（動画再生ライブラリ）の小さなスタンドイン（stubs/）。
// 元のライブラリは入手できないため、UCCamView が呼ぶメンバーだけを持ち、実際の処理は
// Debian の ffmpeg プログラムに任せる。URL を開いてフレームを MJPEG でパイプに出させ、
// 1 フレームずつ Bitmap にして渡し、ストリームの失敗・終了を知らせ、要求で停止する。
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;

namespace FFMpegWrap
{
    /// <summary>
    /// ffmpeg で映像を受信し、フレームを Bitmap で渡すプレーヤー
    /// </summary>
    public class FFMpegPlayer
    {
        /// <summary>フレーム受信（受信スレッドから呼ぶ。Bitmap は呼び出し中だけ有効）</summary>
        public event Action<Bitmap> FrameReceived;

        /// <summary>ストリームを開けなかった・終了した（Stop による停止では呼ばない）</summary>
        public event Action Stopped;

        /// <summary>再生中の ffmpeg</summary>
        private Process Proc;

        /// <summary>再生中か？</summary>
        public bool IsPlaying => Proc != null;

        /// <summary>
        /// 再生開始
        /// </summary>
        /// <param name="url">映像のURL</param>
        public void Play(string url)
        {
            Stop();
            // 10秒データが来なければ失敗とする
            var proc = Process.Start(new ProcessStartInfo("ffmpeg",
                $"-nostdin -loglevel quiet -rw_timeout 10000000 -i \"{url}\" -an -fps_mode passthrough -f image2pipe -vcodec mjpeg -q:v 5 -")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            Proc = proc;
            new Thread(() => Receive(proc)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            var proc = Interlocked.Exchange(ref Proc, null);
            try
            {
                proc?.Kill();
            }
            catch (Exception)
            {
                // 既に終了している
            }
        }

        /// <summary>
        /// パイプから JPEG を 1 枚ずつ切り出して渡す
        /// </summary>
        private void Receive(Process proc)
        {
            try
            {
                using (var strm = new BufferedStream(proc.StandardOutput.BaseStream))
                using (var ms = new MemoryStream())
                {
                    int b, prev = -1;
                    while ((b = strm.ReadByte()) >= 0)
                    {
                        ms.WriteByte((byte)b);
                        // JPEGの終端(FFD9)で1フレーム
                        if (prev == 0xFF && b == 0xD9)
                        {
                            ms.Position = 0;
                            using (var bmp = new Bitmap(ms))
                                FrameReceived?.Invoke(bmp);
                            ms.SetLength(0);
                        }
                        prev = b;
                    }
                }
            }
            catch (Exception)
            {
                // 壊れたフレームなど：ストリームの失敗として扱う
                try { proc.Kill(); } catch (Exception) { }
            }
            proc.WaitForExit();
            // Stop されていなければ終了を知らせる
            if (Interlocked.CompareExchange(ref Proc, null, proc) == proc)
                Stopped?.Invoke();
        }
    }
}

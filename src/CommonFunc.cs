/*
 * Shared helpers for the viewer: error logging and an error dialog, checking an AIBOX product
 * string, a clock that follows AIBOX time from one sync point, display strings for opening hours
 * and count kinds, short colour highlights on labels, and mapping image rectangles onto a zoomed
 * PictureBox. SetTmBase writes the time pair that GetAiboxTime reads. The label highlights share
 * one static timer table, so each label has at most one pending colour reset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    public class CommonFunc
    {
        /// <summary>AIBOX基準時刻</summary>
        private static DateTime TmAiboxBase = DateTime.MinValue;
        /// <summary>ローカル基準時刻</summary>
        private static DateTime TmLocalBase = DateTime.MinValue;

        /// <summary>
        /// デバック用出力
        /// </summary>
        /// <param name="value"></param>
        public static void DebugWrite(object value)
        {
        }

        /// <summary>
        /// エラーログ書き込み
        /// </summary>
        /// <param name="ex"></param>
        public static void ErrLogWrite(Exception ex)
        {
            try
            {
                // An exception thrown by SystemLog itself is caught below and passed to
                // DebugWrite, so logging never throws back into the caller.
                SystemLog.WriteException(ex);
            }
            catch (Exception ex2)
            {
                DebugWrite(ex2);
            }
        }

        /// <summary>
        /// 例外メッセージ表示
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="title"></param>
        public static void ShowErrMsgBox(Exception ex, string title = "")
        {
            try
            {
                // MessageBox.Show is modal, so the exception is logged only after the user closes
                // the dialog. A null ex still shows the header line, because the null-conditional
                // gives null and that concatenates as empty.
                MessageBox.Show("例外が発生しました。\r\n" + ex?.ToString(),
                                title,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error
                               );
                ErrLogWrite(ex);
            }
            catch (Exception ex2)
            {
                DebugWrite(ex2);
            }
        }

        /// <summary>
        /// AIBOXの情報をチェック
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static bool AIBoxValidate(string info, out bool is4ch)
        {
            is4ch = false;

            if (string.IsNullOrEmpty(info))
                return false;

            string[] productCodes = { "SE-AIBOX-", "SE-AIBOX2-" };
            // Neither prefix is a prefix of the other, so at most one matches. Example:
            // "SE-AIBOX2-08" matches "SE-AIBOX2-", which gives box "08", is4ch false and a true
            // result.
            string productCode = productCodes.FirstOrDefault(info.StartsWith);

            // Requires two characters after the prefix, so the Substring below cannot run past the
            // end of the string.
            if (productCode == null || info.Length < (productCode.Length + 2))
                return false;

            string box = info.Substring(productCode.Length, 2);
            is4ch = (box == "04");

            return box == "04" || box == "08";
        }

        public static void SetTmBase(DateTime tm)
        {
            // Records the local clock at the moment the AIBOX time tm is received. GetAiboxTime
            // adds the local time elapsed since then to tm.
            TmLocalBase = DateTime.Now;
            TmAiboxBase = tm;
        }

        public static DateTime GetAiboxTime()
        {
            // Example: SetTmBase(10:00:00) is called at local 09:59:50, and this is then called at
            // local 10:00:20, returning 10:00:30. Before any SetTmBase both bases are MinValue, so
            // this returns local DateTime.Now.
            return TmAiboxBase.Add(DateTime.Now - TmLocalBase);
        }

        public static string GetOpenTimeString(OpenTime tm)
        {
            // Closed is checked before FullOpen, so a closed entry shows "休止" even when FullOpen
            // is set.
            return tm.Closed ? "休止" : (tm.FullOpen ? "24時間" : $"{tm.TmStart:HH:mm} ～ {tm.TmEnd:HH:mm}");
        }
        public static string GetCountKindString(Area area)
        {
            // Zone takes precedence. Car only chooses between the two occupancy labels when Zone
            // is false.
            return !area.Zone ? !area.Car ? "占有人数カウント" : "占有車両カウント" : "ゾーンカウント";
        }


        private static readonly Dictionary<Label, System.Windows.Forms.Timer> Timers = new Dictionary<Label, System.Windows.Forms.Timer>();

        /// <summary>
        /// カウント値変化時のラベルの色と一定時間後の解除
        /// </summary>
        /// <param name="lbl"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        public static void UpdateCountLabelColor(Label lbl, int oldValue, int newValue)
        {
            if (lbl == null)
                return;

            // Blue for an increase, magenta for a decrease, black when the value is unchanged. The
            // reset below turns the label black again after about one second.
            lbl.ForeColor = (newValue > oldValue ? Color.Blue :
                             newValue < oldValue ? Color.Magenta :
                                                   Color.Black);

            lbl.Text = newValue.ToString();
            ResetLabelColor(lbl, Color.Black);
        }

        /// <summary>
        /// 時刻反映時のラベルの色と一定時間後の解除
        /// </summary>
        /// <param name="lbl"></param>
        /// <param name="time"></param>
        public static void UpdateTimeLabelColor(Label lbl, DateTime time)
        {
            if (lbl == null)
                return;

            lbl.ForeColor = Color.Blue;
            lbl.Text = time.ToString("yyyy/MM/dd HH:mm:ss");
            ResetLabelColor(lbl, Color.Black);
        }

        private static void ResetLabelColor(Label lbl, Color resetColor)
        {
            // A newer update cancels the earlier pending reset, so the one-second countdown
            // restarts from the latest change.
            if (Timers.TryGetValue(lbl, out System.Windows.Forms.Timer timer))
            {
                timer.Stop();
                timer.Dispose();
                Timers.Remove(lbl);
            }

            var tm = new System.Windows.Forms.Timer
            {
                Interval = 1000
            };

            // The timer fires once. The handler stops and disposes its own timer and removes the
            // table entry, so a label that stops updating leaves nothing in Timers.
            tm.Tick += (s, e) =>
            {
                lbl.ForeColor = resetColor;
                tm.Stop();
                tm.Dispose();
                Timers.Remove(lbl);
            };

            Timers[lbl] = tm;
            tm.Start();
        }

        /// <summary>
        /// 詳細画像の矩形座標を表示側の座標に変換する
        /// </summary>
        /// <param name="pb"></param>
        /// <param name="imageRect"></param>
        /// <returns></returns>
        public static Rectangle ConvertImageToDisplayRectangle(PictureBox pb, Rectangle imageRect)
        {
            if (pb == null || pb.Image == null)
                return Rectangle.Empty;

            Size imageSize = pb.Image.Size;
            Size controlSize = pb.ClientSize;

            float scaleX = (float)controlSize.Width / imageSize.Width;
            float scaleY = (float)controlSize.Height / imageSize.Height;
            // This is the same fit as Zoom mode: the smaller ratio keeps the aspect, and the
            // leftover space is split evenly on both sides. Example: a 1920x1080 image in a
            // 960x720 client gives scale 0.5, scaled size 960x540 and offset (0,90), so image rect
            // (100,200,400,300) maps to (50,190,200,150).
            float scale = Math.Min(scaleX, scaleY);

            Size scaledSize = new Size((int)(imageSize.Width * scale), (int)(imageSize.Height * scale));
            Point offset = new Point(
                (controlSize.Width - scaledSize.Width) / 2,
                (controlSize.Height - scaledSize.Height) / 2
            );

            int x = (int)(imageRect.X * scale + offset.X);
            int y = (int)(imageRect.Y * scale + offset.Y);
            int width = (int)(imageRect.Width * scale);
            int height = (int)(imageRect.Height * scale);

            return new Rectangle(x, y, width, height);
        }

        public static bool IsFront(Control c)
        {
            // Index 0 in the parent's Controls collection is the top of the z-order. Hidden or
            // parentless controls count as not in front.
            if (c != null && c.Visible && c.Parent != null && c.Parent.Controls != null)
                return (c.Parent.Controls.GetChildIndex(c) == 0);

            return false;
        }
    }
}

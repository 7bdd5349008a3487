/*
 * Appends timestamped entries to one UTF-8 text file per day under Log\System in the executable's
 * folder, and reads them back filtered by date and kind. Each entry is one CSV record with three
 * fields, time, kind name and message, and the message is quoted when needed so the reader's
 * TextFieldParser can split it back correctly. Writes are serialized by a lock, and their failures
 * go only to the debug output. Reads skip unreadable files and malformed records. The three Write
 * helpers take the time from CommonFunc.GetAiboxTime, and that time also chooses the day file.
 */
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer {
    public static class SystemLog {
        public enum Kind {
            Information,
            Error,
            Exception
        }

        // ファイルに書き込む日時のフォーマット
        private const string DtFormat = "yyyy/MM/dd HH:mm:ss.fff";
        /// <summary>
        /// Makes concurrent Write calls in this process open and append to the day file one at a
        /// time.
        /// </summary>
        private static readonly object LogWriteSyncObject = new object();

        /// <summary>
        /// 情報ログを出力する
        /// </summary>
        /// <param name="msg">ログメッセージ</param>
        public static void WriteInformation(string msg) {
            Write(CommonFunc.GetAiboxTime(), Kind.Information, msg);
        }
        /// <summary>
        /// エラーログを出力する
        /// </summary>
        /// <param name="msg">エラーメッセージ</param>
        public static void WriteError(string msg) {
            Write(CommonFunc.GetAiboxTime(), Kind.Error, msg);
        }
        /// <summary>
        /// 例外ログを出力する
        /// </summary>
        /// <param name="ex">例外オブジェクト</param>
        public static void WriteException(Exception ex) {
            // Message and stack trace are joined by CRLF; EscapeCsv then quotes the text so the
            // entry stays a single CSV record.
            Write(CommonFunc.GetAiboxTime(), Kind.Exception, ex.Message + "\r\n" + ex.StackTrace);
        }

        public static void Write(DateTime time, Kind kind, string msg) {
            lock (LogWriteSyncObject) {
                try {
                    // Application.StartupPath ties the log folder to the executable's location
                    // rather than to the current directory.
                    string dir = Path.Combine(Application.StartupPath, "Log", "System");
                    if (!Directory.Exists(dir)) {
                        Directory.CreateDirectory(dir);
                    }
                    // With append set to true, an existing day file is extended and a missing one
                    // is created.
                    using (StreamWriter sw = new StreamWriter(string.Format(@"{0}\Log_{1}.txt", dir, time.ToString("yyyyMMdd")), true, Encoding.UTF8)) {
                        string txt = string.Format("{0},{1},{2}", time.ToString(DtFormat), kind, EscapeCsv(msg));
                        sw.WriteLine(txt);
                    }

                    // The debug echo happens only after the file write succeeds.
                    CommonFunc.DebugWrite("[システムログ出力][" + kind.ToString() + "] " + msg);
                }
                catch (Exception ex) {
                    // A failed write is reported only through DebugWrite and never reaches the
                    // caller.
                    CommonFunc.DebugWrite(ex);
                }
            }
        }

        /// <summary>
        /// CSV表示用にエスケープする関数
        /// </summary>
        /// <param name="str">エスケープ対象の文字列</param>
        /// <returns>エスケープ後の文字列</returns>
        private static string EscapeCsv(string str) {
            // A null message throws here, and Write's catch absorbs it, so nothing is logged.
            // Example: say,"hi" contains a comma, so its quotes are doubled to say,""hi"" and the
            // result is wrapped as "say,""hi""".
            if (str.Contains(",") || str.Contains("\"") || str.Contains("\n")) {
                // カンマ、ダブルクォーテーション、改行を含む場合はダブルクォーテーションで囲む
                str = str.Replace("\"", "\"\"");
                return "\"" + str + "\"";
            }
            return str;
        }

        /// <summary>
        /// ログの最低限の形式。idによらず、文字列で時間、種類、メッセージが取得できればよい。
        /// </summary>
        /// <param name="dtAll">日付指定を無視して、すべて取得するかのフラグ</param>
        /// <param name="dtStart">開始</param>
        /// <param name="dtEnd">終了</param>
        /// <param name="fKind">表示種類フラグ(null, -1ですべて表示、それ以外指定でその種類のみ表示)</param>
        public static List<(DateTime, Kind, string)> ReadLogs(bool dtAll, DateTime dtStart, DateTime dtEnd, Kind? fKind) {

            List<(DateTime, Kind, string)> logs = new List<(DateTime, Kind, string)>();

            string dir = Path.Combine(Application.StartupPath, "Log", "System");
            IEnumerable<string> files;
            if (!dtAll) {
                int s = 0;
                // e counts whole days between the two dates, so Range yields e+1 offsets that
                // include both end days; a start on day 1 and an end on day 3 give offsets 0, 1
                // and 2.
                int e = (dtEnd.Date - dtStart.Date).Days;
                files = Enumerable.Range(s, e + 1)
                    .Select(d => Path.Combine(dir, $"Log_{dtStart.Date.AddDays(d):yyyyMMdd}.txt"))
                    .Where(File.Exists);
            }
            else {
                // Before the first entry the log folder does not exist yet, and there is nothing to
                // read.
                files = Directory.Exists(dir) ? Directory.GetFiles(dir, "Log_*.txt") : new string[0];
            }

            // Entries come out in file order and then line order; in dated mode the files are
            // visited day by day.
            foreach (string path in files) {
                try {
                    using (TextFieldParser parser = new TextFieldParser(path, Encoding.UTF8)) {
                        parser.TextFieldType = FieldType.Delimited;
                        parser.SetDelimiters(",");

                        while (!parser.EndOfData) {
                            try {
                                // ReadFields joins a quoted multi-line message, such as an
                                // exception with its stack trace, back into one field.
                                string[] cells = parser.ReadFields();
                                if (cells != null && cells.Length >= 3) {
                                    // Records whose time or kind fail to parse are skipped without
                                    // notice; Enum.TryParse matches the names written by
                                    // kind.ToString().
                                    if (DateTime.TryParse(cells[0], out DateTime dt) && Enum.TryParse(cells[1], out Kind kind)) {
                                        // Both null and (Kind)(-1) mean all kinds; -1 is not the
                                        // value of any Kind member.
                                        if (!fKind.HasValue || fKind.Value == (Kind)(-1) || kind == fKind.Value) {
                                            // In dated mode the time filter is exact, so entries
                                            // on the first or last day that fall outside dtStart
                                            // to dtEnd are dropped even though their file was
                                            // read.
                                            if (dtAll || (dt >= dtStart && dt <= dtEnd)) {
                                                logs.Add((dt, kind, cells[2]));
                                            }
                                        }
                                    }
                                }
                            }
                            catch {
                                // 読み込み途中（書き込み中など）での例外はスルーする
                            }
                        }
                    }
                }
                catch {
                    // ファイル読み込み自体の失敗もスルーする
                }
            }
            return logs;
        }
    }
}

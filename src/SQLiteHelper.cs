/*
 * Keeps one shared SQLite connection to a local file of per-minute area count logs and exposes
 * static methods that insert, query, average and delete rows in its single AreaMinuteLog table.
 * Init must run first: it opens the connection, creates the table, switches to WAL journaling and
 * starts an hourly timer that prunes old rows. Each read, insert and delete method first checks
 * the ConOpened flag and then awaits the one-slot semaphore, so work on the shared connection runs
 * one call at a time. Errors are logged and turned into an empty list, null or no effect instead
 * of being thrown, while Init and RemakeDB show them in a message box. Close and RemakeDB tear the
 * connection down under the same semaphore.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data.SQLite;
using System.Threading;
using System.Threading.Tasks;

namespace AIBoxZoneCountViewer
{
    //-----------------------------------------
    // SQLiteHelperクラス
    //-----------------------------------------
    public static class SQLiteHelper
    {
        /// <summary>
        /// A relative file name, so the database lives wherever the process's current directory
        /// points; RemakeDB deletes this same path.
        /// </summary>
        const string DbPath = "area_counts.db";
        /// <summary>
        /// Set right after DBInit opens the connection and cleared by Close and RemakeDB; while it
        /// is false the query and delete methods return their empty result without touching the
        /// semaphore.
        /// </summary>
        private static bool ConOpened = false;
        /// <summary>
        /// The single connection every method shares; outside Init it is only used while
        /// DbSemaphore is held.
        /// </summary>
        private static SQLiteConnection Con = null;
        /// <summary>
        /// Initial and maximum count of 1 make this an awaitable mutex: each database method waits
        /// on it before using Con and releases it in finally, so only one command or transaction
        /// runs on the connection at a time.
        /// </summary>
        private static readonly SemaphoreSlim DbSemaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Holding the timer in a static field keeps it referenced, so its hourly callbacks keep
        /// firing.
        /// </summary>
        private static Timer DeleteTimer = null;

        //SQLite初期化
        public static void Init()
        {
            // If opening the database or creating the table throws, control jumps past the timer
            // creation, so no pruning is scheduled and the error is shown to the user.
            try
            {
                // データベース初期化
                DBInit();

                // 時計タイマー ※データベース操作が含まれるためdbinit後に起動する必要がある
                var dueTime = TimeSpan.FromMinutes(1);
                // The first prune runs one minute after start and then every hour; a start at
                // 09:00 prunes at 09:01, 10:01, 11:01 and so on.
                var interval = TimeSpan.FromHours(1);
                // The callback ignores its state argument and runs DeleteOldCountLogs on a
                // thread-pool thread; that method takes the semaphore itself, so a tick that lands
                // during another query waits its turn.
                DeleteTimer = new Timer(async _ => await DeleteOldCountLogs(), null, dueTime, interval);
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        //データベース初期化
        private static void DBInit()
        {
            // 接続
            Con = new SQLiteConnection($"Data Source={DbPath};Cache=Shared;");
            // Opening creates the file when it does not exist, which is how a first run or
            // RemakeDB gets an empty database.
            Con.Open();
            // Raised right after Open, before the table is created; if the CREATE TABLE below
            // throws, the flag stays true with an open connection.
            ConOpened = true;

            // テーブル定義
            using (var cmd = new SQLiteCommand(Con))
            {
                // IF NOT EXISTS keeps existing rows across restarts. Timestamp is declared
                // DATETIME, but every insert and query binds it as zero-padded 'yyyy-MM-dd
                // HH:mm:ss' text, and the range filters, ORDER BY and strftime calls rely on that
                // fixed form sorting in time order.
                cmd.CommandText = @"CREATE TABLE IF NOT EXISTS AreaMinuteLog (
                                    Id INTEGER PRIMARY KEY AUTOINCREMENT,
                                    AreaNum INTEGER NOT NULL,
                                    Uuid TEXT NOT NULL,
                                    Timestamp DATETIME NOT NULL,
                                    Count INTEGER NOT NULL,
                                    EntCount INTEGER NOT NULL,
                                    ExtCount INTEGER NOT NULL,
                                    Occupancy REAL NOT NULL,
                                    EntCounter TEXT,
                                    ExtCounter TEXT,  
                                    CountType TEXT NOT NULL
                                );";
                //(EntCounterとExtCounterはJSON形式で保存　例：{ {"uuid":"xxxx-xxxx","name":"test1","count":4},{"uuid":"xxxx-aaaa","name":"test2","count":3} };
                cmd.ExecuteNonQuery();
            }

            // 同時アクセスを減らす設定
            using (var cmd = new SQLiteCommand("PRAGMA journal_mode=WAL;", Con))
            {
                // WAL lets readers proceed while a write is in progress, and the setting is stored
                // in the database file once applied.
                cmd.ExecuteNonQuery();
            }
            using (var cmd = new SQLiteCommand("PRAGMA synchronous=NORMAL;", Con))
            {
                // With WAL, NORMAL syncs to disk less often than FULL; a just-committed
                // transaction may be lost on power failure, but the file stays consistent.
                cmd.ExecuteNonQuery();
            }

        }

        //DB接続クローズ
        public static async void Close()
        {
            // Waiting on the semaphore lets any running operation finish before the connection is
            // closed.
            await DbSemaphore.WaitAsync();
            try
            {
                // Cleared first so calls that arrive later return at once instead of queueing for
                // a connection that is gone.
                ConOpened = false;
                // The null-conditional calls let Close run twice, or before Init, without
                // throwing.
                Con?.Close();
                Con?.Dispose();
                Con = null;
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                DbSemaphore.Release();
            }
        }

        /// <summary>
        /// Writes one row in its own transaction; a failure is logged and swallowed, so the
        /// returned task completes normally whether or not the row was stored.
        /// </summary>
        public static async Task Insert(AreaMinuteLog log)
        { 
            if (ConOpened == false) { return; }

            await DbSemaphore.WaitAsync();
            try
            {
                // Commit runs only after the command succeeds; an exception skips it, and
                // disposing the uncommitted transaction rolls it back.
                using (var tran = Con.BeginTransaction())
                {
                    string sql = @"INSERT INTO AreaMinuteLog (AreaNum, Uuid, Timestamp, Count, EntCount, ExtCount, Occupancy, EntCounter, ExtCounter, CountType)
                              VALUES (@areaNum, @uuid, @time, @count, @entCount, @extCount, @occupancy, @entJson, @extJson, @type)";

                    using (var cmd = new SQLiteCommand(sql, Con, tran))
                    {
                        cmd.Parameters.AddWithValue("@areaNum", log.AreaNum);
                        cmd.Parameters.AddWithValue("@uuid", log.Uuid);
                        // Fractional seconds are dropped: a log stamped 12:34:56.789 is stored as
                        // 12:34:56, the same text form the range queries compare against.
                        cmd.Parameters.AddWithValue("@time", log.Timestamp.ToString("yyyy-MM-dd HH:mm:ss"));
                        cmd.Parameters.AddWithValue("@count", log.Count);
                        cmd.Parameters.AddWithValue("@entCount", log.EntCount);
                        cmd.Parameters.AddWithValue("@extCount", log.ExtCount);
                        cmd.Parameters.AddWithValue("@occupancy", log.Occupancy);
                        // A null counter list is stored as the text '[]', which GetSubCounterLogs
                        // treats as empty.
                        cmd.Parameters.AddWithValue("@entJson", log.EntCounter ?? "[]");
                        cmd.Parameters.AddWithValue("@extJson", log.ExtCounter ?? "[]");
                        cmd.Parameters.AddWithValue("@type", log.CountType);

                        await cmd.ExecuteNonQueryAsync();
                    }

                    tran.Commit();
                }
            }
            catch(Exception ex) 
            {
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                DbSemaphore.Release();
            }
        }

        //指定したエリア＆期間のデータを検索する
        public static async Task<List<AreaMinuteLog>> GetLogs(string uuid, DateTime from, DateTime to)
        {
            // Results are filtered by the Uuid column rather than the area number and come back
            // oldest first.
            List<AreaMinuteLog> logs = new List<AreaMinuteLog>();

            if (ConOpened == false) { return logs; }

            await DbSemaphore.WaitAsync();
            try
            {
                string sql = @"SELECT AreaNum, Uuid, Timestamp, Count, EntCount, ExtCount, Occupancy, EntCounter, ExtCounter, CountType FROM AreaMinuteLog
                               WHERE Uuid = @uuid AND Timestamp >= @from AND Timestamp <= @to
                               ORDER BY Timestamp ASC";

                using (var cmd = new SQLiteCommand(sql, Con))
                {
                    cmd.Parameters.AddWithValue("@uuid", uuid);
                    // Both bounds are inclusive and compared as text, matching time order only
                    // because Insert writes the same format; a to of 10:00:00 includes a row
                    // stamped exactly 10:00:00.
                    cmd.Parameters.AddWithValue("@from", from.ToString("yyyy-MM-dd HH:mm:ss"));
                    cmd.Parameters.AddWithValue("@to", to.ToString("yyyy-MM-dd HH:mm:ss"));

                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        while (await reader.ReadAsync())
                        {
                            // Each column is converted back to the model's types; EntCounter and
                            // ExtCounter stay raw JSON text, and a NULL in them becomes an empty
                            // string through ToString.
                            var log = new AreaMinuteLog
                            {
                                AreaNum = Convert.ToUInt32(reader["AreaNum"]),
                                Uuid = reader["Uuid"].ToString(),
                                Timestamp = DateTime.Parse(reader["Timestamp"].ToString()),
                                Count = Convert.ToInt32(reader["Count"]),
                                EntCount = Convert.ToInt32(reader["EntCount"]),
                                ExtCount = Convert.ToInt32(reader["ExtCount"]),
                                Occupancy = Convert.ToSingle(reader["Occupancy"]),
                                EntCounter = reader["EntCounter"].ToString(),
                                ExtCounter = reader["ExtCounter"].ToString(),
                                CountType = reader["CountType"].ToString()
                            };
                            logs.Add(log);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Rows read before the error are still returned, so the caller can receive a
                // partial list.
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                DbSemaphore.Release();
            }

            return logs;
        }

        //指定したエリア＆期間のデータを検索する
        public static async Task<List<AreaMinuteLog>> GetLogs(uint areaNum, DateTime from, DateTime to)
        {
            List<AreaMinuteLog> logs = new List<AreaMinuteLog>();

            if (ConOpened == false) { return logs; }

            await DbSemaphore.WaitAsync();
            try
            {
                // Same query and mapping as the Uuid overload; only the WHERE column differs.
                string sql = @"SELECT AreaNum, Uuid, Timestamp, Count, EntCount, ExtCount, Occupancy, EntCounter, ExtCounter, CountType FROM AreaMinuteLog
                               WHERE AreaNum = @areaNum AND Timestamp >= @from AND Timestamp <= @to
                               ORDER BY Timestamp ASC";

                using (var cmd = new SQLiteCommand(sql, Con))
                {
                    cmd.Parameters.AddWithValue("@areaNum", areaNum);
                    cmd.Parameters.AddWithValue("@from", from.ToString("yyyy-MM-dd HH:mm:ss"));
                    cmd.Parameters.AddWithValue("@to", to.ToString("yyyy-MM-dd HH:mm:ss"));

                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        while (await reader.ReadAsync())
                        {
                            var log = new AreaMinuteLog
                            {
                                AreaNum = Convert.ToUInt32(reader["AreaNum"]),
                                Uuid = reader["Uuid"].ToString(),
                                Timestamp = DateTime.Parse(reader["Timestamp"].ToString()),
                                Count = Convert.ToInt32(reader["Count"]),
                                EntCount = Convert.ToInt32(reader["EntCount"]),
                                ExtCount = Convert.ToInt32(reader["ExtCount"]),
                                Occupancy = Convert.ToSingle(reader["Occupancy"]),
                                EntCounter = reader["EntCounter"].ToString(),
                                ExtCounter = reader["ExtCounter"].ToString(),
                                CountType = reader["CountType"].ToString()
                            };
                            logs.Add(log);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // As in the Uuid overload, a failure midway still returns the rows read so far.
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                DbSemaphore.Release();
            }

            return logs;
        }

        /// <summary>
        /// Builds a time series for one sub-counter by reading every row in the time range and
        /// picking the JSON entry whose Uuid matches; isEnter chooses the entry or exit counter
        /// column.
        /// </summary>
        public static async Task<List<(DateTime time, int count)>> GetSubCounterLogs(string uuid,
                                DateTime from, DateTime to, bool isEnter)
        {
            var list = new List<(DateTime time, int count)>();

            if (ConOpened == false) { return list; }

            await DbSemaphore.WaitAsync();
            try
            {
                // The SQL filters only on time; matching on the sub-counter Uuid happens per row
                // in C# after deserializing.
                string sql = @"SELECT Timestamp, EntCounter, ExtCounter FROM AreaMinuteLog
                               WHERE Timestamp >= @from AND Timestamp <= @to
                               ORDER BY Timestamp ASC";

                using (var cmd = new SQLiteCommand(sql, Con))
                {
                    cmd.Parameters.AddWithValue("@from", from.ToString("yyyy-MM-dd HH:mm:ss"));
                    cmd.Parameters.AddWithValue("@to", to.ToString("yyyy-MM-dd HH:mm:ss"));

                    using (var reader = cmd.ExecuteReader())
                    {
                        while (await reader.ReadAsync())
                        {
                            var time = DateTime.Parse(reader["Timestamp"].ToString());
                            string json = reader[isEnter ? "EntCounter" : "ExtCounter"].ToString();

                            // Rows whose counter text is empty (NULL reads as empty) or the '[]'
                            // marker are skipped without deserializing.
                            if (!string.IsNullOrEmpty(json) && json != "[]")
                            {
                                try
                                {
                                    // A row whose JSON fails to parse goes to debug output and is
                                    // skipped, so one bad row does not abort the whole series.
                                    var subs = JsonConvert.DeserializeObject<List<SubCounter>>(json);
                                    // Only the first matching entry is used; for
                                    // [{"uuid":"a","count":4},{"uuid":"b","count":3}] and uuid "b"
                                    // the point (time, 3) is added, while rows with no match add
                                    // nothing, leaving gaps in time.
                                    var target = subs?.FirstOrDefault(s => s.Uuid == uuid);
                                    if (target != null)
                                        list.Add((time, target.Count));
                                }
                                catch(Exception ex) { CommonFunc.DebugWrite(ex); }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                DbSemaphore.Release();
            }

            return list;
        }

        /// <summary>
        /// Returns the newest row for an area, or null when the area has no rows, the database is
        /// closed, or the query fails.
        /// </summary>
        public static async Task<AreaMinuteLog> GetLatestLog(uint areaNum)
        {
            if (ConOpened == false) { return null; }

            await DbSemaphore.WaitAsync();
            try
            {
                // DESC with LIMIT 1 relies on the text timestamps sorting in time order; among
                // rows sharing the newest timestamp, SQLite does not specify which one is
                // returned.
                string sql = @"SELECT AreaNum, Uuid, Timestamp, Count, EntCount, ExtCount, Occupancy, EntCounter, ExtCounter, CountType FROM AreaMinuteLog
                               WHERE AreaNum = @areaNum ORDER BY Timestamp DESC LIMIT 1";

                using (var cmd = new SQLiteCommand(sql, Con))
                {
                    cmd.Parameters.AddWithValue("@areaNum", areaNum);

                    using (var reader = cmd.ExecuteReader())
                    {
                        if (await reader.ReadAsync())
                        {
                            // Returning from inside the try still runs the finally, so the
                            // semaphore is released on this path too.
                            return new AreaMinuteLog
                            {
                                AreaNum = Convert.ToUInt32(reader["AreaNum"]),
                                Uuid = reader["Uuid"].ToString(),
                                Timestamp = DateTime.Parse(reader["Timestamp"].ToString()),
                                Count = Convert.ToInt32(reader["Count"]),
                                EntCount = Convert.ToInt32(reader["EntCount"]),
                                ExtCount = Convert.ToInt32(reader["ExtCount"]),
                                Occupancy = Convert.ToSingle(reader["Occupancy"]),
                                EntCounter = reader["EntCounter"].ToString(),
                                ExtCounter = reader["ExtCounter"].ToString(),
                                CountType = reader["CountType"].ToString()
                            };
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                DbSemaphore.Release();
            }

            return null;
        }

        /// <summary>
        /// Averages one area's Count or Occupancy per time-of-day slot over every stored day that
        /// falls on the given weekday, returning a full day of slots.
        /// </summary>
        public static async Task<Dictionary<DateTime, float>> GetWeekdayAverage(uint areaNum, int weekday, bool useCount, int unitMin)
        {
            var dic = new Dictionary<DateTime, float>();
            
            if (ConOpened == false) { return dic; }

            await DbSemaphore.WaitAsync();
            try
            {
                // The column name is chosen from two fixed literals and inserted into the text
                // because SQL parameters cannot name columns; unitMin is inserted as a number.
                string column = useCount ? "Count" : "Occupancy";
                // T is minutes since midnight divided by unitMin with integer division: with
                // unitMin 15, a row at 13:47 gives (13*60+47)/15 = 827/15 = 55, the 13:45 slot.
                // The weekday uses SQLite's %w numbering, 0 for Sunday through 6 for Saturday, the
                // same values as .NET DayOfWeek.
                string sql = "SELECT (CAST(strftime('%H', Timestamp) AS INTEGER) * 60 +" +
                                $" CAST(strftime('%M', Timestamp) AS INTEGER)) / {unitMin} AS T," +
                                $" AVG({column}) AS AvgValue FROM AreaMinuteLog WHERE AreaNum = @areaNum AND" +
                                $" CAST(strftime('%w', Timestamp) as INTEGER) = @weekday GROUP BY T ORDER BY T ASC;";

                using (var cmd = new SQLiteCommand(sql, Con))
                {
                    cmd.Parameters.AddWithValue("@areaNum", areaNum);
                    cmd.Parameters.AddWithValue("@weekday", weekday);

                    var tmp = new Dictionary<int, float>();
                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        while (await reader.ReadAsync())
                        {
                            int t = Convert.ToInt32(reader["T"]);
                            float avg = Convert.ToSingle(reader["AvgValue"]);
                            tmp[t] = avg;  // キー：t（0～(1440/unit)-1）
                        }
                    }

                    // Slots with no rows are filled with 0 rather than left out; with unitMin 15
                    // the result holds 96 keys, 00:00 to 23:45. A unitMin that does not divide
                    // 1440, such as 7, yields 205 slots, and the SQL group for minutes 1435 to
                    // 1439 (index 205) is left out. A unitMin of 0 throws, is logged, and leaves
                    // the dictionary empty.
                    int totalSlots = 1440 / unitMin;
                    for (int i = 0; i < totalSlots; i++)
                    {
                        float val = tmp.ContainsKey(i) ? tmp[i] : 0f;
                        int t = i * unitMin;
                        DateTime dateKey = new DateTime(2000, 1, 1).AddMinutes(t); //　※注意  この時点では日付は使わないので適当な日付を代入する単なる時刻の箱と同様
                        dic[dateKey] = val;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                DbSemaphore.Release();
            }

            return dic;
        }

        /// <summary>
        /// Same slot averaging as GetWeekdayAverage, but it groups every row whose calendar month
        /// equals month, across all stored years.
        /// </summary>
        public static async Task<Dictionary<DateTime, float>> GetMonthlyAverage(uint areaNum, int month, bool useCount, int unitMin)
        {
            var dic = new Dictionary<DateTime, float>();
            
            if (ConOpened == false) { return dic; }
             
            await DbSemaphore.WaitAsync();
            try
            {
                string column = useCount ? "Count" : "Occupancy";
                // %m yields 1 to 12, so a month outside that range matches no rows and every slot
                // comes back as 0.
                string sql = "SELECT (CAST(strftime('%H', Timestamp) AS INTEGER) * 60 +" +
                             $" CAST(strftime('%M', Timestamp) AS INTEGER)) / { unitMin } AS T," +
                             $" AVG({column}) AS AvgValue FROM AreaMinuteLog WHERE AreaNum = @areaNum AND" +
                             " CAST(strftime('%m', Timestamp) AS INTEGER) = @month GROUP BY T ORDER BY T ASC;";

                using (var cmd = new SQLiteCommand(sql, Con))
                {
                    cmd.Parameters.AddWithValue("@areaNum", areaNum);
                    cmd.Parameters.AddWithValue("@month", month);

                    var tmp = new Dictionary<int, float>();
                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        while (await reader.ReadAsync())
                        {
                            int t = Convert.ToInt32(reader["T"]);
                            float avg = Convert.ToSingle(reader["AvgValue"]);
                            tmp[t] = avg;
                        }
                    }

                    // Missing slots are filled with 0 exactly as in the weekday version.
                    int totalSlots = 1440 / unitMin;
                    for (int i = 0; i < totalSlots; i++)
                    {
                        float val = tmp.ContainsKey(i) ? tmp[i] : 0f;
                        int t = i * unitMin;
                        DateTime dateKey = new DateTime(2000, 1, 1).AddMinutes(t); //　※注意  この時点では日付は使わないので適当な日付を代入する単なる時刻の箱と同様
                        dic[dateKey] = val;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                DbSemaphore.Release();
            }

            return dic;
        }

        //古いデータを削除
        public static async Task DeleteOldCountLogs()
        {
            if (ConOpened == false) { return; }

            await DbSemaphore.WaitAsync();
            try
            {
                int deleted = 0;
                using (var tran = Con.BeginTransaction())
                {
                    string sql = @"DELETE FROM AreaMinuteLog WHERE Timestamp < @limitDate";
                    SQLiteCommand cmd = new SQLiteCommand(sql, Con, tran);
                    try
                    {
                        // The cutoff is midnight at the start of the day CountLogKeepDays before
                        // the current time from GetAiboxTime: with 7 days kept and a current time
                        // on the 10th at 15:20, rows before the 3rd at 00:00 are deleted, keeping
                        // seven full days plus today.
                        DateTime limitDate = CommonFunc.GetAiboxTime().Date.AddDays(-AplSet.Xd.CountLogKeepDays);
                        cmd.Parameters.AddWithValue("@limitDate", limitDate.ToString("yyyy-MM-dd HH:mm:ss"));
                        deleted = await cmd.ExecuteNonQueryAsync();
                        // Written on every run, including runs that delete nothing.
                        SystemLog.WriteInformation($"[旧ログデータ削除] {deleted}件削除 (閾値:{limitDate:yyyy-MM-dd HH:mm:ss})");
                    }
                    finally
                    {
                        cmd?.Dispose();
                    }
                    // Reached only when the delete succeeds; otherwise disposing the transaction
                    // rolls it back.
                    tran.Commit();
                }

                // VACUUM runs only when rows were removed and after the commit, because SQLite
                // refuses VACUUM inside a transaction; it rewrites the file to give the freed
                // pages back.
                if (deleted > 0)
                {
                    //VACUUM実行
                    SQLiteCommand vacuumCmd = new SQLiteCommand("VACUUM;", Con);
                    try
                    {
                        await vacuumCmd.ExecuteNonQueryAsync();
                    }
                    finally
                    {
                        vacuumCmd?.Dispose();
                    }

                    //再接続（安定化のため）
                    Con.Close();
                    // Closing and reopening happen while the semaphore is still held, so no other
                    // call sees the connection in between, and ConOpened stays true throughout.
                    Con.Open();
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                DbSemaphore.Release();
            }
        }

        //指定したエリアのログ削除(エリア全削除以外)
        public static async Task DeleteAreaLogs(Area area)
        {
            if (ConOpened == false) { return; }

            await DbSemaphore.WaitAsync();
            try
            {
                int deleted = 0;
                using (var tran = Con.BeginTransaction())
                {
                    // Removes every row with this area number regardless of time; the Uuid column
                    // plays no part.
                    string sql = @"DELETE FROM AreaMinuteLog WHERE AreaNum = @areaNum";
                    SQLiteCommand cmd = new SQLiteCommand(sql, Con, tran);
                    try
                    {
                        cmd.Parameters.AddWithValue("@areaNum", area.AreaNum);
                        deleted = await cmd.ExecuteNonQueryAsync();

                        if (deleted > 0)
                        {
                            // Logged only when rows were removed, unlike the hourly pruning, which
                            // always logs.
                            SystemLog.WriteInformation($"[指定エリアログデータ削除] {area.MapName}－{area.Name} → {deleted}件削除");
                        }
                    }
                    finally
                    {
                        cmd?.Dispose();
                    }
                    tran.Commit();
                }

                // The same VACUUM and reopen sequence as DeleteOldCountLogs, run after the commit.
                if (deleted > 0)
                {
                    //VACUUM実行
                    SQLiteCommand vacuumCmd = new SQLiteCommand("VACUUM;", Con);
                    try
                    {
                        await vacuumCmd.ExecuteNonQueryAsync();
                    }
                    finally
                    { 
                        vacuumCmd?.Dispose();
                    }

                    //再接続（安定化のため）
                    Con.Close();
                    Con.Open();
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                DbSemaphore.Release();
            }
        }

        //DB再作成
        public static async Task RemakeDB()
        {
            // The semaphore is held across the whole teardown and rebuild, so no query runs
            // against a closed connection or a half-deleted file.
            await DbSemaphore.WaitAsync();
            try
            {
                if (Con != null)
                {
                    // Cleared before closing, so calls that arrive later return early until DBInit
                    // raises it again.
                    ConOpened = false;
                    Con.Close();
                    Con.Dispose();
                    Con = null;
                }

                if (File.Exists(DbPath))
                {
                    File.Delete(DbPath);
                }
                DBInit();
            }
            catch (Exception ex)
            {
                // If deleting the file or DBInit fails, ConOpened can stay false, and later calls
                // return empty results until the database is rebuilt.
                CommonFunc.ShowErrMsgBox(ex, "");
            }
            finally
            {
                DbSemaphore.Release();
            }
        }

    }
}

/*
 * Turns the stream of AIBOX counter updates into one stored row per area per minute, and reads
 * those rows back as time-bucketed series. Update keeps the highest counts seen for each counter
 * Uuid since the last flush. A one-second timer started by Init calls Save. Around second 59 of
 * AIBOX time, Save takes and clears that table through FlushAll and inserts a row for each known
 * open area through SQLiteHelper. Update and FlushAll share MaxCounters under UpdateLock, because
 * Save runs on a timer thread. The query methods group stored rows into min-minute buckets using
 * RoundMinutes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace AIBoxZoneCountViewer
{
    /// <summary>
    /// カウント集計クラス
    /// </summary>
    public static class CountLogger
    {
        /// <summary>前回算出した分値</summary>
        private static readonly Dictionary<string, MinuteMaxCounter> MaxCounters = new Dictionary<string, MinuteMaxCounter>();
        /// <summary>Update 用ロックオブジェクト</summary>
        private static object UpdateLock = new object();
        /// <summary>最後にログを保存した分</summary>
        private static DateTime SavedMinute = DateTime.MinValue;

        public static void Init()
        {
            // The database is initialised before the timer starts, so the first Save can already
            // insert.
            SQLiteHelper.Init();

            var timer = new System.Timers.Timer
            {
                Interval = 1000,
                AutoReset = true
            };

            // System.Timers.Timer raises Elapsed on a thread-pool thread every second. Each tick
            // starts Save without waiting for the previous call to finish.
            timer.Elapsed += (s, e) =>
            {
                Save();
            };

            timer.Start();
        }

        public static void Close()
        {
            SQLiteHelper.Close();
        }

        /// <summary>
        /// AIBOXの結果を受けて1分毎の最大カウントデータを生成する
        /// </summary>
        /// <param name="counter"></param>
        public static void Update(Counter counter)
        {
            if (counter == null || string.IsNullOrEmpty(counter.Uuid))
                return;

            var dt = CommonFunc.GetAiboxTime();

            Area area = CounterData.GetAreaByUuid(counter.Uuid);
            // Locks against FlushAll, so a single counter update never ends up split between two
            // minutes' rows.
            lock (UpdateLock)
            {
                if (!MaxCounters.TryGetValue(counter.Uuid, out MinuteMaxCounter maxCounter))
                {
                    // The first update in a minute seeds every field from the counter. The
                    // sub-counter lists are stored as Clone() results, not as the counter's own
                    // list objects.
                    maxCounter = new MinuteMaxCounter
                    {
                        Count = counter.Count,
                        EntCount = counter.EntCount,
                        ExtCount = counter.ExtCount,
                        Occupancy = area != null ? area.GetOccupancy(counter.Count) : 0,
                        EntCounter = counter.EntCounter != null ? counter.EntCounter.Select(sc => sc.Clone()).ToList() : new List<SubCounter>(),
                        ExtCounter = counter.ExtCounter != null ? counter.ExtCounter.Select(sc => sc.Clone()).ToList() : new List<SubCounter>()
                    };
                    MaxCounters[counter.Uuid] = maxCounter;
                }
                else
                {
                    // Count, EntCount and ExtCount each keep their own maximum. Occupancy is
                    // recomputed only when Count rises, so it always belongs to the held maximum.
                    // Example: counts 3, 5, 4 in one minute leave Count 5 with the occupancy of 5.
                    if (counter.Count > maxCounter.Count)
                    { //最大カウント保持中
                        maxCounter.Count = counter.Count;
                        maxCounter.Occupancy = area != null ? area.GetOccupancy(counter.Count) : 0;
                    }
                    if (counter.EntCount > maxCounter.EntCount)
                        maxCounter.EntCount = counter.EntCount;
                    if (counter.ExtCount > maxCounter.ExtCount)
                        maxCounter.ExtCount = counter.ExtCount;
                    // Sub-counter lists are not maximised. Each non-null list replaces the held
                    // one, so the row stores the last lists seen in the minute.
                    if (counter.EntCounter != null)
                        { maxCounter.EntCounter = counter.EntCounter.Select(sc => sc.Clone()).ToList(); }
                    if (counter.ExtCounter != null)
                        { maxCounter.ExtCounter = counter.ExtCounter.Select(sc => sc.Clone()).ToList(); }
                }
            }
        }

        /// <summary>
        /// 現在保持しているMaxCountersの全件を抽出してMaxCountersをクリアする
        /// </summary>
        /// <returns></returns>
        public static List<AreaMinuteLog> FlushAll()
        {
            var list = new List<AreaMinuteLog>();
            lock (UpdateLock)
            {
                // Copying and clearing under one lock means an Update that arrives during the
                // flush starts the next minute's table. Sub-counter lists are stored as compact
                // JSON, or "[]" when absent.
                foreach (var kv in MaxCounters)
                {
                    var v = kv.Value;
                    var log = new AreaMinuteLog
                    {
                        Uuid = kv.Key,
                        Count = v.Count,
                        EntCount = v.EntCount,
                        ExtCount = v.ExtCount,
                        Occupancy = v.Occupancy,
                        EntCounter = v.EntCounter != null ? JsonConvert.SerializeObject(v.EntCounter, Formatting.None) : "[]",
                        ExtCounter = v.ExtCounter != null ? JsonConvert.SerializeObject(v.ExtCounter, Formatting.None) : "[]"
                    };
                    list.Add(log);
                }
                MaxCounters.Clear();
            }
            return list;
        }

        /// <summary>
        /// 毎分59秒にログを保存する
        /// </summary>
        public static async void Save()
        {
            try
            {
                // Nothing is saved until the counter list exists.
                if (CounterData.Counters == null)
                    return;

                var now = CommonFunc.GetAiboxTime();
                var minute = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);

                // Running only at second 59 gives one row per minute. With 1 s ticks, drift could
                // make a minute hit 59 twice or not at all: a second tick in the same minute does
                // nothing, and a minute that missed 59 is saved on the next tick.
                if (now.Second != 59 && SavedMinute != minute.AddMinutes(-2))
                    return;
                // Example: ticks at 10:06:58 and 10:07:00 miss second 59. At 10:07:00, SavedMinute
                // is 10:05, which equals minute minus two, so the save runs with stamp 10:06.
                var stamp = (now.Second == 59) ? minute : minute.AddMinutes(-1);
                if (stamp == SavedMinute)
                    return;
                SavedMinute = stamp;

                //MaxCountersの内容をすべて保存する
                // 「59秒」付近のみ実行される想定
                // MaxCountersの内容をlist化して、保管
                // MaxCounters.Clear()
                // logsに、listをadd
                var logs = FlushAll().ToDictionary(l => l.Uuid, l => l);
                foreach (var counter in CounterData.Counters)
                {
                    Area area = CounterData.GetAreaByUuid(counter.Uuid);
                    if (area == null || !area.IsOpen())
                        continue;

                    AreaMinuteLog log;
                    if (logs.TryGetValue(counter.Uuid, out AreaMinuteLog amv))
                    {
                        log = amv;
                    }
                    else
                    {
                        //DBから最後のログを持ってくる
                        AreaMinuteLog logLast = await SQLiteHelper.GetLatestLog(area.AreaNum);
                        // An area with no update this minute repeats its latest stored row,
                        // keeping that row's Uuid and JSON. With no stored row, it starts at zero
                        // counts with the counter's current sub-counter lists.
                        if (logLast != null)
                        {
                            log = new AreaMinuteLog
                            {
                                Uuid = logLast.Uuid,
                                Count = logLast.Count,
                                EntCount = logLast.EntCount,
                                ExtCount = logLast.ExtCount,
                                Occupancy = logLast.Occupancy,
                                EntCounter = logLast.EntCounter,
                                ExtCounter = logLast.ExtCounter
                            };
                        }
                        else
                        { 
                            log = new AreaMinuteLog
                            {
                                Uuid = counter.Uuid,
                                Count = 0,
                                EntCount = 0,
                                ExtCount = 0,
                                Occupancy = 0f,
                                EntCounter = counter.EntCounter != null ? JsonConvert.SerializeObject(counter.EntCounter, Formatting.None) : "[]",
                                ExtCounter = counter.ExtCounter != null ? JsonConvert.SerializeObject(counter.ExtCounter, Formatting.None) : "[]"
                            };
                        }
                    }
                    // Area number, minute stamp and count type are set on every row, whatever its
                    // source. Any area that is not Zone, car occupancy included, is labelled
                    // "Occupancy".
                    log.AreaNum = area.AreaNum;
                    log.Timestamp = stamp;
                    log.CountType = area.Zone ? "Zone" : "Occupancy";

                    // Rows are inserted one at a time, and each insert is awaited before the next
                    // area.
                    await SQLiteHelper.Insert(log);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged here. An async void method has no task through which a
                // caller could observe it.
                CommonFunc.ErrLogWrite(ex);
            }
        }

        /// <summary>
        /// 取得結果を任意の分間隔毎まとめる
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="min"></param>
        /// <returns></returns>
        private static DateTime RoundMinutes(DateTime dt, int min)
        {
            // Floors the minute to a multiple of min within the hour and drops the seconds: 10:47
            // with min 15 gives 10:45. min must be non-zero.
            int roundedMinutes = (dt.Minute / min) * min;
            return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, roundedMinutes, 0);
        }

        /// <summary>
        /// 指定した日付、分間隔、最大、平均で集計した結果を返す。
        /// </summary>
        /// <param name="areaNum"></param>
        /// <param name="date"></param>
        /// <param name="min"></param>
        /// <param name="useCount"></param>
        /// <returns></returns>
        public static async Task<List<KeyValuePair<DateTime, float>>> GetDateCount(uint areaNum, DateTime date, int min, bool useCount)
        {
            DateTime start = date.Date;
            // end is the last tick of the day, so the query covers the whole calendar day of date.
            DateTime end = start.AddDays(1).AddTicks(-1);

            var logs = await SQLiteHelper.GetLogs(areaNum, start, end);

            // Each bucket averages Count when useCount is true and Occupancy otherwise, rounded to
            // one decimal.
            var logDict = logs.GroupBy(l => RoundMinutes(l.Timestamp, min))
                      .ToDictionary(g => g.Key,
                                    g => (float)Math.Round(useCount ? g.Average(x => x.Count) : g.Average(x => x.Occupancy), 1));

            var result = new List<KeyValuePair<DateTime, float>>();
            for (DateTime t = RoundMinutes(start, min); t <= RoundMinutes(end, min); t = t.AddMinutes(min))
            {
                // Only buckets that have rows are returned, with no zero filling. Each key keeps
                // just the time of day on 2000-01-01, so results for different days share the same
                // keys.
                if (logDict.TryGetValue(t, out var count))
                    result.Add(new KeyValuePair<DateTime, float>(new DateTime(2000, 1, 1, t.Hour, t.Minute, t.Second), count));
            }

            return result;
        }

        public static async Task<List<KeyValuePair<DateTime, int>>> GetAverageCount(string uuid, DateTime start, DateTime end, int min)
        {
            var logs = await SQLiteHelper.GetLogs(uuid, start, end);

            // Averages are rounded to an integer with Math.Round's default round-to-even rule: 2.5
            // becomes 2 and 3.5 becomes 4.
            var logDict = logs.GroupBy(l => RoundMinutes(l.Timestamp, min))
                              .ToDictionary(g => g.Key, g => (int)Math.Round(g.Average(x => x.Count)));

            var result = new List<KeyValuePair<DateTime, int>>();
            for (DateTime t = RoundMinutes(start, min); t <= RoundMinutes(end, min); t = t.AddMinutes(min))
            {
                // Unlike GetDateCount, every bucket from start to end is returned, with empty ones
                // as 0, so the list has no gaps.
                if (!logDict.TryGetValue(t, out int val))
                {
                    val = 0; 
                }
                result.Add(new KeyValuePair<DateTime, int>(t, val));
            }

            return result;
        }

        public static async Task<List<KeyValuePair<DateTime, int>>> GetAverageCount(uint areaNum, DateTime start, DateTime end, int min)
        {
            // Same bucketing and zero filling as the Uuid overload, but rows are selected by area
            // number.
            var logs = await SQLiteHelper.GetLogs(areaNum, start, end);

            var logDict = logs.GroupBy(l => RoundMinutes(l.Timestamp, min))
                              .ToDictionary(g => g.Key, g => (int)Math.Round(g.Average(x => x.Count)));

            var result = new List<KeyValuePair<DateTime, int>>();
            for (DateTime t = RoundMinutes(start, min); t <= RoundMinutes(end, min); t = t.AddMinutes(min))
            {
                if (!logDict.TryGetValue(t, out int val))
                {
                    val = 0; 
                }
                result.Add(new KeyValuePair<DateTime, int>(t, val));
            }

            return result;
        }

        public static async Task<List<KeyValuePair<DateTime, int>>> GetTotalSubCount(string uuid, DateTime start, DateTime end, int min, bool isEnter)
        {
            var logs = await SQLiteHelper.GetSubCounterLogs(uuid, start, end, isEnter);

            // Item1 is the row time and Item2 the value. Each bucket keeps its largest value, not
            // an average.
            var logDict = logs.GroupBy(l => RoundMinutes(l.Item1, min))
                              .ToDictionary(g => g.Key, g => g.Max(x => x.Item2));

            var result = new List<KeyValuePair<DateTime, int>>();
            for (DateTime t = RoundMinutes(start, min); t <= RoundMinutes(end, min); t = t.AddMinutes(min))
            {
                // Buckets without rows are reported as 0, so the series stays continuous from
                // start to end.
                if (!logDict.TryGetValue(t, out int val))
                {
                    val = 0;
                }
                result.Add(new KeyValuePair<DateTime, int>(t, val));
            }

            return result;
        }

    }
}

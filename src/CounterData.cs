/*
 * Holds the viewer's maps, areas and counters in static lists on CounterData, and loads and saves
 * them as JSON files in the working directory. Area and Counter find their map and area names by
 * searching those static lists by number, so the names resolve only after the lists have been
 * loaded or saved. An area turns a count into an occupancy percentage and a three-step crowd
 * colour using its capacity, and decides whether it is open now from a seven-day schedule. A
 * counter update clones the list, rewrites the whole file, passes the counter to CountLogger and
 * only then swaps in the new list, all under one lock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace AIBoxZoneCountViewer {
    /// <summary>
    /// A named rectangle on a map with a capacity, crowd thresholds and weekly opening times; the
    /// Zone flag decides whether it appears in the zone list or the occupancy list.
    /// </summary>
    public class Area {
        public string Uuid { get; set; } = "";
        public uint AreaNum { get; set; }
        public bool Zone { get; set; }
        public bool Car { get; set; }
        public string Name { get; set; } = "";
        public Rectangle Rect { get; set; }
        [JsonIgnore]
        public string MapName => CounterData.Maps?.FirstOrDefault(m => m.MapNum == MapNum)?.Name ?? "";
        /// <summary>
        /// Links the area to a Map by number; MapName is looked up in CounterData.Maps on every
        /// read and kept out of the JSON, so it is empty when Maps is null or has no map with this
        /// number.
        /// </summary>
        public uint MapNum { get; set; }
        // 開店時間リスト (月曜日から日曜日までの順序)
        public List<OpenTime> OpenTimes { get; set; } = null;
        // 収容人数
        public int Capacity { get; set; } = 0;
        // CrowdColor 分類境界（占有率 %）
        public int CrowdLevelLow { get; set; } = 70;        // 緑→黄 境界
        /// <summary>
        /// GetCrowdColor compares the truncated integer occupancy with these two bounds: below Low
        /// gives CrowdColor1, below High gives CrowdColor2, and anything else gives CrowdColor3.
        /// </summary>
        public int CrowdLevelHigh { get; set; } = 90;       // 黄→赤 境界
        public Color CrowdColor1 { get; set; } = Color.LimeGreen; // デフォルト色
        public Color CrowdColor2 { get; set; } = Color.Gold;     // デフォルト色
        public Color CrowdColor3 { get; set; } = Color.Red;      // デフォルト色

        public override string ToString() {
            return Name;
        }

        /// <summary>
        /// A null OpenTimes becomes an empty list in the copy, which IsOpen still treats as closed
        /// because it has fewer than seven entries.
        /// </summary>
        public Area Clone() {
            return new Area {
                AreaNum = this.AreaNum,
                Zone = this.Zone,
                Car = this.Car,
                Uuid = this.Uuid,
                Name = this.Name,
                Rect = this.Rect,
                MapNum = this.MapNum,
                OpenTimes = this.OpenTimes != null ? this.OpenTimes.Select(ot => ot.Clone()).ToList() : new List<OpenTime>(),
                Capacity = this.Capacity,
                CrowdLevelLow = this.CrowdLevelLow,
                CrowdLevelHigh = this.CrowdLevelHigh,
                CrowdColor1 = this.CrowdColor1,
                CrowdColor2 = this.CrowdColor2,
                CrowdColor3 = this.CrowdColor3
            };
        }

        // occupancy: 占有率（%）を返す
        public float GetOccupancy(int count) {
            // A zero or negative count gives 0 before capacity is checked.
            if (count <= 0)
                return 0f;
            // capacity が 0 以下の場合は占有率0とする
            if (Capacity <= 0)
                return 0f;
            // Float division keeps fractions, e.g. count 45 with Capacity 60 gives 75.0.
            return (float)count * 100.0f / (float)(Capacity);
        }

        // CrowdColor を返す
        public Color GetCrowdColor(int count) {
            // Without a capacity the colour is always CrowdColor3, while GetOccupancy returns 0
            // for the same area.
            if (Capacity <= 0)
                return CrowdColor3;
            // Integer division truncates: count 139 with Capacity 200 gives 69, not 69.5, so it
            // stays below the default bound of 70 and gets CrowdColor1; a negative count also
            // lands in CrowdColor1.
            int occupancy = (count * 100) / Capacity;
            if (occupancy < CrowdLevelLow)
                return CrowdColor1;
            else if (occupancy < CrowdLevelHigh)
                return CrowdColor2;
            else
                return CrowdColor3;
        }

        /// <summary>
        /// Needs at least seven schedule entries, Monday first; a missing or shorter list, or a
        /// null entry for today, counts as closed.
        /// </summary>
        public bool IsOpen() {
            if (OpenTimes == null) return false;
            if (OpenTimes.Count < 7) return false;
            DateTime now = CommonFunc.GetAiboxTime();
            int day = (int)now.DayOfWeek;
            // DayOfWeek puts Sunday at 0, so Sunday becomes (0+6)%7 = 6 and Monday becomes (1+6)%7
            // = 0, which matches the Monday-first list.
            day = (day + 6) % 7; // (月曜=0, 火曜=1, ..., 日曜=6)
            var ot = OpenTimes[day];
            if (ot == null) return false;
            // Closed is checked before FullOpen, so a day marked both is closed.
            if (ot.Closed) return false;
            if (ot.FullOpen) return true;

            // Only the time of day is used; the date parts of TmStart and TmEnd are ignored.
            var start = ot.TmStart.TimeOfDay;
            var end = ot.TmEnd.TimeOfDay;
            var current = now.TimeOfDay;
            // With start at or before end the end is exclusive, so 09:00–18:00 is closed at 18:00
            // and equal times are never open. Otherwise the window wraps past midnight, so
            // 22:00–02:00 is open at 23:30 and at 01:00.
            if (start <= end) {
                return current >= start && current < end;
            } else {
                // 例）最終入店23: 00（≒25: 00）には未対応
                return current >= start || current < end;
            }
        }
    }
    /// <summary>
    /// One day's schedule. TmStart and TmEnd are read only for their time of day and only when
    /// neither flag is set.
    /// </summary>
    public class OpenTime {
        public bool   Closed { get; set; }
        public bool   FullOpen { get; set; }
        public DateTime TmStart { get; set; }
        public DateTime TmEnd { get; set; }
        public OpenTime Clone() {
            return new OpenTime {
                Closed = Closed,
                FullOpen = FullOpen,
                TmStart = TmStart,
                TmEnd = TmEnd
            };
        }
    }

    /// <summary>
    /// The latest reading for one counter, tied to an area by AreaNum. Area, AreaName and MapName
    /// are looked up live from CounterData and are never saved.
    /// </summary>
    public class Counter {
        public string Name { get; set; } = "";
        public string Uuid { get; set; } = "";
        public bool Zone { get; set; }
        public bool Car { get; set; }
        public uint AreaNum { get; set; }
        [JsonIgnore]
        public Area Area => CounterData.Areas?.FirstOrDefault(a => a.AreaNum == AreaNum) ?? null;
        [JsonIgnore]
        public string AreaName => this.Area?.Name ?? "";
        [JsonIgnore]
        public string MapName => this.Area?.MapName ?? "";
        public int Count { get; set; }
        public int EntCount { get; set; }
        public int ExtCount { get; set; }
        /// <summary>
        /// These sub-counter lists may be null; Clone keeps null as null, whereas Area.Clone
        /// replaces a null list with an empty one.
        /// </summary>
        public List<SubCounter> EntCounter { get; set; }
        public List<SubCounter> ExtCounter { get; set; }
        public DateTime Time { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Copies each sub-counter, so later changes to the clone's lists do not reach the
        /// original.
        /// </summary>
        public Counter Clone() {
            Counter c = new Counter {
                Zone = this.Zone,
                Car = this.Car,
                Name = this.Name,
                Uuid = this.Uuid,
                AreaNum = this.AreaNum,
                Count = this.Count,
                EntCount = this.EntCount,
                ExtCount = this.ExtCount,
                EntCounter = this.EntCounter?.Select(sc => sc.Clone()).ToList(),
                ExtCounter = this.ExtCounter?.Select(sc => sc.Clone()).ToList(),
                Time = this.Time
            };
            return c;
        }
    }
    /// <summary>
    /// One named sub-count with its own time; Clone copies all five values.
    /// </summary>
    public class SubCounter {
        public string Uuid { get; set; } = "";
        public string Name { get; set; } = "";
        public string Label { get; set; } = "";
        public int Count { get; set; }
        public DateTime Time { get; set; } = DateTime.MinValue;
        public SubCounter Clone() {
            return new SubCounter {
                Uuid = this.Uuid,
                Name = this.Name,
                Label = this.Label,
                Count = this.Count,
                Time = this.Time
            };
        }
    }
    /// <summary>
    /// Load and Save methods swap whole list references instead of editing the existing lists in
    /// place.
    /// </summary>
    public static class CounterData {
        public static List<Map> Maps = new List<Map>();
        public static List<Area> Areas = new List<Area>();
        public static List<Counter> Counters = new List<Counter>();

        /// <summary>
        /// On-disk form of a map, with its image stored as Base64 PNG text.
        /// </summary>
        private class MapDto {
            public uint Num { get; set; }
            public string Name { get; set; }
            public string Base64Image { get; set; }
        }

        private const string MapFile = "maps.dat";
        /// <summary>
        /// A missing or empty file leaves Maps unchanged and still returns true; any exception is
        /// shown in a message box and gives false.
        /// </summary>
        public static bool LoadMaps() {
            try {
                if(File.Exists(MapFile)) {
                    string jsonStr = File.ReadAllText(MapFile);
                    if(!string.IsNullOrEmpty(jsonStr)) {
                        var maps = JsonConvert.DeserializeObject<List<MapDto>>(jsonStr);
                        CounterData.Maps = maps.Select(dto => new Map {
                            MapNum = dto.Num,
                            Name = dto.Name,
                            Img = Base64ToImage(dto.Base64Image)
                        }).ToList();
                    }
                }
                return true;
            } catch(Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
            return false;
        }
        /// <summary>
        /// The file is written before Maps is replaced, so a failed write keeps the old list. The
        /// caller's own list becomes Maps, so the caller's later edits appear there.
        /// </summary>
        public static bool SaveMaps(List<Map> maps) {
            try {
                string jsonStr = JsonConvert.SerializeObject(maps.Select(map => new MapDto {
                    Num = map.MapNum,
                    Name = map.Name,
                    Base64Image = ImageToBase64(map.Img)
                }).ToList(), Formatting.Indented);
                File.WriteAllText(MapFile, jsonStr);
                CounterData.Maps = maps;
                return true;
            } catch(Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
            return false;
        }

        // Image を Base64 文字列に変換
        private static string ImageToBase64(Image image) {
            // A map with no image is saved as null and loads back as null through Base64ToImage.
            if (image == null)
                return null;
            using (MemoryStream ms = new MemoryStream()) {
                // Each image is re-encoded as PNG, whatever format it was loaded from.
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        // Base64 文字列から Image を復元
        private static Image Base64ToImage(string base64) {
            // Null or empty text yields no image rather than an exception.
            if (string.IsNullOrEmpty(base64))
                return null;
            // Image.FromStream needs its stream to stay open for the life of the image, so the
            // memory stream is left to the image.
            MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64));
            return Image.FromStream(ms);
        }


        private const string AreaFile = "areas.dat";
        /// <summary>
        /// Same pattern as LoadMaps: a missing or empty file keeps the current Areas and returns
        /// true.
        /// </summary>
        public static bool LoadAreas() {
            try {
                if(File.Exists(AreaFile)) {
                    string jsonStr = File.ReadAllText(AreaFile);
                    if(!string.IsNullOrEmpty(jsonStr)) {
                        CounterData.Areas = JsonConvert.DeserializeObject<List<Area>>(jsonStr);
                    }
                }
                return true;
            } catch(Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
            return false;
        }
        public static bool SaveAreas(List<Area> areas) {
            try {
                // Area objects are serialized directly; the JsonIgnore on MapName keeps the
                // derived name out of the file.
                string jsonStr = JsonConvert.SerializeObject(areas, Formatting.Indented);
                File.WriteAllText(AreaFile, jsonStr);
                CounterData.Areas = areas;
                return true;
            } catch(Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
            return false;
        }

        public static List<Area> GetAreasInMap(uint mapNum) {
            // MapNum 0 means the area is on no map, so asking for map 0 gives an empty list.
            return CounterData.Areas.Where(area => area.MapNum > 0 && area.MapNum == mapNum).ToList();
        }
        /// <summary>
        /// Drops areas with AreaNum 0 or MapNum 0, then orders by the position of their map in Maps
        /// and keeps the stored order within a map. Areas whose map is missing go last; e.g. with
        /// Maps [5, 2] and areas A(map 2), B(map 5), C(map 9), the result is B, A, C.
        /// </summary>
        public static List<Area> GetSortedAreas() {
            if(CounterData.Areas == null || CounterData.Maps == null) return new List<Area>();
            // ToDictionary throws if two maps share a MapNum.
            var mapIndex = CounterData.Maps
                .Select((m, idx) => new { m.MapNum, idx })
                .ToDictionary(x => x.MapNum, x => x.idx);
            return CounterData.Areas
                .Select((a, idx) => new { Area = a, Index = idx })
                .Where(x => x.Area.AreaNum > 0 && x.Area.MapNum != 0)
                .OrderBy(x => mapIndex.ContainsKey(x.Area.MapNum) ? mapIndex[x.Area.MapNum] : int.MaxValue)
                .ThenBy(x => x.Index)
                .Select(x => x.Area)
                .ToList();
        }
        /// <summary>
        /// Zone areas keep the map-then-stored order of GetSortedAreas.
        /// </summary>
        public static List<Area> GetSortedZoneAreas() {
            return GetSortedAreas().Where(a => a.Zone).ToList();
        }
        /// <summary>
        /// Non-zone areas, i.e. those measured by occupancy.
        /// </summary>
        public static List<Area> GetSortedOccupancyAreas() {
            return GetSortedAreas().Where(a => !a.Zone).ToList();
        }
        public static Area GetAreaByUuid(string uuid) {
            // An empty uuid never matches; otherwise the first area with that Uuid wins.
            if (string.IsNullOrEmpty(uuid))
                return null;
            return CounterData.Areas.FirstOrDefault(a => a.Uuid == uuid);
        }
        public static Area GetAreaByNum(uint num) {
            // num is unsigned, so this rejects only 0, which GetSortedAreas also treats as unset.
            if (num <= 0)
                return null;
            return CounterData.Areas.FirstOrDefault(a => a.AreaNum == num);
        }
        public class CountInfo {
            public int Count = 0;
            public int EntCount = 0;
            public int ExtCount = 0;
            public DateTime Time = DateTime.MinValue;
            public string Ch = "";          // CHコード
            public string ChName = "";      // CH名
            public string EventName = "";   // EventName
            public string Uuid = "";
        }

        // カウント情報を JSON に保存
        private const string CounterFile = "counters.dat";
        /// <summary>
        /// Same pattern as the other loaders; a missing or empty file keeps the current Counters.
        /// </summary>
        public static bool LoadCounters() {
            try {
                if(File.Exists(CounterFile)) {
                    string jsonStr = File.ReadAllText(CounterFile);
                    if(!string.IsNullOrEmpty(jsonStr)) {
                        CounterData.Counters = JsonConvert.DeserializeObject<List<Counter>>(jsonStr);
                    }
                }
                return true;
            } catch(Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
            return false;
        }
        /// <summary>
        /// Serializes UpdateCounters and DeleteCounter. Readers without the lock see either the old
        /// list or the new one, because each is replaced whole and never edited in place.
        /// </summary>
        private static readonly object CountersLock = new object();
        /// <summary>
        /// Replaces the entry with a matching Uuid or appends a new one, working on cloned copies
        /// so the live list is untouched until the end. If the file write or CountLogger.Update
        /// throws, the error is only logged and Counters stays as it was, although the file may
        /// already hold the new data.
        /// </summary>
        public static bool UpdateCounters(Counter counter) {
            try {
                lock (CountersLock) {
                    if (CounterData.Counters == null)
                        CounterData.Counters = new List<Counter>();
                    // 現在のリストをクローンして変更可能なリストにする
                    var newCounters = CounterData.Counters.Select(c => c.Clone()).ToList();
                    // Only the first entry with this Uuid is replaced.
                    int index = newCounters.FindIndex(c => c.Uuid == counter.Uuid);
                    if (index >= 0) {
                        newCounters[index] = counter.Clone();
                    } else {
                        newCounters.Add(counter.Clone());
                    }
                    // 更新後のリストで書き込み
                    string jsonStr = JsonConvert.SerializeObject(newCounters, Formatting.Indented);
                    File.WriteAllText(CounterFile, jsonStr);
                    CountLogger.Update(counter);
                    // 成功したら、メモリ上のリストも更新
                    CounterData.Counters = newCounters;
                }
                return true;
            } catch(Exception ex) {
                CommonFunc.ErrLogWrite(ex);
            }
            return false;
        }
        public static bool DeleteCounter(string uuid) {
            try {
                // A null list gives false without writing the file.
                if(CounterData.Counters == null) return false;
                lock (CountersLock) {
                    // 現在のリストをクローンして変更可能なリストにする
                    var newCounters = CounterData.Counters.Select(c => c.Clone()).ToList();
                    // An unknown uuid removes nothing, but the file is still rewritten and the
                    // method returns true.
                    int index = newCounters.FindIndex(c => c.Uuid == uuid);
                    if(index >= 0) {
                        newCounters.RemoveAt(index);
                    }
                    string jsonStr = JsonConvert.SerializeObject(newCounters, Formatting.Indented);
                    File.WriteAllText(CounterFile, jsonStr);
                    // 成功したら、メモリ上のリストも更新
                    CounterData.Counters = newCounters;
                }
                return true;
            } catch(Exception ex) {
                CommonFunc.ErrLogWrite(ex);
            }
            return false;
        }
    }
    /// <summary>
    /// A per-minute record for one area. EntCounter and ExtCounter hold JSON text, which defaults
    /// to an empty array.
    /// </summary>
    public class AreaMinuteLog {
        public string Uuid { get; set; }
        public uint AreaNum;
        public DateTime Timestamp { get; set; }
        public int Count { get; set; }
        public int EntCount { get; set; }
        public int ExtCount { get; set; }
        public float Occupancy { get; set; }
        public string CountType { get; set; }
        public string EntCounter { get; set; } = "[]";
        public string ExtCounter { get; set; } = "[]";
    }
    /// <summary>
    /// The sub-counter lists start empty rather than null.
    /// </summary>
    public class MinuteMaxCounter {
        public int Count { get; set; }
        public float Occupancy { get; set; }
        public int EntCount {get; set; }
        public int ExtCount {get; set; }
        public List<SubCounter> EntCounter { get; set; } = new List<SubCounter>();
        public List<SubCounter> ExtCounter { get; set; } = new List<SubCounter>();
    }
}

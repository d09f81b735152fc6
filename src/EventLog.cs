/*
 * Keeps the gate events beside the executable: one XML file a day under Log\Event (a list of
 * LogInfo written with XmlSerializer) and one JPEG snapshot per event under Log\Snapshot\yyyyMMdd,
 * named by the event's time to the millisecond and its gate. Add saves an event and prunes the
 * oldest ones beyond AplSet.Xd.EventLogMax; Update rewrites one found by time and gate. Load reads
 * a range back, GetStayLogs works out the vehicles on site and LoadStayHistory one number's stays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace LetsNumViewer
{
    /// <summary>
    /// イベントログ
    /// </summary>
    public static class EventLog
    {
        /// <summary>
        /// イベント情報
        /// </summary>
        public class LogInfo
        {
            /// <summary>日時</summary>
            public DateTime Time;
            /// <summary>ゲート名</summary>
            public string Gate = "";
            /// <summary>入場</summary>
            public bool Enter;
            /// <summary>認識ナンバー</summary>
            public NumberInfo Num = new NumberInfo();
            /// <summary>修正後ナンバー(修正なし：null)</summary>
            public NumberInfo NumChanged;
            /// <summary>登録車両(未登録：null)</summary>
            public CarFunc.CarInfo Car;
            /// <summary>手動登録</summary>
            public bool Manually;
            /// <summary>修正日時</summary>
            public DateTime TmUp;
            /// <summary>修正者</summary>
            public string UserUp = "";
            /// <summary>手動登録者</summary>
            public string UserReg = "";
            /// <summary>ナンバー領域(撮影画像の座標)</summary>
            public Rectangle ObjRect;

            /// <summary>
            /// 有効なナンバー(修正後、なければ認識ナンバー)
            /// </summary>
            public NumberInfo GetNum() => NumChanged ?? Num;
        }

        /// <summary>
        /// Add, Update and Load share one lock, so a day file is never read while it is rewritten.
        /// </summary>
        private static readonly object SyncObject = new object();

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(List<LogInfo>));

        private static string EventDir => Path.Combine(Application.StartupPath, "Log", "Event");

        private static string SnapshotDir => Path.Combine(Application.StartupPath, "Log", "Snapshot");

        /// <summary>
        /// Event counts of the day files by path, with the write time they were counted at, so
        /// that Add counts the stored events without reading every file again.
        /// </summary>
        private static readonly Dictionary<string, (DateTime write, int count)> FileCounts = new Dictionary<string, (DateTime, int)>();

        private static string DayFile(DateTime time) => Path.Combine(EventDir, $"Event_{time:yyyyMMdd}.xml");

        /// <summary>
        /// The key of an event: its time to the millisecond and its gate, with the characters a
        /// file name cannot hold replaced by '_'. Update compares it and the snapshot file is named
        /// after it, so both still find the event after the XML round trip.
        /// </summary>
        private static string Key(DateTime time, string gate)
        {
            var sb = new StringBuilder($"{time:yyyyMMddHHmmssfff}_{gate}");
            foreach (var c in Path.GetInvalidFileNameChars())
            {
                sb.Replace(c, '_');
            }
            return sb.ToString();
        }

        private static string SnapshotFile(DateTime time, string gate) =>
            Path.Combine(SnapshotDir, $"{time:yyyyMMdd}", Key(time, gate) + ".jpg");

        private static List<LogInfo> ReadFile(string file)
        {
            if (!File.Exists(file))
            {
                return new List<LogInfo>();
            }
            using (var fs = File.OpenRead(file))
            {
                return (List<LogInfo>)Serializer.Deserialize(fs);
            }
        }

        private static void WriteFile(string file, List<LogInfo> infos)
        {
            Directory.CreateDirectory(EventDir);
            using (var sw = new StreamWriter(file, false, Encoding.UTF8))
            {
                Serializer.Serialize(sw, infos);
            }
            FileCounts[file] = (File.GetLastWriteTimeUtc(file), infos.Count);
        }

        /// <summary>
        /// 日別ファイル一覧(日付順)
        /// </summary>
        private static List<(DateTime day, string file)> GetDayFiles()
        {
            var files = new List<(DateTime day, string file)>();
            if (Directory.Exists(EventDir))
            {
                foreach (var file in Directory.GetFiles(EventDir, "Event_*.xml"))
                {
                    if (DateTime.TryParseExact(Path.GetFileNameWithoutExtension(file).Substring(6), "yyyyMMdd",
                        null, System.Globalization.DateTimeStyles.None, out var day))
                    {
                        files.Add((day, file));
                    }
                }
            }
            return files.OrderBy(f => f.day).ToList();
        }

        /// <summary>
        /// イベントログ読み込み
        /// </summary>
        /// <param name="all">全期間</param>
        /// <param name="start">開始日時</param>
        /// <param name="end">終了日時</param>
        /// <returns>イベント一覧(古い順)</returns>
        public static List<LogInfo> Load(bool all, DateTime start, DateTime end)
        {
            var infos = new List<LogInfo>();
            lock (SyncObject)
            {
                foreach (var (day, file) in GetDayFiles())
                {
                    if (all || (day >= start.Date && day <= end.Date))
                    {
                        infos.AddRange(ReadFile(file).Where(i => all || (i.Time >= start && i.Time <= end)));
                    }
                }
            }
            // An event saved before its car was registered shows the car from the next load on.
            foreach (var info in infos)
            {
                if (info.Car == null)
                {
                    info.Car = CarFunc.GetMatchedCar(info.GetNum());
                }
            }
            return infos.OrderBy(i => i.Time).ToList();
        }

        /// <summary>
        /// 撮影画像の取得
        /// </summary>
        /// <param name="time">イベント日時</param>
        /// <param name="gate">ゲート名</param>
        /// <returns>撮影画像(なし：null)</returns>
        public static Bitmap GetSnapshot(DateTime time, string gate)
        {
            var file = SnapshotFile(time, gate);
            if (!File.Exists(file))
            {
                return null;
            }
            // Read into memory so the file is not held open and can be pruned while shown.
            return new Bitmap(new MemoryStream(File.ReadAllBytes(file)));
        }

        /// <summary>
        /// ナンバー領域の画像を切り出す
        /// </summary>
        /// <param name="snapshot">撮影画像</param>
        /// <param name="rect">ナンバー領域</param>
        /// <returns>ナンバー画像(なし：null)</returns>
        public static Bitmap GetNumBmp(Bitmap snapshot, Rectangle rect)
        {
            if (snapshot == null)
            {
                return null;
            }
            // Clone throws for a rectangle reaching outside the picture, so it is cut to fit.
            rect.Intersect(new Rectangle(Point.Empty, snapshot.Size));
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return null;
            }
            return snapshot.Clone(rect, snapshot.PixelFormat);
        }

        /// <summary>
        /// 滞在中の車両の入場イベント一覧
        /// </summary>
        /// <returns>入場イベント一覧(古い順)</returns>
        public static List<LogInfo> GetStayLogs()
        {
            var stays = new List<LogInfo>();
            var start = AplSet.GetStayCalcBase(DateTime.Now);
            // Exits always follow their entry, so nothing before the retention start matters.
            foreach (var info in Load(false, start, DateTime.MaxValue))
            {
                if (info.Enter && info.Time <= AplSet.Xd.StayClearLastTime)
                {
                    continue;
                }
                // An exit ends the stay of the same number; a newer entry replaces the older one.
                stays.RemoveAll(s => NumberFunc.Verify(s.GetNum(), info.GetNum()));
                if (info.Enter)
                {
                    stays.Add(info);
                }
            }
            return stays;
        }

        /// <summary>
        /// 滞在履歴の読み込み
        /// </summary>
        /// <param name="num">ナンバー</param>
        /// <returns>入場と退場の組(滞在中：退場 null)の一覧(古い順)</returns>
        public static List<(LogInfo Enter, LogInfo Exit)> LoadStayHistory(NumberInfo num)
        {
            var stays = new List<(LogInfo Enter, LogInfo Exit)>();
            foreach (var info in Load(true, DateTime.MinValue, DateTime.MaxValue))
            {
                if (!NumberFunc.Verify(num, info.GetNum()))
                {
                    continue;
                }
                if (info.Enter)
                {
                    stays.Add((info, null));
                }
                else if (stays.Count > 0 && stays[stays.Count - 1].Exit == null)
                {
                    // An exit closes the latest open entry; an exit with none open is left out.
                    stays[stays.Count - 1] = (stays[stays.Count - 1].Enter, info);
                }
            }
            return stays;
        }

        /// <summary>
        /// イベント追加
        /// </summary>
        /// <param name="info">イベント情報</param>
        /// <param name="snapshot">撮影画像(なし：null)</param>
        public static void Add(LogInfo info, Bitmap snapshot)
        {
            lock (SyncObject)
            {
                var file = DayFile(info.Time);
                var infos = ReadFile(file);
                infos.Add(info);
                WriteFile(file, infos);
                if (snapshot != null)
                {
                    var snap = SnapshotFile(info.Time, info.Gate);
                    Directory.CreateDirectory(Path.GetDirectoryName(snap));
                    snapshot.Save(snap, ImageFormat.Jpeg);
                }
                Prune();
            }
        }

        /// <summary>
        /// 保存件数を超えた古いイベントを撮影画像とともに削除
        /// </summary>
        private static void Prune()
        {
            var files = GetDayFiles();
            var total = 0;
            foreach (var (_, file) in files)
            {
                var write = File.GetLastWriteTimeUtc(file);
                if (!FileCounts.TryGetValue(file, out var fc) || fc.write != write)
                {
                    FileCounts[file] = fc = (write, ReadFile(file).Count);
                }
                total += fc.count;
            }

            var over = total - AplSet.Xd.EventLogMax;
            foreach (var (day, file) in files)
            {
                if (over <= 0)
                {
                    break;
                }
                var infos = ReadFile(file).OrderBy(i => i.Time).ToList();
                var removes = infos.Take(over).ToList();
                foreach (var info in removes)
                {
                    File.Delete(SnapshotFile(info.Time, info.Gate));
                }
                over -= removes.Count;
                if (removes.Count == infos.Count)
                {
                    File.Delete(file);
                    FileCounts.Remove(file);
                    var snapDir = Path.Combine(SnapshotDir, $"{day:yyyyMMdd}");
                    if (Directory.Exists(snapDir))
                    {
                        Directory.Delete(snapDir, true);
                    }
                }
                else
                {
                    WriteFile(file, infos.Skip(removes.Count).ToList());
                }
            }
        }

        /// <summary>
        /// イベント更新(ナンバー修正)
        /// </summary>
        /// <param name="info">イベント情報(日時とゲートで特定)</param>
        public static void Update(LogInfo info)
        {
            lock (SyncObject)
            {
                var file = DayFile(info.Time);
                var infos = ReadFile(file);
                var key = Key(info.Time, info.Gate);
                var idx = infos.FindIndex(i => Key(i.Time, i.Gate) == key);
                if (idx >= 0)
                {
                    infos[idx] = info;
                    WriteFile(file, infos);
                }
            }
        }
    }
}

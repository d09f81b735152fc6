/*
 * Writes timestamped information, error and exception entries to one CSV text file per day under
 * Log\System in the startup folder, and reads them back filtered by period and kind. The helper
 * methods stamp the entry with DateTime.Now and pass it to Write. Write builds the line
 * "time,kind,message" inside a lock, and write failures go only to debug output. ReadLogs parses
 * the same format with TextFieldParser, so the quoting done by EscapeCsv and the timestamp format
 * must stay readable by that parser.
 */
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LetsNumViewer
{
    public static class SystemLog
    {
        /// <summary>
        /// A single lock is shared by every Write call in the process. It stops concurrent callers
        /// from opening the same day file at once and from mixing their lines.
        /// </summary>
        private static readonly object LogWriteSyncObject = new object();

        /// <summary>
        /// システムログの記録形式
        /// </summary>
        public enum Kind
        {
            /// <summary>
            /// 情報
            /// </summary>
            Information,
            /// <summary>
            /// エラー
            /// </summary>
            Error,
            /// <summary>
            /// 例外
            /// </summary>
            Exception,
        }

        /// <summary>
        /// ReadLogs parses this format back with DateTime.TryParse, so any change must stay
        /// parseable, or those lines are dropped when reading.
        /// </summary>
        const string DtFormat = "yyyy/MM/dd HH:mm:ss.fff";

        /// <summary>
        /// 通知情報
        /// </summary>
        /// <param name="msg"></param>
        public static void WriteInformation(string msg)
        {
            Write(DateTime.Now, Kind.Information, msg);
        }

        /// <summary>
        /// エラー情報
        /// </summary>
        /// <param name="msg"></param>
        public static void WriteError(string msg)
        {
            Write(DateTime.Now, Kind.Error, msg);
        }

        /// <summary>
        /// 例外情報
        /// </summary>
        /// <param name="ex"></param>
        public static void WriteException(Exception ex)
        {
            // The CRLF between message and stack trace makes EscapeCsv quote the field, so the
            // whole exception stays one record.
            Write(DateTime.Now, Kind.Exception, ex.Message + "\r\n" + ex.StackTrace);
        }

        public static void Write(DateTime time, Kind kind, string msg)
        {
            lock (LogWriteSyncObject)
            {
                try
                {
                    var saveDir = Path.Combine(Application.StartupPath, "Log", "System");
                    if (!Directory.Exists(saveDir))
                    {
                        Directory.CreateDirectory(saveDir);
                    }

                    // The file is chosen from the entry's own time, not from the current clock. A
                    // time of 23:59:59.999 goes into that day's file even if it is written after
                    // midnight.
                    var filePath = Path.Combine(saveDir, $"Log_{time.ToString("yyyyMMdd")}.txt");
                    // The file is opened in append mode as UTF-8 and closed after each entry, so
                    // nothing stays buffered between calls.
                    using (var sw = new StreamWriter(filePath, true, System.Text.Encoding.UTF8))
                    {
                        sw.WriteLine($"{time.ToString(DtFormat)},{kind},{EscapeCsv(msg)}");
                    }

                    // The debug echo happens only after the line was written successfully.
                    CommonFunc.DebugWrite($"[システムログ出力][{kind.ToString()}] {msg}");
                }
                catch (Exception ex)
                {
                    // A failure to create the folder or write the file is never passed to the
                    // caller, so logging cannot stop the calling code.
                    CommonFunc.DebugWrite(ex);
                }
            }
        }

        /// <summary>
        /// Only the message field needs escaping, because the time and kind never contain commas or
        /// quotes. A field with a comma, quote or LF is wrapped in quotes with inner quotes
        /// doubled, so a"b,c becomes "a""b,c".
        /// </summary>
        private static string EscapeCsv(string str)
        {
            if (str.Contains(",") || str.Contains("\"") || str.Contains("\n"))
            {
                str = str.Replace("\"", "\"\"");
                return $"\"{str}\"";
            }
            return str;
        }

        /// <summary>
        /// 指定期間のシステムログを取得
        /// </summary>
        /// <param name="dtAll">日時すべて</param>
        /// <param name="dtStart">開始日時</param>
        /// <param name="dtEnd">終了日時</param>
        /// <param name="fKind">システムログ種別</param>
        /// <returns></returns>
        public static List<(DateTime time, Kind kind, string text)> ReadLogs(
            bool dtAll,
            DateTime dtStart,
            DateTime dtEnd,
            Kind? fKind)
        {
            var logs = new List<(DateTime time, Kind kind, string text)>();

            var dir = Path.Combine(Application.StartupPath, "Log", "System");
            // In all mode every Log_*.txt file is read in directory order, and none before the
            // folder exists. Otherwise one name is built per calendar day from start to end and
            // only existing files are kept. A start at 10:00 and an end at 09:00 two days later
            // gives Days=2, Range(0,3) and three names. An end on any day before the start gives
            // count 0 and no files.
            var files = dtAll ?
                (Directory.Exists(dir) ? Directory.GetFiles(dir, "Log_*.txt") : new string[0]) :
                Enumerable.Range(0, Math.Max(0, (dtEnd.Date - dtStart.Date).Days + 1))
                .Select(d => Path.Combine(dir, $"Log_{dtStart.Date.AddDays(d):yyyyMMdd}.txt"))
                .Where(File.Exists);

            foreach (var file in files)
            {
                try
                {
                    using (var parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(file, Encoding.UTF8))
                    {
                        parser.TextFieldType = FieldType.Delimited;
                        parser.SetDelimiters(",");
                        while (!parser.EndOfData)
                        {
                            try
                            {
                                var fields = parser.ReadFields();
                                // Lines with fewer than three fields, an unparsable time or an
                                // unknown kind are skipped without notice.
                                if (fields != null && fields.Length >= 3 &&
                                    DateTime.TryParse(fields[0], out var dt) &&
                                    Enum.TryParse<Kind>(fields[1], out var kind))
                                {
                                    // A null fKind or (Kind)(-1) means every kind. The time check
                                    // uses the full date and time, so entries in the first and
                                    // last day files outside dtStart and dtEnd are dropped.
                                    if ((fKind == null || (Kind)(-1) == fKind.Value || kind == fKind.Value) &&
                                        (dtAll || (dt >= dtStart && dt <= dtEnd)))
                                    {
                                        logs.Add((dt, kind, fields[2]));
                                    }
                                }
                            }
                            catch { } // 個別行の破損は無視
                        }
                    }
                }
                catch { } // ファイルごと読めなくても無視
            }

            // Entries come out in file order and then line order, with no sorting.
            return logs;
        }
    }
}

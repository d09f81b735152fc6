/*
 * Keeps the viewer's settings in one shared static instance, Xd. Xd is filled from an XML file
 * next to the executable and written back with XmlSerializer. Initialize should run first: it
 * tries LoadSetting and, if the file is missing or can't be read, replaces Xd with defaults, tells
 * the user and saves them at once. Callers then read and change Xd directly and call SaveSetting,
 * which serializes under a lock; ExportSetting copies the saved file as it stands. The nested
 * classes and enums define the serialized shape, and the static helpers at the end look up camera
 * names, a gate's entry flag and the stay-time base from Xd.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace LetsNumViewer
{
    /// <summary>
    /// アプリケーション設定
    /// </summary>
    public static class AplSet
    {
        /// <summary>イベントログ保存件数の下限</summary>
        public const int EventLogMaxLimitLow = 1000;
        /// <summary>イベントログ保存件数の上限</summary>
        public const int EventLogMaxLimitUp = 99999999;

        /// <summary>
        /// 初期化
        /// </summary>
        public static void Initialize()
        {
            // LoadSetting returns false both when the file doesn't exist and when reading it
            // failed. In the second case the user has already seen the load error, so two dialogs
            // appear before SaveSetting below overwrites the unreadable file.
            if (LoadSetting() == false) {
                SetDefault();
                MessageBox.Show("設定は初期化されました。", AplName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                SaveSetting();
            }
        }

        /// <summary>初期値の設定</summary>
        private static void SetDefault()
        {
            // A fresh XMLData carries the field initializers (for example EventLogMax 10000000,
            // CamViewMode 8, StayDays 1) but an empty column-width list. The twelve widths are
            // therefore filled in here, and they apply only on reset, not to a loaded file that
            // lacks them.
            Xd = new XMLData();

            Xd.EventListViewColumnWidths = new List<int> {
                150, 50, 100, 60, 60, 40, 60, 80, 80, 150, 100, 400
            };
        }

        //------------------------------------------------------------

        /// <summary>アプリケーション名</summary>
        public static readonly string AplName = Application.ProductName;
        /// <summary>設定ファイル名</summary>
        private static readonly string XmlFile = Path.Combine(Application.StartupPath, "AplSet.xml");

        /// <summary>XMLデータ保存構造インスタンス</summary>
        public static XMLData Xd = new XMLData();

        /// <summary>アラート最大数</summary>
        public static int AlertMax = 50;

        /// <summary>ゲート最大数</summary>
        public static int GateMax = 30;

        /// <summary>設定ファイル保存と使用データの同期</summary>
        private static readonly object SaveSyncObject = new object();

        /// <summary>
        /// XMLファイルからのデータ読み込み
        /// </summary>
        public static bool LoadSetting()
        {
            // Xd is replaced only after a successful read, so a failed load leaves the current
            // values in place.
            if (File.Exists(XmlFile) == true) {
                var xd = LoadSettingData();
                if (xd != null) {
                    Xd = xd;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// XMLファイルからのデータ取得
        /// </summary>
        /// <returns>XMLデータ(失敗：null)</returns>
        public static XMLData LoadSettingData() => LoadSettingData(XmlFile);

        /// <summary>
        /// XMLファイルからのデータ取得
        /// </summary>
        /// <param name="file">ファイル名</param>
        /// <returns>XMLデータ(失敗：null)</returns>
        public static XMLData LoadSettingData(string file)
        {
            XMLData xd = null;
            try {
                // PreserveWhitespace keeps whitespace-only text so string settings come back as
                // written. A null XmlResolver stops Load from fetching external DTDs or entities
                // that the document refers to.
                var xdoc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
                xdoc.Load(file);
                // Deserializing from the root element through an XmlNodeReader means the file is
                // fully parsed before XmlSerializer sees it. Any parse or type error lands in the
                // catch below.
                using (var nr = new XmlNodeReader(xdoc.DocumentElement)) {
                    var serializer = new XmlSerializer(typeof(XMLData));
                    xd = (XMLData)serializer.Deserialize(nr);
                }
                return xd;
            } catch (Exception e) {
                // Every failure, including a missing file when a path is passed directly, is
                // reported in a dialog and turned into a null result, so callers only need a null
                // check.
                MessageBox.Show("設定ファイルの読み込みに失敗しました。\r\n" + e.Message, AplName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// XMLファイルへのデータ保存(現在値)
        /// </summary>
        public static bool SaveSetting()
        {
            // The lock makes concurrent saves run one after another, so two threads never write
            // the file at the same time. It doesn't cover reads or changes of Xd made elsewhere.
            lock (SaveSyncObject) {
                try {
                    // FileMode.Create truncates an existing file or creates a new one, so the
                    // whole document is rewritten from the current Xd on every save.
                    using (var stream = new FileStream(XmlFile, FileMode.Create)) {
                        var serializer = new XmlSerializer(typeof(XMLData));
                        serializer.Serialize(stream, Xd);
                        stream.Close();
                    }
                    return true;
                } catch (Exception e) {
                    // Errors are shown to the user and reported as a false result rather than
                    // rethrown.
                    MessageBox.Show("設定保存に失敗しました。\r\n" + e.Message, AplName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return false;
        }

        /// <summary>
        /// XMLファイルへのデータ保存
        /// </summary>
        /// <param name="xd">XMLデータ</param>
        public static bool SaveSetting(XMLData xd)
        {
            // Xd is replaced before writing, so the new settings are in effect in memory even when
            // the save returns false.
            Xd = xd;
            return SaveSetting();
        }

        /// <summary>
        /// 設定ファイルのエクスポート
        /// </summary>
        /// <param name="file">エクスポートファイル</param>
        public static void ExportSetting(string file)
        {
            // Copies the file last written to disk, not the current Xd, so unsaved changes aren't
            // exported. File.Copy overwrites an existing target, and its exceptions, such as a
            // missing source, reach the caller.
            File.Copy(XmlFile, file, true);
        }

        /// <summary>
        /// XMLデータ保存構造
        /// </summary>
        public class XMLData
        {
            /// <summary>EventListView列幅</summary>
            public List<int> EventListViewColumnWidths = new List<int>();

            /// <summary>メイン画面の最大化</summary>
            public bool FormMaximized;
            /// <summary>自動ログインユーザーID</summary>
            public string AutoLoginUid = "";
            /// <summary>カメラ画面の分割方法</summary>
            public int CamViewMode = 8;
            /// <summary>カメラ画面の分割戻し方法</summary>
            public int CamViewSplitBack = 8;
            /// <summary>カメラ画面の選択位置</summary>
            public int CamViewSelectIdx;
            /// <summary>アラート一覧</summary>
            public List<AlertSet> Alerts = new List<AlertSet>();
            /// <summary>滞在保持日数</summary>
            public int StayDays = 1;
            /// <summary>滞在保持日数の起点の時刻</summary>
            public DateTime StayTime = new DateTime(2000, 1, 1, 0, 0, 0);
            /// <summary>滞在クリア設定</summary>
            public StayClearSet StayClear = new StayClearSet();
            /// <summary>ゲート一覧</summary>
            public List<GateSet> Gates = new List<GateSet>();
            /// <summary>認証設定</summary>
            public VerifySet Verify = new VerifySet();
            /// <summary>カメラ接続一覧</summary>
            public List<CameraConnectSet> CamCons = new List<CameraConnectSet>();
            /// <summary>イベントログ保存件数</summary>
            public int EventLogMax = 10000000;
            /// <summary>滞在クリア前回時刻</summary>
            public DateTime StayClearLastTime = DateTime.MinValue;
        }

        /// <summary>
        /// ゲート
        /// </summary>
        public class GateSet
        {
            /// <summary>ゲート名</summary>
            public string Name = "";
            /// <summary>入場</summary>
            public bool Enter = true;
            /// <summary>カメラ(CH)番号</summary>
            public int Ch = 1;
            /// <summary>ゲートエリア</summary>
            public Rectangle Area = Rectangle.Empty;
            /// <summary>方向</summary>
            public GateDirection Direction = GateDirection.All;
        }

        /// <summary>
        /// ゲートの通過方向(フラグ)
        /// </summary>
        [Flags]
        public enum GateDirection
        {
            /// <summary>無効</summary>
            None = 0,
            /// <summary>右上</summary>
            RightUp = 0x00000001,
            /// <summary>左上</summary>
            LeftUp = 0x00000002,
            /// <summary>左下</summary>
            LeftDown = 0x00000004,
            /// <summary>右下</summary>
            RightDown = 0x00000008,
            /// <summary>すべて</summary>
            All = 0x0000000F,
        }

        /// <summary>
        /// アラート設定
        /// </summary>
        public class AlertSet : ICloneable
        {
            /// <summary>アラート名称</summary>
            public string Name = "";
            /// <summary>アラートの種類</summary>
            public AlertType Type;
            /// <summary>ゲート名称</summary>
            public string Gate = "";
            /// <summary>属性</summary>
            public string Kind = "";
            /// <summary>滞在時間数値</summary>
            public int StayValue = 1;
            /// <summary>滞在時間単位</summary>
            public AlertStayUnit StayUnit = AlertStayUnit.Hour;
            /// <summary>ダイアログ</summary>
            public AlertDlgSet Dlg = new AlertDlgSet();
            /// <summary>HTTP</summary>
            public AlertHttpSet Http = new AlertHttpSet();
            /// <summary>TCP</summary>
            public AlertTcpSet Tcp = new AlertTcpSet();

            /// <summary>
            /// MemberwiseClone copies the value fields and shares the immutable strings. The three
            /// nested settings objects are then replaced by their own clones, so editing the copy's
            /// Dlg, Http or Tcp leaves the original untouched.
            /// </summary>
            public object Clone()
            {
                var a = (AlertSet)this.MemberwiseClone();
                a.Dlg = (AlertDlgSet)this.Dlg.Clone();
                a.Http = (AlertHttpSet)this.Http.Clone();
                a.Tcp = (AlertTcpSet)this.Tcp.Clone();
                return a;
            }

            /// <summary>指定した単位をセカンド単位を算出</summary>
            public int StaySeconds {
                // Converts StayValue to seconds by unit: 2 with Hour gives 2*60*60 = 7200, and 3
                // with Day gives 3*24*60*60 = 259200.
                get {
                    switch (this.StayUnit) {
                    case AlertStayUnit.Minute: return (this.StayValue * 60);
                    case AlertStayUnit.Hour: return (this.StayValue * 60 * 60);
                    case AlertStayUnit.Day: return (this.StayValue * 24 * 60 * 60);
                    }
                    // Reached only by an enum value outside the three named units, which is then
                    // treated as minutes.
                    return (this.StayValue * 60);
                }
            }
        }

        /// <summary>
        /// アラートの種類
        /// </summary>
        public enum AlertType
        {
            /// <summary>ゲート通過</summary>
            GatePassed,
            /// <summary>長時間滞在</summary>
            LongStay,
        }

        /// <summary>
        /// アラートの滞在時間単位
        /// </summary>
        public enum AlertStayUnit
        {
            /// <summary>分</summary>
            Minute,
            /// <summary>時</summary>
            Hour,
            /// <summary>日</summary>
            Day,
        }

        /// <summary>
        /// アラート設定：ダイアログ
        /// </summary>
        public class AlertDlgSet : ICloneable
        {
            /// <summary>有効</summary>
            public bool Valid;
            /// <summary>通知時間(S)</summary>
            public int Time = 10;
            /// <summary>サウンド有効</summary>
            public bool Sound;
            /// <summary>サウンド連続再生</summary>
            public bool SoundRepeat;
            /// <summary>サウンド連番(1～)</summary>
            public int SoundNum = 1;
            /// <summary>サウンドファイル名</summary>
            public string SoundFile = "";
            /// <summary>メッセージ</summary>
            public string Msg = "";

            /// <summary>
            /// All fields are values or strings, so a shallow copy is already independent of the
            /// original.
            /// </summary>
            public object Clone() => this.MemberwiseClone();
        }

        /// <summary>
        /// アラート設定：TCP
        /// </summary>
        public class AlertTcpSet : ICloneable
        {
            /// <summary>有効</summary>
            public bool Valid;
            /// <summary>接続先ホスト</summary>
            public string Host = "";
            /// <summary>接続先ポート</summary>
            public int Port;
            /// <summary>電文の種類</summary>
            public AlertTcpMessageType MessageType;
            /// <summary>電文文字列(UTF-8)</summary>
            public string TextUtf = "";
            /// <summary>電文文字列(HEX)</summary>
            public string TextHex = "";

            /// <summary>
            /// All fields are values, strings or an enum, so a shallow copy needs no further work.
            /// </summary>
            public object Clone() => this.MemberwiseClone();
        }

        /// <summary>
        /// 電文の種類
        /// </summary>
        public enum AlertTcpMessageType
        {
            /// <summary>UTF-8</summary>
            Utf8,
            /// <summary>HEX</summary>
            Hex,
        }

        /// <summary>
        /// アラート設定：HTTP
        /// </summary>
        public class AlertHttpSet : ICloneable
        {
            /// <summary>有効</summary>
            public bool Valid;
            /// <summary>メソッド</summary>
            public AlertHttpMethod Method = AlertHttpMethod.POST;
            /// <summary>リクエストURL</summary>
            public string Url = "";
            /// <summary>認証タイプ</summary>
            public AlertHttpAuth Auth;
            /// <summary>ユーザー名</summary>
            public string User = "";
            /// <summary>パスワード</summary>
            public string Pass = "";
            /// <summary>ヘッダー</summary>
            public List<(string Name, string Value)> Heads = new List<(string Name, string Value)>();
            /// <summary>クエリ</summary>
            public List<(string Name, string Value)> Querys = new List<(string Name, string Value)>();
            /// <summary>リクエストコンテンツタイプ</summary>
            public AlertHttpContentType ContentType;
            /// <summary>ボディテキスト</summary>
            public string Text = "";
            /// <summary>ボディフォーム(url)</summary>
            public List<AlertHttpForm> UrlForms = new List<AlertHttpForm>();
            /// <summary>ボディフォーム(multi)</summary>
            public List<AlertHttpForm> MultiForms = new List<AlertHttpForm>();
            /// <summary>本文にBase64エンコードされた撮影画像を付加する</summary>
            public bool Snapshot;
            /// <summary>本文に付加するBase64エンコードされた撮影画像のJSONデータのキー</summary>
            public string SnapshotKey = "image";

            /// <summary>
            /// The header and query lists are copied into new lists, which is enough because their
            /// tuple items are values. The form entries are objects, so each one is cloned on its
            /// own.
            /// </summary>
            public object Clone()
            {
                var a = (AlertHttpSet)this.MemberwiseClone();
                a.Heads = new List<(string Name, string Value)>(this.Heads);
                a.Querys = new List<(string Name, string Value)>(this.Querys);
                a.UrlForms = this.UrlForms.Select(x => (AlertHttpForm)x.Clone()).ToList();
                a.MultiForms = this.MultiForms.Select(x => (AlertHttpForm)x.Clone()).ToList();
                return a;
            }
        }

        /// <summary>
        /// HTTPのメソッド
        /// </summary>
        public enum AlertHttpMethod
        {
            /// <summary>GET</summary>
            GET,
            /// <summary>POST</summary>
            POST,
            /// <summary>PUT</summary>
            PUT,
        }

        /// <summary>
        /// HTTPの認証タイプ
        /// </summary>
        public enum AlertHttpAuth
        {
            /// <summary>認証なし</summary>
            None,
            /// <summary>認証タイプ:BASIC</summary>
            Basic,
            /// <summary>認証タイプ:DIGEST</summary>
            Digest,
        }

        /// <summary>
        /// HTTPのリクエストコンテンツのタイプ
        /// </summary>
        public enum AlertHttpContentType
        {
            /// <summary>JSON</summary>
            Json,
            /// <summary>x-www-form-urlencoded</summary>
            FormUrlEncoded,
            /// <summary>form-data</summary>
            FormData,
        }

        /// <summary>
        /// HTTPのボディフォーム
        /// </summary>
        public class AlertHttpForm : ICloneable
        {
            /// <summary>名称</summary>
            public string Name = "";
            /// <summary>値</summary>
            public string Value = "";

            /// <summary>
            /// Name and Value are strings, so changing the copy can't affect the original.
            /// </summary>
            public object Clone() => this.MemberwiseClone();
        }

        /// <summary>
        /// 滞在クリア設定
        /// </summary>
        public class StayClearSet
        {
            /// <summary>有効</summary>
            public bool Valid;
            /// <summary>毎日</summary>
            public bool EveryDay = true;
            /// <summary>曜日</summary>
            public ScheduleDays Days;
            /// <summary>時刻</summary>
            public DateTime Time = new DateTime(2000, 1, 1, 0, 0, 0);
        }

        /// <summary>
        /// クリア曜日(フラグ)
        /// </summary>
        [Flags]
        public enum ScheduleDays
        {
            /// <summary>
            /// Each day is one bit, with Sunday lowest. Weekday is Monday through Friday
            /// (0x02+0x04+0x08+0x10+0x20 = 0x3E), Weekend is Sunday plus Saturday (0x01+0x40 =
            /// 0x41), and EveryDay sets all seven bits (0x7F). These combined values can therefore
            /// be tested with HasFlag or a bitwise AND.
            /// </summary>
            None     = 0x00000000,
            Sunday   = 0x00000001,
            Monday   = 0x00000002,
            Tuesday  = 0x00000004,
            Wednesday= 0x00000008,
            Thursday = 0x00000010,
            Friday   = 0x00000020,
            Saturday = 0x00000040,
            Weekday  = 0x0000003E,
            Weekend  = 0x00000041,
            EveryDay = 0x0000007F,
        }

        /// <summary>
        /// 認証設定
        /// </summary>
        public class VerifySet
        {
            /// <summary>地域識別を行う</summary>
            public bool Region = true;
            /// <summary>分類番号を確認する</summary>
            public bool Class = true;
            /// <summary>ひらがな・カナ表記を確認する</summary>
            public bool Kana = true;
            /// <summary>認証ごとの無効時間(秒)</summary>
            public int RcgInvalidTime = 30;
        }

        /// <summary>
        /// カメラの接続先情報
        /// </summary>
        public class CameraConnectSet
        {
            /// <summary>カメラの名称</summary>
            public string Name = "";
            /// <summary>接続先IPアドレス</summary>
            public string IP = "";
            /// <summary>接続先Webポート番号</summary>
            public int WebPort = 80;
            /// <summary>接続先RTSPポート番号</summary>
            public int RtspPort = 554;
            /// <summary>ストリーム名</summary>
            public string Stream = "stream1";
            /// <summary>ログインユーザー名</summary>
            public string User = "";
            /// <summary>ログインパスワード</summary>
            public string Pass = "";

            /// <summary>
            /// Builds a field-by-field copy. The strings are shared but immutable, so changes to
            /// the copy never reach the original.
            /// </summary>
            public CameraConnectSet Clone() => new CameraConnectSet {
                Name = Name,
                IP = IP,
                WebPort = WebPort,
                RtspPort = RtspPort,
                Stream = Stream,
                User = User,
                Pass = Pass,
            };
        }

        /// <summary>
        /// カメラの名称を取得する
        /// </summary>
        /// <param name="ch">カメラ(CH)番号</param>
        /// <returns>カメラの名称(存在しない場合:空文字)</returns>
        public static string GetCameraName(int ch)
        {
            // A null camera list yields an empty name rather than an exception.
            if (Xd.CamCons == null) {
                return "";
            }
            // Camera numbers are 1-based: ch 1 reads CamCons[0]. A ch of 0, a negative ch or one
            // past the list count returns an empty string.
            int idx = ch - 1;
            if (idx < 0 || idx >= Xd.CamCons.Count) {
                return "";
            }
            // A camera entry whose Name is null also returns an empty string.
            return Xd.CamCons[idx].Name ?? "";
        }

        /// <summary>
        /// ゲートの入場設定を取得する
        /// </summary>
        /// <param name="name">ゲート名</param>
        /// <returns>入場設定(存在しない場合:false)</returns>
        public static bool GetGateEnter(string name)
        {
            bool ret = false;
            // The first gate whose name matches exactly, case-sensitive, decides the result. Later
            // gates with the same name are ignored, and no match gives false.
            foreach (var item in Xd.Gates) {
                if (item.Name.Equals(name)) {
                    ret = item.Enter;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 滞在保持日数の起点の時刻(状況確認で使用する滞在保持日数の起点の時刻)を取得する
        /// 例：現在の時刻が10/27 12:00、起点の時刻が10:00、滞在保持日数が1の場合、取得される時刻は10/27 10:00となる
        /// 例：現在の時刻が10/27 08:00、起点の時刻が10:00、滞在保持日数が1の場合、取得される時刻は10/26 10:00となる
        /// </summary>
        /// <param name="tm">現在の時刻</param>
        public static DateTime GetStayCalcBase(DateTime tm)
        {
            // Only the time of day of StayTime is used; its stored date is ignored. dt starts as
            // the current day's date at that time.
            DateTime dt = tm.Date.Add(Xd.StayTime.TimeOfDay);
            // If the current time is still before today's start time, the current period began
            // yesterday, so the base moves back one day.
            if (tm < dt) {
                dt = dt.AddDays(-1);
            }
            // Each retention day beyond the first moves the base one more day back. With StayDays
            // 2, a current time of 12:00 on day D and a start time of 10:00, dt is D 10:00 and the
            // result is D-1 10:00. StayDays 1 leaves dt unchanged, and StayDays 0 moves it one day
            // forward.
            return dt.AddDays(1 - Xd.StayDays);
        }
    }
}

/*
 * Runs one camera channel end to end: a low-priority reader thread opens an RTSP stream through
 * FFMpegFunc. Its decode callback copies each frame into a shared bitmap and a short timestamped
 * history, and its metadata callback parses plate detections from XML into tracks keyed by object
 * id. A background loop every 100 ms ages tracks out, and a track is confirmed once its movement
 * direction matches a gate it overlapped, which sends one notification with its best frame.
 * Painting reads only clones. Every stop path sets ProcNewFrameThreadStop and waits for
 * ProcNewFrameThreadStopped before a new reader starts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using FFMpegWrap;
using static FFMpegWrap.FFMpegFunc;

namespace LetsNumViewer
{
    /// <summary>
    /// Fill-docked view for one channel: Idx is the zero-based position in the camera list and in
    /// AplSet.Xd.CamCons, while Ch is the one-based number that gates and labels are matched
    /// against.
    /// </summary>
    public class CamViewControl : Control
    {
        public int Idx;
        /// <summary>
        /// One-based channel number; for example Idx 0 gives Ch 1, which is the value compared with
        /// each gate's Ch and shown as "CH1".
        /// </summary>
        public int Ch { get { return Idx + 1; } }
        private bool _Selected = false;
        public bool Selected
        {
            get { return _Selected; }
            // Repaints only when the value really changes, so setting the same selection
            // repeatedly causes no redraw.
            set
            {
                if (_Selected == value)
                { return; }
                _Selected = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Handler supplied by the owner at construction; it is raised after the base double-click
        /// processing with this control as sender.
        /// </summary>
        readonly EventHandler EvtDoubleClick;
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            EvtDoubleClick?.Invoke(this, e);
        }

        private bool _DoConnect = false;
        public bool DoConnect
        {
            get { return _DoConnect; }
            // Setting false blanks the view with the "no image" text and drops the current frame;
            // setting true clears that state so frames or the connecting text can show.
            set
            {
                _DoConnect = value;
                ShowNoImage(!_DoConnect);
            }
        }

        /// <summary>
        /// スレッド変数
        /// </summary>
        // フレーム読込スレッド
        private Thread ThreadProcNewFrame;
        /// <summary>
        /// RTSP address built by ConnectCamAsync and read by the open thread; it stays empty until
        /// a valid camera entry has been configured.
        /// </summary>
        private string FFMpegFile = "";
        /// <summary>
        /// Stop handshake with the reader thread: callers set Stop to true and then poll Stopped,
        /// which the thread sets only after its retry loop has fully ended. Both start as true so a
        /// wait before any thread has run returns at once.
        /// </summary>
        private volatile bool ProcNewFrameThreadStop = true;
        private volatile bool ProcNewFrameThreadStopped = true;
        // スレッドFFMpegFileOpenThread戻り値
        private int FFMpegFileOpenThreadRet;
        // スレッドFFMpegFileOpenThread完了
        private volatile bool FFMpegFileOpenThreadDone = true;
        /// <summary>
        /// The open the reader still waits for, under FFMpegFileOpenLock. An open given up after ten
        /// seconds or on a stop is no longer this one, so it reports nothing to a later pass and
        /// closes its own source when it returns.
        /// </summary>
        private FFMpegFunc FFMpegFileOpening;
        private readonly object FFMpegFileOpenLock = new object();
        // 初フレーム取得済み
        private volatile bool GotFirstFrame = false;

        // 外部制御用変数
        private bool CameraConnect = false;         // カメラ接続ON/OFF使用中はUIへ操作不可とする
        /// <summary>
        /// Set when a stream loss is first seen so the loss is logged and timed only once, and so
        /// repeated open failures during reconnect attempts are not logged again; the first decoded
        /// frame clears it.
        /// </summary>
        private bool IpCamDisconnected = false;     // カメラ切断フラグ
        /// <summary>
        /// 映像バッファ変数
        /// </summary>
        // 最新フレーム画像
        private readonly object FrameLock = new object();
        /// <summary>
        /// Latest decoded frame, written by the decoder callback and read by painting, snapshots
        /// and notifications; every access must hold FrameLock because GDI+ bitmaps cannot be used
        /// from two threads at once.
        /// </summary>
        private Bitmap FrameBuffer = null;
        /// <summary>
        /// Interlocked guard with values 0 and 1 so that only one reconnect runs at a time; the
        /// reader thread sets it to 1 before starting ReconnectCameraAsync, which resets it to 0
        /// when done.
        /// </summary>
        private int ReConnecting = 0;
        /// <summary>
        /// Counts connect and disconnect calls, so a reconnect sees one made while it waits.
        /// </summary>
        private int ConnectRequests = 0;
        /// <summary>
        /// Size of the last decoded frame; metadata parsing and overlay scaling both depend on it,
        /// and zero means no frame has arrived yet, in which case metadata is ignored.
        /// </summary>
        private volatile int FrameWidth = 0;
        private volatile int FrameHeight = 0;
        /// <summary>
        /// Upper bound on buffered frame clones; at 30 frames per second 65 entries cover a little
        /// over two seconds, and the oldest clone is disposed when the list grows past this.
        /// </summary>
        private const int MaxFrameHistory = 65;
        /// <summary>
        /// Timestamp of the last accepted metadata message; -1 means none yet, which makes the
        /// first message never count as a duplicate.
        /// </summary>
        private double LastMetadataTs = -1;

        /// <summary>
        /// Result of one parsed metadata message: all plate detections that carried a plate number,
        /// a bounding box and an object id.
        /// </summary>
        class MetadataFrame
        {
            public List<Detection> Detections = new List<Detection>();
        }
        /// <summary>
        /// One plate reading in image pixel coordinates; SnapshotFrame is a temporary clone of the
        /// frame nearest in time, owned and disposed by OnMetadata after tracks are updated.
        /// </summary>
        class Detection
        {
            public DateTime UtcTime;
            public string Plate;
            public float Likelihood;
            public int ObjectId;
            public Rectangle Rect;
            public Bitmap SnapshotFrame;
        }

        /// <summary>
        /// State of one tracked vehicle across metadata messages, kept in Tracks and mutated only
        /// under TrackLock; it also travels with the PlateConfirmed event.
        /// </summary>
        public class PlateTrack
        {
            public string PlateNumber;
            public int ObjectId;
            public float BestLikelihood;

            /// <summary>
            /// Stopwatch timestamps, not DateTime ticks; they are compared through
            /// LocalElapsedTime, which divides by Stopwatch.Frequency.
            /// </summary>
            public long FirstSeenTick;          // 初回検出ティック
            public long LastDetectedTick;       // 最終検出ティック

            public Rectangle LastRect;          // 最終矩形
            /// <summary>
            /// Center of the first rectangle seen; together with EndPoint it gives the direction
            /// used to match gates, and a merge can move it to an earlier track's start.
            /// </summary>
            public Point StartPoint;
            /// <summary>
            /// Center of the latest rectangle, recomputed on each read, so it always follows
            /// LastRect.
            /// </summary>
            public Point EndPoint => new Point(
                LastRect.X + LastRect.Width / 2,
                LastRect.Y + LastRect.Height / 2);
            /// <summary>
            /// Gate chosen at confirmation; it stays null while the track is still Tracking or ends
            /// Lost.
            /// </summary>
            public AplSet.GateSet MatchedGate;
            public bool IsActive;               // 現在フレーム内で検出中
            public TrackState State;
            // 通知済みフラグ
            public bool Notified;
            // 履歴（軌跡描画用）
            public Queue<(long tick, Rectangle rect)> History
                = new Queue<(long, Rectangle)>();
            /// <summary>
            /// Gates of this channel whose area the track's rectangles have touched, unique by gate
            /// name and in first-touch order, so the earliest matching gate wins during
            /// confirmation.
            /// </summary>
            public List<AplSet.GateSet> PassedGates
                = new List<AplSet.GateSet>();
            /// <summary>
            /// Clone of the frame from the reading with the highest likelihood; the track owns it
            /// and it is disposed when replaced, merged away or when the track is removed.
            /// </summary>
            public Bitmap BestFrame;    // 通知用
            public Rectangle BestRect;  // 最大確度矩形
            public DateTime BestTime;
        }
        /// <summary>
        /// Copy of a track's drawable fields, rebuilt on every decoded frame so OnPaint never
        /// touches Tracks or TrackLock; its lists are new collections, so later track changes do
        /// not reach it.
        /// </summary>
        private class OverlayTrack
        {
            public string PlateNumber;
            public int ObjectId;
            public float BestLikelihood;

            public long LastDetectedTick;
            public Rectangle LastRect;

            public bool IsActive;
            public TrackState State;

            public List<AplSet.GateSet> PassedGates = new List<AplSet.GateSet>();
            public Queue<(long tick, Rectangle rect)> History = new Queue<(long, Rectangle)>();
        }
        /// <summary>
        /// Pairs a decoder timestamp with its own frame clone so a metadata message can fetch the
        /// picture closest to its time.
        /// </summary>
        private class FrameSnapshot
        {
            public double Ts;
            public Bitmap Frame;
        }

        /// <summary>
        /// A track starts in Tracking and moves only from Tracking to Confirmed or to Lost; no code
        /// path returns it to Tracking.
        /// </summary>
        public enum TrackState
        {
            Tracking,   // 追跡中
            Confirmed,  // 確定
            Lost        // 見失い
        }
        /// <summary>
        /// Live tracks keyed by metadata object id; a merge can remove an entry and keep the
        /// surviving track under its own id.
        /// </summary>
        private Dictionary<int, PlateTrack> Tracks
            = new Dictionary<int, PlateTrack>();
        private readonly object TrackLock = new object();

        // 最前面に表示されるトラック群の複写
        private List<OverlayTrack> OverlayTracks =
            new List<OverlayTrack>();

        // スレッド同期用
        private readonly object OverlayLock = new object();
        /// <summary>
        /// 画像表示
        /// </summary>
        private readonly Font OverlayFont = new Font(
            "Arial",
            14,
            FontStyle.Bold);
        /// <summary>
        /// Seconds without a detection after which UpdateTracks turns a track inactive.
        /// </summary>
        private const float ElapseTime = 2.0f;
        /// <summary>
        /// Raised on the UI thread with a bitmap the handler receives as its own, plus the
        /// confirmed track.
        /// </summary>
        public event Action<CamViewControl, Bitmap, PlateTrack> PlateConfirmed;

        private DateTime NoSignalStartTime = DateTime.MinValue;
        /// <summary>
        /// True once five seconds have passed since a stream loss was first detected; connecting or
        /// the first decoded frame resets the start time and so clears the alert.
        /// </summary>
        public bool NoSignalAlert
        {
            get
            {
                if (NoSignalStartTime != DateTime.MinValue)
                {
                    return (DateTime.Now - NoSignalStartTime).TotalSeconds >= 5;
                }
                else
                {
                    return false;
                }
            }
        }
        // 履歴
        private readonly List<FrameSnapshot> FrameHistory = new List<FrameSnapshot>();
        /// <summary>
        /// Guards FrameHistory, which the decoder callback appends to and the metadata callback
        /// searches.
        /// </summary>
        private readonly object FrameHistoryLock = new object();
        /// <summary>
        /// 画像処理
        /// </summary>
        public CamViewControl(int idx, EventHandler evt)
        {
            // User painting with optimized double buffering avoids flicker, since every paint
            // clears to black before drawing the frame.
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);

            DoubleBuffered = true;

            Dock = DockStyle.Fill;
            Margin = Padding.Empty;

            Idx = idx;
            EvtDoubleClick = evt;

            // Starts the track-aging loop that runs for the control's lifetime; Dispose cancels
            // the token, and the pending delay then ends the loop with a cancellation exception
            // inside the task.
            UpdateTracksCts = new CancellationTokenSource();
            _ = Task.Run(async () =>
            {
                var token = UpdateTracksCts.Token;
                while (!token.IsCancellationRequested)
                {
                    // Exceptions are logged and the loop carries on, so one bad pass does not stop
                    // aging and confirmation of tracks.
                    try { SafeUpdateTracks(); }
                    catch (Exception ex) { CommonFunc.ErrLogWrite(ex); }
                    await Task.Delay(100, token);
                }
            }, UpdateTracksCts.Token);
        }
        protected override void Dispose(bool disposing)
        {
            // Stops the reader first and waits for it in a blocking way, so no decode or metadata
            // callback can use the font, timer or frame buffer after they are disposed below.
            if (disposing)
            {
                // スレッド停止フラグを立てる
                ProcNewFrameThreadStop = true;
                // タスクを停止
                DisconnectCamera();
                // タイマーのDispose
                ShowConnectingTimer?.Dispose();
                // UpdateTracks系タスクのキャンセル
                UpdateTracksCts?.Cancel();
                UpdateTracksCts?.Dispose();
                // GDI+リソースのDispose
                OverlayFont?.Dispose();
                // 最前面に表示する画像の保護のためロック
                lock (FrameLock)
                {
                    FrameBuffer?.Dispose();
                    FrameBuffer = null;
                }
                lock (FrameHistoryLock)
                {
                    foreach (var h in FrameHistory)
                    {
                        h.Frame?.Dispose();
                    }
                    FrameHistory.Clear();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// カメラ接続
        /// </summary>
        /// <returns></returns>
        public async Task ConnectCamAsync()
        {
            try
            {
                Interlocked.Increment(ref ConnectRequests);
                // 切断フラグ初期化
                IpCamDisconnected = false;
                NoSignalStartTime = DateTime.MinValue;
                // Without a camera list, with an index outside it, or with a blank IP there is
                // nothing to connect to, so the view falls back to the "no image" state.
                if (AplSet.Xd.CamCons == null ||
                    Idx < 0 || Idx >= AplSet.Xd.CamCons.Count ||
                    string.IsNullOrWhiteSpace(AplSet.Xd.CamCons[Idx].IP))
                {
                    DoConnect = false;
                    CameraConnect = false;
                    ShowConnecting(false);
                    return;
                }
                var camCon = AplSet.Xd.CamCons[Idx];
                // FFMpeg設定
                FFMpegFile = string.Format("rtsp://{0}:{1}@{2}:{3}/{4}",
                camCon.User,
                camCon.Pass,
                camCon.IP,
                camCon.RtspPort,
                camCon.Stream);
                // カメラ接続
                DoConnect = true;
                // CameraConnect acts as an abort flag for the wait below; a disconnect that clears
                // it ends the wait even if no frame ever arrives.
                CameraConnect = true;                       // カメラ接続中
                ShowConnecting(true);                       // 接続中表示ON
                GotFirstFrame = false;
                StartProcNewFrameThread();                  // フレーム読込スレッド開始
                // 初フレーム取得待ち
                while (!GotFirstFrame)
                {
                    if (CameraConnect == false) { break; }  // 自発的カメラ接続中止
                    await Task.Delay(10);
                }
                ShowConnecting(false);                       // 接続中表示OFF
            }
            catch (Exception e)
            {
                await DisconnectCameraAsync();
                CommonFunc.ShowErrMsgBox(e, "");
                return;
            }
        }
        /// <summary>
        /// カメラ切断
        /// </summary>
        /// <returns></returns>
        public async Task DisconnectCameraAsync()
        {
            try
            {
                Interlocked.Increment(ref ConnectRequests);
                // Clears the picture first so the view goes blank at once, even while the reader
                // thread takes time to shut down.
                ClearFrame();                               // 映像消去
                CameraConnect = false;
                ProcNewFrameThreadStop = true;              // フレーム読込スレッド終了指示
                // The reader thread may be blocked for up to about ten seconds in an open or in
                // its retry wait, so this awaits without blocking the UI thread.
                while (!ProcNewFrameThreadStopped)
                {
                    await Task.Delay(10);               // フレーム読込スレッド終了待ち
                }
                ThreadProcNewFrame = null;
                // Clearing tracks and overlays after the reader has stopped means no metadata
                // callback can add to them again, and nothing stale is drawn on the next
                // connection.
                lock (TrackLock)
                {
                    foreach (var t in Tracks.Values)
                    {
                        t.BestFrame?.Dispose();
                    }
                    Tracks.Clear();
                }
                lock (OverlayLock)
                {
                    OverlayTracks.Clear();
                }
            }
            catch (Exception e)
            {
                CommonFunc.ErrLogWrite(e);
            }
        }
        /// <summary>
        /// 緊急切断
        /// </summary>
        private void DisconnectCamera()
        {
            try
            {
                Interlocked.Increment(ref ConnectRequests);
                ProcNewFrameThreadStop = true;          // フレーム読込スレッド終了指示
                while (!ProcNewFrameThreadStopped)
                {
                    Thread.Sleep(10);               // フレーム読込スレッド終了待ち
                }
                ThreadProcNewFrame = null;
                CameraConnect = false;
            }
            catch (Exception e)
            {
                CommonFunc.ErrLogWrite(e);
            }
        }
        /// <summary>
        /// カメラ再接続
        /// </summary>
        /// <returns></returns>
        private async void ReconnectCameraAsync()
        {
            int requests = ConnectRequests;
            try
            {
                if (AplSet.Xd.CamCons == null ||
                    Idx < 0 || Idx >= AplSet.Xd.CamCons.Count ||
                    string.IsNullOrWhiteSpace(AplSet.Xd.CamCons[Idx].IP))
                {
                    DoConnect = false;
                    CameraConnect = false;
                    ShowConnecting(false);
                    Interlocked.Exchange(ref ReConnecting, 0);
                    return;
                }
                // Only the first loss in a series is logged and timed, so NoSignalAlert measures
                // from the original drop rather than from each retry.
                if (IpCamDisconnected == false)
                {
                    LogWrite("ストリーム切断検知");
                    IpCamDisconnected = true;
                    NoSignalStartTime = DateTime.Now;
                }
                // カメラ再接続
                CameraConnect = false;                  // カメラ接続中止
                // This reader is the one that scheduled the reconnect; it is now in its
                // five-second retry wait, which checks this flag every 100 ms and so exits
                // quickly.
                ProcNewFrameThreadStop = true;          // フレーム読込スレッド終了指示
                while (!ProcNewFrameThreadStopped)
                {
                    await Task.Delay(10);           // フレーム読込スレッド終了待ち
                }
                // 待つ間に接続・切断が行われたら、その操作のままにする
                if (requests != ConnectRequests)
                {
                    Interlocked.Exchange(ref ReConnecting, 0);
                    return;
                }
                ThreadProcNewFrame = null;
                CameraConnect = true;                   // カメラ接続中
                ShowConnecting(true);                   // 接続中表示ON
                GotFirstFrame = false;
                StartProcNewFrameThread();              // フレーム読込スレッド開始
                // 初フレーム取得待ち
                while (!GotFirstFrame)
                {
                    if (CameraConnect == false) { break; }  // 自発的カメラ接続中止
                    await Task.Delay(10);
                }
                ShowConnecting(false);                       // 接続中表示OFF
                Interlocked.Exchange(ref ReConnecting, 0);
            }
            catch (Exception e)
            {
                await DisconnectCameraAsync();
                CommonFunc.ShowErrMsgBox(e, "");
                return;
            }
        }
        /// <summary>
        /// 映像受信スレッド開始
        /// </summary>
        private void StartProcNewFrameThread()
        {
            // Clears the stop flag before the thread starts; if it were cleared afterwards, the
            // thread's do-while loop could see a stale true and end after one pass.
            ProcNewFrameThreadStop = false;
            ThreadProcNewFrame = new Thread(ProcNewFrameThread);
            ThreadProcNewFrame.Name = "ProcNewFrameThread";
            ThreadProcNewFrame.Priority = ThreadPriority.Lowest;
            ThreadProcNewFrame.Start();
        }
        /// <summary>
        /// FFMpegファイルオープンスレッド開始
        /// </summary>
        /// <param name="arg"></param>
        private void FFMpegFileOpenThread(object arg)
        {
            var ffmpeg = (FFMpegFunc)arg;
            int ret = ffmpeg.OpenFile(FFMpegFile);
            lock (FFMpegFileOpenLock)
            {
                if (FFMpegFileOpening == ffmpeg)
                {
                    FFMpegFileOpenThreadRet = ret;
                    FFMpegFileOpenThreadDone = true;
                    return;
                }
            }
            // 見捨てられたオープンは自分でクローズする
            FFMpegFileCloseThread(ffmpeg);
        }
        /// <summary>
        /// FFMpegファイルクローズスレッド開始
        /// </summary>
        /// <param name="arg"></param>
        private void FFMpegFileCloseThread(object arg)
        {
            var ffmpeg = (FFMpegFunc)arg;
            while (!ffmpeg.ThreadStopped)
            {
                if (ffmpeg.StopThread(100) == 0) { break; }
            }
            if (ffmpeg.StopStreaming() != 0)
            {
                LogWrite("ストリーミング用メモリ解放時に例外が発生しました。");
            }
            if (ffmpeg.CloseFile() != 0)
            {
                LogWrite("ファイルクローズ時に例外が発生しました。");
            }
        }
        /// <summary>
        /// 映像受信スレッド
        /// </summary>
        private void ProcNewFrameThread()
        {
            ProcNewFrameThreadStopped = false;

            do
            {
                try
                {
                    // FFMpeg使用準備
                    GotFirstFrame = false;
                    bool openAbandoned = false;
                    var ffmpeg = new FFMpegFunc();
                    int ret = ffmpeg.Init();
                    if (ret != 0)
                    {
                        LogWrite("FFMpegの初期化に失敗しました。");
                    }
                    if (ret == 0)
                    {
                        // 動画ファイルオープン
                        var ffmpegFileOpenThread = new Thread(FFMpegFileOpenThread);
                        ffmpegFileOpenThread.Name = "FFMpegFileOpenThread";
                        FFMpegFileOpenThreadDone = false;
                        FFMpegFileOpenThreadRet = -1;
                        FFMpegFileOpening = ffmpeg;
                        ffmpegFileOpenThread.Start(ffmpeg);
                        var t0 = DateTime.Now;
                        // Polls every 100 ms; the loop ends early on a stop request, and after ten
                        // seconds the open is given up and the still-running open thread is left
                        // to finish and close on its own.
                        while (!FFMpegFileOpenThreadDone && !ProcNewFrameThreadStop)
                        {
                            if (DateTime.Now.Subtract(t0).TotalSeconds.CompareTo(10) >= 0)
                            {
                                ret = -1;
                                break;
                            }
                            Thread.Sleep(100);
                        }
                        // The open result is read back here; if the open has not completed, this
                        // is the -1 preset before the thread started, so a timeout is handled the
                        // same way as an open failure.
                        lock (FFMpegFileOpenLock)
                        {
                            ret = FFMpegFileOpenThreadRet;
                            openAbandoned = !FFMpegFileOpenThreadDone;
                            FFMpegFileOpening = null;
                        }
                        if (ret != 0)
                        {
                            switch (ret)
                            {
                                case -1:
                                    // During a reconnect series this failure repeats every retry,
                                    // so it is logged only while no disconnection is being
                                    // tracked.
                                    if (IpCamDisconnected == false)
                                    {
                                        LogWrite("ファイルがオープンできませんでした。");
                                    }
                                    break;
                                case -2:
                                    LogWrite("ストリーム情報が取得できませんでした。");
                                    break;
                                default:
                                    LogWrite("ファイルオープン時に例外が発生しました。");
                                    break;
                            }
                        }
                    }
                    if (ret == 0)
                    {
                        // ストリーミング開始
                        ret = ffmpeg.StartStreaming(0, 0);
                        if (ret != 0)
                        {
                            switch (ret)
                            {
                                case -1:
                                    LogWrite("ビデオストリームが見つかりませんでした。");
                                    break;
                                case -2:
                                    LogWrite("正常なサイズ情報が取得できませんでした。");
                                    break;
                                case -3:
                                    LogWrite("コーデックがオープンできませんでした。");
                                    break;
                                case -4:
                                    LogWrite("出力画像用バッファの取得に失敗しました。");
                                    break;
                                default:
                                    LogWrite("ストリーミング開始時に例外が発生しました。");
                                    break;
                            }
                        }
                    }
                    // 映像監視
                    var frameSize = new Size(0, 0);
                    if (ret == 0)
                    {
                        frameSize.Width = ffmpeg.GetFrameWidth();
                        frameSize.Height = ffmpeg.GetFrameHeight();
                        // A stream can start yet report no usable size; -100 is a local code that
                        // skips the decode thread and goes straight to closing and retrying.
                        if (frameSize.Width <= 0 || frameSize.Height <= 0)
                        {
                            ret = -100;
                            string str = "正常なフレームサイズが取得できませんでした。";
                            str += $"\r\nwidth={frameSize.Width}, height={frameSize.Height}";
                            LogWrite(str);
                        }
                    }
                    if (ret == 0)
                    {
                        // デコードスレッド開始
                        ret = ffmpeg.StartThread(3000, false);
                        if (ret != 0)
                        {
                            if (ret == -1)
                            {
                                LogWrite("デコードスレッドが開始できませんでした。");
                            }
                            else
                            {
                                LogWrite("デコードスレッド開始時に例外が発生しました。");
                            }
                        }
                    }
                    if (ret == 0)
                    {
                        // Callbacks are attached only after the decode thread has started
                        // successfully and are detached before closing, so no frame or metadata
                        // arrives for a closed source.
                        ffmpeg.FrameDecodedEvent += OnFrameDecoded;
                        ffmpeg.MetadataReceived += OnMetadata;
                        while (!ProcNewFrameThreadStop)
                        {
                            // デコードスレッドが強制停止した場合の再接続
                            if (ffmpeg.ThreadStopped == true)
                            {
                                // 再接続が重複動作しないように監視
                                if (Interlocked.CompareExchange(ref ReConnecting, 1, 0) != 0)
                                {
                                    break;
                                }
                                LogWrite("スレッドが強制停止しました。");
                                ret = -100;
                                Task.Run(() => ReconnectCameraAsync());
                                break;
                            }
                            Thread.Sleep(10);
                        }
                        ffmpeg.FrameDecodedEvent -= OnFrameDecoded;
                        ffmpeg.MetadataReceived -= OnMetadata;
                        // Gives the decode thread up to 100 ms to report stopped; the close thread
                        // below keeps asking it to stop if it has not.
                        SpinWait.SpinUntil(() => ffmpeg.ThreadStopped, 100);
                    }

                    // 動画再生ファイルクローズ処理
                    // A given-up open is closed by its own thread after it returns instead.
                    if (!openAbandoned)
                    {
                        var ffmpegFileCloseThread = new Thread(FFMpegFileCloseThread)
                        {
                            Name = "FFMpegFileCloseThread"
                        };
                        // Closing runs on its own thread but is joined, so a new pass never opens
                        // while the previous source is still being released.
                        ffmpegFileCloseThread.Start(ffmpeg);
                        ffmpegFileCloseThread.Join();
                    }
                    if (ProcNewFrameThreadStop == false)
                    {
                        GotFirstFrame = false;
                        ShowConnecting(true);                       // 接続中表示ON
                        // Fifty waits of 100 ms make the five-second pause between retries, while
                        // still reacting to a stop request within about 0.1 s.
                        for (int i = 0; i < 50; i++)                // 5秒間リトライしない
                        {
                            if (ProcNewFrameThreadStop == true) { break; }
                            Thread.Sleep(100);
                        }
                    }
                }
                catch (Exception e)
                {
                    CommonFunc.ErrLogWrite(e);
                }
            } while (ProcNewFrameThreadStop == false);
            ProcNewFrameThreadStopped = true;
        }
        /// <summary>
        /// 映像消去
        /// </summary>
        private void ClearFrame()
        {
            // Uses synchronous Invoke, so when called from a worker thread the frame is already
            // gone before DisconnectCameraAsync goes on to stop the reader.
            if (InvokeRequired)
            {
                Invoke(new Action(ClearFrame));
                return;
            }
            lock (FrameLock)
            {
                FrameBuffer?.Dispose();
                FrameBuffer = null;
            }
            RequestInvalidate();
        }
        /// <summary>
        /// 再描画のための関数群
        /// </summary>
        private bool ShowNoImageValid = false;
        private bool ShowConnectingValid = false;
        private int ShowConnectingDot = 0;
        private System.Windows.Forms.Timer ShowConnectingTimer;

        public void ShowNoImage(bool value)
        {
            if (InvokeRequired)
            {
                // Posted asynchronously, so a worker thread such as the reconnect path never
                // blocks on the UI thread to change the display state.
                BeginInvoke(new Action(() => ShowNoImage(value)));
                return;
            }
            if (value)
            {
                // GDI+ オブジェクトを先にロック下で Dispose
                lock (FrameLock)
                {
                    FrameBuffer?.Dispose();
                    FrameBuffer = null;
                }
            }
            ShowNoImageValid = value;
            Invalidate();
        }

        public void ShowConnecting(bool value)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => ShowConnecting(value)));
                return;
            }

            if (value)
            {
                // The timer is created on the first call and then reused; it ticks only on the UI
                // thread, so the dot counter needs no locking.
                if (ShowConnectingTimer == null)
                {
                    ShowConnectingTimer = new System.Windows.Forms.Timer();
                    ShowConnectingTimer.Interval = 300;
                    ShowConnectingTimer.Tick += (s, e) =>
                    {
                        // Cycles 0, 1, 2, 3 every 300 ms, giving the connecting text zero to three
                        // trailing dots.
                        ShowConnectingDot = (ShowConnectingDot + 1) % 4;
                        Invalidate();
                    };
                }

                ShowConnectingTimer.Start();
            }
            else
            {
                ShowConnectingTimer?.Stop();
            }

            ShowConnectingValid = value;
            Invalidate();
        }

        private void DrawCenteredText(
            Graphics g,
            string text,
            Color color)
        {
            // Centers the text on the whole control using the control's Font, not OverlayFont.
            var textSize = g.MeasureString(text, Font);

            using (var brush = new SolidBrush(color))
            {
                g.DrawString(
                    text,
                    Font,
                    brush,
                    (Width - textSize.Width) / 2,
                    (Height - textSize.Height) / 2);
            }
        }
        /// <summary>
        /// 監視
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="stride"></param>
        private unsafe void OnFrameDecoded(
            IntPtr buffer,
            int width,
            int height,
            int stride,
            double ts)
        {
            // Frames without a positive timestamp are dropped before anything else, so they
            // neither count as a first frame nor enter the history.
            if (ts <= 0)
            {
                return;
            }
            // The first usable frame ends a connect or reconnect wait and clears the loss
            // tracking, which turns NoSignalAlert off.
            if (GotFirstFrame == false)
            {
                GotFirstFrame = true;
                // フラグ初期化
                IpCamDisconnected = false;
                NoSignalStartTime = DateTime.MinValue;
            }
            try
            {
                Bitmap frameClone = null;
                List<OverlayTrack> localOverlay;

                // =================================================
                // 「最前面に表示する画像」＋「複写」の critical section
                // =================================================
                // ロック取得順: FrameLock → FrameHistoryLock → TrackLock → OverlayLock
                lock (FrameLock)
                {
                    // 画像バッファのサイズに合わせて最前面に表示する画像作成
                    if (FrameBuffer == null ||
                        FrameBuffer.Width != width ||
                        FrameBuffer.Height != height)
                    {
                        // The buffer is rebuilt only when the stream size changes; otherwise the
                        // same bitmap is overwritten in place on every frame.
                        FrameBuffer?.Dispose();
                        FrameBuffer = new Bitmap(
                            width,
                            height,
                            PixelFormat.Format24bppRgb);
                    }

                    // 画像コピー処理
                    var bmpData = FrameBuffer.LockBits(
                        new Rectangle(0, 0, width, height),
                        ImageLockMode.WriteOnly,
                        FrameBuffer.PixelFormat);
                    byte* src = (byte*)buffer;
                    byte* dst = (byte*)bmpData.Scan0;
                    // The decoder delivers 24-bit rows (three bytes per pixel); when GDI+ pads
                    // rows differently, each row is copied on its own. For example a width of 1918
                    // needs 5754 bytes of pixels while GDI+ pads rows to a multiple of four,
                    // giving 5756, so the strides differ.
                    if (bmpData.Stride == stride)
                    {
                        Buffer.MemoryCopy(
                            src,
                            dst,
                            stride * height,
                            stride * height);
                    }
                    else
                    {
                        for (int y = 0; y < height; y++)
                        {
                            Buffer.MemoryCopy(
                                src + y * stride,
                                dst + y * bmpData.Stride,
                                bmpData.Stride,
                                width * 3);
                        }
                    }
                    FrameBuffer.UnlockBits(bmpData);

                    // 軌跡描画用のフレーム作成
                    frameClone = (Bitmap)FrameBuffer.Clone();
                } // lock (FrameLock) 終了

                // =================================================
                // フレーム履歴への追加（FrameHistoryLock）
                // =================================================
                lock (FrameHistoryLock)
                {
                    FrameHistory.Add(new FrameSnapshot
                    {
                        Ts = ts,
                        Frame = frameClone
                    });

                    // Trims from the front, so the list stays in arrival order and holds the
                    // newest MaxFrameHistory frames.
                    while (FrameHistory.Count > MaxFrameHistory)
                    {
                        var oldest = FrameHistory[0];
                        FrameHistory.RemoveAt(0);
                        oldest.Frame.Dispose();
                    }
                } // lock (FrameHistoryLock) 終了

                // Written after the buffer has its new size, so metadata arriving from now on
                // converts boxes with the current dimensions.
                FrameWidth = width;
                FrameHeight = height;

                // =================================================
                // トラック描画リストを複写 → OverlayTracks 更新
                // =================================================
                lock (TrackLock)
                {
                    // Overlays are refreshed at frame rate from the current tracks, so metadata
                    // changes show up on the next decoded frame rather than when the metadata
                    // arrives.
                    localOverlay = Tracks.Values.Select(t =>
                        new OverlayTrack
                        {
                            PlateNumber = t.PlateNumber,
                            ObjectId = t.ObjectId,
                            BestLikelihood = t.BestLikelihood,
                            LastDetectedTick = t.LastDetectedTick,
                            LastRect = t.LastRect,
                            IsActive = t.IsActive,
                            State = t.State,
                            PassedGates =
                                new List<AplSet.GateSet>(t.PassedGates),
                            History =
                                new Queue<(long, Rectangle)>(t.History)
                        }).ToList();
                } // lock (TrackLock) 終了

                lock (OverlayLock)
                {
                    // Swapping in a whole new list under a short lock lets OnPaint take its copy
                    // without waiting for the track lock.
                    OverlayTracks = localOverlay;
                }

                RequestInvalidate();
            }
            catch (Exception e)
            {
                CommonFunc.ErrLogWrite(e);
            }
        }
        private int InvalidatePending = 0;
        /// <summary>
        /// Coalesces repaint requests from the decode thread: at most one Invalidate is queued on
        /// the UI thread at a time, and the flag is cleared only after it has run.
        /// </summary>
        private void RequestInvalidate()
        {
            // A handle is needed for BeginInvoke; requests before creation or after disposal are
            // dropped.
            if (!IsHandleCreated || IsDisposed)
            {
                return;
            }
            // 既に再描画要求中なら何もしない
            if (Interlocked.Exchange(ref InvalidatePending, 1) == 1)
            {
                return;
            }

            try
            {
                BeginInvoke((Action)(() =>
                {
                    try
                    {
                        Invalidate();
                    }
                    finally
                    {
                        // 再描画終了後に解除
                        InvalidatePending = 0;
                    }
                }));
            }
            catch (InvalidOperationException)
            {
                // 終了処理中
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }
        private string LastMetadataKey = null;
        /// <summary>
        /// メタデータ処理
        /// </summary>
        private void OnMetadata(string xml, double ts)
        {
            // 初回映像の0 ~ 3秒の間に8.11, 8.132のような極端な差はノイズとみなす
            if (ts <= 3)
            {
                return;
            }

            // Boxes are converted into pixels of the current frame, so without a decoded frame
            // there is nothing to scale them to.
            if (FrameWidth == 0 || FrameHeight == 0)
            {
                return;
            }

            try
            {
                var frame = ParseMetadata(xml, FrameWidth, FrameHeight);
                if (frame == null) { return; }

                // The key lists object id, plate and rectangle per detection, sorted so that the
                // same detections in a different order give the same key; for example
                // "12:ABC123:480,300,160,40" for one detection.
                string key = string.Join("|",frame.Detections
                    .Select(x => $"{x.ObjectId}:{x.Plate}:" +$"{x.Rect.X},{x.Rect.Y},{x.Rect.Width},{x.Rect.Height}")
                    .OrderBy(x => x));
                if (IsDuplicateMetadata(ts, key))
                {
                    return;
                }

                var detections = frame.Detections;
                if (detections == null) { return; }
                // ここでWidthが100未満を除去
                detections.RemoveAll(d => d.Rect.Width < 100);
                if (detections.Count == 0) { return; }

                foreach (var d in detections)
                {
                    // Each detection gets its own clone of the frame nearest to the metadata time;
                    // tracks that keep a frame clone it again, so every clone made here is
                    // disposed right after.
                    d.SnapshotFrame = FindNearestFrame(ts);
                }

                // Confirmation can be raised inside this lock; NotifyParent hands the work to a
                // task, so the lock is not held while the event runs.
                lock (TrackLock)
                {
                    UpdateTracksWithDetections(detections);
                }

                foreach (var d in detections)
                {
                    d.SnapshotFrame?.Dispose();
                    d.SnapshotFrame = null;
                }
            }
            catch (Exception e)
            {
                CommonFunc.ErrLogWrite(e);
            }
        }
        /// <summary>
        /// メタデータ重複判定
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private bool IsDuplicateMetadata(double ts, string key)
        {
            // A message counts as a repeat only if it is within 0.02 s of the last accepted one
            // and has an identical key. For example, after an accepted message at 12.500, a repeat
            // at 12.510 is dropped while one at 12.530 is accepted and becomes the new reference.
            if (LastMetadataTs >= 0 &&
                Math.Abs(ts - LastMetadataTs) < 0.02 &&
                key == LastMetadataKey)
            {
                return true;
            }
            LastMetadataTs = ts;
            LastMetadataKey = key;
            return false;
        }
        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Every paint starts from black, which also fills the area the frame does not cover
            // and is the background for the status texts.
            var g = pe.Graphics;
            // 画面を黒色に塗りつぶし
            g.Clear(Color.Black);
            // 画像を表示
            if (ShowNoImageValid == false && ShowConnectingValid == false)
            {
                // The frame is cloned under the lock and drawn outside it, so the decoder is
                // blocked only for the copy and not for the scaled draw.
                Bitmap frameSnapshot = null;
                lock (FrameLock)
                {
                    if (FrameBuffer != null)
                    {
                        frameSnapshot = (Bitmap)FrameBuffer.Clone();
                    }
                }
                if (frameSnapshot != null)
                {
                    using (frameSnapshot)
                    {
                        // The frame goes through ConvertRect like the overlay rectangles, so it
                        // keeps its aspect ratio, is centred and lies under the gate and plate boxes.
                        g.DrawImage(frameSnapshot, ConvertRect(
                            new Rectangle(Point.Empty, frameSnapshot.Size),
                            frameSnapshot.Size,
                            ClientSize));
                    }
                }
            }

            // チャンネルとカメラ名を上部中央に表示（ゲートなど文字列と同じ描画処理）
            if (AplSet.Xd.CamCons != null && Idx >= 0 && Idx < AplSet.Xd.CamCons.Count)
            {
                string chLabel = $"CH{Ch}";
                string camName = AplSet.GetCameraName(Ch);
                if (!string.IsNullOrWhiteSpace(camName))
                {
                    chLabel += $" [{camName}]";
                }
                var chLabelSize = g.MeasureString(chLabel, Font);
                float chX = (Width - chLabelSize.Width) / 2;
                float chY = 3;
                // Drawing the label in black at four one-pixel offsets, then in white on top,
                // gives an outline that keeps it readable on any picture.
                using (var shadow = new SolidBrush(Color.Black))
                {
                    g.DrawString(chLabel, Font, shadow, chX - 1, chY);
                    g.DrawString(chLabel, Font, shadow, chX + 1, chY);
                    g.DrawString(chLabel, Font, shadow, chX, chY - 1);
                    g.DrawString(chLabel, Font, shadow, chX, chY + 1);
                }
                using (var text = new SolidBrush(Color.White))
                {
                    g.DrawString(chLabel, Font, text, chX, chY);
                }
            }

            if (ShowNoImageValid)
            {
                DrawCenteredText(g, "映像なし", Color.Gray);
            }
            else if (ShowConnectingValid == true)
            {
                string text = "接続中" + new string('.', ShowConnectingDot);
                DrawCenteredText(g, text, Color.White);
            }
            else
            {
                // Overlay scaling uses the size of the last decoded frame; before any frame it is
                // zero and ConvertRect returns empty rectangles.
                var imgSize = new Size(FrameWidth, FrameHeight);
                // ゲートを画像上に表示
                foreach (var gate in AplSet.Xd.Gates)
                {
                    if (gate.Ch == Ch)
                    {
                        // An empty gate area means the gate covers the whole frame, both here and
                        // in gate matching within UpdateTracksWithDetections.
                        var gateArea = gate.Area != Rectangle.Empty ? gate.Area : new Rectangle(0, 0, FrameWidth, FrameHeight);
                        var viewArea = ConvertRect(
                            gateArea,
                            imgSize,
                            ClientSize);

                        // The line width follows the smaller view side, with a minimum of 2; for
                        // example a 900×600 view gives max(2, 600/300) = 2, and a 1800×1200 view
                        // gives 4.
                        float penWidth = Math.Max(
                            2f, Math.Min(ClientSize.Width, ClientSize.Height) / 300f);

                        // ゲート領域を描画
                        using (var pen = new Pen(Color.Blue, penWidth))
                        {
                            // A whole-frame gate is drawn inset by half the pen width so the full
                            // stroke stays inside the control instead of being clipped at the
                            // edges.
                            if (gate.Area == Rectangle.Empty)
                            {
                                // 【全領域表示】
                                g.DrawRectangle(
                                    pen,
                                    pen.Width / 2,                  // X
                                    pen.Width / 2,                  // Y
                                    Width - pen.Width,              // Width
                                    Height - pen.Width              // Height
                                );
                            }
                            else
                            {
                                g.DrawRectangle(pen, viewArea);
                            }
                        };

                        // ゲート名・方向・種別を描画
                        var description = gate.Name;
                        if (gate.Area == Rectangle.Empty)
                        {
                            // 全領域のゲート
                            description += " (全領域)";
                        }
                        // The label reads name, optional whole-area note, direction text and an
                        // entry or exit marker taken from gate.Enter.
                        description += " (" + CommonFunc.DirectionToString(gate.Direction) + ")";
                        description += " [" + (gate.Enter ? "入場" : "退場") + "]";
                        int descriptionX = viewArea.Left;
                        int descriptionY = viewArea.Top;
                        // 影
                        using (var shadow = new SolidBrush(Color.Black))
                        {
                            g.DrawString(description, Font, shadow, descriptionX - 1, descriptionY);
                            g.DrawString(description, Font, shadow, descriptionX + 1, descriptionY);
                            g.DrawString(description, Font, shadow, descriptionX, descriptionY - 1);
                            g.DrawString(description, Font, shadow, descriptionX, descriptionY + 1);
                        }
                        using (var text = new SolidBrush(Color.White))
                        {
                            g.DrawString(description, Font, text, descriptionX, descriptionY);
                        }
                    }
                }

                // 映像描画エリアが選択されている場合は枠線を描画
                if (Selected)
                {
                    // The selection border uses half the gate divisor, so it is twice as thick as
                    // gate outlines on large views.
                    float penWidth = Math.Max(
                        2f, Math.Min(ClientSize.Width, ClientSize.Height) / 150f);
                    using (var pen = new Pen(Color.Lime, penWidth))
                    {
                        g.DrawRectangle(pen, ClientRectangle);
                    }
                };

                // スレッド同士の同期
                List<OverlayTrack> tracks;
                lock (OverlayLock)
                {
                    tracks = OverlayTracks.ToList();
                }

                // Returning here is fine because the tracks are the last thing drawn in this
                // paint.
                if (tracks.Count == 0) { return; }

                // ナンバー部分のみ四角で囲む
                g.SmoothingMode = SmoothingMode.AntiAlias;     // アンチエイリアス
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                using (var outer = new Pen(Color.Yellow, 4f))
                {
                    using (var inner = new Pen(Color.FromArgb(128, 0, 0 ,0), 2f))
                    {
                        float penWidth = Math.Max(2f, Math.Min(ClientSize.Width, ClientSize.Height) / 150f);
                        var nowTicks = Stopwatch.GetTimestamp();
                        // Only tracks flagged active and seen within the last 0.2 s are drawn, so
                        // a box vanishes quickly when the plate leaves the picture even though the
                        // track lives on for aging.
                        foreach (var t in tracks.Where(x => x.IsActive))
                        {
                            // 最終検出から0.2秒を超えたものは描画しない
                            if (LocalElapsedTime(nowTicks, t.LastDetectedTick) > 0.2)
                            {
                                continue;
                            }
                            // 通過中リストが空の場合は黄色
                            var color = t.PassedGates.Count == 0 ?
                                Color.Yellow :
                                t.State == TrackState.Confirmed ?
                                    Color.Lime : Color.DarkGreen;

                            using (var outer_ = outer.Clone() as Pen)
                            {
                                outer_.Width = penWidth;
                                outer_.Color = color;
                                using (var inner_ = inner.Clone() as Pen)
                                {
                                    inner_.Width = penWidth * 0.6f;
                                    inner_.Color = color;
                                    var viewRect = ConvertRect(
                                        t.LastRect,
                                        imgSize,
                                        ClientSize);
                                    g.DrawRectangle(outer_, viewRect);
                                    // The trail joins the top-center points of the rectangles kept
                                    // in History, which covers about the last half second.
                                    var points = t.History.Select(h =>
                                    {
                                        var r = ConvertRect(
                                            h.rect,
                                            imgSize,
                                            ClientSize);
                                        return new Point(
                                            r.Left + r.Width / 2,
                                            r.Top);
                                    }).ToArray();
                                    if (points.Length > 1)
                                    {
                                        g.DrawLines(inner_, points);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 矩形を表示サイズに変換
        /// </summary>
        /// <param name="src"></param>
        /// <param name="imageSize"></param>
        /// <param name="viewSize"></param>
        /// <returns></returns>
        private Rectangle ConvertRect(
            Rectangle src,
            Size imageSize,
            Size viewSize)
        {
            // Guards the divisions below; a zero image size occurs before the first frame and
            // yields an empty rectangle.
            if (imageSize.Width == 0 || imageSize.Height == 0)
            {
                return Rectangle.Empty;
            }

            float scaleX = (float)viewSize.Width / imageSize.Width;
            float scaleY = (float)viewSize.Height / imageSize.Height;

            float scale = Math.Min(scaleX, scaleY);

            float offsetX = (viewSize.Width - imageSize.Width * scale) / 2f;
            float offsetY = (viewSize.Height - imageSize.Height * scale) / 2f;

            return Rectangle.Round(new RectangleF(
                src.X * scale + offsetX,
                src.Y * scale + offsetY,
                src.Width * scale,
                src.Height * scale
            ));
        }
        /// <summary>
        /// 画素へ変換
        /// </summary>
        /// <param name="box"></param>
        /// <param name="imageWidth"></param>
        /// <param name="imageHeight"></param>
        /// <returns></returns>
        private Rectangle ConvertToPixel(
            BoundingBox box,
            int imageWidth,
            int imageHeight)
        {
            if (box == null)
            {
                return Rectangle.Empty;
            }
            double l = box.Left / 10000.0;
            double r = box.Right / 10000.0;
            double t = box.Top / 10000.0;
            double b = box.Bottom / 10000.0;

            int left = (int)(l * imageWidth);
            int right = (int)(r * imageWidth);
            int top = (int)(t * imageHeight);
            int bottom = (int)(b * imageHeight);

            left = Math.Max(0, Math.Min(left, imageWidth - 1));
            right = Math.Max(0, Math.Min(right, imageWidth - 1));
            top = Math.Max(0, Math.Min(top, imageHeight - 1));
            bottom = Math.Max(0, Math.Min(bottom, imageHeight - 1));

            // Edges come from independent values, so a box whose right lies left of its left edge
            // gives a negative width, which then fails the width check in OnMetadata.
            return Rectangle.FromLTRB(left, top, right, bottom);
        }

        /// <summary>
        /// XML解析
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <returns></returns>
        private MetadataFrame ParseMetadata(
            string xml,
            int w,
            int h)
        {
            XDocument doc;
            XNamespace tt = "http://www.onvif.org/ver10/schema";

            try
            {
                XmlReaderSettings settings = new XmlReaderSettings
                {
                    IgnoreComments = true,
                    IgnoreWhitespace = true
                };

                using (var reader = XmlReader.Create(new StringReader(xml), settings))
                {
                    // Comments and whitespace are dropped on load, so Value reads only the text
                    // content, and Trim then strips any remaining padding from the plate number.
                    doc = XDocument.Load(reader);
                }
            }
            catch
            {
                return null;
            }

            var frame = doc.Descendants(tt + "Frame").FirstOrDefault();
            if (frame == null) { return null; }

            if (!DateTime.TryParse(
                frame.Attribute("UtcTime")?.Value,
                out var utcTime))
            {
                return null;
            }

            var result = new MetadataFrame();

            foreach (var obj in doc.Descendants(tt + "Object"))
            {
                var plate = obj
                    .Descendants(tt + "LicensePlateInfo")
                    .FirstOrDefault();

                if (plate == null) { continue; }

                var plateNumber = plate.Element(tt + "PlateNumber");
                var likelihood = plate.Element(tt + "Likelihood");

                var boundingBox = obj
                    .Descendants(tt + "BoundingBox")
                    .FirstOrDefault();

                if (plateNumber == null ||
                    boundingBox == null)
                {
                    continue;
                }

                var plateText = plateNumber.Value.Trim();

                // A missing or non-numeric likelihood becomes 0, which UpdateTracksWithDetections later
                // rejects as below its 0.1 threshold.
                float conf =
                    float.TryParse(
                        likelihood?.Value,
                        out var lhVal) ? lhVal : 0;

                int left;
                // A missing or invalid edge attribute parses as 0, the frame edge, rather than
                // dropping the object.
                int.TryParse(
                    boundingBox.Attribute("left")?.Value,
                out left);

                int top;
                int.TryParse(
                    boundingBox.Attribute("top")?.Value,
                    out top);

                int right;
                int.TryParse(
                    boundingBox.Attribute("right")?.Value,
                    out right);

                int bottom;
                int.TryParse(
                    boundingBox.Attribute("bottom")?.Value,
                    out bottom);

                var rect = ConvertToPixel(
                    new BoundingBox
                    {
                        Left = left,
                        Top = top,
                        Right = right,
                        Bottom = bottom
                    },
                    w,
                    h);

                int objectId;
                if (!int.TryParse(
                    obj.Attribute("ObjectId")?.Value,
                    out objectId))
                {
                    continue;
                }

                result.Detections.Add(new Detection
                {
                    UtcTime = utcTime,
                    Plate = plateText,
                    Likelihood = conf,
                    ObjectId = objectId,
                    Rect = rect
                });
            }

            return result;
        }
        /// <summary>
        /// Box edges on the 0 to 10000 scale used by ConvertToPixel.
        /// </summary>
        public class BoundingBox
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
        /// <summary>
        /// 外部制御関数
        /// </summary>
        /// <param name="str"></param>
        private void LogWrite(string str)
        {
            // Every reader message carries the channel number so logs from several cameras can be
            // told apart.
            SystemLog.WriteError($"RTSP処理エラー(CH:{Ch}) " + str);
        }
        /// <summary>
        /// スナップショット取得
        /// </summary>
        /// <returns></returns>
        public Bitmap GetSnapshot()
        {
            // Returns an independent clone that the caller must dispose, or null when no frame is
            // held, for example while showing "no image".
            lock (FrameLock)
            {
                return FrameBuffer != null ? (Bitmap)FrameBuffer.Clone() : null;
            }
        }

        // キャンセルトークン
        private readonly CancellationTokenSource UpdateTracksCts;
        private int UpdateTracksRunning = 0;
        private void SafeUpdateTracks()
        {
            // The 100 ms loop can overlap a long pass; a pass that finds the flag already set is
            // simply skipped.
            if (Interlocked.Exchange(ref UpdateTracksRunning, 1) == 1)
                return;

            try
            {
                UpdateTracks();
            }
            finally
            {
                Interlocked.Exchange(ref UpdateTracksRunning, 0);
            }
        }
        /// <summary>
        /// ティック差を秒に変換
        /// </summary>
        /// <param name="now"></param>
        /// <param name="tick"></param>
        /// <returns></returns>
        private static double LocalElapsedTime(long now, long tick)
        {
            // Converts a Stopwatch timestamp difference to seconds; for example, with a frequency
            // of 10,000,000 a difference of 5,000,000 is 0.5 s. A tick later than now gives a
            // negative value.
            return (double)(now - tick) / Stopwatch.Frequency;
        }
        /// <summary>
        /// Ages tracks on a timer because metadata stops arriving when a plate leaves the picture.
        /// A track unseen for over 2 s turns inactive and gets its final gate check. An inactive
        /// track unseen for over 10 s is removed with its frame.
        /// </summary>
        private void UpdateTracks()
        {
            try
            {
                List<PlateTrack> confirmed = null;
                List<PlateTrack> lost = null;

                lock (TrackLock)
                {
                    var now = Stopwatch.GetTimestamp();

                    foreach (var t in Tracks.Values.ToList())
                    {
                        // Only the move from active to inactive triggers the final check, so each
                        // track is decided once; tracks already Confirmed just turn inactive.
                        if (t.IsActive && LocalElapsedTime(now, t.LastDetectedTick) > ElapseTime)
                        {
                            t.IsActive = false;
                            if (t.State != TrackState.Tracking) { continue; }
                            // ★Lost 確定時の最終 Gate 判定
                            var dir = DetectDirection(t);
                            // A gate set to All accepts any movement; otherwise the movement
                            // direction must share a flag with the gate's direction, and the first
                            // such gate in PassedGates is chosen.
                            var gate = t.PassedGates.FirstOrDefault(
                                g => g.Direction == AplSet.GateDirection.All ||
                                    (g.Direction & dir) != 0);
                            if (gate != null)
                            {
                                t.MatchedGate = gate;
                                t.State = TrackState.Confirmed;
                                if (confirmed == null)
                                {
                                    confirmed = new List<PlateTrack>();
                                }
                                confirmed.Add(t);
                            }
                            else
                            {
                                t.State = TrackState.Lost;
                                if (lost == null)
                                {
                                    lost = new List<PlateTrack>();
                                }
                                lost.Add(t);
                            }
                        }
                    }

                    // Removal uses the timestamp taken before the first loop, so in one pass a
                    // track goes inactive at 2 s and is removed at the earliest once more than 10
                    // s have passed.
                    foreach (var key in Tracks.Keys.ToList())
                    {
                        var track = Tracks[key];

                        double elapsed = LocalElapsedTime(now, track.LastDetectedTick);

                        if (!track.IsActive && elapsed > 10.0)
                        {
                            track.BestFrame?.Dispose();
                            Tracks.Remove(key);
                        }
                    }
                }

                // ★ロック外で通知
                if (confirmed != null)
                {
                    foreach (var t in confirmed)
                    {
                        OnPlateConfirmed(t);
                    }
                }
                if (lost != null)
                {
                    foreach (var t in lost)
                    {
                        OnPlateDisappeared(t);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }
        /// <summary>
        /// Merges one message's detections into Tracks; the caller must hold TrackLock. Each usable
        /// detection refreshes or creates its track, trims its half-second history, records
        /// overlapped gates, keeps the best reading, and confirms early on a top-confidence reading
        /// with a matching direction.
        /// </summary>
        private void UpdateTracksWithDetections(List<Detection> detections)
        {
            if (detections == null)
            {
                return;
            }

            var usedIds = new HashSet<int>();
            var now = Stopwatch.GetTimestamp();

            foreach (var d in detections)
            {
                if (string.IsNullOrWhiteSpace(d.Plate)) { continue; }
                // Readings below 0.1 likelihood are ignored completely, including the "0" that
                // ParseMetadata assigns when no likelihood was given.
                if (d.Likelihood < 0.1f) { continue; }
                // Only the first detection per object id in one message is used; later ones with
                // the same id are skipped.
                if (usedIds.Add(d.ObjectId) == false)
                {
                    continue;
                }

                if (!Tracks.TryGetValue(
                    d.ObjectId,
                    out var track))
                {
                    track = new PlateTrack
                    {
                        ObjectId = d.ObjectId,
                        PlateNumber = d.Plate,
                        FirstSeenTick = now,
                        LastDetectedTick = now,
                        LastRect = d.Rect,
                        BestTime = d.UtcTime,
                        StartPoint = new Point(
                            d.Rect.X + d.Rect.Width / 2,
                            d.Rect.Y + d.Rect.Height / 2),
                        BestRect = d.Rect,
                        BestFrame = d.SnapshotFrame != null ?
                            (Bitmap)d.SnapshotFrame.Clone() : null,
                        BestLikelihood = d.Likelihood,
                        State = TrackState.Tracking,
                        IsActive = true
                    };
                    Tracks[d.ObjectId] = track;
                    // The new track is added before merging because TryMergeTrack may remove
                    // either it or an older match; the returned track is the one the rest of this
                    // pass updates.
                    OnPlateAppeared(track);

                    // ★マージ
                    track = TryMergeTrack(Tracks, track);
                }

                track.LastDetectedTick = now;
                track.LastRect = d.Rect;

                track.History.Enqueue((now, d.Rect));

                // Drops history entries older than 0.5 s from the front; the entry just added
                // always remains, so History never ends up empty here.
                while (track.History.Count > 0)
                {
                    if (LocalElapsedTime(
                        now,
                        track.History.Peek().tick) <= 0.5)
                    {
                        break;
                    }

                    track.History.Dequeue();
                }

                foreach (var gate in AplSet.Xd.Gates)
                {
                    if (gate.Ch != Ch) { continue; }
                    // Gate areas and detection rectangles are both in image pixels; an empty area
                    // matches every detection on this channel.
                    if (gate.Area != Rectangle.Empty &&
                        !gate.Area.IntersectsWith(
                            d.Rect))
                    {
                        continue;
                    }
                    if (!track.PassedGates.Any(g => g.Name == gate.Name))
                    {
                        track.PassedGates.Add(gate);
                    }
                }
                // Only a strictly higher likelihood replaces the best reading, so among equal
                // readings the earliest frame and plate text are kept.
                if (d.Likelihood > track.BestLikelihood)
                {
                    track.BestLikelihood = d.Likelihood;
                    track.PlateNumber = d.Plate;
                    track.BestTime = d.UtcTime;
                    track.BestRect = d.Rect;
                    track.BestFrame?.Dispose();
                    track.BestFrame = d.SnapshotFrame != null ?
                        (Bitmap)d.SnapshotFrame.Clone() : null;
                }
                // Early confirmation needs a likelihood of at least 1.0; anything lower is decided
                // only when the track goes inactive in UpdateTracks.
                bool isHighConfidence =
                    track.BestLikelihood >= 1.0f;

                if (track.State == TrackState.Tracking && isHighConfidence)
                {
                    var dir = DetectDirection(track);

                    var gate = track.PassedGates.FirstOrDefault(
                        g => g.Direction == AplSet.GateDirection.All ||
                            (g.Direction & dir) != 0);

                    if (gate != null)
                    {
                        track.MatchedGate = gate;
                        track.State = TrackState.Confirmed;
                        OnPlateConfirmed(track);
                    }
                }
            }
        }
        /// <summary>
        /// Looks for an existing track with the same normalized plate, recent activity and a nearby
        /// position; the first one found is merged with the new track, the weaker one leaves the
        /// dictionary and its frame is disposed, and the stronger one is returned.
        /// </summary>
        private PlateTrack TryMergeTrack(
            Dictionary<int, PlateTrack> tracks,
            PlateTrack newTrack)
        {
            foreach (var other in tracks.Values.ToList())
            {
                if (other == newTrack) { continue; }
                if (IsSameTrack(other, newTrack))
                {
                    var keep = SelectBetter(other, newTrack);
                    var remove = keep == other ? newTrack : other;
                    MergeTrack(keep, remove);
                    tracks.Remove(remove.ObjectId);
                    // After MergeTrack has moved the frame into the survivor, this reference is
                    // null and nothing is disposed twice.
                    remove.BestFrame?.Dispose();
                    return keep;
                }
            }
            return newTrack;
        }
        /// <summary>
        /// Prefers the higher best likelihood; on a tie the more recently detected track wins, and
        /// on an exact tie b wins, which is the new track in TryMergeTrack.
        /// </summary>
        private PlateTrack SelectBetter(
            PlateTrack a,
            PlateTrack b)
        {
            // 確度優先
            if (a.BestLikelihood != b.BestLikelihood)
            {
                return a.BestLikelihood > b.BestLikelihood ? a : b;
            }

            // 新しい方
            return a.LastDetectedTick > b.LastDetectedTick ? a : b;
        }
        private bool IsSameTrack(
            PlateTrack a,
            PlateTrack b)
        {
            // 正規化した番号が一致
            var normA = NormalizePlate(a.PlateNumber);
            var normB = NormalizePlate(b.PlateNumber);
            if (normA != normB)
            {
                return false;
            }
            // Tracks last seen more than 3 s apart are treated as different vehicles even with the
            // same plate.
            if (Math.Abs(LocalElapsedTime(a.LastDetectedTick, b.LastDetectedTick)) > 3.0)
            {
                return false;
            }

            double dist = Distance(a.LastRect, b.LastRect);

            // The allowed center distance is twice the wider rectangle; for example widths of 150
            // and 200 allow up to 400 pixels.
            if (dist > Math.Max(
                a.LastRect.Width,
                b.LastRect.Width) * 2)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Keeps only digits and formats the first up to seven as three plus up to four, so "AB 123
        /// 45-67" becomes "123-4567" and "12345" becomes "123-45". Fewer than four digits give an
        /// empty string.
        /// </summary>
        private string NormalizePlate(string plate)
        {
            if (string.IsNullOrEmpty(plate))
            {
                return "";
            }

            string digits = Regex.Replace(plate, @"\D", "");
            if (digits.Length < 4)
            {
                return "";
            }

            var a = digits.Substring(0, 3);
            var b = digits.Substring(
                3,
                Math.Min(4, digits.Length - 3));

            return a + "-" + b;
        }
        /// <summary>
        /// Euclidean distance between rectangle centers in image pixels; for example centers (100,
        /// 100) and (130, 140) are 50 pixels apart.
        /// </summary>
        private double Distance(
            Rectangle a,
            Rectangle b)
        {
            int ax = a.X + a.Width / 2;
            int ay = a.Y + a.Height / 2;

            int bx = b.X + b.Width / 2;
            int by = b.Y + b.Height / 2;

            int dx = ax - bx;
            int dy = ay - by;

            return Math.Sqrt(dx * dx + dy * dy);
        }
        /// <summary>
        /// Folds the removed track into the kept one: latest detection time, union of gates by
        /// name, appended history, earliest start point, and the best reading if the removed one
        /// scored higher. Ownership of that best frame moves to keep, and remove's reference is
        /// cleared so the caller's dispose does nothing.
        /// </summary>
        private void MergeTrack(
            PlateTrack keep,
            PlateTrack remove)
        {
            keep.LastDetectedTick =
                Math.Max(keep.LastDetectedTick, remove.LastDetectedTick);

            foreach (var gate in remove.PassedGates)
            {
                if (!keep.PassedGates.Any(
                    x => x.Name == gate.Name))
                {
                    keep.PassedGates.Add(gate);
                }
            }
            foreach (var h in remove.History)
            {
                keep.History.Enqueue(h);
            }

            // 移動距離最大化のため最初の座標に変更
            if (remove.FirstSeenTick < keep.FirstSeenTick)
            {
                keep.StartPoint = remove.StartPoint;
                keep.FirstSeenTick = remove.FirstSeenTick;
            }
            // 確定・通知済みを引き継ぎ、同じ車両を再び確定・通知しない
            if (remove.State == TrackState.Confirmed && keep.State != TrackState.Confirmed)
            {
                keep.State = TrackState.Confirmed;
                keep.MatchedGate = remove.MatchedGate;
            }
            keep.Notified |= remove.Notified;
            // より高確度の方へ変更
            if (remove.BestLikelihood > keep.BestLikelihood)
            {
                keep.PlateNumber = remove.PlateNumber;
                keep.BestLikelihood = remove.BestLikelihood;
                keep.BestRect = remove.BestRect;
                keep.BestTime = remove.BestTime;

                keep.BestFrame?.Dispose();
                keep.BestFrame = remove.BestFrame;
                remove.BestFrame = null;
            }
        }

        /// <summary>
        /// 親に通知
        /// </summary>
        /// <param name="t"></param>
        private void NotifyParent(PlateTrack t)
        {
            var handler = PlateConfirmed;
            if (handler == null || IsDisposed || !IsHandleCreated)
            {
                return;
            }

            _ = Task.Run(() =>
            {
                // 通知用フレームを複製して渡す
                Bitmap srcFrame = null;
                // マージや削除で破棄されないようトラックのロック内で複製
                lock (TrackLock)
                {
                    if (t.BestFrame != null)
                    {
                        srcFrame = new Bitmap(t.BestFrame);
                    }
                }
                if (srcFrame == null)
                {
                    // 最大確度フレームがない場合は最新フレームをコピー
                    lock (FrameLock)
                    {
                        if (FrameBuffer != null)
                        {
                            srcFrame = new Bitmap(FrameBuffer);
                        }
                    }
                }
                // Disposeされてたら破棄
                if (IsDisposed || !IsHandleCreated)
                {
                    srcFrame?.Dispose();
                    return;
                }
                try
                {
                    BeginInvoke(new Action(() => handler(this, srcFrame, t)));
                }
                catch 
                {
                    srcFrame?.Dispose();
                }
            });
        }
        /// <summary>
        /// Hook run once per new track, before any merge.
        /// </summary>
        private void OnPlateAppeared(PlateTrack t)
        {
        }
        /// <summary>
        /// Hook run for each track that goes inactive without a matching gate.
        /// </summary>
        private void OnPlateDisappeared(PlateTrack t)
        {
        }
        private void OnPlateConfirmed(PlateTrack track)
        {
            // Both the early and the timed confirmation paths come here, and the flag limits each
            // track to a single notification.
            if (!track.Notified)
            {
                track.Notified = true;
                NotifyParent(track);
            }
        }
        /// <summary>
        /// Compares the first and latest centers in screen coordinates, where a negative dy means
        /// upward. For example a start of (500, 600) and an end of (700, 400) give dx 200 and dy
        /// -200, so RightUp. Purely horizontal, purely vertical or zero movement gives None.
        /// </summary>
        private AplSet.GateDirection DetectDirection(PlateTrack t)
        {
            int dx = t.EndPoint.X - t.StartPoint.X;
            int dy = t.EndPoint.Y - t.StartPoint.Y;

            if (dx > 0 && dy < 0)
                return AplSet.GateDirection.RightUp;

            if (dx < 0 && dy < 0)
                return AplSet.GateDirection.LeftUp;

            if (dx < 0 && dy > 0)
                return AplSet.GateDirection.LeftDown;

            if (dx > 0 && dy > 0)
                return AplSet.GateDirection.RightDown;

            return AplSet.GateDirection.None;
        }
        // =========================================================
        // 履歴
        // =========================================================
        private Bitmap FindNearestFrame(double ts)
        {
            lock (FrameHistoryLock)
            {
                FrameSnapshot nearest = null;
                double minDiff = double.MaxValue;

                // Scans from newest to oldest with a strict comparison, so on equal distance the
                // newer frame is kept. The result is a clone owned by the caller, or null when the
                // history is empty.
                for (int i = FrameHistory.Count - 1; i >= 0; i--)
                {
                    var f = FrameHistory[i];
                    double diff = Math.Abs(f.Ts - ts);
                    if (diff < minDiff)
                    {
                        minDiff = diff;
                        nearest = f;
                    }
                }

                return nearest?.Frame != null
                    ? (Bitmap)nearest.Frame.Clone()
                    : null;
            }
        }
    }
}

/*
 * The main window. It hosts the eight camera views (laid out 1, 4 or 8 at a time), lists today's
 * events, and opens the event list, the stay list, the settings and the user list. A plate that a
 * view confirms at a gate becomes a saved event with its snapshot, unless the same number was
 * recorded within the repeat-recognition time. Events added or corrected from the lists are saved
 * here too, and every added event goes to the alert dispatch. A timer shows the channels without
 * a signal and runs the scheduled stay clear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LetsNumViewer {
    public partial class FormMain : Form {
        /// <summary>カメラ画面数</summary>
        private const int CamViewCount = 8;

        /// <summary>カメラ画面(Idx 0～7)</summary>
        private readonly List<CamViewControl> CamViews = new List<CamViewControl>();

        /// <summary>
        /// Numbers recorded from the cameras with their times, for the repeat-recognition check.
        /// </summary>
        private readonly List<(NumberInfo Num, DateTime Time)> RcgHistory = new List<(NumberInfo Num, DateTime Time)>();

        /// <summary>Set once every view has been disconnected, so the closing can go on.</summary>
        private bool CamDisconnected = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormMain() {
            // InitializeComponent has to run first, because the loop and column setup below add to
            // PanelCamera and ListViewEvent, which it creates.
            InitializeComponent();
            Text = $"{AplSet.AplName} [{UserFunc.LoginUserID}]";
            // LoginUser may be null; `?.` then gives null, and `== true` turns that into false, so
            // the user menu stays disabled.
            MenuUsers.Enabled = UserFunc.LoginUser?.Admin == true;

            for (var i = 0; i < CamViewCount; i++) {
                // Docking is turned off because LayoutCamViews places each view by setting Bounds
                // itself. The double-click handler goes in through the constructor, while Click
                // and PlateConfirmed are subscribed here.
                var view = new CamViewControl(i, CamView_DoubleClick) { Dock = DockStyle.None };
                view.Click += CamView_Click;
                view.PlateConfirmed += CamView_PlateConfirmed;
                PanelCamera.Controls.Add(view);
                CamViews.Add(view);
            }

            // The header order must match the order of SubItems added in UpdateEventList.
            string[] headers = { "日時", "入退場", "ゲート", "地域名", "分類番号", "かな", "車両番号", "種別", "ID", "会社", "名前", "備考" };
            var widths = AplSet.Xd.EventListViewColumnWidths;
            // Widths of 100 are added until each header has one. For example, 10 saved widths
            // become 12, and entries beyond the 12th are never read.
            while (widths.Count < headers.Length) { widths.Add(100); }
            for (var i = 0; i < headers.Length; i++) {
                ListViewEvent.Columns.Add(headers[i], widths[i]);
            }
        }

        private void FormMain_Load(object sender, EventArgs e) {
            try {
                // This restores the maximized state that FormMain_FormClosing stores.
                if (AplSet.Xd.FormMaximized) {
                    WindowState = FormWindowState.Maximized;
                }
                // 非表示のカメラ画面もナンバー認証を受け取れるようにハンドルを作成する
                foreach (var view in CamViews) {
                    _ = view.Handle;
                }
                // The layout runs after the window state is set, because view sizes come from the
                // PanelCamera client size.
                LayoutCamViews();
                UpdateEventList();
                // IPのないカメラは「映像なし」表示になる
                foreach (var view in CamViews) {
                    // The task is discarded without being awaited, so the catch below sees only
                    // exceptions thrown before each ConnectCamAsync returns its task.
                    _ = view.ConnectCamAsync();
                }
                // From the designer intervals, the status tick runs every 1 s and the long-stay
                // tick every 10 s.
                TimerStatus.Start();
                TimerLongStay.Start();
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        /// <summary>
        /// The first close is cancelled while every view disconnects; the form then closes again
        /// with the result it was closed with (Retry for logout), which the cancel cleared.
        /// </summary>
        private async void FormMain_FormClosing(object sender, FormClosingEventArgs e) {
            // On the second pass, returning without touching e.Cancel lets the close go ahead.
            if (CamDisconnected) {
                return;
            }
            var result = DialogResult;
            // The cancel is set before the first await, because the handler hands control back at
            // that await and only what is set by then counts for this close.
            e.Cancel = true;
            try {
                TimerStatus.Stop();
                TimerLongStay.Stop();
                AplSet.Xd.FormMaximized = WindowState == FormWindowState.Maximized;
                AplSet.SaveSetting();
                // All views disconnect in parallel. If any of them fails, the error is only
                // logged, and the flag below still lets the form close.
                await Task.WhenAll(CamViews.Select(v => v.DisconnectCameraAsync()));
            }
            catch (Exception ex) {
                CommonFunc.ErrLogWrite(ex);
            }
            // This is set before Close is called again, so the handler's second run returns at
            // once.
            CamDisconnected = true;
            // 取り消した閉じる処理が終わってから閉じ直す
            BeginInvoke(new Action(() => {
                // Logout puts back Retry; Exit puts back whatever result the form held when it was
                // closed.
                DialogResult = result;
                Close();
            }));
        }

        //------------------------------------------------------------
        // カメラ画面

        /// <summary>
        /// 1 = the selected view alone, 4 = the 2x2 group that holds the selected view, 8 = 4x2.
        /// </summary>
        private void LayoutCamViews() {
            // Example: mode 4 with selection 6 gives cols 2, rows 2 and first 4, so views 4 to 7
            // are visible. View 7 sits at pos 3, which is x = w and y = h. A mode value other than
            // 1, 4 or 8 gives one column and two rows starting at the selected view.
            var mode = AplSet.Xd.CamViewMode;
            // A saved index outside 0 to 7 is clamped into that range.
            var sel = Math.Max(0, Math.Min(CamViewCount - 1, AplSet.Xd.CamViewSelectIdx));
            int cols = mode == 8 ? 4 : (mode == 4 ? 2 : 1);
            int rows = mode == 1 ? 1 : 2;
            int first = mode == 8 ? 0 : (mode == 4 ? sel / 4 * 4 : sel);
            // Integer division can leave a few pixels uncovered at the right and bottom edges,
            // where the black panel shows through.
            int w = PanelCamera.ClientSize.Width / cols;
            int h = PanelCamera.ClientSize.Height / rows;
            foreach (var view in CamViews) {
                int pos = view.Idx - first;
                view.Visible = pos >= 0 && pos < cols * rows;
                if (view.Visible) {
                    view.Bounds = new Rectangle(pos % cols * w, pos / cols * h, w, h);
                }
                // The selection mark is updated on hidden views too, so it is already right when
                // they are shown.
                view.Selected = view.Idx == sel;
            }
            // If the mode is anything other than 1, 4 or 8, no menu item is checked.
            MenuView1.Checked = mode == 1;
            MenuView4.Checked = mode == 4;
            MenuView8.Checked = mode == 8;
        }

        /// <summary>
        /// Bounds are absolute, so every panel resize has to lay the views out again.
        /// </summary>
        private void PanelCamera_Resize(object sender, EventArgs e) {
            try {
                LayoutCamViews();
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void CamView_Click(object sender, EventArgs e) {
            try {
                // In mode 4 only views of the current group are visible, so a click here stays
                // within that group.
                AplSet.Xd.CamViewSelectIdx = ((CamViewControl)sender).Idx;
                LayoutCamViews();
                AplSet.SaveSetting();
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        /// <summary>
        /// A split mode shows the view alone and keeps the split mode; the single mode goes back.
        /// </summary>
        private void CamView_DoubleClick(object sender, EventArgs e) {
            try {
                // Example: in mode 8, double-clicking view 5 stores 8 as the split-back mode,
                // switches to mode 1 and selects 5. Double-clicking again goes back to mode 8.
                if (AplSet.Xd.CamViewMode == 1) {
                    AplSet.Xd.CamViewMode = AplSet.Xd.CamViewSplitBack;
                }
                else {
                    AplSet.Xd.CamViewSplitBack = AplSet.Xd.CamViewMode;
                    AplSet.Xd.CamViewMode = 1;
                }
                AplSet.Xd.CamViewSelectIdx = ((CamViewControl)sender).Idx;
                LayoutCamViews();
                AplSet.SaveSetting();
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void MenuViewMode_Click(object sender, EventArgs e) {
            try {
                // Tag holds the boxed int 1, 4 or 8 set in the designer. The unboxing cast only
                // works because it is an int.
                AplSet.Xd.CamViewMode = (int)((ToolStripMenuItem)sender).Tag;
                if (AplSet.Xd.CamViewMode != 1) {
                    // The last split mode is remembered so that a double-click in single mode
                    // returns to it.
                    AplSet.Xd.CamViewSplitBack = AplSet.Xd.CamViewMode;
                }
                LayoutCamViews();
                AplSet.SaveSetting();
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        /// <summary>
        /// ナンバー認証
        /// </summary>
        private void CamView_PlateConfirmed(CamViewControl view, Bitmap frame, CamViewControl.PlateTrack track) {
            try {
                var num = new NumberInfo();
                num.SetNum(track.PlateNumber);
                var now = DateTime.Now;
                // 同じナンバーを無効時間内に認証した場合は無視する(0は無効)
                var invalidTime = AplSet.Xd.Verify.RcgInvalidTime;
                // Entries at least invalidTime seconds old are pruned. For example, with 30, an
                // entry 29 s old still blocks the number and one 30 s old is removed. With 0,
                // every entry is removed, and none are added below.
                RcgHistory.RemoveAll(r => (now - r.Time).TotalSeconds >= invalidTime);
                // A number that NumberFunc.Verify matches against any kept entry is dropped,
                // though the finally block still disposes the frame.
                if (RcgHistory.Any(r => NumberFunc.Verify(r.Num, num))) {
                    return;
                }
                if (invalidTime > 0) {
                    RcgHistory.Add((num, now));
                }
                // Gate name and direction come from the gate the track matched, and the registered
                // car is looked up from the parsed number.
                var info = new EventLog.LogInfo {
                    Time = now,
                    Gate = track.MatchedGate.Name,
                    Enter = track.MatchedGate.Enter,
                    Num = num,
                    ObjRect = track.BestRect,
                    Car = CarFunc.GetMatchedCar(num),
                };
                // AddEvent does its work synchronously; the task it returns is already complete.
                AddEvent(info, frame);
            }
            catch (Exception ex) {
                // Errors are only logged, so a failed recognition does not raise a message box.
                CommonFunc.ErrLogWrite(ex);
            }
            finally {
                // The frame is disposed as soon as AddEvent returns, so nothing AddEvent passes
                // the snapshot to can use it after that.
                frame?.Dispose();
            }
        }

        //------------------------------------------------------------
        // イベント

        /// <summary>
        /// イベント追加(カメラ・手動・強制退場)
        /// </summary>
        internal Task AddEvent(EventLog.LogInfo info, Bitmap snapshot) {
            // The car is looked up only when the caller has not already set one.
            if (info.Car == null) {
                info.Car = CarFunc.GetMatchedCar(info.GetNum());
            }
            // The event is saved and the list refreshed before the alerts receive it.
            EventLog.Add(info, snapshot);
            UpdateEventList();
            FireGateAlerts(info, snapshot);
            return Task.CompletedTask;
        }

        /// <summary>
        /// ナンバー修正
        /// </summary>
        internal void ChangeEvent(EventLog.LogInfo info, NumberInfo num) {
            // The corrected number is kept in NumChanged, along with the update time and user, and
            // the car is matched again against the new number.
            info.NumChanged = num;
            info.TmUp = DateTime.Now;
            info.UserUp = UserFunc.LoginUserID;
            info.Car = CarFunc.GetMatchedCar(num);
            EventLog.Update(info);
            UpdateEventList();
        }

        /// <summary>
        /// 本日のイベント一覧(新しい順)
        /// </summary>
        private void UpdateEventList() {
            ListViewEvent.BeginUpdate();
            try {
                ListViewEvent.Items.Clear();
                // The range runs from today 00:00 to one tick before the next midnight, so events
                // at the next midnight fall outside it.
                var infos = EventLog.Load(false, DateTime.Today, DateTime.Today.AddDays(1).AddTicks(-1));
                // The loop walks from the last loaded item to the first, which shows the events in
                // the reverse of Load's order.
                for (var i = infos.Count - 1; i >= 0; i--) {
                    var info = infos[i];
                    var num = info.GetNum();
                    var li = new ListViewItem($"{info.Time:yyyy/MM/dd HH:mm:ss}");
                    li.SubItems.Add(info.Enter ? "入場" : "退場");
                    li.SubItems.Add(info.Gate);
                    li.SubItems.Add(num.Region);
                    li.SubItems.Add(num.CarClass);
                    li.SubItems.Add(num.Kana);
                    li.SubItems.Add(num.Serial.ToString());
                    if (info.Car != null) {
                        li.SubItems.Add(info.Car.Kind);
                        li.SubItems.Add(info.Car.Id);
                        li.SubItems.Add(info.Car.Company);
                        li.SubItems.Add(info.Car.Name);
                        li.SubItems.Add(info.Car.Note);
                    }
                    else {
                        // An unregistered car fills only the kind column, and the remaining
                        // columns stay blank.
                        li.SubItems.Add("未登録");
                    }
                    // There are four colors: purple shades for unregistered cars and blue shades
                    // for registered ones, each with one shade for entry and one for exit.
                    li.BackColor = info.Car == null ? (info.Enter ? Color.Thistle : Color.Plum) : (info.Enter ? Color.LightBlue : Color.LightSkyBlue);
                    // Tag keeps the LogInfo, so whatever reads the row gets the event itself.
                    li.Tag = info;
                    ListViewEvent.Items.Add(li);
                }
            }
            finally {
                // EndUpdate is in the finally block, so the list starts redrawing again even if
                // Load throws.
                ListViewEvent.EndUpdate();
            }
        }

        private void ListViewEvent_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e) {
            try {
                // Writing by column index relies on the padding done in the constructor, which
                // gives every column a width entry.
                AplSet.Xd.EventListViewColumnWidths[e.ColumnIndex] = ListViewEvent.Columns[e.ColumnIndex].Width;
                AplSet.SaveSetting();
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        //------------------------------------------------------------
        // メニュー

        private void MenuEventLog_Click(object sender, EventArgs e) {
            try {
                using (var frm = new FormEventList()) {
                    // AddEvent is attached with += while ChangeEvent is assigned directly. Both
                    // give the list forms a way to save events through this form.
                    frm.AddEventAction += AddEvent;
                    frm.ChangeEventAction = ChangeEvent;
                    frm.ShowDialog(this);
                }
                // 登録した車両を一覧に反映する
                UpdateEventList();
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void MenuStayList_Click(object sender, EventArgs e) {
            try {
                using (var frm = new FormStayList()) {
                    frm.AddEventAction += AddEvent;
                    frm.ChangeEventAction = ChangeEvent;
                    frm.ShowDialog(this);
                }
                // 登録した車両を一覧に反映する
                UpdateEventList();
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private async void MenuSetApl_Click(object sender, EventArgs e) {
            try {
                // The settings form receives a function that returns the snapshot of the view at a
                // given index.
                using (var frm = new FormSetApl(idx => CamViews[idx].GetSnapshot())) {
                    // Returning inside the using block still disposes the form. Cameras reconnect
                    // only on OK with changed connection settings.
                    if (frm.ShowDialog(this) != DialogResult.OK || !frm.ConnectSetChanged) {
                        return;
                    }
                }
                // 接続設定の変更をカメラに反映する
                await Task.WhenAll(CamViews.Select(v => v.DisconnectCameraAsync()));
                // Reconnecting starts only after every disconnect has finished.
                foreach (var view in CamViews) {
                    _ = view.ConnectCamAsync();
                }
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void MenuUsers_Click(object sender, EventArgs e) {
            try {
                using (var frm = new FormUserList()) {
                    frm.ShowDialog(this);
                }
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void MenuLogout_Click(object sender, EventArgs e) {
            try {
                // Retry marks a logout for whatever code showed this form; the closing handler
                // carries it through the cancelled first close.
                DialogResult = DialogResult.Retry;
                Close();
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void MenuExit_Click(object sender, EventArgs e) {
            try {
                // Close goes through FormMain_FormClosing, which disconnects the cameras first.
                Close();
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        //------------------------------------------------------------
        // タイマー

        private void TimerStatus_Tick(object sender, EventArgs e) {
            try {
                // The status text uses each view's Ch value, not its index.
                var chs = CamViews.Where(v => v.NoSignalAlert).Select(v => $"CH{v.Ch}").ToList();
                // The label is cleared when no view reports a missing signal.
                LabelStatus.Text = chs.Count > 0 ? "映像信号なし：" + string.Join(", ", chs) : "";
                // The stay-clear schedule is checked on every 1 s tick.
                CheckStayClear(DateTime.Now);
            }
            catch (Exception ex) {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        private void TimerLongStay_Tick(object sender, EventArgs e) {
            try {
                // This check runs on its own 10 s timer and receives the current time.
                CheckLongStayAlerts(DateTime.Now);
            }
            catch (Exception ex) {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        /// <summary>
        /// 滞在クリア：the latest scheduled moment at or before now (every day, or on the set
        /// days) that is later than the last clear becomes the new StayClearLastTime. A moment
        /// missed while the program was closed is caught up the same way.
        /// </summary>
        internal void CheckStayClear(DateTime now) {
            var set = AplSet.Xd.StayClear;
            if (!set.Valid) {
                return;
            }
            // d runs from 0 to 7, covering eight days back from today, so every weekday is
            // reached. Example: a clear at 03:00 on Mondays, with now being Wednesday 10:00.
            // Wednesday and Tuesday are skipped, and Monday 03:00 is the moment used.
            for (var d = 0; d <= 7; d++) {
                var moment = now.Date.AddDays(-d).Add(set.Time.TimeOfDay);
                // DayOfWeek Sunday (0) maps to bit 1 and Saturday (6) to bit 64, so the
                // ScheduleDays flags must follow that order.
                var day = (AplSet.ScheduleDays)(1 << (int)moment.DayOfWeek);
                // A moment later than now is skipped, as when today's time has not yet been
                // reached.
                if (moment > now || !(set.EveryDay || set.Days.HasFlag(day))) {
                    continue;
                }
                if (moment > AplSet.Xd.StayClearLastTime) {
                    AplSet.Xd.StayClearLastTime = moment;
                    // The new last-clear time is saved at once, so a restart does not clear the
                    // same moment again.
                    AplSet.SaveSetting();
                    SystemLog.WriteInformation($"滞在クリア[{moment:yyyy/MM/dd HH:mm}]");
                }
                // The method returns at the latest matching moment whether or not it was new, so
                // each call records at most one clear.
                return;
            }
        }
    }
}

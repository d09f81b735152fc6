/*
 * Lists logged gate events that pass a set of filter conditions and shows details, snapshots and
 * recognised numbers for the selected one. The constructor fills the filter combos and list
 * columns. On load, a Filter supplied through SetFilter (or a default one) is pushed into the
 * controls and ButtonLoad_Click runs. ButtonLoad_Click copies the controls back into that same
 * Filter, loads events through EventLog.Load, filters them in memory and rebuilds the list with
 * UpdateEventList. Selecting a row fills the detail panel and UcNum, whose Info later drives the
 * stay history and car registration. Number corrections and added events go out through
 * ChangeEventAction and AddEventAction, then the list is reloaded; export writes the rows
 * currently shown to xlsx (with a snapshot per row) or to CSV.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using ClosedXML.Excel;
using ClosedXML.Excel.Drawings;

using static LetsNumViewer.CommonFunc;

namespace LetsNumViewer
{
    /// <summary>
    /// イベントログ リスト表示窓
    /// </summary>
    public partial class FormEventList : Form
    {
        /// <summary>
        /// 読み込み条件
        /// </summary>
        public class Filter
        {
            /// <summary>
            /// 日時-全指定
            /// </summary>
            public bool TmAll;

            /// <summary>
            /// 日時－始
            /// </summary>
            public DateTime TmStart;

            /// <summary>
            /// 日時－終
            /// </summary>
            public DateTime TmEnd;

            /// <summary>
            /// 入退場 (0:未指定 1:入場 2:退場)
            /// </summary>
            public int Enter;

            /// <summary>
            /// ゲート名
            /// </summary>
            public string Gate;

            /// <summary>
            /// ID
            /// </summary>
            public string Id;

            /// <summary>
            /// 地域名
            /// </summary>
            public string Region;

            /// <summary>
            /// 分類番号
            /// </summary>
            public string CarClass;

            /// <summary>
            /// かな
            /// </summary>
            public string Kana;

            /// <summary>
            /// 車両番号
            /// </summary>
            public string Serial;

            /// <summary>
            /// 手動調整 (0:未指定 1:手動 2:自動)
            /// </summary>
            public int Manualy;

            /// <summary>
            /// ナンバー修正　(0:未指定 1:修正あり 2:修正なし)
            /// </summary>
            public int Changed;

            /// <summary>
            /// 種別
            /// </summary>
            public string Kind;

            /// <summary>
            /// 会社名
            /// </summary>
            public string Company;

            /// <summary>
            /// 名前
            /// </summary>
            public string Name;

            /// <summary>
            /// 備考
            /// </summary>
            public string Note;

            /// <summary>
            /// 構築子
            /// </summary>
            public Filter()
            {
                // The default range covers today from 00:00:00 to 23:59:59, and both ends count
                // because ButtonLoad_Click compares with >= and <=. Text conditions start as empty
                // strings, which the filter reads as "no condition".
                TmStart = DateTime.Today;
                TmEnd = DateTime.Today.AddDays(1).AddSeconds(-1);
                Gate = "";
                Id = "";
                Region = "";
                CarClass = "";
                Kana = "";
                Serial = "";
                Kind = "";
                Company = "";
                Name = "";
                Note = "";
            }
        }

        /// <summary>
        /// 読み込み時指定条件
        /// </summary>
        private Filter FilterLoad;

        /// <summary>
        /// ナンバー修正アクション
        /// 引数：変更対象、変更後ナンバー
        /// </summary>
        public Action<EventLog.LogInfo, NumberInfo> ChangeEventAction;

        /// <summary>
        /// イベント追加アクション
        /// </summary>
        public event Func<EventLog.LogInfo, Bitmap, Task> AddEventAction;

        /// <summary>
        /// UCNumber
        /// </summary>
        private readonly UCNumber UcNum = new UCNumber();

        /// <summary>
        /// 構築子
        /// </summary>
        public FormEventList()
        {
            InitializeComponent();

            // DoubleBuffered is a protected property of ListView, so it is set through reflection
            // to cut flicker when the list is redrawn. If the property is not found, the
            // null-conditional call skips it silently.
            typeof(ListView).GetProperty(
                "DoubleBuffered",
                 System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.
                SetValue(ListViewEvent, true, null);

            // UcNum is hosted inside PanelUCNum. It starts cleared so that nothing shows until a
            // row is selected.
            PanelUCNum.Controls.Add(UcNum);
            UcNum.Clear();
            LabelCount.Text = "";

            // The item order matters because SelectedIndex is stored directly as Filter.Enter: 0
            // means no condition, 1 means entry and 2 means exit.
            ComboEnter.Items.Add("");
            ComboEnter.Items.Add("入場");
            ComboEnter.Items.Add("退場");
            ComboEnter.SelectedIndex = 0;

            // The blank first item means "any gate". Because the combo is editable, ComboGate.Text
            // can also hold free text, which the filter matches as a substring of the event's gate
            // name.
            ComboGate.Items.Add("");
            foreach (AplSet.GateSet g in AplSet.Xd.Gates)
            {
                ComboGate.Items.Add(g.Name);
            }
            ComboGate.SelectedIndex = 0;

            // "登録" and "未登録" are special values tested in the filter lambda: any registered car,
            // or no car at all. The kinds added after them are matched as substrings of Car.Kind.
            ComboKind.Items.Add("");
            ComboKind.Items.Add("登録");
            ComboKind.Items.Add("未登録");
            foreach (string k in CarFunc.GetKinds())
            {
                ComboKind.Items.Add(k);
            }
            ComboKind.SelectedIndex = 0;

            // The index is stored as Filter.Manualy: 1 (〇) keeps manually entered events and 2 (－)
            // keeps automatic ones. ComboChanged below maps to Filter.Changed the same way, for
            // corrected and uncorrected numbers.
            ComboManualy.Items.Add("");
            ComboManualy.Items.Add("〇");
            ComboManualy.Items.Add("－");
            ComboManualy.SelectedIndex = 0;

            ComboChanged.Items.Add("");
            ComboChanged.Items.Add("〇");
            ComboChanged.Items.Add("－");
            ComboChanged.SelectedIndex = 0;

            // This column order fixes the sub-item order built in UpdateEventList. The header texts
            // are also reused as the header rows of both export formats.
            ListViewEvent.Columns.Add("日時", 140);
            ListViewEvent.Columns.Add("入退場", 50);
            ListViewEvent.Columns.Add("ゲート", 100);
            ListViewEvent.Columns.Add("地域名", 60);
            ListViewEvent.Columns.Add("分類番号", 60);
            ListViewEvent.Columns.Add("かな", 40);
            ListViewEvent.Columns.Add("車両番号", 60);
            ListViewEvent.Columns.Add("手動", 40);
            ListViewEvent.Columns.Add("修正", 40);
            ListViewEvent.Columns.Add("種別", 80);
            ListViewEvent.Columns.Add("ID", 80);
            ListViewEvent.Columns.Add("会社", 150);
            ListViewEvent.Columns.Add("名前", 100);
            ListViewEvent.Columns.Add("備考", 400);
        }

        /// <summary>
        /// 初期表示時の抽出条件をセット
        /// </summary>
        /// <param name="filter">条件</param>
        public void SetFilter(Filter filter)
        {
            // The reference is kept, not copied, so ButtonLoad_Click later writes the control
            // values back into the caller's object. It must be set before the form loads, because
            // FormEventList_Load reads it only once.
            FilterLoad = filter;
        }

        /// <summary>
        /// ウィンドウロード
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        private void FormEventList_Load(object sender, EventArgs e)
        {
            try
            {
                // With no filter supplied, the defaults give today's events with no other
                // conditions.
                if (FilterLoad == null) { FilterLoad = new Filter(); }

                // CheckTime checked means "use the range", so it is the inverse of TmAll. Setting
                // it raises CheckTime_CheckedChanged, which enables or disables the pickers to
                // match.
                CheckTime.Checked = !FilterLoad.TmAll;
                DateTimeStart.Value = FilterLoad.TmStart;
                DateTimeEnd.Value = FilterLoad.TmEnd;
                // The value must be 0 to 2. Any other index makes the ComboBox throw, and the
                // catch below reports the error.
                ComboEnter.SelectedIndex = FilterLoad.Enter;
                // An exact match selects the list item. Otherwise the text is put into the
                // editable combo, so a partial gate name still works as a substring condition.
                int idx = ComboGate.Items.IndexOf(FilterLoad.Gate);
                if (idx >= 0)
                {
                    ComboGate.SelectedIndex = idx;
                }
                else
                {
                    ComboGate.Text = FilterLoad.Gate;
                }
                idx = ComboKind.Items.IndexOf(FilterLoad.Kind);
                if (idx >= 0)
                {
                    ComboKind.SelectedIndex = idx;
                }
                else
                {
                    ComboKind.Text = FilterLoad.Kind;
                }
                TextId.Text = FilterLoad.Id;
                TextRegion.Text = FilterLoad.Region;
                TextClass.Text = FilterLoad.CarClass;
                TextKana.Text = FilterLoad.Kana;
                TextSerial.Text = FilterLoad.Serial;
                ComboManualy.SelectedIndex = FilterLoad.Manualy;
                ComboChanged.SelectedIndex = FilterLoad.Changed;
                TextCompany.Text = FilterLoad.Company;
                TextName.Text = FilterLoad.Name;
                TextNote.Text = FilterLoad.Note;

                // ButtonLoad_Click rebuilds FilterLoad from the controls, which now hold every
                // condition of the supplied Filter.
                ButtonLoad_Click(null, null);
            }
            catch (Exception err)
            {
                ShowErrMsgBox(err, "");
            }
        }

        /// <summary>
        /// 開始終了日時指定チェック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        private void CheckTime_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                DateTimeStart.Enabled = DateTimeEnd.Enabled = ButtonToday.Enabled = CheckTime.Checked;
            }
            catch (Exception err)
            {
                ShowErrMsgBox(err, "");
            }
        }

        /// <summary>
        /// 今日
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        private void ButtonToday_Click(object sender, EventArgs e)
        {
            try
            {
                DateTimeStart.Value = DateTime.Today;
                DateTimeEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            }
            catch (Exception err)
            {
                ShowErrMsgBox(err, "");
            }
        }

        /// <summary>
        /// 読込
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        private void ButtonLoad_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The controls are copied into FilterLoad first, so the filter applied, the one
                // kept for the next load and the caller's object all match what the user sees.
                FilterLoad.TmAll = !CheckTime.Checked;
                FilterLoad.TmStart = DateTimeStart.Value;
                FilterLoad.TmEnd = DateTimeEnd.Value;
                FilterLoad.Enter = ComboEnter.SelectedIndex;
                FilterLoad.Gate = ComboGate.Text;
                FilterLoad.Id = TextId.Text;
                FilterLoad.Region = TextRegion.Text;
                FilterLoad.CarClass = TextClass.Text;
                FilterLoad.Kana = TextKana.Text;
                FilterLoad.Serial = TextSerial.Text;
                FilterLoad.Manualy = ComboManualy.SelectedIndex;
                FilterLoad.Changed = ComboChanged.SelectedIndex;
                FilterLoad.Kind = ComboKind.Text;
                FilterLoad.Company = TextCompany.Text;
                FilterLoad.Name = TextName.Text;
                FilterLoad.Note = TextNote.Text;

                // EventLog.Load receives the time range. The Where below still checks the
                // inclusive range itself before any other condition.
                List<EventLog.LogInfo> infos = EventLog.Load(FilterLoad.TmAll, FilterLoad.TmStart, FilterLoad.TmEnd);
                // A row is kept only when every condition holds, and an empty text or index 0
                // skips that condition. Text conditions use string.Contains, an ordinal,
                // case-sensitive substring match. Conditions on Car fields reject unregistered
                // events, because ?. yields null and "== true" is then false.
                infos = infos.Where(info =>
                {
                    if (FilterLoad.TmAll || (info.Time >= FilterLoad.TmStart && info.Time <= FilterLoad.TmEnd))
                    {
                        // Example: Enter = 2 gives (2 == 1) = false, so only rows with info.Enter
                        // false (exits) pass.
                        if (FilterLoad.Enter == 0 || info.Enter == (FilterLoad.Enter == 1))
                        {
                            if (string.IsNullOrEmpty(FilterLoad.Gate) || info.Gate.Contains(FilterLoad.Gate))
                            {
                                // ID is compared with the registered car's ID, not with the plate.
                                // Any non-empty ID therefore also drops unregistered events.
                                if (string.IsNullOrEmpty(FilterLoad.Id) || info.Car?.Id?.Contains(FilterLoad.Id) == true)
                                {
                                    if (string.IsNullOrEmpty(FilterLoad.Region) || info.GetNum()?.Region?.Contains(FilterLoad.Region) == true)
                                    {
                                        if (string.IsNullOrEmpty(FilterLoad.CarClass) || info.GetNum()?.CarClass?.Contains(FilterLoad.CarClass) == true)
                                        {
                                            if (string.IsNullOrEmpty(FilterLoad.Kana) || info.GetNum()?.Kana?.Contains(FilterLoad.Kana) == true)
                                            {
                                                // Serial is matched on its ToString text. Typing
                                                // "12" keeps plates whose serial text contains "12"
                                                // anywhere, such as 1234 and 3120.
                                                if (string.IsNullOrEmpty(FilterLoad.Serial) || info.GetNum()?.Serial.ToString().Contains(FilterLoad.Serial) == true)
                                                {
                                                    if (FilterLoad.Manualy == 0 || (info.Manually && FilterLoad.Manualy == 1) || (!info.Manually && FilterLoad.Manualy == 2))
                                                    {
                                                        // A non-null NumChanged marks an event whose number
                                                        // was corrected. Index 1 keeps those events and
                                                        // index 2 keeps the rest.
                                                        if (FilterLoad.Changed == 0 || (info.NumChanged != null && FilterLoad.Changed == 1) || (info.NumChanged == null && FilterLoad.Changed == 2))
                                                        {
                                                            if (string.IsNullOrEmpty(FilterLoad.Kind) || (FilterLoad.Kind == "登録" && info.Car != null) || (FilterLoad.Kind == "未登録" && info.Car == null) || (FilterLoad.Kind != "登録" && FilterLoad.Kind != "未登録" && info.Car?.Kind?.Contains(FilterLoad.Kind) == true))
                                                            {
                                                                if (string.IsNullOrEmpty(FilterLoad.Company) || info.Car?.Company?.Contains(FilterLoad.Company) == true)
                                                                {
                                                                    if (string.IsNullOrEmpty(FilterLoad.Name) || info.Car?.Name?.Contains(FilterLoad.Name) == true)
                                                                    {
                                                                        if (string.IsNullOrEmpty(FilterLoad.Note) || info.Car?.Note?.Contains(FilterLoad.Note) == true)
                                                                        {
                                                                            return true;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    return false;
                }).ToList();

                // UpdateEventList clears the selection, so the detail panel is reset after every
                // reload. The count label then reads the number of rows actually added.
                UpdateEventList(infos);

                LabelCount.Text = $"{ListViewEvent.Items.Count}件";
            }
            catch (Exception err)
            {
                ShowErrMsgBox(err, "");
            }
        }

        /// <summary>
        /// イベント選択変更
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        private void ListViewEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The Tag check also covers the call from UpdateEventList with null arguments after
                // a rebuild. That path leaves nothing selected, so the else branch empties the
                // panel.
                if (ListViewEvent.SelectedItems.Count > 0 && ListViewEvent.SelectedItems[0].Tag != null)
                {
                    EventLog.LogInfo info = (EventLog.LogInfo)ListViewEvent.SelectedItems[0].Tag;

                    LabelRcgNumInfo.Text = $"日時：{info.Time:yyyy/MM/dd HH:mm:ss}";
                    LabelRcgNumInfo.Text += "\r\n入退場：" + (info.Enter ? "入場" : "退場");
                    LabelRcgNumInfo.Text += $"\r\nゲート：{info.Gate}";
                    LabelRcgNumInfo.Text += $"\r\nナンバー：{info.GetNum().StrNum}";
                    if (info.Car == null)
                    {
                        LabelRcgNumInfo.Text += $"\r\n種別：未登録";
                    }
                    else
                    {
                        LabelRcgNumInfo.Text += $"\r\n種別：{info.Car.Kind}";
                        LabelRcgNumInfo.Text += $"\r\n会社：{info.Car.Company}";
                        LabelRcgNumInfo.Text += $"\r\n名前：{info.Car.Name}";
                        LabelRcgNumInfo.Text += $"\r\n備考：{info.Car.Note}";
                    }

                    // The correction time and user appear only for corrected events.
                    if (info.NumChanged != null)
                    {
                        LabelRcgNumInfo.Text += $"\r\n\r\n修正日時：{info.TmUp:yyyy/MM/dd HH:mm:ss}";
                        LabelRcgNumInfo.Text += $"\r\n修正者：{info.UserUp}";
                    }

                    // UcNum receives both the recognised number and the corrected one. Its Info is
                    // what ButtonHistory_Click and ButtonCarReg_Click use later.
                    UcNum.Set(info.Num, info.NumChanged);

                    // The snapshot is looked up again by event time and gate, and the plate crop
                    // is cut from it using the event's ObjRect.
                    Bitmap bmp = EventLog.GetSnapshot(info.Time, info.Gate);
                    Bitmap bmpNum = EventLog.GetNumBmp(bmp, info.ObjRect);
                    // 前の画像は破棄してから差し替える
                    PictureRcgSnapshot.Image?.Dispose();
                    PictureRcgNumber.Image?.Dispose();
                    PictureRcgSnapshot.Image = bmp;
                    PictureRcgNumber.Image = bmpNum;
                    // History and correction are offered for every selected event.
                    ButtonHistory.Visible = true;
                    ButtonNumEdit.Visible = true;
                    ButtonCarReg.Visible = (info.Car == null);    // 未登録の場合は、登録可能
                }
                else
                {
                    LabelRcgNumInfo.Text = "";
                    UcNum.Clear();
                    PictureRcgSnapshot.Image?.Dispose();
                    PictureRcgNumber.Image?.Dispose();
                    PictureRcgSnapshot.Image = PictureRcgNumber.Image = null;
                    ButtonHistory.Visible = false;
                    ButtonNumEdit.Visible = false;
                    ButtonCarReg.Visible = false;
                }
            }
            catch (Exception err)
            {
                ShowErrMsgBox(err, "");
            }
        }

        /// <summary>
        /// 滞在履歴
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        private void ButtonHistory_Click(object sender, EventArgs e)
        {
            try
            {
                // This uses UcNum.Info rather than the list row, so it depends on the selection
                // handler having called UcNum.Set. A null or empty result shows a message instead
                // of the dialog.
                var stays = EventLog.LoadStayHistory(UcNum.Info);
                if (stays != null && stays.Count > 0)
                {
                    using (FormStayHistory frm = new FormStayHistory(UcNum.Info, stays))
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        _ = frm.ShowDialog();
                    }
                }
                else
                {
                    _ = MessageBox.Show("滞在履歴はありません。", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception err)
            {
                ShowErrMsgBox(err, "");
            }
        }

        /// <summary>
        /// ナンバー修正
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        private void ButtonNumEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is visible only while a row with a Tag is selected, so index 0 exists
                // here.
                EventLog.LogInfo info = (EventLog.LogInfo)ListViewEvent.SelectedItems[0].Tag;
                NumberInfo num = info.GetNum();
                // The snapshot and plate crop are loaded fresh for the edit dialog instead of
                // taking them from the picture boxes.
                using (Bitmap bmp = EventLog.GetSnapshot(info.Time, info.Gate))
                using (Bitmap bmpNum = EventLog.GetNumBmp(bmp, info.ObjRect))
                using (FormEditNum frm = new FormEditNum(num, bmp, bmpNum))
                {
                    if (frm.ShowDialog().Equals(DialogResult.OK))
                    {
                        // ChangeEventAction does the actual update. If nothing is attached,
                        // nothing is stored, but the list is still reloaded.
                        ChangeEventAction?.Invoke(info, frm.Info);
                        // The reload applies the filter again, so the edited row may change or
                        // drop out, and the selection is cleared.
                        ButtonLoad_Click(null, null);
                    }
                }
            }
            catch (Exception err)
            {
                ShowErrMsgBox(err, "");
            }
        }

        /// <summary>
        /// 車両登録
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        private void ButtonCarReg_Click(object sender, EventArgs e)
        {
            try
            {
                // The button shows only for unregistered events. The list is not reloaded after
                // registration, so the row keeps its unregistered colour and kind until the next
                // load.
                using (FormEditCar frm = new FormEditCar(UcNum.Info, (Bitmap)PictureRcgSnapshot.Image))
                {
                    if (frm.ShowDialog().Equals(DialogResult.OK))
                    {
                        _ = MessageBox.Show("車両を登録しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception err)
            {
                ShowErrMsgBox(err, "");
            }
        }

        /// <summary>
        /// 撮影画像をクリック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        private void PictureRcgSnapshot_Click(object sender, EventArgs e)
        {
            try
            {
                if (PictureRcgSnapshot.Image != null)
                {
                    using (FormZoomPicture frm = new FormZoomPicture(PictureRcgSnapshot.Image, false))
                    {
                        _ = frm.ShowDialog();
                    }
                }
            }
            catch (Exception err)
            {
                ShowErrMsgBox(err, "");
            }
        }

        /// <summary>
        /// ナンバー領域をクリック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        private void PictureRcgNumber_Click(object sender, EventArgs e)
        {
            try
            {
                if (PictureRcgNumber.Image != null)
                {
                    using (FormZoomPicture frm = new FormZoomPicture(PictureRcgNumber.Image, true))
                    {
                        _ = frm.ShowDialog();
                    }
                }
            }
            catch (Exception err)
            {
                ShowErrMsgBox(err, "");
            }
        }

        /// <summary>
        /// イベント追加
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        private async void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                using (FormAddEvent frm = new FormAddEvent())
                {
                    if (frm.ShowDialog().Equals(DialogResult.OK))
                    {
                        // No bitmap is passed for a manually added event. Each attached handler is
                        // awaited in turn, and the list is reloaded after the message.
                        foreach (Func<EventLog.LogInfo, Bitmap, Task> add in AddEventAction?.GetInvocationList() ?? new Delegate[0])
                        {
                            await add(frm.Info, null);
                        }
                        _ = MessageBox.Show("イベントを登録しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ButtonLoad_Click(null, null);
                    }
                }
            }
            catch (Exception err)
            {
                ShowErrMsgBox(err, "");
            }
        }

        /// <summary>
        /// エクスポート
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        private void ButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                // FilterIndex is 1-based: 1 selects xlsx and 2 selects csv. The dialog opens on
                // xlsx.
                using (SaveFileDialog sfd = new SaveFileDialog
                {
                    Title = "ファイルを保存",
                    Filter = "Excelファイル (*.xlsx)|*.xlsx|CSVファイル (*.csv)|*.csv",
                    FilterIndex = 1,
                    DefaultExt = "xlsx",
                    AddExtension = true
                })
                {
                    if (sfd.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    bool bExcel = sfd.FilterIndex == 1;
                    // The Excel export loads and embeds one snapshot per row. From 50 rows on, the
                    // user must confirm before starting, and any answer but Yes cancels.
                    if (bExcel && ListViewEvent.Items.Count >= 50)
                    {
                        if (MessageBox.Show($"イベントログが{ListViewEvent.Items.Count}件あります。\r\n" +
                            "Excelファイルへの出力には時間がかかる場合があります。\r\n" +
                            "件数が多い場合はCSVファイルへでの出力をお勧めします。\r\n" +
                            "出力を開始しますか？", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    Cursor.Current = Cursors.WaitCursor;

                    if (bExcel)
                    {
                        // A file locked by another process surfaces as the sharing-violation
                        // IOException caught below. The success message is skipped in that case.
                        ExportExcel(sfd.FileName);
                    }
                    else
                    {
                        ExportCsv(sfd.FileName);
                    }

                    _ = MessageBox.Show("ファイルを保存しました。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (IOException outEx) when (Marshal.GetHRForException(outEx) == -2147024864)
            {
                // 該当のエラーコードは、ERROR_SHARING_VIOLATION = HRESULT_FROM_WIN32(ERROR_SHARING_VIOLATION) {0x80070020 (-2147024864)}の模様
                _ = MessageBox.Show("ファイルが使用中のため、保存できませんでした。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception err)
            {
                ShowErrMsgBox(err, "");
            }
        }

        /// <summary>
        /// Excelファイルエクスポート
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        private void ExportExcel(string fileName)
        {
            // The sheet mirrors the list: row 1 holds the headers, each list row i goes to sheet
            // row i + 2, and column 15 (14 list columns + 1) holds the image.
            using (XLWorkbook wb = new XLWorkbook())
            {
                IXLWorksheet ws = wb.Worksheets.Add();
                int imageCol = ListViewEvent.Columns.Count + 1;

                // 見出し行
                for (int i = 0; i < ListViewEvent.Columns.Count; i++)
                {
                    ws.Cell(1, i + 1).Value = ListViewEvent.Columns[i].Text;
                }
                ws.Cell(1, imageCol).Value = "画像";

                // 明細行（2行目から）
                for (int i = 0; i < ListViewEvent.Items.Count; i++)
                {
                    ListViewItem item = ListViewEvent.Items[i];
                    for (int j = 0; j < item.SubItems.Count; j++)
                    {
                        // Unregistered rows have only 10 sub-items against 14 columns, so their
                        // ID, company, name and note cells stay empty.
                        ws.Cell(i + 2, j + 1).Value = item.SubItems[j].Text;
                    }
                    if (item.Tag is EventLog.LogInfo info)
                    {
                        // The snapshot is reloaded per row and disposed as soon as its PNG bytes
                        // are embedded. A missing snapshot leaves the image cell empty.
                        using (Bitmap bmp = EventLog.GetSnapshot(info.Time, info.Gate))
                        {
                            if (bmp != null)
                            {
                                using (MemoryStream ms = new MemoryStream())
                                {
                                    bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                                    // The stream is rewound so AddPicture reads the PNG from its
                                    // first byte.
                                    ms.Seek(0, SeekOrigin.Begin);
                                    // Each picture gets a unique name from its row index. It is
                                    // offset 5 pixels into the image cell, moves with the cell
                                    // without resizing, and is scaled to 10% of its size.
                                    ws.AddPicture(ms, $"Image_{i}")
                                        .MoveTo(ws.Cell(i + 2, imageCol), 5, 5)
                                        .WithPlacement(XLPicturePlacement.Move)
                                        .Scale(0.1, false);
                                }
                            }
                        }
                    }
                }

                int headerRow = 1;
                int firstRow = 2;
                // With zero rows, lastRow is 1, so only the header row exists.
                int lastRow = ListViewEvent.Items.Count + 1;
                // The header row always writes the image column, so lastCol is the image column
                // (15).
                int lastCol = ws.LastColumnUsed().ColumnNumber();

                // 見出し行の書式
                IXLRange header = ws.Range(headerRow, 1, headerRow, lastCol);
                header.Style.Font.FontName = "Noto Sans JP";
                header.Style.Font.FontSize = 11;
                header.Style.Font.Bold = true;
                header.Style.Font.FontColor = XLColor.White;
                header.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                header.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                header.Style.Fill.BackgroundColor = XLColor.DimGray;
                header.Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                header.Style.Border.InsideBorder = XLBorderStyleValues.Thin;
                ws.Row(headerRow).Height = 22;

                // 明細行の書式
                if (ListViewEvent.Items.Count > 0)
                {
                    // The body style is applied only when rows exist, because with no rows the
                    // range would run from row 2 up to row 1.
                    IXLRange body = ws.Range(firstRow, 1, lastRow, lastCol);
                    body.Style.Font.FontName = "Noto Sans JP";
                    body.Style.Font.FontSize = 11;
                    body.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    body.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    body.Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    body.Style.Border.InsideBorder = XLBorderStyleValues.Thin;
                    for (int row = firstRow; row <= lastRow; row++)
                    {
                        // The fixed row height gives the scaled snapshot room to fit inside its
                        // row.
                        ws.Row(row).Height = 88.5;
                    }
                }

                // 列幅（画像列は固定）
                for (int col = 1; col < lastCol; col++)
                {
                    // The loop stops before lastCol, so only text columns are fitted to their
                    // contents and widened by 1. The image column gets a fixed width instead.
                    ws.Column(col).AdjustToContents();
                    ws.Column(col).Width += 1;
                }
                ws.Column(lastCol).Width = 28.14;

                wb.SaveAs(fileName);
            }
        }

        /// <summary>
        /// csvファイルエクスポート
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        private void ExportCsv(string fileName)
        {
            // false overwrites any existing file. UTF8Encoding(true) writes a byte order mark, so
            // spreadsheet programs detect UTF-8 for the Japanese text.
            using (StreamWriter sw = new StreamWriter(fileName, false, new UTF8Encoding(true)))
            {
                for (int i = 0; i < ListViewEvent.Columns.Count; i++)
                {
                    if (i > 0)
                    {
                        sw.Write(",");
                    }
                    sw.Write(CsvEscape(ListViewEvent.Columns[i].Text));
                }
                sw.WriteLine();

                for (int i = 0; i < ListViewEvent.Items.Count; i++)
                {
                    ListViewItem item = ListViewEvent.Items[i];
                    // Each row writes as many fields as it has sub-items, so unregistered rows end
                    // after the 種別 field.
                    for (int j = 0; j < item.SubItems.Count; j++)
                    {
                        if (j > 0)
                        {
                            sw.Write(",");
                        }
                        sw.Write(CsvEscape(item.SubItems[j].Text));
                    }
                    sw.WriteLine();
                }
            }
        }

        /// <summary>
        /// CSVエスケープ
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>変換後</returns>
        private string CsvEscape(string value)
        {
            // null becomes an empty field. Quotes are doubled first, and the check below then sees
            // the quote and wraps the value. Example: a,"b becomes "a,""b".
            if (value == null)
            {
                return "";
            }
            if (value.Contains("\""))
            {
                value = value.Replace("\"", "\"\"");
            }
            if (value.Contains(",") || value.Contains("\"") || value.Contains("\r") || value.Contains("\n"))
            {
                value = "\"" + value + "\"";
            }

            return value;
        }

        /// <summary>
        /// イベント一覧の更新
        /// </summary>
        /// <param name="infos">イベント情報</param>
        private void UpdateEventList(List<EventLog.LogInfo> infos)
        {
            try
            {
                // BeginUpdate suppresses redrawing while rows are rebuilt. EndUpdate sits after
                // the catch, so it runs even when a row fails.
                ListViewEvent.BeginUpdate();
                ListViewEvent.Items.Clear();
                foreach (EventLog.LogInfo info in infos)
                {
                    ListViewItem li = new ListViewItem($"{info.Time:yyyy/MM/dd HH:mm:ss}");
                    li.SubItems.Add(info.Enter ? "入場" : "退場");
                    li.SubItems.Add(info.Gate);
                    NumberInfo num = info.GetNum();
                    li.SubItems.Add(num.Region);
                    li.SubItems.Add(num.CarClass);
                    li.SubItems.Add(num.Kana);
                    li.SubItems.Add(num.Serial.ToString());
                    li.SubItems.Add(info.Manually ? "〇" : "－");
                    li.SubItems.Add(info.NumChanged != null ? "〇" : "－");
                    // Registered events fill the five car columns. Unregistered ones add only 未登録
                    // in the 種別 column.
                    if (info.Car != null)
                    {
                        li.SubItems.Add(info.Car.Kind);
                        li.SubItems.Add(info.Car.Id);
                        li.SubItems.Add(info.Car.Company);
                        li.SubItems.Add(info.Car.Name);
                        li.SubItems.Add(info.Car.Note);
                    }
                    else
                    {
                        li.SubItems.Add($"未登録");
                    }
                    // Unregistered events are Thistle on entry and Plum on exit. Registered events
                    // are LightBlue on entry and LightSkyBlue on exit.
                    li.BackColor = info.Car == null ? (info.Enter ? Color.Thistle : Color.Plum) : (info.Enter ? Color.LightBlue : Color.LightSkyBlue);
                    // The Tag carries the LogInfo that selection, number correction and export
                    // read back.
                    li.Tag = info;
                    ListViewEvent.Items.Add(li);
                }
            }
            catch (Exception err)
            {
                ShowErrMsgBox(err, "");
            }
            // Selection and focus are cleared, and the handler is called directly to reset the
            // detail panel and hide its buttons after every rebuild.
            ListViewEvent.SelectedItems.Clear();
            ListViewEvent.FocusedItem = null;
            ListViewEvent.EndUpdate();
            ListViewEvent_SelectedIndexChanged(null, null);
        }

    }
}

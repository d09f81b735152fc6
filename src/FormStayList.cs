/*
 * Shows vehicles still on site in a list and lets staff filter, inspect and act on them. SetFilter
 * optionally hands in a Filter before the form shows. Load pushes that Filter into the
 * controls and runs ButtonLoad_Click. ButtonLoad_Click reads every control back into the same
 * Filter, takes EventLog.GetStayLogs, drops rows by text, flag and time-on-site tests, and hands
 * the rest to UpdateEventList. Picking one row fills the detail pane and UcNum, which the history
 * and registration buttons read. Plate edits and forced exits go out through ChangeEventAction and
 * AddEventAction, then the list reloads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LetsNumViewer
{
    public partial class FormStayList : Form
    {
        /// <summary>
        /// Raised once per selected row by ButtonExit_Click, with a newly built log entry and a
        /// null bitmap. Each handler's Task is awaited before the next row.
        /// </summary>
        public event Func<EventLog.LogInfo, Bitmap?, Task>? AddEventAction;
        /// <summary>
        /// Called only after FormEditNum returns OK, with the original entry and the edited plate.
        /// This form stores nothing itself, so the reload that follows shows only what GetStayLogs
        /// returns afterwards.
        /// </summary>
        public Action<EventLog.LogInfo, NumberInfo>? ChangeEventAction;

        /// <summary>
        /// Holds the criteria of the last load. An empty string turns a text test off, and 0 turns
        /// a code test off.
        /// </summary>
        public class Filter
        {
            /// <summary>
            /// In seconds since entry: 1 keeps under 3600, 2 keeps 3600 up to 28800, and 3 keeps
            /// 28800 and over.
            /// </summary>
            public int TmKind = 0;      // 0:指定なし, 1:～1h, 2:～8h, 3:8h～, 
            /// <summary>
            /// Stored straight from ComboManualy.SelectedIndex, so the combo's item order must
            /// match these codes.
            /// </summary>
            public int Manualy = 0;     // 0:指定なし, 1:手動のみ, 2:自動のみ, 
            public int Changed = 0;     // 0:指定なし, 1:修正済み, 2:未修正, 
            /// <summary>
            /// Matched as a substring of the log's gate, not by equality.
            /// </summary>
            public string Gate = "";
            public string Id = "";
            public string Region = "";
            public string CarClass = "";
            public string Kana = "";
            public string Serial = "";
            /// <summary>
            /// "登録" and "未登録" only test whether a registered car is attached. Any other text is a
            /// substring test on Car.Kind.
            /// </summary>
            public string Kind = "";
            public string Company = "";
            public string Name = "";
            public string Note = "";
        }
        /// <summary>
        /// Null until SetFilter or Load sets it. ButtonLoad_Click dereferences it without a check,
        /// so it relies on Load having run first. An object passed to SetFilter is overwritten in
        /// place by every load.
        /// </summary>
        private Filter? FilterLoad = null;


        /// <summary>
        /// Added to PanelUCNum in the constructor. It holds the selected row's plate, and its Info
        /// is what the history and registration buttons use.
        /// </summary>
        private readonly UCNumber UcNum = new UCNumber();

        public FormStayList()
        {
            InitializeComponent();

            // DoubleBuffered is a protected property of ListView, so it is set through reflection
            // to cut flicker when many rows are redrawn.
            typeof(ListView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.SetValue(ListViewEvent, true, null);
            PanelUCNum.Controls.Add(UcNum);
            UcNum.Clear();
            LabelCount.Text = "";

            // The leading empty item means no gate test. Only gates marked Enter are offered, but
            // the combo stays editable, so free text also works as a substring.
            ComboGate.Items.Add("");
            foreach (var gate in AplSet.Xd.Gates)
            {
                if (gate.Enter)
                {
                    ComboGate.Items.Add(gate.Name);
                }
            }
            ComboGate.SelectedIndex = 0;

            // Index 0 means no test. The two fixed entries get special handling in the filter, and
            // the rest come from CarFunc.GetKinds.
            ComboKind.Items.Add("");
            ComboKind.Items.Add("登録");
            ComboKind.Items.Add("未登録");
            foreach (var kind in CarFunc.GetKinds())
            {
                ComboKind.Items.Add(kind);
            }
            ComboKind.SelectedIndex = 0;

            // Items are added in the order of the Filter.Manualy codes: 0 none, 1 "〇" manual only,
            // 2 "－" automatic only.
            ComboManualy.Items.Add("");
            ComboManualy.Items.Add("〇");
            ComboManualy.Items.Add("－");
            ComboManualy.SelectedIndex = 0;

            ComboChanged.Items.Add("");
            ComboChanged.Items.Add("〇");
            ComboChanged.Items.Add("－");
            ComboChanged.SelectedIndex = 0;

            // The column order must match the SubItems order in UpdateEventList.
            ListViewEvent.Columns.Add("入場日時", 140);
            ListViewEvent.Columns.Add("滞在時間", 110, HorizontalAlignment.Right);
            ListViewEvent.Columns.Add("入場ゲート", 100);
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
        /// Only TmKind, Gate and Kind are copied into controls here. The load that follows reads
        /// every field back from the controls. A TmKind outside 0 to 3 leaves the designer default
        /// RadioAll checked.
        /// </summary>
        private void FormStayList_Load(object sender, EventArgs e)
        {
            try
            {
                FilterLoad ??= new Filter();

                if (FilterLoad.TmKind == 0)
                {
                    RadioAll.Checked = true;
                }
                else if (FilterLoad.TmKind == 1)
                {
                    RadioU1h.Checked = true;
                }
                else if (FilterLoad.TmKind == 2)
                {
                    RadioU8h.Checked = true;
                }
                else if (FilterLoad.TmKind == 3)
                {
                    RadioO8h.Checked = true;
                }

                {
                    // A gate that is not in the list, such as part of a name, is put into the
                    // editable text so it still filters.
                    var index = ComboGate.Items.IndexOf(FilterLoad.Gate);
                    if (index >= 0)
                    {
                        ComboGate.SelectedIndex = index;
                    }
                    else
                    {
                        ComboGate.Text = FilterLoad.Gate;
                    }
                }

                {
                    var index = ComboKind.Items.IndexOf(FilterLoad.Kind);
                    if (index >= 0)
                    {
                        ComboKind.SelectedIndex = index;
                    }
                    else
                    {
                        ComboKind.Text = FilterLoad.Kind;
                    }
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

                // The handler ignores sender and e, so nulls are passed.
                ButtonLoad_Click(null, null);
            }
            catch (Exception ex) { CommonFunc.ShowErrMsgBox(ex); }
        }


        /// <summary>
        /// 読み込みボタンクリックイベント
        /// </summary>
        private void ButtonLoad_Click(object? sender, EventArgs? e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // When no time radio is checked the code falls back to 0, no time test.
                FilterLoad.TmKind = RadioU1h.Checked ? 1 : RadioU8h.Checked ? 2 : RadioO8h.Checked ? 3 : 0;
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

                // All tests must pass. A row without a registered car fails every test on car
                // fields, because the ?? false turns the null into a miss.
                var logs = EventLog.GetStayLogs();
                logs = logs.Where(info =>
                {
                    if (!string.IsNullOrEmpty(FilterLoad.Gate) && !info.Gate.Contains(FilterLoad.Gate)) return false;
                    // Example: Id "12" keeps a car whose ID is "A123", but it never keeps an
                    // unregistered vehicle.
                    if (!string.IsNullOrEmpty(FilterLoad.Id) && !(info.Car?.Id?.Contains(FilterLoad.Id) ?? false)) return false;
                    if (!string.IsNullOrEmpty(FilterLoad.Region) && !(info.GetNum()?.Region?.Contains(FilterLoad.Region) ?? false)) return false;
                    if (!string.IsNullOrEmpty(FilterLoad.CarClass) && !(info.GetNum()?.CarClass?.Contains(FilterLoad.CarClass) ?? false)) return false;
                    if (!string.IsNullOrEmpty(FilterLoad.Kana) && !(info.GetNum()?.Kana?.Contains(FilterLoad.Kana) ?? false)) return false;
                    // Serial is compared on its ToString() text, so "1" keeps serials such as 12
                    // and 301.
                    if (!string.IsNullOrEmpty(FilterLoad.Serial) && !(info.GetNum()?.Serial.ToString().Contains(FilterLoad.Serial) ?? false)) return false;

                    if (FilterLoad.Manualy > 0 && ((info.Manually && FilterLoad.Manualy == 2) || (!info.Manually && FilterLoad.Manualy == 1))) return false;
                    // Changed 1 keeps rows with a NumChanged value and 2 keeps rows without one.
                    if (FilterLoad.Changed > 0 && ((info.NumChanged != null && FilterLoad.Changed == 2) || info.NumChanged == null && FilterLoad.Changed == 1)) return false;

                    if (!string.IsNullOrEmpty(FilterLoad.Kind))
                    {
                        // Picks a predicate by kind text, and the line below runs it.
                        var func = FilterLoad.Kind switch
                        {
                            "登録" => (Func<bool>)(() => info.Car != null),
                            "未登録" => (() => info.Car == null),
                            _ => (() => info.Car?.Kind?.Contains(FilterLoad.Kind) ?? false)
                        };
                        if (!func()) return false;
                    }
                    if (!string.IsNullOrEmpty(FilterLoad.Company) && !(info.Car?.Company?.Contains(FilterLoad.Company) ?? false)) return false;
                    if (!string.IsNullOrEmpty(FilterLoad.Name) && !(info.Car?.Name?.Contains(FilterLoad.Name) ?? false)) return false;
                    if (!string.IsNullOrEmpty(FilterLoad.Note) && !(info.Car?.Note?.Contains(FilterLoad.Note) ?? false)) return false;

                    return true;
                }).ToList();


                // One shared now measures every row against the same instant. The loop runs
                // backwards so that RemoveAt does not skip the next element.
                var now = DateTime.Now;
                for (var i = logs.Count - 1; i >= 0; i--)
                {
                    var sec = now.Subtract(logs[i].Time).TotalSeconds;
                    // Example: a vehicle that entered 2.5 h ago gives sec = 9000. TmKind 1 removes
                    // it (≥ 3600), 2 keeps it, and 3 removes it (< 28800).
                    if ((FilterLoad.TmKind == 1 && sec >= (long)(1 * 60 * 60))
                        || (FilterLoad.TmKind == 2 && ((sec < (long)(1 * 60 * 60)) || sec >= (long)(8 * 60 * 60)))
                        || (FilterLoad.TmKind == 3 && sec < (long)(8 * 60 * 60)))
                    {
                        logs.RemoveAt(i);
                    }
                }

                UpdateEventList(logs);

                // Counts the rows actually added to the ListView, which can fall short of logs if
                // filling fails partway.
                LabelCount.Text = $"{ListViewEvent.Items.Count}件";
            }
            catch (Exception ex) { CommonFunc.ShowErrMsgBox(ex); }
        }

        /// <summary>
        /// リストを更新
        /// </summary>
        private void UpdateEventList(List<EventLog.LogInfo> infos)
        {
            try
            {
                // BeginUpdate holds repainting. EndUpdate sits outside the try so it runs even
                // when filling throws.
                ListViewEvent.BeginUpdate();
                ListViewEvent.Items.Clear();
                var now = DateTime.Now;

                foreach (var info in infos)
                {
                    var lvi = new ListViewItem($"{info.Time:yyyy/MM/dd HH:mm:ss}");
                    // The stay time is frozen at fill time and changes only on the next load.
                    lvi.SubItems.Add(CommonFunc.GetStayTime(info.Time, now));
                    lvi.SubItems.Add(info.Gate);
                    var num = info.GetNum();
                    lvi.SubItems.Add(num.Region);
                    lvi.SubItems.Add(num.CarClass);
                    lvi.SubItems.Add(num.Kana);
                    lvi.SubItems.Add(num.Serial.ToString());
                    lvi.SubItems.Add(info.Manually ? "〇" : "－");
                    lvi.SubItems.Add(info.NumChanged != null ? "〇" : "－");
                    if (info.Car != null)
                    {
                        lvi.SubItems.Add(info.Car.Kind);
                        lvi.SubItems.Add(info.Car.Id);
                        lvi.SubItems.Add(info.Car.Company);
                        lvi.SubItems.Add(info.Car.Name);
                        lvi.SubItems.Add(info.Car.Note);
                    }
                    else
                    {
                        // Unregistered rows get one sub-item, so the ID, company, name and note
                        // columns stay blank.
                        lvi.SubItems.Add("未登録");
                    }
                    // Colour is chosen by two tests: whether a registered car is attached, and the
                    // Enter flag.
                    lvi.BackColor = info.Car == null ? (info.Enter ? Color.Thistle : Color.Plum) : (info.Enter ? Color.LightBlue : Color.LightSkyBlue);
                    // The Tag carries the LogInfo that the selection handler, the plate edit and
                    // the forced exit read back.
                    lvi.Tag = info;
                    ListViewEvent.Items.Add(lvi);
                }
            }
            catch (Exception ex) { CommonFunc.ShowErrMsgBox(ex); }

            // Clearing the selection and calling the handler resets the detail pane and disables
            // the exit button for the new rows.
            ListViewEvent.SelectedItems.Clear();
            ListViewEvent.FocusedItem = null;
            ListViewEvent.EndUpdate();
            ListViewEvent_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Details show only when exactly one row is selected. A multi-row selection clears the
        /// pane but keeps the exit button enabled, so several rows can be forced out at once.
        /// </summary>
        private void ListViewEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ListViewEvent.SelectedItems.Count == 1 && ListViewEvent.SelectedItems[0].Tag is EventLog.LogInfo info)
                {
                    LabelRcgNumInfo.Text = $"日時：{info.Time:yyyy/MM/dd HH:mm:ss}";
                    LabelRcgNumInfo.Text += $"\r\n入退場：" + (info.Enter ? "入場" : "退場");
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
                    if (info.NumChanged != null)
                    {
                        LabelRcgNumInfo.Text += $"\r\n\r\n修正日時：{info.TmUp:yyyy/MM/dd HH:mm:ss}";
                        LabelRcgNumInfo.Text += $"\r\n修正者：{info.UserUp}";
                    }

                    // This sets UcNum.Info, the input for ButtonHistory_Click and
                    // ButtonCarReg_Click.
                    UcNum.Set(info.Num, info.NumChanged);

                    // The snapshot is looked up by entry time and gate, and the plate image is cut
                    // from it with ObjRect.
                    var bmpShot = EventLog.GetSnapshot(info.Time, info.Gate);
                    var bmpNum = EventLog.GetNumBmp(bmpShot, info.ObjRect);
                    // 前の画像は破棄してから差し替える
                    PictureRcgSnapshot.Image?.Dispose();
                    PictureRcgNumber.Image?.Dispose();
                    PictureRcgSnapshot.Image = bmpShot;
                    PictureRcgNumber.Image = bmpNum;

                    ButtonHistory.Visible = true;
                    ButtonNumEdit.Visible = true;
                    // Registration is offered only for rows without a registered car.
                    ButtonCarReg.Visible = info.Car == null;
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

                ButtonExit.Enabled = ListViewEvent.SelectedItems.Count > 0;
            }
            catch (Exception ex) { CommonFunc.ShowErrMsgBox(ex); }
        }

        private void ButtonHistory_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the plate from the last single selection, not the current ListView state.
                var histories = EventLog.LoadStayHistory(UcNum.Info);
                if (histories != null && histories.Count > 0)
                {
                    using var frm = new FormStayHistory(UcNum.Info, histories);
                    Cursor.Current = Cursors.WaitCursor;
                    frm.ShowDialog();
                }
                else
                {
                    MessageBox.Show("滞在履歴はありません。", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex) { CommonFunc.ShowErrMsgBox(ex); }
        }

        private void ButtonNumEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // The edit button is visible only with exactly one row selected, so index 0 is
                // that row. The snapshot is fetched again here instead of taken from the
                // PictureBox.
                var info = (EventLog.LogInfo)ListViewEvent.SelectedItems[0].Tag!;
                var num = info.GetNum();
                using var bmpShot = EventLog.GetSnapshot(info.Time, info.Gate)!;
                using var bmpNum = EventLog.GetNumBmp(bmpShot, info.ObjRect)!;

                using var frm = new FormEditNum(num, bmpShot, bmpNum);
                if (frm.ShowDialog().Equals(DialogResult.OK))
                {
                    ChangeEventAction?.Invoke(info, frm.Info);

                    // Reloads so the list shows whatever the change handler left in the stay logs.
                    ButtonLoad_Click(null, null);
                }
            }
            catch (Exception ex) { CommonFunc.ShowErrMsgBox(ex); }
        }

        private void ButtonCarReg_Click(object? sender, EventArgs? e)
        {
            try
            {
                // Registers from the snapshot shown in the pane. The list is not reloaded, so the
                // row keeps its unregistered colour and columns until the next load.
                using var frm = new FormEditCar(UcNum.Info, (Bitmap)PictureRcgSnapshot.Image!);
                if (frm.ShowDialog().Equals(DialogResult.OK))
                {
                    MessageBox.Show("車両を登録しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex) { CommonFunc.ShowErrMsgBox(ex); }
        }

        private void PictureRcgSnapshot_Click(object? sender, EventArgs? e)
        {
            try
            {
                if (PictureRcgSnapshot.Image != null)
                {
                    using var frm = new FormZoomPicture(PictureRcgSnapshot.Image, false);
                    frm.ShowDialog();
                }
            }
            catch (Exception ex) { CommonFunc.ShowErrMsgBox(ex); }
        }

        private void PictureRcgNumber_Click(object? sender, EventArgs? e)
        {
            try
            {
                if (PictureRcgNumber.Image != null)
                {
                    using var frm = new FormZoomPicture(PictureRcgNumber.Image, false);
                    frm.ShowDialog();
                }
            }
            catch (Exception ex) { CommonFunc.ShowErrMsgBox(ex); }
        }

        private async void ButtonExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Each selected row yields a new record: the current time, gate "強制退場", that row's
                // plate, Manually set, and the logged-in user.
                if (MessageBox.Show($"選択された車両を強制退場させます。\r\nよろしいですか？", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                {
                    foreach (ListViewItem lvi in ListViewEvent.SelectedItems)
                    {
                        var info = new EventLog.LogInfo
                        {
                            Time = DateTime.Now,
                            Gate = "強制退場",
                            Num = ((EventLog.LogInfo)lvi.Tag!).GetNum(),
                            Manually = true,
                            UserReg = UserFunc.LoginUserID,
                        };
                        // The car is matched again by plate instead of being copied from the entry
                        // record.
                        info.Car = CarFunc.GetMatchedCar(info.GetNum());
                        foreach (Func<EventLog.LogInfo, Bitmap?, Task> add in AddEventAction?.GetInvocationList() ?? new Delegate[0])
                        {
                            await add(info, null);
                        }

                        // Pauses between records, each of which takes its Time from DateTime.Now.
                        Thread.Sleep(1);
                    }

                    MessageBox.Show("強制退場されました。", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Reads the stay logs again after every handler has been invoked.
                    ButtonLoad_Click(null, null);
                }
            }
            catch (Exception ex) { CommonFunc.ShowErrMsgBox(ex); }
        }

        /// <summary>
        /// Call this before the form loads. Load keeps a non-null filter, and each load rewrites
        /// this same object.
        /// </summary>
        public void SetFilter(Filter filter)
        {
            this.FilterLoad = filter;
        }
    }
}

/*
 * Settings dialog that loads the application settings when shown, copies them into working lists
 * and list views, and writes them back only when Apply or OK runs ApplySetting. Alerts, gates and
 * camera connections are edited through child dialogs whose result objects are stored in each list
 * item's Tag, so the list views, not the fields, hold the pending edits. ApplySetting rebuilds the
 * lists from the item order and Tags, copies the control values into Setting and saves through
 * AplSet.SaveSetting. Import replaces Setting and reruns InitForm. The system log tab only reads
 * logs and is never saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LetsNumViewer
{
    public class FormSetApl : Form
    {
        /// <summary>
        /// Settings object loaded on Load or replaced by Import; ApplySetting writes every section
        /// back into it before saving.
        /// </summary>
        private AplSet.XMLData Setting;
        /// <summary>
        /// Taken from Setting.Alerts in InitForm; ApplySetting replaces it with a new list built
        /// from the list view, so Setting.Alerts is not changed until then.
        /// </summary>
        private List<AplSet.AlertSet> Alerts;
        private List<AplSet.GateSet> Gates;
        /// <summary>
        /// The same instance as Setting.Verify when that is not null; ApplySetting changes its
        /// properties in place.
        /// </summary>
        private AplSet.VerifySet Verify;
        /// <summary>
        /// Always exactly eight entries after InitForm, one per camera channel, where index 0 is
        /// CH1. Edit and Clear replace entries in this list only.
        /// </summary>
        private List<AplSet.CameraConnectSet> CamCons;
        /// <summary>
        /// Set to true whenever a camera connection is edited or cleared, or a file is imported; it
        /// is public so the caller can read it after the dialog closes.
        /// </summary>
        public bool ConnectSetChanged = false;
        /// <summary>
        /// Weekday check boxes in bit order: index 0 is Sunday through index 6 Saturday. InitForm
        /// and ApplySetting both use the index as the bit position in StayClear.Days, so this order
        /// must not change.
        /// </summary>
        readonly List<CheckBox> CheckStayWeek = new List<CheckBox>();
        /// <summary>
        /// Passed unchanged to FormSetGate so the gate dialog can get a camera image for a channel
        /// number.
        /// </summary>
        public Func<int, Bitmap> GetSnapshot = null;

        private IContainer components = null;
        private Button ButtonOK;
        private TabControl TabControlMain;
        private TabPage TabCamera;
        private TabPage TabAlert;
        private Button ButtonCancel;
        private TabPage TabVerify;
        private TabPage TabStay;
        private TabPage TabGate;
        private CheckBox CheckVerifyRegion;
        private CheckBox CheckVerifyClass;
        private CheckBox CheckVerifyKana;
        private PictureBox PictureVerify;
        private Button ButtonGateDel;
        private Button ButtonGateAdd;
        private Button ButtonGateEdit;
        private ListView ListViewGate;
        private TabPage TabSyslog;
        private ListView ListViewAlert;
        private Button ButtonAlertDel;
        private Button ButtonAlertAdd;
        private Button ButtonAlertEdit;
        private ListView ListViewSysLog;
        private Button ButtonImport;
        private Button ButtonExport;
        private GroupBox GroupVerify;
        private Label LabelRcgInvalidTime2;
        private NumericUpDown NumRcgInvalidTime;
        private Label LabelRcgInvalidTime;
        private ToolTip ToolTipRcgInvalidTime;
        private GroupBox GroupStay;
        private Label LabelStayDay2;
        private NumericUpDown NumStayDay;
        private DateTimePicker DateTimeStayTime;
        private Label LabelStayTime;
        private Label LabelStayDay;
        private GroupBox GroupEventLog;
        private Label LblEventLog2;
        private NumericUpDown NumEventLog;
        private Label LblEventLog;
        private Button ButtonAlertDown;
        private Button ButtonAlertUp;
        private Button ButtonApply;
        private TextBox TextSysLog;
        private Button ButtonSysLogToday;
        private DateTimePicker DateTimeSysLogEnd;
        private CheckBox CheckSysLogTime;
        private Label LabelSysLogTime;
        private DateTimePicker DateTimeSysLogStart;
        private ComboBox ComboSysLogKind;
        private Label LabelSysLogKind;
        private Button ButtonSysLogLoad;
        private Label LabelSysLogCount;
        private GroupBox GroupAlert;
        private GroupBox GroupGate;
        private Button ButtonCameraEdit;
        private ListView ListViewCamera;
        private Button ButtonCameraClear;
        private GroupBox GroupCamera;
        private GroupBox GroupStayClear;
        private CheckBox CheckStayClearMon;
        private RadioButton RadioStayClearWeekDay;
        private RadioButton RadioStayClearEveryDay;
        private Label LblStayClearTime;
        private DateTimePicker DateTimeStayClear;
        private CheckBox CheckStayClearSun;
        private CheckBox CheckStayClearSat;
        private CheckBox CheckStayClearFri;
        private CheckBox CheckStayClearThu;
        private CheckBox CheckStayClearWed;
        private CheckBox CheckStayClearTue;
        private CheckBox CheckStayClearValid;
        private Panel PanelStayClear;

        /// <summary>
        /// Builds the controls, then adds the list view columns in code. The column order here must
        /// match the sub-item order built by each MakeListViewItem overload.
        /// </summary>
        public FormSetApl(Func<int, Bitmap> getSnapshot)
        {
            InitializeComponent();

            this.GetSnapshot = getSnapshot;

            /* 通知 */
            ListViewAlert.Columns.Add("名称", 100);
            ListViewAlert.Columns.Add("種別", 80);
            ListViewAlert.Columns.Add("条件1", 80);
            ListViewAlert.Columns.Add("条件2", 100);
            ListViewAlert.Columns.Add("ダイアログ通知", 100);
            ListViewAlert.Columns.Add("TCP出力", 60);
            ListViewAlert.Columns.Add("HTTP出力", 70);

            /* ゲート */
            ListViewGate.Columns.Add("名称", 100);
            ListViewGate.Columns.Add("入退場", 55);
            ListViewGate.Columns.Add("CH", 40);
            ListViewGate.Columns.Add("エリア指定", 75);
            ListViewGate.Columns.Add("移動方向", 65);

            /* 入退場 */
            CheckStayWeek = new List<CheckBox>() { CheckStayClearSun, CheckStayClearMon, CheckStayClearTue, CheckStayClearWed, CheckStayClearThu, CheckStayClearFri, CheckStayClearSat };
            // Tooltip text for the repeat-recognition setting: a plate read again within the set
            // time is ignored, and 0 turns the feature off.
            string txt = "指定された時間内に同じナンバーを認証した場合、無視されます。";
            txt += "\r\n0に設定した場合、機能が無効になります。";
            ToolTipRcgInvalidTime.SetToolTip(LabelRcgInvalidTime, txt);

            /* 通信 */
            ListViewCamera.Columns.Add("CH", 30);
            ListViewCamera.Columns.Add("カメラ名", 120);
            ListViewCamera.Columns.Add("IP", 120);
            ListViewCamera.Columns.Add("ユーザー", 100);

            /* システムログ */
            CheckSysLogTime.Checked = true;
            ComboSysLogKind.Items.Add("全て");
            ComboSysLogKind.Items.Add("情報");
            ComboSysLogKind.Items.Add("エラー");
            ComboSysLogKind.Items.Add("例外");
            // The item order All, Info, Error, Exception is relied on by the index mapping in
            // ButtonSysLogLoad_Click.
            ComboSysLogKind.SelectedIndex = 0;
            ListViewSysLog.Columns.Add("日時", 140);
            ListViewSysLog.Columns.Add("種別", 50);
            ListViewSysLog.Columns.Add("ログ", 500);
            // Clears the designer's placeholder text until a log load sets the count.
            LabelSysLogCount.Text = "";
        }

        /// <summary>
        /// Loads the saved settings, fills the form, and then enables editing only for an
        /// administrator. The Cancel button and the system log tab stay usable for everyone.
        /// </summary>
        private void FormSetApl_Load(object sender, EventArgs e)
        {
            try
            {
                // Reads the current settings with no file name. Import uses the overload that
                // takes a path.
                Setting = AplSet.LoadSettingData();

                InitForm();

                // One chained assignment that sets every edit group and the Import, Export, Apply
                // and OK buttons to the login user's Admin flag.
                ButtonImport.Enabled = ButtonExport.Enabled = ButtonApply.Enabled = ButtonOK.Enabled =
                    GroupAlert.Enabled = GroupGate.Enabled = GroupStay.Enabled = GroupEventLog.Enabled = GroupStayClear.Enabled =
                    GroupCamera.Enabled = GroupVerify.Enabled = UserFunc.LoginUser.Admin;

                //起動時は今日のログをセット
                ButtonSysLogToday_Click(null, null);
            }
            catch (Exception ex)
            {
                // Every handler in this form catches exceptions and reports them through
                // CommonFunc.ShowErrMsgBox instead of letting them escape.
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        /// <summary>
        /// Resets the working lists from Setting and fills every control from them. It is called on
        /// Load and again after Import, so each list view is cleared before it is filled.
        /// </summary>
        private void InitForm()
        {
            /* 通知 */
            Alerts = Setting.Alerts ?? new List<AplSet.AlertSet>();

            /* ゲート */
            Gates = Setting.Gates ?? new List<AplSet.GateSet>();

            /* 認証設定 */
            Verify = Setting.Verify ?? new AplSet.VerifySet();

            /* 通信 */
            CamCons = Setting.CamCons?.Select(x => x.Clone())?.ToList() ?? new List<AplSet.CameraConnectSet>();
            // Makes the camera list exactly eight channels long. For example, three saved entries
            // get five blank CameraConnectSet entries added after them, and ten saved entries lose
            // the last two.
            CamCons = CamCons.Take(8).ToList();
            while (CamCons.Count < 8)
                CamCons.Add(new AplSet.CameraConnectSet());

            /********************************/

            /* 通知 */
            ListViewAlert.Items.Clear();
            foreach (AplSet.AlertSet alert in Alerts)
            {
                ListViewAlert.Items.Add(MakeListViewItem(alert));
            }

            /* ゲート */
            ListViewGate.Items.Clear();
            foreach (AplSet.GateSet gate in Gates)
            {
                ListViewGate.Items.Add(MakeListViewItem(gate));
            }

            /* 入退場 */
            NumStayDay.Value = Setting.StayDays;
            DateTimeStayTime.Value = Setting.StayTime;
            NumEventLog.Value = Setting.EventLogMax;
            CheckStayClearValid.Checked = Setting.StayClear.Valid;
            RadioStayClearEveryDay.Checked = Setting.StayClear.EveryDay;
            // Both radio buttons are set explicitly so that their CheckedChanged handler enables
            // or disables the weekday boxes to match the loaded mode.
            RadioStayClearWeekDay.Checked = !Setting.StayClear.EveryDay;
            DateTimeStayClear.Value = Setting.StayClear.Time;
            for (int i = 0; i < CheckStayWeek.Count; i++)
            {
                // Bit i of Days checks box i. For example, Days = 34 (binary 0100010) sets bits 1
                // and 5, which checks Monday and Friday.
                CheckStayWeek[i].Checked = (((int)Setting.StayClear.Days) & (1 << i)) != 0;
            }

            /* 認証設定 */
            CheckVerifyRegion.Checked = Verify.Region;
            CheckVerifyClass.Checked = Verify.Class;
            CheckVerifyKana.Checked = Verify.Kana;
            // NumRcgInvalidTime allows 0–36000; a saved value outside that range makes this
            // assignment throw.
            NumRcgInvalidTime.Value = Verify.RcgInvalidTime;

            /* 通信 */
            ListViewCamera.Items.Clear();
            for (int i = 0; i < CamCons.Count; i++)
            {
                ListViewCamera.Items.Add(MakeListViewItem(i + 1, CamCons[i]));
            }
        }

        /// <summary>
        /// Builds one alert row: name, kind, trigger type, condition, then one mark per output. The
        /// AlertSet itself goes into Tag, which ApplySetting later reads back.
        /// </summary>
        private ListViewItem MakeListViewItem(AplSet.AlertSet alert)
        {
            ListViewItem lvi = new ListViewItem(alert.Name);
            lvi.SubItems.Add(alert.Kind);
            // A gate-passing alert shows its gate in the condition column. Any other type is shown
            // as a long-stay alert with its duration.
            if(alert.Type == AplSet.AlertType.GatePassed)
            {
                lvi.SubItems.Add("ゲート通過");
                lvi.SubItems.Add(alert.Gate);
            }
            else
            {
                lvi.SubItems.Add("長期滞在");
                // Unit suffix: Minute gives 分, Hour gives 時間, and any other unit gives 日. For
                // example, StayValue 3 with Hour shows "3時間".
                lvi.SubItems.Add($"{alert.StayValue}{(alert.StayUnit == AplSet.AlertStayUnit.Minute ? "分" : (alert.StayUnit == AplSet.AlertStayUnit.Hour ? "時間" : "日"))}");
            }
            // 〇 when the output is enabled and － when it is not.
            lvi.SubItems.Add(alert.Dlg.Valid ? "〇" : "－");
            lvi.SubItems.Add(alert.Tcp.Valid ? "〇" : "－");
            lvi.SubItems.Add(alert.Http.Valid ? "〇" : "－");
            lvi.Tag = alert;
            return lvi;
        }
        private ListViewItem MakeListViewItem(AplSet.GateSet gate)
        {
            // Gate row: enter or exit, channel, whether an area is set (Rectangle.Empty counts as
            // none), and the direction text. The GateSet goes into Tag.
            return new ListViewItem(gate.Name) { SubItems = { gate.Enter ? "入場" : "退場", gate.Ch.ToString(), gate.Area ==  Rectangle.Empty ? "なし" : "あり", CommonFunc.DirectionToString(gate.Direction) }, Tag = gate };
        }

        private void ListViewAlert_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Edit needs exactly one selection, Delete needs at least one, and Up and Down
                // also need the single selection not to be at the list's first or last row.
                ButtonAlertEdit.Enabled = ListViewAlert.SelectedItems.Count == 1;
                ButtonAlertDel.Enabled = ListViewAlert.SelectedItems.Count >= 1;
                ButtonAlertUp.Enabled = ListViewAlert.SelectedItems.Count == 1 && !ListViewAlert.SelectedIndices.Contains(0);
                ButtonAlertDown.Enabled = ListViewAlert.SelectedItems.Count == 1 && !ListViewAlert.SelectedIndices.Contains(ListViewAlert.Items.Count - 1);
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ListViewAlert_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (ListViewAlert.SelectedItems.Count.Equals(1))
                {
                    ButtonAlertEdit_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        /// <summary>
        /// Opens FormSetAlert for the selected alert, passing the names of all other alerts. On OK,
        /// the row at the same index is replaced, which keeps the alert's position.
        /// </summary>
        private void ButtonAlertEdit_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> alerts = new List<string>();
                for (int i = 0; i < ListViewAlert.Items.Count; i++)
                {
                    if (i != ListViewAlert.SelectedIndices[0])
                        alerts.Add(((AplSet.AlertSet)ListViewAlert.Items[i].Tag).Name);
                }
                using (FormSetAlert form = new FormSetAlert(alerts, (AplSet.AlertSet)(ListViewAlert.SelectedItems[0].Tag)))
                {
                    if (form.ShowDialog().Equals(DialogResult.OK))
                    {
                        ListViewAlert.Items[ListViewAlert.SelectedIndices[0]] = MakeListViewItem(form.Alert);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ButtonAlertAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // New alerts are refused once the list holds AplSet.AlertMax entries.
                if (ListViewAlert.Items.Count >= AplSet.AlertMax)
                {
                    MessageBox.Show($"登録できる通知数は{AplSet.AlertMax}個までです。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // For a new alert, the names of every existing alert are passed.
                List<string> alerts = new List<string>();
                foreach (var item in ListViewAlert.Items)
                {
                    alerts.Add(((AplSet.AlertSet)((ListViewItem)item).Tag).Name);
                }
                using (FormSetAlert form = new FormSetAlert(alerts, null))
                {
                    if (form.ShowDialog().Equals(DialogResult.OK))
                    {
                        ListViewAlert.Items.Add(MakeListViewItem(form.Alert));
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ButtonAlertDel_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in ListViewAlert.SelectedItems)
                {
                    ListViewAlert.Items.Remove(item);
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        /// <summary>
        /// Moves the single selected alert one place up. This order becomes the saved alert order
        /// in ApplySetting.
        /// </summary>
        private void ButtonAlertUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (ListViewAlert.SelectedItems.Count == 1 && !ListViewAlert.SelectedIndices.Contains(0))
                {
                    ListViewItem item = ListViewAlert.SelectedItems[0];
                    int index = ListViewAlert.SelectedIndices[0];
                    // RemoveAt uses the old index and then decrements it. For example, an item at
                    // 3 is removed and reinserted at 2, and the row above moves down to 3.
                    ListViewAlert.Items.RemoveAt(index--);
                    ListViewAlert.Items.Insert(index, item);
                    // The removed and reinserted item is selected again so that repeated clicks
                    // keep moving the same alert.
                    ListViewAlert.Items[index].Selected = true;
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ButtonAlertDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (ListViewAlert.SelectedItems.Count == 1 && !ListViewAlert.SelectedIndices.Contains(ListViewAlert.Items.Count - 1))
                {
                    ListViewItem item = ListViewAlert.SelectedItems[0];
                    int index = ListViewAlert.SelectedIndices[0];
                    // An item at 2 is removed and reinserted at 3. After the removal the next row
                    // has moved up to 2, so the item ends up just below it.
                    ListViewAlert.Items.RemoveAt(index++);
                    ListViewAlert.Items.Insert(index, item);
                    ListViewAlert.Items[index].Selected = true;
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ListViewGate_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The gate list has MultiSelect off, so both buttons depend on exactly one
                // selected row.
                ButtonGateDel.Enabled = ButtonGateEdit.Enabled = ListViewGate.SelectedItems.Count.Equals(1);
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ListViewGate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (ListViewGate.SelectedItems.Count.Equals(1))
                {
                    ButtonGateEdit_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        /// <summary>
        /// Same flow as alert editing, with the other gates' names plus the snapshot delegate
        /// passed to FormSetGate. On OK, the row at the same index is replaced.
        /// </summary>
        private void ButtonGateEdit_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> gates = new List<string>();
                for (int i = 0; i < ListViewGate.Items.Count; i++)
                {
                    if (i != ListViewGate.SelectedIndices[0])
                        gates.Add(((AplSet.GateSet)ListViewGate.Items[i].Tag).Name);
                }
                using (FormSetGate form = new FormSetGate(gates, (AplSet.GateSet)(ListViewGate.SelectedItems[0].Tag), GetSnapshot))
                {
                    if (form.ShowDialog().Equals(DialogResult.OK))
                    {
                        ListViewGate.Items[ListViewGate.SelectedIndices[0]] = MakeListViewItem(form.Gate);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ButtonGateAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // New gates are refused once the list holds AplSet.GateMax entries.
                if (ListViewGate.Items.Count >= AplSet.GateMax)
                {
                    MessageBox.Show($"登録できるゲート数は{AplSet.GateMax}個までです。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                List<string> gates = new List<string>();
                foreach (var item in ListViewGate.Items)
                {
                    gates.Add(((AplSet.GateSet)((ListViewItem)item).Tag).Name);
                }
                using (FormSetGate form = new FormSetGate(gates, null, GetSnapshot))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        ListViewGate.Items.Add(MakeListViewItem(form.Gate));
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ButtonGateDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes only the first selected gate; with single select that is the only one.
                ListViewGate.Items.RemoveAt(ListViewGate.SelectedIndices[0]);
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void CheckStayClearValid_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Disabling the panel disables the mode radios, the weekday boxes and the clear
                // time together. The panel starts disabled in the designer.
                PanelStayClear.Enabled = CheckStayClearValid.Checked;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        /// <summary>
        /// Both radios sit in the same panel, so this handler also runs when Weekday is chosen,
        /// because EveryDay becomes unchecked. The weekday boxes are editable only in weekday mode.
        /// </summary>
        private void RadioStayClearEveryDay_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (var check in CheckStayWeek)
                {
                    check.Enabled = !RadioStayClearEveryDay.Checked;
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ListViewCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var enable = ListViewCamera.SelectedItems.Count == 1;
                ButtonCameraEdit.Enabled = enable;
                ButtonCameraClear.Enabled = enable;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ListViewCamera_DoubleClick(object sender, EventArgs e)
        {
            if (ListViewCamera.SelectedItems.Count == 1)
            {
                ButtonCameraEdit_Click(null, null);
            }
        }

        /// <summary>
        /// Channel numbers are one-based: list index 2 is CH3, and that number is passed to
        /// FormSetCamCon along with the current entry.
        /// </summary>
        private void ButtonCameraEdit_Click(object sender, EventArgs e)
        {
            if (ListViewCamera.SelectedItems.Count != 1) return;

            try
            {
                int index = ListViewCamera.SelectedIndices[0];
                using (FormSetCamCon form = new FormSetCamCon(CamCons[index], index + 1))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        CamCons[index] = form.CamCon;
                        // The list item is rebuilt from the new entry and selected again so that
                        // the Edit and Clear buttons stay enabled.
                        ConnectSetChanged = true;

                        ListViewCamera.Items[index] = MakeListViewItem(index + 1, CamCons[index]);
                        ListViewCamera.Items[index].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ButtonCameraClear_Click(object sender, EventArgs e)
        {
            if (ListViewCamera.SelectedItems.Count != 1) return;

            try
            {
                int index = ListViewCamera.SelectedIndices[0];
                // Asks for confirmation before clearing CH(index+1). Any answer other than Yes
                // leaves the entry unchanged.
                if (MessageBox.Show($"CH{index + 1} の接続設定をクリアしますか？", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                // Clearing replaces the entry with a new default CameraConnectSet, so the list
                // keeps its eight slots.
                CamCons[index] = new AplSet.CameraConnectSet();
                ConnectSetChanged = true;

                ListViewCamera.Items[index] = MakeListViewItem(index + 1, CamCons[index]);
                ListViewCamera.Items[index].Selected = true;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private ListViewItem MakeListViewItem(int ch, AplSet.CameraConnectSet cam)
        {
            // A blank or whitespace IP is shown as 未設定 and a blank user as "-", while the Name
            // column shows the value as it is.
            return new ListViewItem(ch.ToString()) { SubItems = { cam.Name, string.IsNullOrWhiteSpace(cam.IP) ? "未設定" : cam.IP, string.IsNullOrWhiteSpace(cam.User) ? "-" : cam.User }, Tag = cam };
        }

        private void NumEventLog_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                NumericUpDown nud = sender as NumericUpDown;
                bool hasSelection = nud.Controls.OfType<TextBox>().First().SelectionLength > 0;

                if (!(hasSelection ||
                    (char.IsDigit(e.KeyChar) && nud.Text.Length < 8) ||
                    e.KeyChar == 0x08))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void NumEventLog_Leave(object sender, EventArgs e)
        {
            try
            {
                NumericUpDown nud = (NumericUpDown)sender;
                if (string.IsNullOrWhiteSpace(nud.Text))
                {
                    nud.Controls.OfType<TextBox>().First().Text = nud.Value.ToString();
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void CheckSysLogTime_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The range pickers and the Today button are usable only while the date-time box
                // is checked.
                DateTimeSysLogStart.Enabled = DateTimeSysLogEnd.Enabled = ButtonSysLogToday.Enabled = CheckSysLogTime.Checked;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ButtonSysLogToday_Click(object sender, EventArgs e)
        {
            try
            {
                DateTimeSysLogStart.Value = DateTime.Today;
                // Sets the range to the whole of today, from 00:00:00 to 23:59:59.
                DateTimeSysLogEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        /// <summary>
        /// Reloads the system log list. BeginUpdate is paired with EndUpdate after the try block,
        /// so drawing resumes even when reading fails.
        /// </summary>
        private void ButtonSysLogLoad_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            LabelSysLogCount.Text = "";
            ListViewSysLog.Items.Clear();
            ListViewSysLog.BeginUpdate();
            try
            {
                bool allDates = !CheckSysLogTime.Checked;
                DateTime start = DateTimeSysLogStart.Value;
                // The picker has one-second resolution. Adding 999 ms makes an end of 23:59:59
                // also cover entries stamped 23:59:59.500.
                DateTime end = DateTimeSysLogEnd.Value.AddMilliseconds(999);
                // Combo index 1 maps to Information, 2 to Error and 3 to Exception. Index 0 (All)
                // maps to -1, which is cast to SystemLog.Kind and passed to ReadLogs.
                int kind = ComboSysLogKind.SelectedIndex == 1 ? (int)SystemLog.Kind.Information :
                    (ComboSysLogKind.SelectedIndex == 2 ? (int)SystemLog.Kind.Error :
                    (ComboSysLogKind.SelectedIndex == 3 ? (int)SystemLog.Kind.Exception : -1));

                foreach (var log in SystemLog.ReadLogs(allDates, start, end, (SystemLog.Kind)kind))
                {
                    ListViewItem item = new ListViewItem(string.Format("{0:yyyy/MM/dd HH:mm:ss}", log.time));
                    item.SubItems.Add(log.kind == SystemLog.Kind.Information ? "情報" : (log.kind == SystemLog.Kind.Error ? "エラー" : (log.kind == SystemLog.Kind.Exception ? "例外" : "")));
                    // The list column shows only the text before the first CR or LF, and the full
                    // text is kept in Tag for the detail box.
                    int lf = log.text.IndexOfAny(new[] { '\r', '\n' });
                    item.SubItems.Add(lf >= 0 ? log.text.Substring(0, lf) : log.text);
                    item.Tag = log.text;
                    ListViewSysLog.Items.Add(item);
                }
                LabelSysLogCount.Text = $"{ListViewSysLog.Items.Count}件";
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }

            // After a reload nothing is selected, and the direct call to the selection handler
            // empties the detail box.
            ListViewSysLog.SelectedItems.Clear();
            ListViewSysLog.FocusedItem = null;

            ListViewSysLog.EndUpdate();
            ListViewSysLog_SelectedIndexChanged(null, null);
        }

        private void ListViewSysLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows the full log text only when exactly one row is selected and its Tag holds
                // a non-empty string; otherwise the box is cleared.
                TextSysLog.Text = (ListViewSysLog.SelectedItems.Count == 1 && !string.IsNullOrEmpty(ListViewSysLog.SelectedItems[0].Tag as string)) ? (string)(ListViewSysLog.SelectedItems[0].Tag) : "";
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ButtonImport_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dlg = new OpenFileDialog { Title = "ファイル読み込み", Filter = "XMLファイル (*.xml)|*.xml" })
                {
                    if (dlg.ShowDialog().Equals(DialogResult.OK))
                    {
                        // A null result leaves Setting unchanged and shows no message. Otherwise
                        // the form is refilled from the imported data, but nothing is saved until
                        // Apply or OK.
                        var s = AplSet.LoadSettingData(dlg.FileName);
                        if (s != null)
                        {
                            Setting = s;
                            InitForm();
                            // Import replaces the camera list as well, so the connection change is
                            // flagged.
                            ConnectSetChanged = true;
                            MessageBox.Show("設定をインポートしました。", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog dlg = new SaveFileDialog { Title = "ファイルを保存", Filter = "XMLファイル (*.xml)|*.xml", DefaultExt = "xml", AddExtension = true })
                {
                    if (dlg.ShowDialog().Equals(DialogResult.OK))
                    {
                        // Only the target path is passed, not Setting or the dialog's pending
                        // edits.
                        AplSet.ExportSetting(dlg.FileName);
                        MessageBox.Show("設定ファイルを保存しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        /// <summary>
        /// Apply saves but keeps the dialog open.
        /// </summary>
        private void ButtonApply_Click(object sender, EventArgs e)
        {
            ApplySetting();
        }

        /// <summary>
        /// OK closes the dialog only when the save succeeded. On failure the error has already been
        /// shown and the dialog stays open.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            if (ApplySetting())
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Copies every tab's controls into Setting and saves it. It returns true only if
        /// SaveSetting returns without throwing; an exception is shown and false is returned.
        /// </summary>
        private bool ApplySetting()
        {
            try
            {
                /* 通知 */
                Alerts = new List<AplSet.AlertSet>();
                for (int i = 0; i < ListViewAlert.Items.Count; i++)
                {
                    // Rows are read in display order, so Up and Down moves decide the saved order.
                    Alerts.Add((AplSet.AlertSet)ListViewAlert.Items[i].Tag);
                }

                /* ゲート */
                Gates = new List<AplSet.GateSet>();
                for (int i = 0; i < ListViewGate.Items.Count; i++)
                {
                    Gates.Add((AplSet.GateSet)ListViewGate.Items[i].Tag);
                }

                /* 入退場 */
                var stayClear = new AplSet.StayClearSet
                {
                    Valid = CheckStayClearValid.Checked,
                    EveryDay = RadioStayClearEveryDay.Checked,
                    Time = new DateTime(2000, 1, 1).Add(DateTimeStayClear.Value.TimeOfDay),
                };
                // The clear time is stored as 2000-01-01 plus the picker's time of day. For each
                // checked box, its list index is ORed in as a bit; Days starts at its default
                // before any bits are set.
                foreach (CheckBox check in CheckStayWeek)
                {
                    if (check.Checked)
                        stayClear.Days = (AplSet.ScheduleDays)((int)stayClear.Days | (1 << CheckStayWeek.IndexOf(check)));
                }

                /* 認証設定 */
                Verify.Region = CheckVerifyRegion.Checked;
                // These writes change the Verify object itself, which is the same instance as
                // Setting.Verify when one was loaded.
                Verify.Class = CheckVerifyClass.Checked;
                Verify.Kana = CheckVerifyKana.Checked;
                Verify.RcgInvalidTime = (int)NumRcgInvalidTime.Value;

                /********************************/

                /* 通知 */
                Setting.Alerts = Alerts;
                /* ゲート */
                Setting.Gates = Gates;
                /* 入退場 */
                Setting.StayDays = (int)NumStayDay.Value;
                // Keeps the date part of the old StayTime and replaces only its time of day with
                // the picker's.
                Setting.StayTime = Setting.StayTime.Date + DateTimeStayTime.Value.TimeOfDay;
                int logMax = (int)NumEventLog.Value;
                // Clamps the limit to 1000–99999999, the same range as the control's Minimum and
                // Maximum. For example, 500 becomes 1000.
                Setting.EventLogMax = logMax < AplSet.EventLogMaxLimitLow ? AplSet.EventLogMaxLimitLow : (logMax > AplSet.EventLogMaxLimitUp ? AplSet.EventLogMaxLimitUp : logMax);
                Setting.StayClear = stayClear;
                /* 認証設定 */
                Setting.Verify = Verify;
                /* 通信 */
                Setting.CamCons = CamCons;

                /* 設定を反映&ファイル保存 */
                AplSet.SaveSetting(Setting);

                return true;

            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which owns the tooltip, when the form is
            // disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the event handlers. Designer defaults
        /// matter at runtime: the weekday boxes, the stay-clear panel and the log range pickers
        /// start disabled, and Escape triggers Cancel through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ButtonOK = new Button();
            TabControlMain = new TabControl();
            TabAlert = new TabPage();
            GroupAlert = new GroupBox();
            ButtonAlertEdit = new Button();
            ListViewAlert = new ListView();
            ButtonAlertDown = new Button();
            ButtonAlertAdd = new Button();
            ButtonAlertUp = new Button();
            ButtonAlertDel = new Button();
            TabGate = new TabPage();
            GroupGate = new GroupBox();
            ListViewGate = new ListView();
            ButtonGateDel = new Button();
            ButtonGateEdit = new Button();
            ButtonGateAdd = new Button();
            TabStay = new TabPage();
            GroupStayClear = new GroupBox();
            PanelStayClear = new Panel();
            CheckStayClearSun = new CheckBox();
            RadioStayClearEveryDay = new RadioButton();
            CheckStayClearSat = new CheckBox();
            CheckStayClearMon = new CheckBox();
            CheckStayClearFri = new CheckBox();
            DateTimeStayClear = new DateTimePicker();
            CheckStayClearThu = new CheckBox();
            LblStayClearTime = new Label();
            CheckStayClearWed = new CheckBox();
            RadioStayClearWeekDay = new RadioButton();
            CheckStayClearTue = new CheckBox();
            CheckStayClearValid = new CheckBox();
            GroupEventLog = new GroupBox();
            LblEventLog2 = new Label();
            NumEventLog = new NumericUpDown();
            LblEventLog = new Label();
            GroupStay = new GroupBox();
            LabelStayDay2 = new Label();
            NumStayDay = new NumericUpDown();
            DateTimeStayTime = new DateTimePicker();
            LabelStayTime = new Label();
            LabelStayDay = new Label();
            TabVerify = new TabPage();
            GroupVerify = new GroupBox();
            LabelRcgInvalidTime2 = new Label();
            PictureVerify = new PictureBox();
            NumRcgInvalidTime = new NumericUpDown();
            CheckVerifyRegion = new CheckBox();
            LabelRcgInvalidTime = new Label();
            CheckVerifyKana = new CheckBox();
            CheckVerifyClass = new CheckBox();
            TabCamera = new TabPage();
            GroupCamera = new GroupBox();
            ButtonCameraClear = new Button();
            ListViewCamera = new ListView();
            ButtonCameraEdit = new Button();
            TabSyslog = new TabPage();
            LabelSysLogCount = new Label();
            ButtonSysLogLoad = new Button();
            ButtonSysLogToday = new Button();
            DateTimeSysLogEnd = new DateTimePicker();
            CheckSysLogTime = new CheckBox();
            LabelSysLogTime = new Label();
            DateTimeSysLogStart = new DateTimePicker();
            ComboSysLogKind = new ComboBox();
            LabelSysLogKind = new Label();
            TextSysLog = new TextBox();
            ListViewSysLog = new ListView();
            ButtonCancel = new Button();
            ButtonImport = new Button();
            ButtonExport = new Button();
            ToolTipRcgInvalidTime = new ToolTip(components);
            ButtonApply = new Button();
            TabControlMain.SuspendLayout();
            TabAlert.SuspendLayout();
            GroupAlert.SuspendLayout();
            TabGate.SuspendLayout();
            GroupGate.SuspendLayout();
            TabStay.SuspendLayout();
            GroupStayClear.SuspendLayout();
            PanelStayClear.SuspendLayout();
            GroupEventLog.SuspendLayout();
            ((ISupportInitialize)NumEventLog).BeginInit();
            GroupStay.SuspendLayout();
            ((ISupportInitialize)NumStayDay).BeginInit();
            TabVerify.SuspendLayout();
            GroupVerify.SuspendLayout();
            ((ISupportInitialize)PictureVerify).BeginInit();
            ((ISupportInitialize)NumRcgInvalidTime).BeginInit();
            TabCamera.SuspendLayout();
            GroupCamera.SuspendLayout();
            TabSyslog.SuspendLayout();
            SuspendLayout();
            //
            // ButtonOK
            //
            ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonOK.Location = new Point(700, 450);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new Size(84, 28);
            ButtonOK.TabIndex = 5;
            ButtonOK.Text = "OK";
            ButtonOK.UseVisualStyleBackColor = true;
            ButtonOK.Click += new EventHandler(ButtonOK_Click);
            //
            // TabControlMain
            //
            TabControlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TabControlMain.Controls.Add(TabAlert);
            TabControlMain.Controls.Add(TabGate);
            TabControlMain.Controls.Add(TabStay);
            TabControlMain.Controls.Add(TabVerify);
            TabControlMain.Controls.Add(TabCamera);
            TabControlMain.Controls.Add(TabSyslog);
            TabControlMain.Location = new Point(12, 12);
            TabControlMain.Name = "TabControlMain";
            TabControlMain.SelectedIndex = 0;
            TabControlMain.Size = new Size(776, 432);
            TabControlMain.TabIndex = 0;
            //
            // TabAlert
            //
            TabAlert.Controls.Add(GroupAlert);
            TabAlert.Location = new Point(4, 27);
            TabAlert.Name = "TabAlert";
            TabAlert.Size = new Size(768, 401);
            TabAlert.TabIndex = 2;
            TabAlert.Text = "通知";
            TabAlert.UseVisualStyleBackColor = true;
            //
            // GroupAlert
            //
            GroupAlert.Controls.Add(ButtonAlertEdit);
            GroupAlert.Controls.Add(ListViewAlert);
            GroupAlert.Controls.Add(ButtonAlertDown);
            GroupAlert.Controls.Add(ButtonAlertAdd);
            GroupAlert.Controls.Add(ButtonAlertUp);
            GroupAlert.Controls.Add(ButtonAlertDel);
            GroupAlert.Location = new Point(20, 20);
            GroupAlert.Name = "GroupAlert";
            GroupAlert.Size = new Size(732, 366);
            GroupAlert.TabIndex = 6;
            GroupAlert.TabStop = false;
            GroupAlert.Text = "通知設定";
            //
            // ButtonAlertEdit
            //
            ButtonAlertEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonAlertEdit.Enabled = false;
            ButtonAlertEdit.Location = new Point(642, 24);
            ButtonAlertEdit.Name = "ButtonAlertEdit";
            ButtonAlertEdit.Size = new Size(84, 28);
            ButtonAlertEdit.TabIndex = 1;
            ButtonAlertEdit.Text = "編集";
            ButtonAlertEdit.UseVisualStyleBackColor = true;
            ButtonAlertEdit.Click += new EventHandler(ButtonAlertEdit_Click);
            //
            // ListViewAlert
            //
            ListViewAlert.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ListViewAlert.FullRowSelect = true;
            ListViewAlert.GridLines = true;
            ListViewAlert.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ListViewAlert.HideSelection = false;
            ListViewAlert.Location = new Point(18, 24);
            ListViewAlert.Name = "ListViewAlert";
            ListViewAlert.Size = new Size(618, 327);
            ListViewAlert.TabIndex = 0;
            ListViewAlert.UseCompatibleStateImageBehavior = false;
            ListViewAlert.View = View.Details;
            ListViewAlert.SelectedIndexChanged += new EventHandler(ListViewAlert_SelectedIndexChanged);
            ListViewAlert.DoubleClick += new EventHandler(ListViewAlert_DoubleClick);
            //
            // ButtonAlertDown
            //
            ButtonAlertDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonAlertDown.Enabled = false;
            ButtonAlertDown.Location = new Point(642, 163);
            ButtonAlertDown.Name = "ButtonAlertDown";
            ButtonAlertDown.Size = new Size(84, 28);
            ButtonAlertDown.TabIndex = 5;
            ButtonAlertDown.Text = "下へ";
            ButtonAlertDown.UseVisualStyleBackColor = true;
            ButtonAlertDown.Click += new EventHandler(ButtonAlertDown_Click);
            //
            // ButtonAlertAdd
            //
            ButtonAlertAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonAlertAdd.Location = new Point(642, 61);
            ButtonAlertAdd.Name = "ButtonAlertAdd";
            ButtonAlertAdd.Size = new Size(84, 28);
            ButtonAlertAdd.TabIndex = 2;
            ButtonAlertAdd.Text = "追加";
            ButtonAlertAdd.UseVisualStyleBackColor = true;
            ButtonAlertAdd.Click += new EventHandler(ButtonAlertAdd_Click);
            //
            // ButtonAlertUp
            //
            ButtonAlertUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonAlertUp.Enabled = false;
            ButtonAlertUp.Location = new Point(642, 129);
            ButtonAlertUp.Name = "ButtonAlertUp";
            ButtonAlertUp.Size = new Size(84, 28);
            ButtonAlertUp.TabIndex = 4;
            ButtonAlertUp.Text = "上へ";
            ButtonAlertUp.UseVisualStyleBackColor = true;
            ButtonAlertUp.Click += new EventHandler(ButtonAlertUp_Click);
            //
            // ButtonAlertDel
            //
            ButtonAlertDel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonAlertDel.Enabled = false;
            ButtonAlertDel.Location = new Point(642, 95);
            ButtonAlertDel.Name = "ButtonAlertDel";
            ButtonAlertDel.Size = new Size(84, 28);
            ButtonAlertDel.TabIndex = 3;
            ButtonAlertDel.Text = "削除";
            ButtonAlertDel.UseVisualStyleBackColor = true;
            ButtonAlertDel.Click += new EventHandler(ButtonAlertDel_Click);
            //
            // TabGate
            //
            TabGate.Controls.Add(GroupGate);
            TabGate.Location = new Point(4, 27);
            TabGate.Name = "TabGate";
            TabGate.Size = new Size(768, 401);
            TabGate.TabIndex = 5;
            TabGate.Text = "ゲート";
            TabGate.UseVisualStyleBackColor = true;
            //
            // GroupGate
            //
            GroupGate.Controls.Add(ListViewGate);
            GroupGate.Controls.Add(ButtonGateDel);
            GroupGate.Controls.Add(ButtonGateEdit);
            GroupGate.Controls.Add(ButtonGateAdd);
            GroupGate.Location = new Point(20, 20);
            GroupGate.Name = "GroupGate";
            GroupGate.Size = new Size(484, 366);
            GroupGate.TabIndex = 4;
            GroupGate.TabStop = false;
            GroupGate.Text = "ゲート設定";
            //
            // ListViewGate
            //
            ListViewGate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ListViewGate.FullRowSelect = true;
            ListViewGate.GridLines = true;
            ListViewGate.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ListViewGate.HideSelection = false;
            ListViewGate.Location = new Point(18, 24);
            ListViewGate.MultiSelect = false;
            ListViewGate.Name = "ListViewGate";
            ListViewGate.Size = new Size(370, 327);
            ListViewGate.TabIndex = 0;
            ListViewGate.UseCompatibleStateImageBehavior = false;
            ListViewGate.View = View.Details;
            ListViewGate.SelectedIndexChanged += new EventHandler(ListViewGate_SelectedIndexChanged);
            ListViewGate.DoubleClick += new EventHandler(ListViewGate_DoubleClick);
            //
            // ButtonGateDel
            //
            ButtonGateDel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonGateDel.Enabled = false;
            ButtonGateDel.Location = new Point(394, 95);
            ButtonGateDel.Name = "ButtonGateDel";
            ButtonGateDel.Size = new Size(84, 28);
            ButtonGateDel.TabIndex = 3;
            ButtonGateDel.Text = "削除";
            ButtonGateDel.UseVisualStyleBackColor = true;
            ButtonGateDel.Click += new EventHandler(ButtonGateDel_Click);
            //
            // ButtonGateEdit
            //
            ButtonGateEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonGateEdit.Enabled = false;
            ButtonGateEdit.Location = new Point(394, 24);
            ButtonGateEdit.Name = "ButtonGateEdit";
            ButtonGateEdit.Size = new Size(84, 28);
            ButtonGateEdit.TabIndex = 1;
            ButtonGateEdit.Text = "編集";
            ButtonGateEdit.UseVisualStyleBackColor = true;
            ButtonGateEdit.Click += new EventHandler(ButtonGateEdit_Click);
            //
            // ButtonGateAdd
            //
            ButtonGateAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonGateAdd.Location = new Point(394, 61);
            ButtonGateAdd.Name = "ButtonGateAdd";
            ButtonGateAdd.Size = new Size(84, 28);
            ButtonGateAdd.TabIndex = 2;
            ButtonGateAdd.Text = "追加";
            ButtonGateAdd.UseVisualStyleBackColor = true;
            ButtonGateAdd.Click += new EventHandler(ButtonGateAdd_Click);
            //
            // TabStay
            //
            TabStay.Controls.Add(GroupStayClear);
            TabStay.Controls.Add(GroupEventLog);
            TabStay.Controls.Add(GroupStay);
            TabStay.Location = new Point(4, 27);
            TabStay.Name = "TabStay";
            TabStay.Size = new Size(768, 401);
            TabStay.TabIndex = 4;
            TabStay.Text = "入退場";
            TabStay.UseVisualStyleBackColor = true;
            //
            // GroupStayClear
            //
            GroupStayClear.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GroupStayClear.Controls.Add(PanelStayClear);
            GroupStayClear.Controls.Add(CheckStayClearValid);
            GroupStayClear.Location = new Point(20, 216);
            GroupStayClear.Name = "GroupStayClear";
            GroupStayClear.Size = new Size(387, 161);
            GroupStayClear.TabIndex = 2;
            GroupStayClear.TabStop = false;
            GroupStayClear.Text = "滞在車両クリアスケジュール";
            //
            // PanelStayClear
            //
            PanelStayClear.Controls.Add(CheckStayClearSun);
            PanelStayClear.Controls.Add(RadioStayClearEveryDay);
            PanelStayClear.Controls.Add(CheckStayClearSat);
            PanelStayClear.Controls.Add(CheckStayClearMon);
            PanelStayClear.Controls.Add(CheckStayClearFri);
            PanelStayClear.Controls.Add(DateTimeStayClear);
            PanelStayClear.Controls.Add(CheckStayClearThu);
            PanelStayClear.Controls.Add(LblStayClearTime);
            PanelStayClear.Controls.Add(CheckStayClearWed);
            PanelStayClear.Controls.Add(RadioStayClearWeekDay);
            PanelStayClear.Controls.Add(CheckStayClearTue);
            PanelStayClear.Enabled = false;
            PanelStayClear.Location = new Point(19, 62);
            PanelStayClear.Name = "PanelStayClear";
            PanelStayClear.Size = new Size(364, 86);
            PanelStayClear.TabIndex = 3;
            //
            // CheckStayClearSun
            //
            CheckStayClearSun.AutoSize = true;
            CheckStayClearSun.Enabled = false;
            CheckStayClearSun.Location = new Point(80, 29);
            CheckStayClearSun.Name = "CheckStayClearSun";
            CheckStayClearSun.Size = new Size(39, 22);
            CheckStayClearSun.TabIndex = 9;
            CheckStayClearSun.Text = "日";
            CheckStayClearSun.UseVisualStyleBackColor = true;
            //
            // RadioStayClearEveryDay
            //
            RadioStayClearEveryDay.AutoSize = true;
            RadioStayClearEveryDay.Checked = true;
            RadioStayClearEveryDay.Location = new Point(0, 0);
            RadioStayClearEveryDay.Name = "RadioStayClearEveryDay";
            RadioStayClearEveryDay.Size = new Size(50, 22);
            RadioStayClearEveryDay.TabIndex = 1;
            RadioStayClearEveryDay.TabStop = true;
            RadioStayClearEveryDay.Text = "毎日";
            RadioStayClearEveryDay.UseVisualStyleBackColor = true;
            RadioStayClearEveryDay.CheckedChanged += new EventHandler(RadioStayClearEveryDay_CheckedChanged);
            //
            // CheckStayClearSat
            //
            CheckStayClearSat.AutoSize = true;
            CheckStayClearSat.Enabled = false;
            CheckStayClearSat.Location = new Point(320, 29);
            CheckStayClearSat.Name = "CheckStayClearSat";
            CheckStayClearSat.Size = new Size(39, 22);
            CheckStayClearSat.TabIndex = 8;
            CheckStayClearSat.Text = "土";
            CheckStayClearSat.UseVisualStyleBackColor = true;
            //
            // CheckStayClearMon
            //
            CheckStayClearMon.AutoSize = true;
            CheckStayClearMon.Enabled = false;
            CheckStayClearMon.Location = new Point(120, 29);
            CheckStayClearMon.Name = "CheckStayClearMon";
            CheckStayClearMon.Size = new Size(39, 22);
            CheckStayClearMon.TabIndex = 3;
            CheckStayClearMon.Text = "月";
            CheckStayClearMon.UseVisualStyleBackColor = true;
            //
            // CheckStayClearFri
            //
            CheckStayClearFri.AutoSize = true;
            CheckStayClearFri.Enabled = false;
            CheckStayClearFri.Location = new Point(280, 29);
            CheckStayClearFri.Name = "CheckStayClearFri";
            CheckStayClearFri.Size = new Size(39, 22);
            CheckStayClearFri.TabIndex = 7;
            CheckStayClearFri.Text = "金";
            CheckStayClearFri.UseVisualStyleBackColor = true;
            //
            // DateTimeStayClear
            //
            DateTimeStayClear.CustomFormat = "HH:mm";
            DateTimeStayClear.Format = DateTimePickerFormat.Custom;
            DateTimeStayClear.Location = new Point(71, 57);
            DateTimeStayClear.Name = "DateTimeStayClear";
            DateTimeStayClear.ShowUpDown = true;
            DateTimeStayClear.Size = new Size(62, 25);
            DateTimeStayClear.TabIndex = 10;
            DateTimeStayClear.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            //
            // CheckStayClearThu
            //
            CheckStayClearThu.AutoSize = true;
            CheckStayClearThu.Enabled = false;
            CheckStayClearThu.Location = new Point(240, 29);
            CheckStayClearThu.Name = "CheckStayClearThu";
            CheckStayClearThu.Size = new Size(39, 22);
            CheckStayClearThu.TabIndex = 6;
            CheckStayClearThu.Text = "木";
            CheckStayClearThu.UseVisualStyleBackColor = true;
            //
            // LblStayClearTime
            //
            LblStayClearTime.AutoSize = true;
            LblStayClearTime.Location = new Point(-3, 62);
            LblStayClearTime.Name = "LblStayClearTime";
            LblStayClearTime.Size = new Size(68, 18);
            LblStayClearTime.TabIndex = 0;
            LblStayClearTime.Text = "クリア時刻";
            //
            // CheckStayClearWed
            //
            CheckStayClearWed.AutoSize = true;
            CheckStayClearWed.Enabled = false;
            CheckStayClearWed.Location = new Point(200, 29);
            CheckStayClearWed.Name = "CheckStayClearWed";
            CheckStayClearWed.Size = new Size(39, 22);
            CheckStayClearWed.TabIndex = 5;
            CheckStayClearWed.Text = "水";
            CheckStayClearWed.UseVisualStyleBackColor = true;
            //
            // RadioStayClearWeekDay
            //
            RadioStayClearWeekDay.AutoSize = true;
            RadioStayClearWeekDay.Location = new Point(0, 28);
            RadioStayClearWeekDay.Name = "RadioStayClearWeekDay";
            RadioStayClearWeekDay.Size = new Size(74, 22);
            RadioStayClearWeekDay.TabIndex = 2;
            RadioStayClearWeekDay.Text = "曜日指定";
            RadioStayClearWeekDay.UseVisualStyleBackColor = true;
            //
            // CheckStayClearTue
            //
            CheckStayClearTue.AutoSize = true;
            CheckStayClearTue.Enabled = false;
            CheckStayClearTue.Location = new Point(160, 29);
            CheckStayClearTue.Name = "CheckStayClearTue";
            CheckStayClearTue.Size = new Size(39, 22);
            CheckStayClearTue.TabIndex = 4;
            CheckStayClearTue.Text = "火";
            CheckStayClearTue.UseVisualStyleBackColor = true;
            //
            // CheckStayClearValid
            //
            CheckStayClearValid.AutoSize = true;
            CheckStayClearValid.Location = new Point(19, 34);
            CheckStayClearValid.Name = "CheckStayClearValid";
            CheckStayClearValid.Size = new Size(87, 22);
            CheckStayClearValid.TabIndex = 0;
            CheckStayClearValid.Text = "自動クリア";
            CheckStayClearValid.UseVisualStyleBackColor = true;
            CheckStayClearValid.CheckedChanged += new EventHandler(CheckStayClearValid_CheckedChanged);
            //
            // GroupEventLog
            //
            GroupEventLog.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GroupEventLog.Controls.Add(LblEventLog2);
            GroupEventLog.Controls.Add(NumEventLog);
            GroupEventLog.Controls.Add(LblEventLog);
            GroupEventLog.Location = new Point(20, 131);
            GroupEventLog.Name = "GroupEventLog";
            GroupEventLog.Size = new Size(261, 79);
            GroupEventLog.TabIndex = 1;
            GroupEventLog.TabStop = false;
            GroupEventLog.Text = "イベントログ設定";
            //
            // LblEventLog2
            //
            LblEventLog2.AutoSize = true;
            LblEventLog2.Location = new Point(220, 34);
            LblEventLog2.Name = "LblEventLog2";
            LblEventLog2.Size = new Size(20, 18);
            LblEventLog2.TabIndex = 2;
            LblEventLog2.Text = "件";
            //
            // NumEventLog
            //
            NumEventLog.Location = new Point(126, 32);
            NumEventLog.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            NumEventLog.Minimum = new decimal(new int[] { 1000, 0, 0, 0 });
            NumEventLog.Name = "NumEventLog";
            NumEventLog.Size = new Size(87, 25);
            NumEventLog.TabIndex = 1;
            NumEventLog.Value = new decimal(new int[] { 9999999, 0, 0, 0 });
            NumEventLog.KeyPress += new KeyPressEventHandler(NumEventLog_KeyPress);
            NumEventLog.Leave += new EventHandler(NumEventLog_Leave);
            //
            // LblEventLog
            //
            LblEventLog.AutoSize = true;
            LblEventLog.Location = new Point(16, 34);
            LblEventLog.Name = "LblEventLog";
            LblEventLog.Size = new Size(104, 18);
            LblEventLog.TabIndex = 0;
            LblEventLog.Text = "ログ保存件数制限";
            //
            // GroupStay
            //
            GroupStay.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GroupStay.Controls.Add(LabelStayDay2);
            GroupStay.Controls.Add(NumStayDay);
            GroupStay.Controls.Add(DateTimeStayTime);
            GroupStay.Controls.Add(LabelStayTime);
            GroupStay.Controls.Add(LabelStayDay);
            GroupStay.Location = new Point(20, 20);
            GroupStay.Name = "GroupStay";
            GroupStay.Size = new Size(140, 105);
            GroupStay.TabIndex = 0;
            GroupStay.TabStop = false;
            GroupStay.Text = "入退場起算時刻設定";
            //
            // LabelStayDay2
            //
            LabelStayDay2.AutoSize = true;
            LabelStayDay2.Location = new Point(100, 35);
            LabelStayDay2.Name = "LabelStayDay2";
            LabelStayDay2.Size = new Size(20, 18);
            LabelStayDay2.TabIndex = 2;
            LabelStayDay2.Text = "日";
            //
            // NumStayDay
            //
            NumStayDay.Location = new Point(54, 33);
            NumStayDay.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            NumStayDay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            NumStayDay.Name = "NumStayDay";
            NumStayDay.Size = new Size(40, 25);
            NumStayDay.TabIndex = 1;
            NumStayDay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // DateTimeStayTime
            //
            DateTimeStayTime.CustomFormat = "HH:mm";
            DateTimeStayTime.Format = DateTimePickerFormat.Custom;
            DateTimeStayTime.Location = new Point(54, 64);
            DateTimeStayTime.Name = "DateTimeStayTime";
            DateTimeStayTime.ShowUpDown = true;
            DateTimeStayTime.Size = new Size(62, 25);
            DateTimeStayTime.TabIndex = 4;
            //
            // LabelStayTime
            //
            LabelStayTime.AutoSize = true;
            LabelStayTime.Location = new Point(16, 69);
            LabelStayTime.Name = "LabelStayTime";
            LabelStayTime.Size = new Size(32, 18);
            LabelStayTime.TabIndex = 3;
            LabelStayTime.Text = "時刻";
            //
            // LabelStayDay
            //
            LabelStayDay.AutoSize = true;
            LabelStayDay.Location = new Point(16, 35);
            LabelStayDay.Name = "LabelStayDay";
            LabelStayDay.Size = new Size(32, 18);
            LabelStayDay.TabIndex = 0;
            LabelStayDay.Text = "日数";
            //
            // TabVerify
            //
            TabVerify.Controls.Add(GroupVerify);
            TabVerify.Location = new Point(4, 27);
            TabVerify.Name = "TabVerify";
            TabVerify.Size = new Size(768, 401);
            TabVerify.TabIndex = 3;
            TabVerify.Text = "認証";
            TabVerify.UseVisualStyleBackColor = true;
            //
            // GroupVerify
            //
            GroupVerify.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GroupVerify.Controls.Add(LabelRcgInvalidTime2);
            GroupVerify.Controls.Add(PictureVerify);
            GroupVerify.Controls.Add(NumRcgInvalidTime);
            GroupVerify.Controls.Add(CheckVerifyRegion);
            GroupVerify.Controls.Add(LabelRcgInvalidTime);
            GroupVerify.Controls.Add(CheckVerifyKana);
            GroupVerify.Controls.Add(CheckVerifyClass);
            GroupVerify.Location = new Point(20, 20);
            GroupVerify.Name = "GroupVerify";
            GroupVerify.Size = new Size(531, 258);
            GroupVerify.TabIndex = 0;
            GroupVerify.TabStop = false;
            GroupVerify.Text = "ナンバー比較設定";
            //
            // LabelRcgInvalidTime2
            //
            LabelRcgInvalidTime2.AutoSize = true;
            LabelRcgInvalidTime2.Location = new Point(176, 224);
            LabelRcgInvalidTime2.Name = "LabelRcgInvalidTime2";
            LabelRcgInvalidTime2.Size = new Size(20, 18);
            LabelRcgInvalidTime2.TabIndex = 3;
            LabelRcgInvalidTime2.Text = "秒";
            //
            // PictureVerify
            //
            PictureVerify.BackgroundImageLayout = ImageLayout.None;
            PictureVerify.Image = Properties.Resources.num_guide;
            PictureVerify.Location = new Point(6, 24);
            PictureVerify.Name = "PictureVerify";
            PictureVerify.Size = new Size(272, 175);
            PictureVerify.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureVerify.TabIndex = 6;
            PictureVerify.TabStop = false;
            //
            // NumRcgInvalidTime
            //
            NumRcgInvalidTime.Location = new Point(116, 222);
            NumRcgInvalidTime.Maximum = new decimal(new int[] { 36000, 0, 0, 0 });
            NumRcgInvalidTime.Name = "NumRcgInvalidTime";
            NumRcgInvalidTime.Size = new Size(54, 25);
            NumRcgInvalidTime.TabIndex = 2;
            //
            // CheckVerifyRegion
            //
            CheckVerifyRegion.AutoSize = true;
            CheckVerifyRegion.Checked = true;
            CheckVerifyRegion.CheckState = CheckState.Checked;
            CheckVerifyRegion.Location = new Point(293, 24);
            CheckVerifyRegion.Name = "CheckVerifyRegion";
            CheckVerifyRegion.Size = new Size(123, 22);
            CheckVerifyRegion.TabIndex = 0;
            CheckVerifyRegion.Text = "地域名を比較する";
            CheckVerifyRegion.UseVisualStyleBackColor = true;
            //
            // LabelRcgInvalidTime
            //
            LabelRcgInvalidTime.AutoSize = true;
            LabelRcgInvalidTime.Location = new Point(6, 224);
            LabelRcgInvalidTime.Name = "LabelRcgInvalidTime";
            LabelRcgInvalidTime.Size = new Size(104, 18);
            LabelRcgInvalidTime.TabIndex = 1;
            LabelRcgInvalidTime.Text = "連続認証無効時間";
            //
            // CheckVerifyKana
            //
            CheckVerifyKana.AutoSize = true;
            CheckVerifyKana.Checked = true;
            CheckVerifyKana.CheckState = CheckState.Checked;
            CheckVerifyKana.Location = new Point(293, 80);
            CheckVerifyKana.Name = "CheckVerifyKana";
            CheckVerifyKana.Size = new Size(111, 22);
            CheckVerifyKana.TabIndex = 2;
            CheckVerifyKana.Text = "かなを比較する";
            CheckVerifyKana.UseVisualStyleBackColor = true;
            //
            // CheckVerifyClass
            //
            CheckVerifyClass.AutoSize = true;
            CheckVerifyClass.Checked = true;
            CheckVerifyClass.CheckState = CheckState.Checked;
            CheckVerifyClass.Location = new Point(293, 52);
            CheckVerifyClass.Name = "CheckVerifyClass";
            CheckVerifyClass.Size = new Size(135, 22);
            CheckVerifyClass.TabIndex = 1;
            CheckVerifyClass.Text = "分類番号を比較する";
            CheckVerifyClass.UseVisualStyleBackColor = true;
            //
            // TabCamera
            //
            TabCamera.Controls.Add(GroupCamera);
            TabCamera.Location = new Point(4, 27);
            TabCamera.Name = "TabCamera";
            TabCamera.Padding = new Padding(3);
            TabCamera.Size = new Size(768, 401);
            TabCamera.TabIndex = 1;
            TabCamera.Text = "通信";
            TabCamera.UseVisualStyleBackColor = true;
            //
            // GroupCamera
            //
            GroupCamera.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GroupCamera.Controls.Add(ButtonCameraClear);
            GroupCamera.Controls.Add(ListViewCamera);
            GroupCamera.Controls.Add(ButtonCameraEdit);
            GroupCamera.Location = new Point(20, 20);
            GroupCamera.Name = "GroupCamera";
            GroupCamera.Size = new Size(520, 266);
            GroupCamera.TabIndex = 0;
            GroupCamera.TabStop = false;
            GroupCamera.Text = "カメラ接続設定";
            //
            // ButtonCameraClear
            //
            ButtonCameraClear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonCameraClear.Enabled = false;
            ButtonCameraClear.Location = new Point(430, 58);
            ButtonCameraClear.Name = "ButtonCameraClear";
            ButtonCameraClear.Size = new Size(84, 28);
            ButtonCameraClear.TabIndex = 4;
            ButtonCameraClear.Text = "クリア";
            ButtonCameraClear.UseVisualStyleBackColor = true;
            ButtonCameraClear.Click += new EventHandler(ButtonCameraClear_Click);
            //
            // ListViewCamera
            //
            ListViewCamera.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ListViewCamera.FullRowSelect = true;
            ListViewCamera.GridLines = true;
            ListViewCamera.HideSelection = false;
            ListViewCamera.Location = new Point(18, 24);
            ListViewCamera.MultiSelect = false;
            ListViewCamera.Name = "ListViewCamera";
            ListViewCamera.Size = new Size(406, 225);
            ListViewCamera.TabIndex = 1;
            ListViewCamera.UseCompatibleStateImageBehavior = false;
            ListViewCamera.View = View.Details;
            ListViewCamera.SelectedIndexChanged += new EventHandler(ListViewCamera_SelectedIndexChanged);
            ListViewCamera.DoubleClick += new EventHandler(ListViewCamera_DoubleClick);
            //
            // ButtonCameraEdit
            //
            ButtonCameraEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonCameraEdit.Enabled = false;
            ButtonCameraEdit.Location = new Point(430, 24);
            ButtonCameraEdit.Name = "ButtonCameraEdit";
            ButtonCameraEdit.Size = new Size(84, 28);
            ButtonCameraEdit.TabIndex = 3;
            ButtonCameraEdit.Text = "編集";
            ButtonCameraEdit.UseVisualStyleBackColor = true;
            ButtonCameraEdit.Click += new EventHandler(ButtonCameraEdit_Click);
            //
            // TabSyslog
            //
            TabSyslog.Controls.Add(LabelSysLogCount);
            TabSyslog.Controls.Add(ButtonSysLogLoad);
            TabSyslog.Controls.Add(ButtonSysLogToday);
            TabSyslog.Controls.Add(DateTimeSysLogEnd);
            TabSyslog.Controls.Add(CheckSysLogTime);
            TabSyslog.Controls.Add(LabelSysLogTime);
            TabSyslog.Controls.Add(DateTimeSysLogStart);
            TabSyslog.Controls.Add(ComboSysLogKind);
            TabSyslog.Controls.Add(LabelSysLogKind);
            TabSyslog.Controls.Add(TextSysLog);
            TabSyslog.Controls.Add(ListViewSysLog);
            TabSyslog.Location = new Point(4, 27);
            TabSyslog.Name = "TabSyslog";
            TabSyslog.Size = new Size(768, 401);
            TabSyslog.TabIndex = 6;
            TabSyslog.Text = "システムログ";
            TabSyslog.UseVisualStyleBackColor = true;
            //
            // LabelSysLogCount
            //
            LabelSysLogCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LabelSysLogCount.Location = new Point(645, 46);
            LabelSysLogCount.Name = "LabelSysLogCount";
            LabelSysLogCount.Size = new Size(102, 18);
            LabelSysLogCount.TabIndex = 0;
            LabelSysLogCount.Text = "XXXX件";
            LabelSysLogCount.TextAlign = ContentAlignment.TopRight;
            //
            // ButtonSysLogLoad
            //
            ButtonSysLogLoad.Location = new Point(667, 15);
            ButtonSysLogLoad.Name = "ButtonSysLogLoad";
            ButtonSysLogLoad.Size = new Size(80, 28);
            ButtonSysLogLoad.TabIndex = 5;
            ButtonSysLogLoad.Text = "読み込み";
            ButtonSysLogLoad.UseVisualStyleBackColor = true;
            ButtonSysLogLoad.Click += new EventHandler(ButtonSysLogLoad_Click);
            //
            // ButtonSysLogToday
            //
            ButtonSysLogToday.Enabled = false;
            ButtonSysLogToday.Location = new Point(424, 14);
            ButtonSysLogToday.Name = "ButtonSysLogToday";
            ButtonSysLogToday.Size = new Size(40, 28);
            ButtonSysLogToday.TabIndex = 3;
            ButtonSysLogToday.Text = "今日";
            ButtonSysLogToday.UseVisualStyleBackColor = true;
            ButtonSysLogToday.Click += new EventHandler(ButtonSysLogToday_Click);
            //
            // DateTimeSysLogEnd
            //
            DateTimeSysLogEnd.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            DateTimeSysLogEnd.Enabled = false;
            DateTimeSysLogEnd.Format = DateTimePickerFormat.Custom;
            DateTimeSysLogEnd.Location = new Point(258, 15);
            DateTimeSysLogEnd.Name = "DateTimeSysLogEnd";
            DateTimeSysLogEnd.Size = new Size(160, 25);
            DateTimeSysLogEnd.TabIndex = 2;
            //
            // CheckSysLogTime
            //
            CheckSysLogTime.AutoSize = true;
            CheckSysLogTime.Location = new Point(20, 19);
            CheckSysLogTime.Name = "CheckSysLogTime";
            CheckSysLogTime.Size = new Size(51, 22);
            CheckSysLogTime.TabIndex = 0;
            CheckSysLogTime.Text = "日時";
            CheckSysLogTime.UseVisualStyleBackColor = true;
            CheckSysLogTime.CheckedChanged += new EventHandler(CheckSysLogTime_CheckedChanged);
            //
            // LabelSysLogTime
            //
            LabelSysLogTime.AutoSize = true;
            LabelSysLogTime.Location = new Point(236, 20);
            LabelSysLogTime.Name = "LabelSysLogTime";
            LabelSysLogTime.Size = new Size(20, 18);
            LabelSysLogTime.TabIndex = 0;
            LabelSysLogTime.Text = "～";
            //
            // DateTimeSysLogStart
            //
            DateTimeSysLogStart.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            DateTimeSysLogStart.Enabled = false;
            DateTimeSysLogStart.Format = DateTimePickerFormat.Custom;
            DateTimeSysLogStart.Location = new Point(74, 15);
            DateTimeSysLogStart.Name = "DateTimeSysLogStart";
            DateTimeSysLogStart.Size = new Size(160, 25);
            DateTimeSysLogStart.TabIndex = 1;
            //
            // ComboSysLogKind
            //
            ComboSysLogKind.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboSysLogKind.FormattingEnabled = true;
            ComboSysLogKind.Location = new Point(532, 15);
            ComboSysLogKind.Name = "ComboSysLogKind";
            ComboSysLogKind.Size = new Size(70, 26);
            ComboSysLogKind.TabIndex = 4;
            //
            // LabelSysLogKind
            //
            LabelSysLogKind.AutoSize = true;
            LabelSysLogKind.Location = new Point(470, 20);
            LabelSysLogKind.Name = "LabelSysLogKind";
            LabelSysLogKind.Size = new Size(56, 18);
            LabelSysLogKind.TabIndex = 0;
            LabelSysLogKind.Text = "ログ種別";
            //
            // TextSysLog
            //
            TextSysLog.Location = new Point(20, 233);
            TextSysLog.Multiline = true;
            TextSysLog.Name = "TextSysLog";
            TextSysLog.ReadOnly = true;
            TextSysLog.ScrollBars = ScrollBars.Both;
            TextSysLog.Size = new Size(727, 156);
            TextSysLog.TabIndex = 7;
            //
            // ListViewSysLog
            //
            ListViewSysLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ListViewSysLog.FullRowSelect = true;
            ListViewSysLog.GridLines = true;
            ListViewSysLog.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ListViewSysLog.HideSelection = false;
            ListViewSysLog.Location = new Point(20, 67);
            ListViewSysLog.MultiSelect = false;
            ListViewSysLog.Name = "ListViewSysLog";
            ListViewSysLog.Size = new Size(727, 160);
            ListViewSysLog.TabIndex = 6;
            ListViewSysLog.UseCompatibleStateImageBehavior = false;
            ListViewSysLog.View = View.Details;
            ListViewSysLog.SelectedIndexChanged += new EventHandler(ListViewSysLog_SelectedIndexChanged);
            //
            // ButtonCancel
            //
            ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.Location = new Point(520, 450);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new Size(84, 28);
            ButtonCancel.TabIndex = 3;
            ButtonCancel.Text = "キャンセル";
            ButtonCancel.UseVisualStyleBackColor = true;
            //
            // ButtonImport
            //
            ButtonImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ButtonImport.Location = new Point(16, 450);
            ButtonImport.Name = "ButtonImport";
            ButtonImport.Size = new Size(94, 28);
            ButtonImport.TabIndex = 1;
            ButtonImport.Text = "インポート";
            ButtonImport.UseVisualStyleBackColor = true;
            ButtonImport.Click += new EventHandler(ButtonImport_Click);
            //
            // ButtonExport
            //
            ButtonExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ButtonExport.Location = new Point(116, 450);
            ButtonExport.Name = "ButtonExport";
            ButtonExport.Size = new Size(94, 28);
            ButtonExport.TabIndex = 2;
            ButtonExport.Text = "エクスポート";
            ButtonExport.UseVisualStyleBackColor = true;
            ButtonExport.Click += new EventHandler(ButtonExport_Click);
            //
            // ButtonApply
            //
            ButtonApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ButtonApply.Location = new Point(610, 450);
            ButtonApply.Name = "ButtonApply";
            ButtonApply.Size = new Size(84, 28);
            ButtonApply.TabIndex = 4;
            ButtonApply.Text = "適用";
            ButtonApply.UseVisualStyleBackColor = true;
            ButtonApply.Click += new EventHandler(ButtonApply_Click);
            //
            // FormSetApl
            //
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = ButtonCancel;
            ClientSize = new Size(800, 488);
            Controls.Add(ButtonApply);
            Controls.Add(ButtonExport);
            Controls.Add(ButtonImport);
            Controls.Add(ButtonCancel);
            Controls.Add(TabControlMain);
            Controls.Add(ButtonOK);
            Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormSetApl";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "アプリケーション設定";
            Load += new EventHandler(FormSetApl_Load);
            TabControlMain.ResumeLayout(false);
            TabAlert.ResumeLayout(false);
            GroupAlert.ResumeLayout(false);
            TabGate.ResumeLayout(false);
            GroupGate.ResumeLayout(false);
            TabStay.ResumeLayout(false);
            GroupStayClear.ResumeLayout(false);
            GroupStayClear.PerformLayout();
            PanelStayClear.ResumeLayout(false);
            PanelStayClear.PerformLayout();
            GroupEventLog.ResumeLayout(false);
            GroupEventLog.PerformLayout();
            ((ISupportInitialize)NumEventLog).EndInit();
            GroupStay.ResumeLayout(false);
            GroupStay.PerformLayout();
            ((ISupportInitialize)NumStayDay).EndInit();
            TabVerify.ResumeLayout(false);
            GroupVerify.ResumeLayout(false);
            GroupVerify.PerformLayout();
            ((ISupportInitialize)PictureVerify).EndInit();
            ((ISupportInitialize)NumRcgInvalidTime).EndInit();
            TabCamera.ResumeLayout(false);
            GroupCamera.ResumeLayout(false);
            TabSyslog.ResumeLayout(false);
            TabSyslog.PerformLayout();
            ResumeLayout(false);
        }
    }
}

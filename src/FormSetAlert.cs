/*
 * Adds or edits one alert: the trigger (gate passed at a gate, or a long stay of a given length),
 * the car kind it applies to, and its dialog, TCP and HTTP outputs. It works on a clone of the
 * given alert (a new AlertSet when none), so Cancel leaves the caller's object alone; the header,
 * query and body form lists of the clone are edited in place by their dialogs and controls. OK
 * refuses an empty name or one of the other alerts' names, then copies the controls into Alert.
 * Only the controls of the chosen trigger type, TCP message type, HTTP auth and content type are
 * enabled; the three body editors share one place and only the chosen one is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LetsNumViewer
{
    public partial class FormSetAlert : Form
    {
        /// <summary>編集中のアラート(OKで呼び出し元が読む)</summary>
        public AplSet.AlertSet Alert;

        /// <summary>他のアラート名リスト(重複チェック用)</summary>
        private readonly List<string> Names;

        public FormSetAlert(List<string> names, AplSet.AlertSet alert)
        {
            InitializeComponent();

            Names = names;
            this.Text = "通知設定" + (alert == null ? "追加" : "編集");
            Alert = alert == null ? new AplSet.AlertSet() : (AplSet.AlertSet)alert.Clone();
        }

        private void FormSetAlert_Load(object sender, EventArgs e)
        {
            // Setting a NumericUpDown Value outside its Minimum..Maximum, or a SelectedIndex
            // outside a combo's items, throws; the catch below then shows the error, and every
            // control after the failing line keeps its designer default.
            try
            {
                TextName.Text = Alert.Name;
                // Both radios are set from one compare each, so a Type that is neither value
                // leaves both unchecked, and OK then stores LongStay.
                RadioGatePassed.Checked = Alert.Type == AplSet.AlertType.GatePassed;
                RadioLongStay.Checked = Alert.Type == AplSet.AlertType.LongStay;
                ComboGate.Items.AddRange(AplSet.Xd.Gates.Select(g => g.Name).ToArray());
                // A stored gate name that is not among the current gates selects nothing, and OK
                // then saves "" as the gate.
                ComboGate.SelectedItem = Alert.Gate;
                // The blank first entry means any kind.
                ComboKind.Items.Add("");
                ComboKind.Items.AddRange(CarFunc.GetKinds().ToArray());
                // Kind is put back through Text rather than SelectedItem, and OK reads Text back
                // trimmed.
                ComboKind.Text = Alert.Kind;
                NumStayValue.Value = Alert.StayValue;
                // The enum value is used directly as the item index, so the unit items must stay
                // in enum order; OK casts the index back the same way, and the method, auth and
                // content-type combos follow the same rule.
                ComboStayUnit.SelectedIndex = (int)Alert.StayUnit;

                CheckDlgValid.Checked = Alert.Dlg.Valid;
                NumDlgTime.Value = Alert.Dlg.Time;
                CheckDlgSound.Checked = Alert.Dlg.Sound;
                CheckDlgSoundRepeat.Checked = Alert.Dlg.SoundRepeat;
                NumDlgSoundNum.Value = Alert.Dlg.SoundNum;
                TextDlgSoundFile.Text = Alert.Dlg.SoundFile;
                TextDlgMsg.Text = Alert.Dlg.Msg;

                CheckTcpValid.Checked = Alert.Tcp.Valid;
                TextTcpHost.Text = Alert.Tcp.Host;
                NumTcpPort.Value = Alert.Tcp.Port;
                // If MessageType is neither value, both radios stay unchecked and OK stores Utf8,
                // because only the Hex radio is tested there.
                RadioTcpUtf.Checked = Alert.Tcp.MessageType == AplSet.AlertTcpMessageType.Utf8;
                RadioTcpHex.Checked = Alert.Tcp.MessageType == AplSet.AlertTcpMessageType.Hex;
                TextTcpUtf.Text = Alert.Tcp.TextUtf;
                TextTcpHex.Text = Alert.Tcp.TextHex;

                CheckHttpValid.Checked = Alert.Http.Valid;
                ComboHttpMethod.SelectedIndex = (int)Alert.Http.Method;
                TextHttpUrl.Text = Alert.Http.Url;
                ComboHttpAuth.SelectedIndex = (int)Alert.Http.Auth;
                TextHttpUser.Text = Alert.Http.User;
                TextHttpPass.Text = Alert.Http.Pass;
                ComboHttpContentType.SelectedIndex = (int)Alert.Http.ContentType;
                UcHttpJson.JsonText = Alert.Http.Text;
                // The lists are handed over by reference, so the controls edit the clone's lists.
                UcHttpUrlForms.Forms = Alert.Http.UrlForms;
                UcHttpMultiForms.Forms = Alert.Http.MultiForms;
                CheckHttpSnapshot.Checked = Alert.Http.Snapshot;
                TextHttpSnapshotKey.Text = Alert.Http.SnapshotKey;

                // Runs after every control is filled, so the enabled and visible states match the
                // loaded values.
                SetEnable();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// 選択に応じた入力可否と本文エディタの表示
        /// </summary>
        private void SetEnable()
        {
            var gate = RadioGatePassed.Checked;
            ComboGate.Enabled = gate;
            // Gate choice and stay length are exclusive: the gate radio enables the gate combo and
            // disables both stay inputs, and the long-stay radio does the reverse.
            NumStayValue.Enabled = ComboStayUnit.Enabled = !gate;

            CheckDlgSoundRepeat.Enabled = NumDlgSoundNum.Enabled = TextDlgSoundFile.Enabled = ButtonDlgSoundFile.Enabled = CheckDlgSound.Checked;

            // Disabling only blocks input; both message texts keep their values, and OK saves both
            // whatever the message type.
            TextTcpUtf.Enabled = RadioTcpUtf.Checked;
            TextTcpHex.Enabled = RadioTcpHex.Checked;

            // Any auth choice other than None enables user and password, including an index of -1
            // when nothing is selected.
            TextHttpUser.Enabled = TextHttpPass.Enabled = ComboHttpAuth.SelectedIndex != (int)AplSet.AlertHttpAuth.None;

            // With no content type selected, the index -1 matches no value, so all three body
            // editors are hidden while the forms label stays shown.
            var type = (AplSet.AlertHttpContentType)ComboHttpContentType.SelectedIndex;
            UcHttpJson.Visible = type == AplSet.AlertHttpContentType.Json;
            UcHttpUrlForms.Visible = type == AplSet.AlertHttpContentType.FormUrlEncoded;
            // The snapshot controls appear only with the multipart form editor.
            UcHttpMultiForms.Visible = CheckHttpSnapshot.Visible = LabelHttpSnapshotKey.Visible = TextHttpSnapshotKey.Visible = type == AplSet.AlertHttpContentType.FormData;
            LabelHttpForms.Visible = type != AplSet.AlertHttpContentType.Json;
            // The snapshot key follows its checkbox even while hidden, and OK saves the key text
            // either way.
            TextHttpSnapshotKey.Enabled = CheckHttpSnapshot.Checked;
        }

        /// <summary>
        /// 種別・サウンド・電文・認証・コンテンツ・画像の切替で有効な項目を変える
        /// </summary>
        private void Setting_Changed(object sender, EventArgs e)
        {
            // One handler serves every switch that changes enabling or visibility, so each change
            // recomputes the whole layout.
            try
            {
                SetEnable();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        private void ButtonDlgSoundFile_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dlg = new OpenFileDialog { Title = "サウンドファイル", Filter = "WAVファイル (*.wav)|*.wav" })
                {
                    // On Cancel the file box keeps its previous path.
                    if (dlg.ShowDialog().Equals(DialogResult.OK))
                    {
                        TextDlgSoundFile.Text = dlg.FileName;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        private void ButtonHttpHead_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog refills the clone's list itself on OK.
                using (var form = new FormSetAlertHttpKeys(FormSetAlertHttpKeys.Mode.Head, Alert.Http.Heads))
                {
                    // The result is not checked, because the dialog itself edits the list it was
                    // given.
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        private void ButtonHttpQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Query keys are edited the same way as headers, in place in the clone's list.
                using (var form = new FormSetAlertHttpKeys(FormSetAlertHttpKeys.Mode.Query, Alert.Http.Querys))
                {
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The trimmed name is used both for the checks and for the stored value, so " A "
                // counts as a clash with "A".
                var name = TextName.Text.Trim();
                if (string.IsNullOrEmpty(name))
                {
                    MessageBox.Show("名称を入力してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    TextName.Focus();
                    // Returning without setting DialogResult keeps the dialog open for correction.
                    return;
                }
                // List.Contains compares strings exactly and case-sensitively, so "Gate1" and
                // "gate1" are both accepted. The names list must not hold this alert's own current
                // name, or saving an edit without renaming is refused.
                if (Names.Contains(name))
                {
                    MessageBox.Show("同じ名称の通知が既に登録されています。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    TextName.Focus();
                    return;
                }

                Alert.Name = name;
                Alert.Type = RadioGatePassed.Checked ? AplSet.AlertType.GatePassed : AplSet.AlertType.LongStay;
                // SelectedItem is null when no gate is chosen, so the gate is stored as "".
                Alert.Gate = ComboGate.SelectedItem as string ?? "";
                Alert.Kind = ComboKind.Text.Trim();
                // The cast to int drops any fractional part the NumericUpDown might hold.
                Alert.StayValue = (int)NumStayValue.Value;
                Alert.StayUnit = (AplSet.AlertStayUnit)ComboStayUnit.SelectedIndex;

                Alert.Dlg.Valid = CheckDlgValid.Checked;
                Alert.Dlg.Time = (int)NumDlgTime.Value;
                Alert.Dlg.Sound = CheckDlgSound.Checked;
                Alert.Dlg.SoundRepeat = CheckDlgSoundRepeat.Checked;
                Alert.Dlg.SoundNum = (int)NumDlgSoundNum.Value;
                Alert.Dlg.SoundFile = TextDlgSoundFile.Text.Trim();
                Alert.Dlg.Msg = TextDlgMsg.Text;

                Alert.Tcp.Valid = CheckTcpValid.Checked;
                Alert.Tcp.Host = TextTcpHost.Text.Trim();
                Alert.Tcp.Port = (int)NumTcpPort.Value;
                // Only the Hex radio is tested, so any other state saves Utf8.
                Alert.Tcp.MessageType = RadioTcpHex.Checked ? AplSet.AlertTcpMessageType.Hex : AplSet.AlertTcpMessageType.Utf8;
                Alert.Tcp.TextUtf = TextTcpUtf.Text;
                Alert.Tcp.TextHex = TextTcpHex.Text;

                Alert.Http.Valid = CheckHttpValid.Checked;
                Alert.Http.Method = (AplSet.AlertHttpMethod)ComboHttpMethod.SelectedIndex;
                Alert.Http.Url = TextHttpUrl.Text.Trim();
                Alert.Http.Auth = (AplSet.AlertHttpAuth)ComboHttpAuth.SelectedIndex;
                Alert.Http.User = TextHttpUser.Text;
                Alert.Http.Pass = TextHttpPass.Text;
                Alert.Http.ContentType = (AplSet.AlertHttpContentType)ComboHttpContentType.SelectedIndex;
                Alert.Http.Text = UcHttpJson.JsonText;
                // The form lists are read back from the controls, so whatever list each control
                // holds is stored.
                Alert.Http.UrlForms = UcHttpUrlForms.Forms;
                Alert.Http.MultiForms = UcHttpMultiForms.Forms;
                Alert.Http.Snapshot = CheckHttpSnapshot.Checked;
                Alert.Http.SnapshotKey = TextHttpSnapshotKey.Text.Trim();

                // DialogResult is set only after every field is copied. If a copy throws, the
                // catch shows the error, the dialog stays open and the clone is left partly
                // updated.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }
    }
}

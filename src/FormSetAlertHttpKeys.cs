/*
 * Dialog that edits up to ten key/value pairs as custom headers or as query strings. Each pair is
 * a UCSetAlertHttpKey row placed where the hidden PanelUC sits, and each row is one panel height
 * below the previous one. Rows report edits through callbacks that cache the pair in the row's
 * Tag. Tag then drives the sample preview, the OK and Add button states and the final result.
 * Adding or deleting a row moves the Add button and sample box and resizes the form by one row
 * height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LetsNumViewer
{
    public partial class FormSetAlertHttpKeys : System.Windows.Forms.Form
    {
        public enum Mode { Head, Query }

        private Mode ModeSet;

        /// <summary>
        /// Set by each row's Enter event. Apply inserts the chosen token into this row.
        /// </summary>
        private UCSetAlertHttpKey LastFocusedUC;
        /// <summary>
        /// The one-line base height of the sample box.
        /// </summary>
        private int TextSampleHeight;
        /// <summary>
        /// The sample box height already included in the form height, used to resize the form by
        /// the difference only.
        /// </summary>
        private int TextSampleHeightBack;

        /// <summary>
        /// The caller's list instance itself, cleared and refilled on OK.
        /// </summary>
        public readonly List<(string, string)> Sets;

        public FormSetAlertHttpKeys(Mode mode, List<(string, string)> sets = null)
        {
            InitializeComponent();

            TextSampleHeight = TextSample.Height;
            TextSampleHeightBack = TextSampleHeight;

            ModeSet = mode;
            this.Text = ModeSet.Equals(Mode.Head) ? "カスタムヘッダー" : ModeSet.Equals(Mode.Query) ? "クエリ文字列" : "";

            Sets = sets ?? new List<(string, string)>();

            ComboHttpToken.Items.AddRange(AlertToken.Tokens.Keys.ToArray());

            // One row always exists, even with no pairs, so the loop adds rows only from the
            // second pair on.
            AddUC();

            for (var i = 0; i < Sets.Count; i++)
            {
                if (i > 0) AddUC();
                UCSets[i].SetText(Sets[i].Item1, Sets[i].Item2);
            }

            SetButtonOKEnable();
        }

        private readonly List<UCSetAlertHttpKey> UCSets = new List<UCSetAlertHttpKey>();
        private void AddUC()
        {
            var uc = new UCSetAlertHttpKey();
            uc.TextChangedAction += UCTextChanged;
            uc.DelClickedAction += UCDelClicked;
            uc.Enter += (s, e) => LastFocusedUC = s as UCSetAlertHttpKey;
            // Idx is the row's position in UCSets and comes back in the callbacks. Deletion keeps
            // it in step.
            uc.Idx = UCSets.Count;
            // With the designer sizes, the third row gets Top 56 + 28 × 2 = 112.
            uc.Top = PanelUC.Top + PanelUC.Height * UCSets.Count;
            uc.Left = PanelUC.Left;
            uc.Width = PanelUC.Width;
            Controls.Add(uc);
            UCSets.Add(uc);

            // The first row uses the panel's own slot, so only later rows push the controls below
            // it down.
            if (UCSets.Count > 1)
            {
                ButtonAdd.Top += PanelUC.Height;
                TextSample.Top += PanelUC.Height;
                Height += PanelUC.Height;
            }
            UCSets[UCSets.Count - 1].SetFocusKey();
        }

        private void ComboHttpToken_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ButtonApply.Enabled = ComboHttpToken.SelectedItem != null;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        private void ButtonApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (LastFocusedUC != null && !LastFocusedUC.IsDisposed && LastFocusedUC.Parent != null)
                {
                    // The doubled braces in the interpolation yield literal braces, so selecting
                    // NUM inserts "{{NUM}}".
                    LastFocusedUC.AddValueText($"{{{{{ComboHttpToken.Text}}}}}");
                    // Clearing the selection disables Apply again through SelectedIndexChanged.
                    ComboHttpToken.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (UCSets.Count < 10)
                {
                    AddUC();
                    // Add stays disabled until the new last row gets a key.
                    ButtonAdd.Enabled = false;
                    SetSampleText();
                }
                else
                {
                    MessageBox.Show("登録できる項目は最大10件までです。", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        private void UCTextChanged(int idx, string key, string value)
        {
            try
            {
                UCSets[idx].Tag = (key, value);

                // Add is enabled only when the last row has a key, so rows are added one after
                // another and never past an empty one.
                if (UCSets[UCSets.Count - 1].Tag is (string, string) kv)
                {
                    ButtonAdd.Enabled = !string.IsNullOrEmpty(kv.Item1);
                }
                SetSampleText();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }

        }

        private void UCDelClicked(int idx)
        {
            try
            {
                // The only row is never removed. It is cleared instead.
                if (UCSets.Count > 1)
                {
                    Controls.Remove(UCSets[idx]);
                    UCSets[idx].Dispose();
                    UCSets.RemoveAt(idx);

                    // Rows after the deleted one move up a slot, and their Idx drops by one to
                    // match their new list position.
                    for (var i = idx; i < UCSets.Count; i++)
                    {
                        UCSets[i].Idx--;
                        UCSets[i].Top -= PanelUC.Height;
                    }

                    ButtonAdd.Top -= PanelUC.Height;
                    TextSample.Top -= PanelUC.Height;
                    Height -= PanelUC.Height;
                }
                else
                {
                    UCSets[idx].SetText("", "");
                }

                // Focus moves to the row above, or to the first row.
                UCSets[idx > 0 ? idx - 1 : 0].SetFocusKey();

                if (UCSets[UCSets.Count - 1].Tag is (string, string) kv)
                {
                    ButtonAdd.Enabled = !string.IsNullOrEmpty(kv.Item1);
                }
                SetSampleText();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        private void SetButtonOKEnable()
        {
            // A single row with no entry or both fields empty means there are no pairs, and OK is
            // allowed so that an empty list can be saved. Here && binds tighter than ||.
            if (UCSets.Count == 0 || UCSets.Count == 1 && (UCSets[0].Tag == null || UCSets[0].Tag is (string, string) tag && string.IsNullOrEmpty(tag.Item1) && string.IsNullOrEmpty(tag.Item2)))
            {
                ButtonOK.Enabled = true;
                return;
            }

            // Otherwise every row needs both a key and a value.
            ButtonOK.Enabled = UCSets.All(uc => uc.Tag is (string, string) tag && !string.IsNullOrEmpty(tag.Item1) && !string.IsNullOrEmpty(tag.Item2));
        }

        private void SetSampleText()
        {
            if (ModeSet.Equals(Mode.Head))
            {
                TextSample.Text = "";
                var sample = new List<string>();

                foreach (var uc in UCSets)
                {
                    if (uc.Tag is (string, string) kv)
                    {
                        if (string.IsNullOrEmpty(kv.Item1)) continue;
                        var str = HttpAlert.MakeHeadString(kv.Item1, kv.Item2);
                        if (string.IsNullOrEmpty(str)) continue;
                        sample.Add(str);
                    }
                }

                for (var i = 0; i < sample.Count; i++)
                {
                    if (i > 0) TextSample.AppendText(Environment.NewLine);
                    TextSample.AppendText(sample[i]);
                }

                // The box grows one font line per extra line, so three headers add two line
                // heights and a single header keeps the base height.
                var h = sample.Count == 0 ? 0 : TextSample.Font.Height * (sample.Count - 1);
                TextSample.Height = TextSampleHeight + h;
                // The form grows or shrinks only by the change since the last resize.
                Height += TextSample.Height - TextSampleHeightBack;
                TextSampleHeightBack = TextSample.Height;
            }
            else if (ModeSet.Equals(Mode.Query))
            {
                // Keyed rows are joined with "&" in row order. Values are not required here.
                TextSample.Text = string.Join("&", UCSets.Where(uc => uc.Tag is (string, string))
                    .Select(uc => ((string, string))uc.Tag)
                    .Where(kv => !string.IsNullOrEmpty(kv.Item1))
                    .Select(kv => HttpAlert.MakeQueryString(kv.Item1, kv.Item2))
                );
            }

            SetButtonOKEnable();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                Sets.Clear();

                foreach (var uc in UCSets)
                {
                    // Only complete pairs are kept, so the single empty row allowed by
                    // SetButtonOKEnable results in an empty list.
                    if (uc.Tag is (string, string) kv && !string.IsNullOrEmpty(kv.Item1) && !string.IsNullOrEmpty(kv.Item2))
                    {
                        Sets.Add(kv);
                    }
                }

                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

    }
}

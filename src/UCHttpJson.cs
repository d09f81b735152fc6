/*
 * Edits a JSON alert body that contains {{TOKEN}} placeholders and shows a live preview. The token
 * box appends the chosen placeholder, and the template button replaces the whole text with a
 * sample that uses every field. Every edit refreshes the read-only preview through
 * AlertToken.Replace without an event. JsonText gives the raw editor text to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LetsNumViewer
{
    public partial class UCHttpJson : UserControl
    {
        public string JsonText
        {
            get => TextEdit.Text;
            set => TextEdit.Text = value;
        }

        public UCHttpJson()
        {
            InitializeComponent();
            // The token box is filled from the keys of AlertToken.Tokens, so it offers the same
            // names that table holds.
            ComboToken.Items.AddRange(AlertToken.Tokens.Keys.ToArray());
        }

        private void ComboToken_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ButtonAddToken.Enabled = ComboToken.SelectedItem != null;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ButtonAddToken_Click(object sender, EventArgs e)
        {
            try
            {
                // In the interpolated string each quadruple brace gives a double brace, so
                // choosing NAME appends {{NAME}} at the end of the text.
                TextEdit.AppendText($"{{{{{ComboToken.Text}}}}}");
                // Resetting to -1 raises SelectedIndexChanged again, which disables the add button
                // until another token is chosen.
                ComboToken.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ButtonTmp_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(@"メッセージをテンプレートに置き換えます。
よろしいですか？",
                    "",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question).Equals(
                    DialogResult.Yes))
                {
                    // The whole text is replaced only after a Yes answer. Setting TextEdit.Text
                    // then raises TextChanged, so the preview follows.
                    var str =
@"{
  ""MAC"":""{{MAC}}"",
  ""date_time"":""{{TIME yyyy-MM-dd}} {{TIME HH:mm:ss}}"",
  ""gate"":""{{GATE}}"",
  ""kind"":""{{KIND}}"",
  ""num"":""{{NUM}}"",
  ""company"":""{{COMPANY}}"",
  ""name"":""{{NAME}}"",
  ""note"":""{{NOTE}}""
}";

                    TextEdit.Text = str;
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void TextEdit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A null event is passed, so the preview is built with no real record. Any
                // exception it throws is shown in a message box.
                TextMsg.Text = AlertToken.Replace(TextEdit.Text, null);
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }
    }
}

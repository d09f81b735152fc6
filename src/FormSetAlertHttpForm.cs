/*
 * Dialog that edits one JSON form entry, a key name plus a JSON value edited in a UCHttpJson
 * control docked into PanelJson. It works on a clone of the given entry, so Cancel leaves the
 * caller's object unchanged, and the caller reads Form after OK.
 */
using System;
using System.Windows.Forms;

namespace LetsNumViewer
{
    public partial class FormSetAlertHttpForm : Form
    {
        private UCHttpJson UcHttpJson;

        public AplSet.AlertHttpForm Form { get; private set; }

        public FormSetAlertHttpForm(AplSet.AlertHttpForm form)
        {
            InitializeComponent();

            UcHttpJson = new UCHttpJson();
            UcHttpJson.Dock = DockStyle.Fill;
            PanelJson.Controls.Add(UcHttpJson);

            Form = (AplSet.AlertHttpForm)form.Clone();

            TextName.Text = Form.Name;
            UcHttpJson.JsonText = Form.Value;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                Form.Name = TextName.Text.Trim();
                Form.Value = UcHttpJson.JsonText;

                // The check runs after the fields are assigned, so Form already holds the edited
                // text even when the key is rejected. A whitespace-only key trims to empty and
                // keeps the dialog open.
                if (string.IsNullOrEmpty(Form.Name))
                {
                    MessageBox.Show("キーを入力してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    TextName.Focus();
                    return;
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

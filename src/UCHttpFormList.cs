/*
 * Lets the user view and edit a list of key and value HTTP form entries, with add, edit and delete
 * buttons. The Forms list is kept by reference: setting it replaces the list and redraws it, and
 * every edit changes that same list, so the caller sees changes without a copy-back. The ListView
 * rows are rebuilt from _Forms after every change, in list order. A row index therefore always
 * equals the list index, which SelectedForm relies on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LetsNumViewer
{
    public partial class UCHttpFormList : UserControl
    {
        private List<AplSet.AlertHttpForm> _Forms = new List<AplSet.AlertHttpForm>();
        public List<AplSet.AlertHttpForm> Forms
        {
            get => _Forms;
            set
            {
                // A null value is replaced with an empty list, so the rest of the control never
                // has to test for null.
                _Forms = value ?? new();
                UpdateList();
            }
        }

        /// <summary>
        /// This returns an entry only when exactly one row is selected, and maps the row index
        /// straight into _Forms.
        /// </summary>
        private AplSet.AlertHttpForm? SelectedForm =>
            ListViewMain.SelectedItems.Count == 1
            ? _Forms[ListViewMain.SelectedItems[0].Index]
            : null;

        public UCHttpFormList()
        {
            InitializeComponent();
            ListViewMain.Columns.Add("キー", 100);
            ListViewMain.Columns.Add("値", 220);

            // The edit and delete buttons start disabled, because nothing is selected yet.
            SetButtonEnable();
        }

        private void UpdateList()
        {
            ListViewMain.Items.Clear();
            foreach (var item in _Forms)
            {
                var li = new ListViewItem(item.Name);
                li.SubItems.Add(item.Value);
                ListViewMain.Items.Add(li);
            }
            // Clearing the items also clears the selection, so edit and delete are disabled after
            // each rebuild.
            SetButtonEnable();
        }

        private void SetButtonEnable()
        {
            var b = SelectedForm != null;
            ButtonEdit.Enabled = b;
            ButtonDel.Enabled = b;
        }

        private void ListViewMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetButtonEnable();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ListViewMain_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (ListViewMain.SelectedItems.Count == 1)
                {
                    // The null sender and arguments are harmless, because ButtonEdit_Click does
                    // not read them.
                    ButtonEdit_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                var form = SelectedForm;
                if(form == null)
                {
                    return;
                }

                // The dialog edits a clone, so a cancelled dialog leaves the stored entry
                // untouched. Only an OK result puts the edited copy in place.
                using (var frm = new FormSetAlertHttpForm((AplSet.AlertHttpForm)form.Clone()))
                {
                    if (frm.ShowDialog().Equals(DialogResult.OK))
                    {
                        var i = _Forms.IndexOf(form);
                        // The stored object is replaced in place, so the entry keeps its position
                        // in the list.
                        _Forms[i] = frm.Form;
                        UpdateList();
                    }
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
                using (var frm = new FormSetAlertHttpForm(new()))
                {
                    if (frm.ShowDialog().Equals(DialogResult.OK))
                    {
                        _Forms.Add(frm.Form);
                        UpdateList();
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        private void ButtonDel_Click(object sender, EventArgs e)
        {
            try
            {
                var form = SelectedForm;
                if (form == null)
                {
                    return;
                }

                // After removal the list is rebuilt, which keeps row indexes matched to list
                // indexes.
                _Forms.Remove(form);
                UpdateList();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }
    }
}

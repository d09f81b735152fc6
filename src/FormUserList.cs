/*
 * User management dialog: lists UserFunc.Users with each user's ID and kind. 追加 and 編集 open
 * FormEditUser; on OK the new user is appended, or the edited one is replaced in place, and the
 * list is saved with UserFunc.SaveUsers. Users are not deleted here.
 */
using System;
using System.Windows.Forms;

namespace LetsNumViewer
{
    public partial class FormUserList : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormUserList()
        {
            InitializeComponent();
            ShowUsers();
        }

        /// <summary>
        /// 一覧の表示
        /// </summary>
        private void ShowUsers()
        {
            ListViewUser.BeginUpdate();
            ListViewUser.Items.Clear();
            foreach (var user in UserFunc.Users)
            {
                var item = new ListViewItem(new[] { user.Uid, user.Admin ? "管理者" : "一般" }) { Tag = user };
                ListViewUser.Items.Add(item);
            }
            ListViewUser.EndUpdate();
            BtnEdit.Enabled = false;
        }

        /// <summary>
        /// 保存(失敗時はメッセージ表示)
        /// </summary>
        private void SaveUsers()
        {
            if (UserFunc.SaveUsers() == false)
            {
                MessageBox.Show("ユーザー情報が保存できませんでした。", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ListViewUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                BtnEdit.Enabled = ListViewUser.SelectedItems.Count > 0;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                using (var fm = new FormEditUser(true, UserFunc.Users))
                {
                    if (fm.ShowDialog(this).Equals(DialogResult.OK))
                    {
                        UserFunc.Users.Add(fm.UInfo);
                        SaveUsers();
                        ShowUsers();
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (ListViewUser.SelectedItems.Count <= 0) return;
                var user = (UserFunc.UserInfo)ListViewUser.SelectedItems[0].Tag;
                using (var fm = new FormEditUser(false, UserFunc.Users, user))
                {
                    if (fm.ShowDialog(this).Equals(DialogResult.OK))
                    {
                        UserFunc.Users[UserFunc.Users.IndexOf(user)] = fm.UInfo;
                        // The login user's record is replaced too, so LoginUser keeps pointing at
                        // the entry in Users.
                        if (user == UserFunc.LoginUser)
                        {
                            UserFunc.LoginUser = fm.UInfo;
                        }
                        SaveUsers();
                        ShowUsers();
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }
    }
}

/*
 * Login dialog. OK looks for the user in UserFunc.Users whose ID and password both match, makes
 * that user UserFunc.LoginUser and closes with OK; with no match it warns and stays open. The
 * 自動ログイン check box stores the user's ID in AplSet.Xd.AutoLoginUid, or clears it when it
 * named that user, and the setting is saved.
 */
using System;
using System.Windows.Forms;

namespace LetsNumViewer
{
    public partial class FormLogin : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormLogin()
        {
            InitializeComponent();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                var user = UserFunc.Users.Find(u => u.Uid.Equals(TxtBoxUid.Text) && u.Pass.Equals(TxtBoxPass.Text));
                if (user == null)
                {
                    MessageBox.Show("ユーザーIDまたはパスワードが違います。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                UserFunc.LoginUser = user;

                // Unchecked only clears the value when it names this user, so another user's
                // automatic login stays as it was.
                if (ChkAutoLogin.Checked)
                {
                    AplSet.Xd.AutoLoginUid = user.Uid;
                }
                else if (user.Uid.Equals(AplSet.Xd.AutoLoginUid))
                {
                    AplSet.Xd.AutoLoginUid = "";
                }
                AplSet.SaveSetting();

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }
    }
}

/*
 * A dialog that collects a user ID, a password typed twice and an admin or general kind, either
 * for a new user or to edit the user passed in. Any change in the three text boxes re-runs
 * TxtBox_TextChanged, which decides whether OK is enabled. OK then checks for duplicate IDs in the
 * supplied list, blocks changes to the logged-in user's kind or ID, and validates the password.
 * Only when every check passes does it replace UInfo with a new object and close with
 * DialogResult.OK, so callers read UInfo after that result.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LetsNumViewer {
    public partial class FormEditUser : Form {
        /// <summary>
        /// Used only for the duplicate-ID check in BtnOk_Click; null skips that check entirely, as
        /// the admin constructor does.
        /// </summary>
        private List<UserFunc.UserInfo> Users;
        /// <summary>
        /// ユーザー情報
        /// </summary>
        public UserFunc.UserInfo UInfo;
        /// <summary>
        /// Decides whether an entry matching the user's own original ID counts as a duplicate.
        /// </summary>
        private bool ModeAdd;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="modeAdd">追加モード true: 追加</param>
        /// <param name="users">一覧</param>
        /// <param name="info">ユーザー情報 modeAdd = false: 指定ユーザーIDの編集</param>
        public FormEditUser(bool modeAdd, List<UserFunc.UserInfo> users, UserFunc.UserInfo info = null) {
            // Must run first, because every following line touches controls it creates.
            InitializeComponent();
            Users = users;
            UInfo = info;
            ModeAdd = modeAdd;
            // Index 0 is the admin item and 1 the general item, in the order the designer adds
            // them, so new users default to admin.
            CmbKind.SelectedIndex = 0;
            this.Text = modeAdd ? "ユーザー登録" : "ユーザー編集";

            if ((modeAdd == false) && (info != null)) {
                CmbKind.SelectedIndex = info.Admin ? 0 : 1;
                TxtBoxUid.Text = info.Uid;
                // Assigning Text raises TxtBox_TextChanged; the confirm box is still empty, so OK
                // stays disabled until the password is typed again there.
                TxtBoxPass.Text = info.Pass;
                // For the logged-in user the kind and ID boxes are locked; BtnOk_Click checks the
                // same rule again.
                CmbKind.Enabled = TxtBoxUid.Enabled = (info.Uid.Equals(UserFunc.LoginUserID) == false);
            }
        }

        /// <summary>
        /// Chains to add mode with no list and no info, so no duplicate check runs; with modeAdmin
        /// the kind box is locked at index 0, so the new user is always an admin.
        /// </summary>
        public FormEditUser(bool modeAdmin) : this(true, null, null) {
            if (modeAdmin) {
                StartPosition = FormStartPosition.CenterScreen;
                CmbKind.Enabled = false;
            }
        }

        private void ChkShowPass_CheckedChanged(object sender, EventArgs e) {
            try {
                TxtBoxPass.UseSystemPasswordChar = !ChkShowPass.Checked;
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ChkShowPass2_CheckedChanged(object sender, EventArgs e) {
            try {
                TxtBoxPass2.UseSystemPasswordChar = !ChkShowPass2.Checked;
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void TxtBox_TextChanged(object sender, EventArgs e) {
            try {
                // Enables OK only when the ID is non-empty, the password has at least 6 characters
                // and both password boxes match; e.g. "abc12" (5 chars) keeps it disabled. The
                // 20-character cap and the allowed characters are checked later in BtnOk_Click.
                if (((string.IsNullOrEmpty(TxtBoxUid.Text) == false) && (TxtBoxPass.Text.Length >= 6))
                    && (TxtBoxPass.Text.Equals(TxtBoxPass2.Text))) {
                    BtnOk.Enabled = true;
                }
                else {
                    BtnOk.Enabled = false;
                }
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void BtnOk_Click(object sender, EventArgs e) {
            try {
                bool dup = false;
                if (Users != null) {
                    foreach (var u in Users) {
                        // In add mode any entry with the typed ID is a duplicate. In edit mode
                        // keeping the original ID is allowed, but a new ID that matches another
                        // entry is not. E.g. editing "bob" with a list of {bob, amy}: leaving
                        // "bob" passes, while typing "amy" is a duplicate.
                        if ((ModeAdd && TxtBoxUid.Text.Equals(u.Uid)) ||
                            (!ModeAdd && (UInfo.Uid.Equals(TxtBoxUid.Text) == false) && TxtBoxUid.Text.Equals(u.Uid))) {
                            dup = true;
                            break;
                        }
                    }
                }
                bool result = false;
                if (dup) {
                    MessageBox.Show("ユーザーIDが重複しています。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (UInfo != null && UInfo.Uid.Equals(UserFunc.LoginUserID)) {
                    // The logged-in user must keep the stored admin flag and ID; either change
                    // shows a warning and leaves the dialog open.
                    if (UInfo.Admin.Equals(CmbKind.SelectedIndex == 0) == false) {
                        MessageBox.Show("ログイン中のユーザー種別は変更できません。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (UInfo.Uid.Equals(TxtBoxUid.Text) == false) {
                        MessageBox.Show("ログイン中のユーザーIDは変更できません。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else {
                        result = true;
                    }
                }
                else {
                    result = true;
                }
                if (result) {
                    // Allows only ASCII letters, digits and the listed symbols, with at least one
                    // character; e.g. "Pass_1" fails because of the underscore.
                    const string cond = @"^[a-zA-Z0-9!@#$%^&*()]+$";
                    var pass = TxtBoxPass.Text;
                    // Each failing check shows one warning and leaves the dialog open, since BtnOk
                    // has no DialogResult of its own.
                    if (pass.Equals(TxtBoxPass2.Text) == false) {
                        MessageBox.Show("パスワードを確認してください。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if ((pass.Length < 6) || (pass.Length > 20)) {
                        MessageBox.Show("パスワードは6文字以上20文字以下で設定してください。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (Regex.IsMatch(pass, cond) == false) {
                        MessageBox.Show("パスワードは英大文字、英小文字、数字、および[!@#$%^&*()]で設定してください。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else {
                        // Builds a new object rather than changing the instance passed to the
                        // constructor.
                        UInfo = new UserFunc.UserInfo() {
                            Uid = TxtBoxUid.Text,
                            Pass = pass,
                            Admin = CmbKind.SelectedIndex == 0
                        };
                        // Setting DialogResult closes the modal dialog and returns OK to the
                        // caller.
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }
    }
}

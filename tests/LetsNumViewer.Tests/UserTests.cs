/*
 * Tests the user file and the login dialog. Users are saved to and loaded from Users.xml, and a
 * missing or malformed file makes loading return false. The login helper fills the dialog's
 * private fields, calls its OK handler directly and has a timer close and count any other window
 * that opens meanwhile. The login test then checks how successful and failed logins change the
 * logged-in user and the saved automatic-login user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LetsNumViewer;
using Xunit;

namespace LetsNumViewer.Tests
{
    public class UserTests
    {
        private static readonly string UsersFile = Path.Combine(Application.StartupPath, "Users.xml");

        [Fact]
        public void UsersAreSavedAndLoadedAndBadFilesRefused()
        {
            File.Delete(UsersFile);
            // With no file, LoadUsers returns false.
            Assert.False(UserFunc.LoadUsers());

            UserFunc.Users = new List<UserFunc.UserInfo> {
                new UserFunc.UserInfo { Uid = "管理", Pass = "Pass!1", Admin = true },
                new UserFunc.UserInfo { Uid = "user", Pass = "abcdef" },
            };
            Assert.True(UserFunc.SaveUsers());
            UserFunc.Users = new List<UserFunc.UserInfo>();
            Assert.True(UserFunc.LoadUsers());
            // Order, ids including non-ASCII ones, passwords and admin flags survive the round
            // trip.
            Assert.Equal(new[] { "管理:Pass!1:True", "user:abcdef:False" },
                UserFunc.Users.Select(u => $"{u.Uid}:{u.Pass}:{u.Admin}").ToArray());
            Assert.True(UserFunc.ContainAdmin);

            // A truncated document is refused, and the file is removed afterwards.
            File.WriteAllText(UsersFile, "<ArrayOfUserInfo><UserInfo>");
            Assert.False(UserFunc.LoadUsers());
            File.Delete(UsersFile);
        }

        /// <summary>Fills the login dialog and clicks OK; any message box is closed and counted.</summary>
        private static (DialogResult result, int boxes) Login(string uid, string pass, bool auto)
        {
            using (var fm = new FormLogin())
            using (var timer = new Timer { Interval = 200 })
            {
                // Private controls are reached by field name through reflection.
                T Field<T>(string name) => (T)typeof(FormLogin).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fm);
                Field<TextBox>("TxtBoxUid").Text = uid;
                Field<TextBox>("TxtBoxPass").Text = pass;
                Field<CheckBox>("ChkAutoLogin").Checked = auto;
                var boxes = 0;
                // A message box runs its own modal loop, so this timer keeps ticking while
                // BtnOk_Click waits on it.
                timer.Tick += (s, e) => {
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => !(f is FormLogin)).ToList()) {
                        boxes++;
                        f.Close();
                    }
                };
                timer.Start();
                // Calling the handler directly runs the login check without showing the dialog,
                // and it returns only after any message box is closed.
                typeof(FormLogin).GetMethod("BtnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(fm, new object[] { null, EventArgs.Empty });
                timer.Stop();
                return (fm.DialogResult, boxes);
            }
        }

        [Fact]
        public void LoginChecksPasswordAndKeepsAutoLogin()
        {
            var admin = new UserFunc.UserInfo { Uid = "admin", Pass = "secret1", Admin = true };
            UserFunc.Users = new List<UserFunc.UserInfo> { admin, new UserFunc.UserInfo { Uid = "other", Pass = "secret2" } };
            UserFunc.LoginUser = null;
            AplSet.Xd = new AplSet.XMLData { AutoLoginUid = "other" };

            // A wrong password leaves the result None, opens one message, keeps nobody logged in
            // and leaves the stored automatic login untouched even with the box checked.
            Assert.Equal((DialogResult.None, 1), Login("admin", "secret2", true));
            Assert.Equal("", UserFunc.LoginUserID);
            Assert.Equal("other", AplSet.Xd.AutoLoginUid);

            // Unchecked leaves another user's automatic login alone.
            Assert.Equal((DialogResult.OK, 0), Login("admin", "secret1", false));
            Assert.Same(admin, UserFunc.LoginUser);
            Assert.Equal("other", AplSet.Xd.AutoLoginUid);

            // Checked on success saves this user as the automatic login, which a fresh LoadSetting
            // reads back.
            Assert.Equal((DialogResult.OK, 0), Login("admin", "secret1", true));
            Assert.True(AplSet.LoadSetting());
            Assert.Equal("admin", AplSet.Xd.AutoLoginUid);

            // Unchecked by the same user clears the saved automatic login to an empty string.
            Assert.Equal((DialogResult.OK, 0), Login("admin", "secret1", false));
            Assert.True(AplSet.LoadSetting());
            Assert.Equal("", AplSet.Xd.AutoLoginUid);
        }
    }
}

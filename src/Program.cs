/*
 * Starts the viewer as a single copy and runs the login-to-main-window cycle. If another process
 * runs from the same executable path, its window is brought forward and this copy ends at once.
 * Otherwise it sets up Windows Forms, moves the working folder to the executable's folder and
 * loads settings. If there is no administrator user, it requires one to be registered. It then
 * loops between login and FormMain, and a Retry result from FormMain returns to login. The static
 * flags LaunchApp and AdminRegistered decide how the first pass logs in, and every exit path
 * writes a stop entry to the system log.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LetsNumViewer
{
    static class Program
    {
        /// <summary>
        /// Is true only for the first login pass, so automatic login is tried once. It is cleared
        /// before the dialog is shown, so a return to login through Retry always shows the login
        /// dialog.
        /// </summary>
        private static bool LaunchApp = true;

        /// <summary>
        /// Is set only when an administrator was registered during this startup. The first login
        /// pass then signs in as Users[0] without a dialog and clears the flag.
        /// </summary>
        private static bool AdminRegistered = false;

        /// <summary>
        /// This is the ShowWindow command that restores a minimized window to its previous size and
        /// position.
        /// </summary>
        const int SW_RESTORE = 9;

        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("User32.dll")]
        static extern bool IsIconic(IntPtr hWnd);

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                // A non-null result means another copy of the same executable is running. This
                // copy only activates that window and returns, and the finally block still writes
                // the stop entry.
                var ps = GetPreviousProcess();
                if (ps != null)
                {
                    // すでに起動しているプロセスを前面に表示
                    WakeupWindow(ps.MainWindowHandle);
                }
                else
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // 現在の作業フォルダをAppDomain配下にする
                    Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                    SystemLog.WriteInformation("アプリケーション起動");
                    AplSet.Initialize();

                    // Registration is demanded when the user file fails to load, when the list is
                    // empty, or when no user in it is an administrator.
                    if(
                        !UserFunc.LoadUsers() || 
                        (UserFunc.Users.Count <= 0 || !UserFunc.ContainAdmin)
                    )
                    {
                        var ret = false;
                        // A Yes answer followed by a cancelled edit dialog loops back to the same
                        // question. A No answer or a failed save leaves the loop with ret still
                        // false.
                        while (!ret)
                        {
                            if(MessageBox.Show(
                                $"アプリケーションを開始するには管理者ユーザーが必要です。\r\nユーザーを登録してください。",
                                AplSet.AplName, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Exclamation).Equals(DialogResult.Yes))
                            {
                                using (var fm = new FormEditUser(true))
                                {
                                    fm.ShowDialog();
                                    if (fm.DialogResult.Equals(DialogResult.OK))
                                    {
                                        UserFunc.Users.Add(fm.UInfo);
                                        // The user is appended in memory before saving, so after a
                                        // failed save it stays in Users even though the
                                        // application ends.
                                        if (UserFunc.SaveUsers())
                                        {
                                            MessageBox.Show($"管理者ユーザーを登録しました。",
                                                AplSet.AplName, MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                                            ret = true;
                                            AdminRegistered = true;
                                        }
                                        else
                                        {
                                            MessageBox.Show($"ユーザー情報が保存できませんでした。",
                                                AplSet.AplName, MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        // Here ret is false only when the user declined registration or the save
                        // failed, so startup stops.
                        if (!ret)
                        {
                            MessageBox.Show($"アプリケーションを終了します。",
                                AplSet.AplName, MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                            return;
                        }
                    }

                    // Each pass creates a new FormLogin. The loop ends when login is refused or
                    // when FormMain closes with any result other than Retry.
                    while(true)
                    {
                        using (var fm = new FormLogin())
                        {
                            var ret = false;

                            // 管理者ユーザー登録直後の起動
                            if (AdminRegistered)
                            {
                                // Because of this guard, an empty list falls through to the login
                                // dialog instead of indexing Users[0].
                                if (UserFunc.Users.Count > 0)
                                {
                                    UserFunc.LoginUser = UserFunc.Users[0];
                                    AdminRegistered = false;
                                    ret = true;
                                }
                            }
                            else if(LaunchApp)
                            {
                                //起動時実行
                                if (!string.IsNullOrEmpty(AplSet.Xd.AutoLoginUid))
                                {
                                    // The loop has no break, so if several users share
                                    // AutoLoginUid the last one in the list becomes LoginUser.
                                    // With no match, ret stays false and the dialog is shown.
                                    foreach (var user in UserFunc.Users)
                                    {
                                        if (AplSet.Xd.AutoLoginUid.Equals(user.Uid))
                                        {
                                            UserFunc.LoginUser = user;
                                            ret = true;
                                        }
                                    }
                                }
                            }

                            LaunchApp = false;
                            if (!ret)
                            {
                                // Only an OK result from the login dialog counts as a successful
                                // login. Any other result ends the application below.
                                ret = fm.ShowDialog().Equals(DialogResult.OK);
                            }

                            if (ret)
                            {
                                SystemLog.WriteInformation($"ユーザーログイン[{UserFunc.LoginUserID}]");
                                using (var mf = new FormMain())
                                {
                                    // Application.Run runs once per login pass on the same thread.
                                    // Each FormMain gets its own message loop, which ends when
                                    // that form closes.
                                    Application.Run(mf);
                                    // Retry is read as logout: disposing FormMain and looping
                                    // shows a new login dialog.
                                    if(!mf.DialogResult.Equals(DialogResult.Retry))
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show($"アプリケーションを終了します。",
                                    AplSet.AplName, MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                                return;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message shows the whole exception text, including the stack trace, before it
                // is written to the error log.
                MessageBox.Show("アプリケーションの起動に失敗しました。\r\n" + ex,
                            AplSet.AplName, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                // This runs on every exit, including the early returns and the path that only
                // activates another running copy.
                SystemLog.WriteInformation("アプリケーション停止");
            }
        }

        /// <summary>
        /// Restores the window only when it is minimized and then asks Windows to bring it to the
        /// foreground.
        /// </summary>
        public static void WakeupWindow(IntPtr hWnd)
        {
            if (IsIconic(hWnd))
            {
                ShowWindowAsync(hWnd, SW_RESTORE);
            }

            SetForegroundWindow(hWnd);
        }
        
        /// <summary>
        /// Candidates are taken by process name, and then their full executable paths are compared
        /// case-insensitively. A same-named program in another folder therefore does not count. The
        /// current process is skipped by Id, and the first match is returned, or null if none.
        /// </summary>
        public static Process? GetPreviousProcess()
        {
            var currentProcess = Process.GetCurrentProcess();
            var processName = currentProcess.ProcessName;
            var processList = Process.GetProcessesByName(processName);
            foreach (var p in processList)
            {
                if (p.Id != currentProcess.Id &&
                    String.Compare(p.MainModule!.FileName, currentProcess.MainModule!.FileName, true) == 0)
                {
                    return p;
                }
            }
            return null;
        }
    }
}

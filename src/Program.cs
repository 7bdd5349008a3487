/*
 * Starts the viewer as one running copy per executable path: if another process started from the
 * same file exists, its window is restored and brought forward and this process ends. Otherwise it
 * loads settings and requires at least one administrator user, offering registration until one is
 * saved or the user gives up. It then runs a login and main-form loop. Two static flags carry
 * state between passes of that loop: a just-registered admin skips the login form once, and
 * auto-login from settings is tried only on the first pass. When the main form closes with Retry,
 * control goes back to login; any other result ends the app.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer {
    static class Program {
        // アプリケーションの起動が既に終わっていてメインフォームが表示されているかどうかを示すフラグ
        private static bool LaunchApp = true;

        // 管理者ユーザー登録が終わっていて、すぐにログイン可能かどうかを示すフラグ
        private static bool AdminRegistered = false;

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);
        /// <summary>
        /// Win32 show command that restores a minimized window to its earlier size and position.
        /// </summary>
        private const int SW_RESTORE = 9;
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main() {
            // Any exception below ends startup with an error box; the finally block still logs the
            // stop.
            try {
                // 多重起動をチェックして、もし起動していたら既に起動しているプロセスを優先する。
                var prevProc = GetPreviousProcess();
                // A non-null result means another copy of this executable is running, so startup
                // stops after focusing that copy's window.
                if (prevProc != null) {
                    WakeupWindow(prevProc.MainWindowHandle);
                    return;
                }

                // Both settings must come before any window or message box exists, which is why
                // they come ahead of the registration prompts below.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // カレントディレクトリを実行ファイル位置にする（スケジュール起動のため）
                System.Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

                SystemLog.WriteInformation("アプリケーション起動");


                // アプリ設定読み込み
                AplSet.Initialize();

                // ユーザー情報登録
                if (!UserFunc.LoadUsers() || UserFunc.Users.Count <= 0 || !UserFunc.ContainAdmin) {
                    // fReg becomes true only after the new admin is saved; declining the prompt or
                    // a failed save leaves the loop with it still false, and the app then exits.
                    bool fReg = false;
                    while (!fReg) {
                        if (MessageBox.Show("アプリケーションを開始するには管理者ユーザーが必要です。\r\nユーザーを登録してください。", AplSet.AplName,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation).Equals(DialogResult.Yes)) {

                            using (var fm = new FormEditUser(true)) {
                                // Cancelling the edit form adds no user and does not leave the
                                // loop, so the Yes/No prompt appears again.
                                if (fm.ShowDialog() == DialogResult.OK) {
                                    // The new admin is appended, so it is the last entry in Users;
                                    // the login loop depends on that when AdminRegistered is set.
                                    UserFunc.Users.Add(fm.UInfo);
                                    if (UserFunc.SaveUsers()) {
                                        MessageBox.Show("管理者ユーザーを登録しました。", AplSet.AplName,
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);

                                        fReg = true;
                                        AdminRegistered = true;
                                    }
                                    else {
                                        MessageBox.Show("ユーザー情報が保存できませんでした。", AplSet.AplName,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    }
                                }
                            }
                        }
                        else {
                            break;
                        }
                    }
                    if (!fReg) {
                        MessageBox.Show("アプリケーションを終了します。", AplSet.AplName,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                // ログイン画面表示
                while (true) {
                    using (var fm1 = new FormLogin()) {
                        bool fLogin = false;
                        // Logs in as the administrator that was just added to the end of the list.
                        if (AdminRegistered && UserFunc.Users.Count > 0) {
                            UserFunc.LoginUser = UserFunc.Users[UserFunc.Users.Count - 1];
                            // Clearing the flag sends any later pass, such as one after Retry,
                            // through the normal login path.
                            AdminRegistered = false;
                            fLogin = true;
                        }
                        else if (LaunchApp && !string.IsNullOrEmpty(AplSet.Xd.AutoLoginUid)) {
                            // 自動ログイン
                            foreach (UserFunc.UserInfo usr in UserFunc.Users) {
                                // string.Equals compares the Uid case-sensitively, and the loop
                                // does not stop on a match, so if several users share the id, the
                                // last one wins.
                                if (AplSet.Xd.AutoLoginUid.Equals(usr.Uid)) {
                                    UserFunc.LoginUser = usr;
                                    fLogin = true;
                                }
                            }
                        }

                        // Cleared after the first pass, so auto-login applies only at startup and
                        // not after the main form returns Retry.
                        LaunchApp = false;

                        if (!fLogin) {
                            // Only OK from the login form counts as a login; any other result
                            // leads to the exit message below.
                            fLogin = fm1.ShowDialog().Equals(DialogResult.OK);
                        }
                        if (fLogin) {
                            SystemLog.WriteInformation(string.Format("ユーザーログイン[{0}]", UserFunc.LoginUserID));

                            using (var fm = new FormMain()) {
                                // Application.Run blocks until the main form closes; that form's
                                // DialogResult then decides whether to loop.
                                Application.Run(fm);

                                // Retry goes back to the top of the loop with a new login form;
                                // any other value ends the loop.
                                if (!fm.DialogResult.Equals(DialogResult.Retry)) {
                                    break;
                                }
                            }
                        }
                        else {
                            MessageBox.Show("アプリケーションを終了します。", AplSet.AplName,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex) {
                // The message box shows the exception's full text, including the stack trace, and
                // the same exception is also passed to ErrLogWrite.
                MessageBox.Show("アプリケーションの起動に失敗しました。\r\n" + ex, AplSet.AplName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                CommonFunc.ErrLogWrite(ex);
            }
            finally {
                // Runs on every exit path, including the early return for an already running copy,
                // which happens before the start entry is written.
                SystemLog.WriteInformation("アプリケーション停止");
            }
        }

        public static void WakeupWindow(IntPtr hWnd) {
            // A minimized window is restored first so that bringing it forward actually shows it.
            if (IsIconic(hWnd)) {
                // ShowWindowAsync posts the request to the window's own thread without waiting for
                // it to finish.
                ShowWindowAsync(hWnd, SW_RESTORE);
            }
            SetForegroundWindow(hWnd);
        }

        /// <summary>
        /// 同一サーバー上に設置されているAIrec-Viewerアプリケーションのプロセスを取得する
        /// </summary>
        public static Process GetPreviousProcess() {
            Process curProc = Process.GetCurrentProcess();

            // Only processes with the same name are candidates; the path check below then tells
            // apart copies installed in other folders.
            foreach (Process p in Process.GetProcessesByName(curProc.ProcessName)) {
                //同じプロセス名、同じメイン モジュールのファイル パスであるか確認する。
                try {
                    // The current process is excluded by Id, and the path comparison ignores case
                    // (the third argument is true).
                    if ((p.Id != curProc.Id) &&
                        (String.Compare(p.MainModule.FileName, curProc.MainModule.FileName, true) == 0)) {
                        //同じファイル・パスであった時は、二重起動しているのでその Process を返す。
                        return p;
                    }
                }
                catch (System.ComponentModel.Win32Exception) {
                    // 他のユーザーのプロセスはモジュールを読めないので、別のコピーとして飛ばす
                }
            }
            //見つからなかった時は、null を返して戻る。
            return null;
        }
    }
}

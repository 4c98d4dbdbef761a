/*
 * Runs application startup and shutdown, allowing one instance through a named mutex plus a second
 * lock. It then does first-run work, offers license entry in demo mode and requires initial
 * settings, opening the user info form if needed. It shows the start dialog and the main form,
 * then runs the cleanup calls and restarts if IsRestart was set.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.App.Business;
using SelroVo.Cashflow.App.Window;
using SelroVo.Ixnelia.DFCtrl;

namespace SelroVo.Ixnelia.App
{
    static class Program
    {
        /// <summary>
        /// 再起動フラグ
        /// </summary>
        public static bool IsRestart = false;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Console.WriteLine(Environment.CommandLine);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // 画面処理中の想定外エラーはログに残して処理を続ける（Monoでは未処理のままだと終了する）
            Application.ThreadException += (sender, e) => Log.SystemError(e.Exception);

            Mutex mutex = null;

            // A named mutex is shared across processes, so a second copy finds it already held.
            mutex = new Mutex(false, "Ｙｏｕ助ちゃん");

            SelroVo.Ixnelia.DFCtrl.Common.SetEncrypt = true;

            try
            {
                //多重起動防止
                if (!mutex.WaitOne(0, false) || !SubProcess.LockExec())
                {
                    // WaitOne(0) fails at once without waiting, and because of short-circuiting
                    // LockExec is tried only once the mutex is acquired.
                    GmdLib.MessageBoxShow(MsgConst.MSG_INF0012, GmdLib.msgmode.INFORMATION);

                    // Returning here still runs the finally block, but it skips the restart check.
                    return;
                }

                //初回起動時処理
                FirstExecProcess();

                //デモ版の場合
                if (AppLib.IsDemo())
                {
                    DialogResult ret;
                    ret = GmdLib.MessageBoxShow("★★このＹｏｕ助ちゃんは、【デモ版】です。★★\n\nライセンスキーを入力しますか？\n\nデモ版（制限有り）を使用する場合は、「いいえ」をクリックしてください。", GmdLib.msgmode.QUESTION);
                    if (ret == DialogResult.Yes)
                    {
                        //ライセンスキー入力画面表示
                        Application.Run(new LicenseKeyForm());
                    }
                }

                //初期設定が行われているか
                if (!IsSystemSetting())
                {
                    GmdLib.MessageBoxShow(MsgConst.MSG_ERR0003.Replace("%1", GmdLib.APPLICATION_NAME), GmdLib.msgmode.ERROR);

                    return;
                }

                //スタート画面表示
                frm9000 f = new frm9000(!AppLib.IsDebug());

                DialogResult ret1 = f.ShowDialog();
                // Any result other than Cancel opens the main form, and the cleanup below runs
                // either way.
                if (ret1 != DialogResult.Cancel)
                {
                    //メイン画面表示
                    Application.Run(new frm0000());
                }

                //終了処理実行
                SubProcess.DeleteTempAndLog();
                SubProcess.ChangeUpdatePG();

                // ReleaseMutex runs only on this normal path, and Close in finally covers the
                // other paths.
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                }
            }
            catch (Exception e)
            {
                Log.SystemError(e);
            }
            finally
            {
                if (mutex != null)
                {
                    mutex.Close();
                }
                GC.KeepAlive(mutex);
            }

            if (IsRestart)
            {
                //再起動を行う
                Application.Restart();
            }
        }

        /// <summary>
        /// 初期設定が完了しているか
        /// </summary>
        private static bool IsSystemSetting()
        {
            SystemDataCtrl d = new SystemDataCtrl();

            //初期設定済み
            if (d.FirstSetting)
            {
                return true;
            }

            //使用開始年月日をデフォルト表示させる
            DateTime date = AppLib.GetSysdate().AddMonths(-4);
            // Only the year of the date four months back is kept: a system date from January to
            // April gives January 1 of the previous year, and May to December gives January 1 of
            // the same year.
            date = DateTime.Parse(date.Year.ToString() + "/01/01");
            d.SystemUseYMD = date.ToString("yyyyMMdd");

            // Startup continues only if FirstSetting reads true after this form closes.
            Application.Run(new UserInfoForm());

            return d.FirstSetting;
        }

        /// <summary>
        /// 初回起動時処理
        /// </summary>
        private static void FirstExecProcess()
        {
            //初回起動チェック
            if (!SubProcess.IsFirstExec())
            {
                return;
            }
            try
            {
                //終了処理を行う
                SubProcess.FirstExec_End();
            }
            catch (Exception e)
            {
                // The failure is logged and swallowed, so startup goes on.
                Log.SystemError(e);
            }
        }
    }
}

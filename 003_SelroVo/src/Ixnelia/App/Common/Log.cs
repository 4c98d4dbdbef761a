/*
 * Appends timestamped lines to a log file named after the current year and month. Each operation
 * method builds one message and passes it to Write. SystemError instead writes four lines for each
 * exception in the chain, innermost first. Write takes a lock, opens the file for append and
 * swallows any failure, so a logging problem never reaches the caller.
 */
using System;
using System.IO;
using SelroVo.Ixnelia.App.Report;

namespace SelroVo.Ixnelia.App.Common
{
    /// <summary>
    /// ログ出力（Logフォルダの yyyyMM.log に追記する。書けない時は何もしない）
    /// </summary>
    internal static class Log
    {
        #region 列挙型

        /// <summary>
        /// 操作区分
        /// </summary>
        internal enum LogKbn
        {
            /// <summary>
            /// Only Save and Reference have their own labels in KbnName; every other value, Delete
            /// included, is shown as the delete label.
            /// </summary>
            Save,
            Reference,
            Delete
        }

        #endregion

        #region 内部変数

        // 帳票作成のスレッドからも呼ばれるので、書込みは一つずつ行う
        private static readonly object _lock = new object();

        #endregion

        #region システムエラー

        /// <summary>
        /// システムエラーを出力する（内部の例外から順に出力する）
        /// </summary>
        /// <param name="ex">例外</param>
        internal static void SystemError(Exception ex)
        {
            // A null exception ends the recursion and also makes a null argument a no-op.
            if (ex == null)
            {
                return;
            }
            if (ex.InnerException != null)
            {
                // Recursing before writing puts the innermost exception first. For example, an
                // outer exception wrapping one inner exception writes the inner block of four
                // lines, then the outer block. Each level is a separate Write call, with its own
                // lock and its own timestamp.
                SystemError(ex.InnerException);
            }

            // A null Source or StackTrace concatenates as an empty string, so its line holds only
            // the timestamp. The row of asterisks separates one exception block from the next.
            Write(ex.Message,
                  ex.Source,
                  ex.StackTrace,
                  "*************************************************************************");
        }

        #endregion

        #region 操作ログ

        /// <summary>
        /// 入出金の計画
        /// </summary>
        /// <param name="kbn">操作区分</param>
        /// <param name="yyyymm">年月</param>
        internal static void Nyusyu(LogKbn kbn, string yyyymm)
        {
            Write("入出金の計画 " + KbnName(kbn) + " " + yyyymm);
        }

        /// <summary>
        /// 口座情報
        /// </summary>
        /// <param name="kbn">操作区分</param>
        /// <param name="kozaDispName">口座の表示名</param>
        internal static void KozaMaster(LogKbn kbn, string kozaDispName)
        {
            Write("口座情報 " + KbnName(kbn) + " " + kozaDispName);
        }

        /// <summary>
        /// くりかえす入出金
        /// </summary>
        /// <param name="kbn">操作区分</param>
        /// <param name="cycleId">くりかえすID</param>
        internal static void Cycle(LogKbn kbn, int cycleId)
        {
            Write("くりかえす入出金 " + KbnName(kbn) + " ID:" + cycleId.ToString());
        }

        /// <summary>
        /// 口座残高一覧表の印刷
        /// </summary>
        /// <param name="yyyymm">年月</param>
        /// <param name="kozaNames">印刷した口座</param>
        internal static void PrintKozaZandaka(string yyyymm, string[] kozaNames)
        {
            // A null array is logged as an empty list; { "A", "B" } is logged as "A,B".
            Write("口座残高一覧表 印刷 " + yyyymm + " " + string.Join(",", kozaNames ?? new string[0]));
        }

        /// <summary>
        /// 資金繰り表の印刷
        /// </summary>
        /// <param name="startYm">開始年月</param>
        /// <param name="endYm">終了年月</param>
        internal static void PrintShikinguri(string startYm, string endYm)
        {
            Write("資金繰り表 印刷 " + startYm + "～" + endYm);
        }

        /// <summary>
        /// 入出金シミュレーション表の印刷
        /// </summary>
        /// <param name="tani">集計単位</param>
        /// <param name="startYm">開始年月</param>
        /// <param name="endYm">終了年月</param>
        internal static void PrintSimulator(CashFlowReport.SumRecord tani, string startYm, string endYm)
        {
            Write("入出金シミュレーション表 印刷 " + startYm + "～" + endYm + " " + tani.ToString());
        }

        /// <summary>
        /// 暗証番号の変更
        /// </summary>
        internal static void PinCodeUpdate()
        {
            Write("暗証番号 変更");
        }

        /// <summary>
        /// 使用者情報の保存
        /// </summary>
        internal static void UserData()
        {
            Write("使用者情報 保存");
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// 操作区分の表示名
        /// </summary>
        private static string KbnName(LogKbn kbn)
        {
            // The default branch also catches any value outside the three defined members.
            switch (kbn)
            {
                case LogKbn.Save:
                    return "保存";
                case LogKbn.Reference:
                    return "参照";
                default:
                    return "削除";
            }
        }

        /// <summary>
        /// 日時をつけてログファイルに書き込む（失敗しても何もしない）
        /// </summary>
        private static void Write(params string[] lines)
        {
            // The time is taken once, before the lock, so the file name and every line of one call
            // share it. A call made just before midnight at a month's end therefore still writes
            // into that month's file.
            DateTime nowdate = DateTime.Now;

            // The lock is held from opening the file to closing it, so two calls never have the
            // file open at once and the lines of one call stay together.
            lock (_lock)
            {
                // Every exception inside the try is swallowed, including a failed path lookup, a
                // missing folder or a locked file, and the message is then lost without notice.
                try
                {
                    // The file name is the Log system path followed by the six-digit year and
                    // month plus ".log", so a new file starts each month.
                    string logFilename = SelroVo.Ixnelia.DFCtrl.Common.GetSystemPath(SelroVo.Ixnelia.DFCtrl.Common.PATHTYPE.Log)
                                         + nowdate.ToString("yyyyMM") + ".log";

                    // With append set to true, StreamWriter adds to an existing file or creates it
                    // if it is missing, and the using block closes it after each call.
                    using (StreamWriter sw = new StreamWriter(logFilename, true))
                    {
                        foreach (string line in lines)
                        {
                            // Each string passed in becomes its own line with the same timestamp
                            // prefix.
                            sw.WriteLine(nowdate.ToString("yyyy/MM/dd HH:mm:ss") + " " + line);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        #endregion
    }
}

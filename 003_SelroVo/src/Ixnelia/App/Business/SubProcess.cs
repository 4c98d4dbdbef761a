/*
 * Shared routines for the cash in/out plan screens: a modeless wait window, recalculation of
 * monthly plan headers and per-account balances, zip backup and restore of the Data folder, old
 * log cleanup, and startup helpers for a single-instance lock, a first-run marker file and
 * swapping in a new updater executable. ZandakaReCalc is the recalculation entry. It runs the
 * header pass and then the account pass over the same month range. The header pass calls
 * SimeProc_NyushuPlan_Head for each month at or after system start, carrying a running closing
 * balance. The static fields waitWindow and execLock are shared by every caller in the process,
 * and RestoreDataProc reads the archive that BackupDataProc writes at the same path.
 */
using System;
using System.Windows.Forms;

using SelroVo.Ixnelia.App.Control;
using SelroVo.Ixnelia.App.Common;

using SelroVo.Cashflow.App.Window;

using System.Data;

namespace SelroVo.Ixnelia.App.Business
{
    /// <summary>
    /// 入出金・適切性診断共通処理
    /// </summary>
    public class SubProcess
    {
        /// <summary>
        /// Holds the one window opened by WaitWindow_Show until WaitWindow_Close disposes it and
        /// sets it back to null; being static, it is shared by every caller.
        /// </summary>
        private static frmWait waitWindow = null;
        // 通信中ウィンドウの表示メソッド
        /// <summary>
        /// 通信中ウィンドウを表示する。<para />
        /// 入出金表の取得前などに呼び出し、データ取得後にCloseを呼び出すこと。
        /// </summary>
        /// <param name="ParentForm">親にするフォーム</param>
        /// <param name="IsReport">検査帳票出力中か</param>
        public static void WaitWindow_Show(Form ParentForm, bool IsReport)
        {
            // Show with an owner is modeless, so this returns at once and the window stays above
            // ParentForm while the caller keeps working.
            waitWindow = new frmWait();

            if (IsReport)
            {
                waitWindow.Height = 161;
            }
            else
            {
                waitWindow.Height = 125;
            }

            waitWindow.Show(ParentForm);
        }

        /// <summary>
        /// 通信中ウィンドウを閉じる
        /// </summary>
        public static void WaitWindow_Close()
        {
            // The null check makes a second call, or a call before any Show, do nothing; resetting
            // to null afterwards keeps the disposed form from being closed again.
            if (waitWindow != null)
            {
                waitWindow.Close();
                waitWindow.Dispose();
                waitWindow = null;
            }
        }

        #region 入出金表処理

        /// <summary>
        /// 入金予定表ヘッダ再計算処理
        /// </summary>
        /// <param name="target"></param>
        /// <param name="monthzan"></param>
        /// <returns></returns>
        private bool SimeProc_NyushuPlan_Head(DateTime target, decimal monthzan)
        {
            // Recalculates one month's plan header against a given closing balance monthzan. The
            // month's detail net is inflow minus outflow, leaving out Zandaka, Yobi2 and Yobi4
            // rows. That net, plus the previous month's balance, plus the start month's Zandaka
            // rows, is subtracted from monthzan, and the gap is stored as AdjustGaku. The only
            // return is true; errors from the controllers propagate to the caller.
            string targetym = target.ToString("yyyyMM");

            DFCtrl.CashInOutController cntNyusyu = new DFCtrl.CashInOutController();
            DFCtrl.SystemDataCtrl sysctrl = new DFCtrl.SystemDataCtrl();

            DFCtrl.IOTable.NYUSHUD_TRNDataTable Datas = cntNyusyu.GetNyushuDetail(targetym);

            // ToTable gives a separate DataTable holding the view's rows, on which Compute can sum
            // with its own filter string.
            DataTable dt = Datas.DefaultView.ToTable();

            string strfilter = "";
            decimal detailgaku = 0;
            //計算対象：指定月の入金予定表の調整行を除いた集計結果
            strfilter = "DataType<>'" + ((int)NyushuPlanDataType.Zandaka).ToString() + "'";
            strfilter += " AND DataType<>'" + ((int)NyushuPlanDataType.Yobi2).ToString() + "'";
            strfilter += " AND DataType<>'" + ((int)NyushuPlanDataType.Yobi4).ToString() + "'";

            // When no row matches, DataTable.Compute returns DBNull for SUM, and the result goes
            // through GmdLib.ObjectToDecimal before being added.
            detailgaku += GmdLib.ObjectToDecimal(dt.Compute("SUM(NyukinGaku)", strfilter));
            detailgaku -= GmdLib.ObjectToDecimal(dt.Compute("SUM(ShukinGaku)", strfilter));

            //入金予定表ヘッダ対象月の先月残
            decimal lastmonzan = 0;
            //計算対象：入金予定表の調整行
            decimal adjustgaku = 0;

            DateTime sysdate = DateTime.Parse(GmdLib.StrYmdToSlashStr(sysctrl.SystemUseYMD));
            // Target is the first day of a month when called from the recalculation loop. For
            // example, with a system start on the 15th, the 1st of that same month is not later
            // and takes the start-month branch. The 1st of the next month is later and reads the
            // stored previous balance.
            if (sysdate < target)
            {
                //システム利用開始月より後の月は先月残を取得する
                lastmonzan = cntNyusyu.GetZandaka(target.AddMonths(-1).ToString("yyyyMM"));
                // decimal.MinValue from GetZandaka is treated as no stored balance and counted as
                // zero.
                if (decimal.MinValue.Equals(lastmonzan))
                {
                    lastmonzan = 0;
                }
            }
            else
            {
                //利用開始の月は先月残の代わりに残高行を集計する
                strfilter = "DataType='" + ((int)NyushuPlanDataType.Zandaka).ToString() + "'";
                // Each of lastmonzan and adjustgaku is filled in only one branch, so the start
                // month has no previous balance and later months count no Zandaka rows.
                adjustgaku += GmdLib.ObjectToDecimal(dt.Compute("SUM(NyukinGaku)", strfilter));
                adjustgaku -= GmdLib.ObjectToDecimal(dt.Compute("SUM(ShukinGaku)", strfilter));
            }



            decimal adjustAmount = 0;
            // Example: monthzan 1,000 with detail net 300 and previous balance 600 gives
            // AdjustGaku 100, so the stored parts add up to MonthZan.
            adjustAmount = monthzan - (detailgaku + lastmonzan + adjustgaku);

            //入金予定表ヘッダの更新
            DFCtrl.IOTable.NYUSHUH_TRNRow headRow;
            DFCtrl.IOTable.NYUSHUH_TRNDataTable headTable = null;

            headTable = cntNyusyu.GetNyushuHead(targetym);
            // GetNyushuHead always returns one row (a default row when none is saved yet).
            headRow = headTable[0];
            // BeginEdit and EndEdit group the field changes into one edit of the row before it is
            // passed to UpdNyushuHead.
            headRow.BeginEdit();
            headRow.YYYYMM = targetym;
            headRow.LastMonthZan = lastmonzan;
            headRow.MonthGaku = detailgaku;
            headRow.AdjustGaku = adjustAmount;
            headRow.MonthZan = monthzan;
            // DetailCount counts every detail row of the month, including the Zandaka, Yobi2 and
            // Yobi4 rows left out of MonthGaku.
            headRow.DetailCount = dt.Rows.Count;
            headRow.EndEdit();
            cntNyusyu.UpdNyushuHead(headRow.YYYYMM, headRow);

            cntNyusyu = null;

            return true;
        }


        /// <summary>
        /// 入金／支払予定表、口座残高表の再計算処理
        /// </summary>
        /// <param name="startYm">再計算開始年月</param>
        /// <param name="endYm">再計算終了年月</param>
        public void ZandakaReCalc(string startYm, string endYm)
        {
            DFCtrl.SystemDataCtrl cntSysData = new DFCtrl.SystemDataCtrl();
            DFCtrl.CashInOutController cntNyusyu = new DFCtrl.CashInOutController();

            DateTime sysdate = DateTime.Parse(GmdLib.StrYmdToSlashStr(cntSysData.SystemUseYMD));

            // Appending "01" turns each yyyyMM argument into the first day of that month, so the
            // loops below step from month start to month start.
            DateTime Start = DateTime.Parse(GmdLib.StrYmdToSlashStr(startYm + "01"));
            DateTime End = DateTime.Parse(GmdLib.StrYmdToSlashStr(endYm + "01"));
            // The limit is today's date moved forward by the number of months returned for INPUT
            // mode.
            DateTime LimitDte = AppLib.GetSysdate().AddMonths(AppLib.GetIntervalMonthEd(AppLib.INTERVALMODE.INPUT));

            //入力可能期間の終わりまでは再計算する
            if (End < LimitDte)
            {
                End = LimitDte;
            }

            cntSysData = null;

            // Both passes use the same range. Start is also passed as YukoFrom, and the account
            // loop never goes below Start, so the YukoFrom test in the account pass never holds
            // for this call.
            ZandakaReCalc_NyushuHeadPlan(Start, End);
            ZandakaReCalc_KozaZanPlan(Start, End, Start);


        }


        /// <summary>
        /// 入金／支払予定表の再計算処理
        /// </summary>
        /// <param name="StartDt"></param>
        /// <param name="EndDt"></param>
        private void ZandakaReCalc_NyushuHeadPlan(DateTime StartDt, DateTime EndDt)
        {
            DFCtrl.CashInOutController cntNyushu = new DFCtrl.CashInOutController();

            DFCtrl.IOTable.NYUSHUD_TRNDataTable Datas = new DFCtrl.IOTable.NYUSHUD_TRNDataTable();

            DataTable dt;

            // The opening balance is the stored total of the month before StartDt, with
            // decimal.MinValue read as zero; it is then carried forward month by month in memory.
            decimal lastmonzan = cntNyushu.GetZandaka(StartDt.AddMonths(-1).ToString("yyyyMM"));
            if (decimal.MinValue.Equals(lastmonzan))
            {
                lastmonzan = 0;
            }

            // The loop stops before EndDt, so EndDt's own month is not recalculated.
            for (DateTime targetdte = StartDt; targetdte < EndDt; targetdte = targetdte.AddMonths(1))
            {
                string targetym = targetdte.ToString("yyyyMM");
                decimal detailgaku = 0;
                string msg;

                //システム利用前の月は対象外
                if (Common.Input.IsAfterSystemUseday(targetym, out msg))
                {
                    Datas = cntNyushu.GetNyushuDetail(targetym);
                    dt = Datas.DefaultView.ToTable();

                    string strfilter = "";
                    //計算対象：指定月の入金予定表の調整行を除いた集計結果
                    strfilter = "DataType<>'" + ((int)NyushuPlanDataType.Yobi2).ToString() + "'";
                    strfilter += " AND DataType<>'" + ((int)NyushuPlanDataType.Yobi4).ToString() + "'";

                    detailgaku += GmdLib.ObjectToDecimal(dt.Compute("SUM(NyukinGaku)", strfilter));
                    detailgaku -= GmdLib.ObjectToDecimal(dt.Compute("SUM(ShukinGaku)", strfilter));

                    // Example: a carried balance of 500 and a month net of 200 give a closing
                    // balance of 700. That value is passed as monthzan and becomes the next
                    // month's carried balance.
                    detailgaku += lastmonzan;

                    SimeProc_NyushuPlan_Head(targetdte, detailgaku);

                    lastmonzan = detailgaku;
                }
            }

            cntNyushu = null;
        }

        /// <summary>
        /// 口座残高の再計算処理
        /// </summary>
        /// <param name="StartDt"></param>
        /// <param name="EndDt"></param>
        private void ZandakaReCalc_KozaZanPlan(DateTime StartDt, DateTime EndDt, DateTime YukoFrom)
        {
            // Walks the months from StartDt to just before EndDt. For each account listed for a
            // month, it stores an opening balance plus that month's own movement for the account
            // via UpdateKozaZan in SET mode. Months before system start and months with no
            // accounts are skipped.
            DFCtrl.AccountController cntKoza = new DFCtrl.AccountController();
            DFCtrl.CashInOutController cntNyushu = new DFCtrl.CashInOutController();
            DFCtrl.SystemDataCtrl cntSysData = new DFCtrl.SystemDataCtrl();

            DFCtrl.IOTable.KOZA_MSTDataTable Koza = new DFCtrl.IOTable.KOZA_MSTDataTable();

            DFCtrl.IOTable.NYUSHUD_TRNDataTable Datas = new DFCtrl.IOTable.NYUSHUD_TRNDataTable();

            string strfilter;
            for (DateTime targetdte = StartDt; targetdte < EndDt; targetdte = targetdte.AddMonths(1))
            {
                string targetym = targetdte.ToString("yyyyMM");
                string msg;
                //システム利用前の月は対象外
                if (Common.Input.IsAfterSystemUseday(targetym, out msg))
                {
                    // The system start month is recomputed on every pass and compared as a yyyyMM
                    // string with the target month.
                    DateTime startDate = DateTime.Parse(GmdLib.StrYmdToSlashStr(cntSysData.SystemUseYMD)); //開始日付はシステム利用開始日
                    string systemYm = startDate.ToString("yyyyMM");

                    //対象月の口座一覧を取得する
                    Koza = cntKoza.GetKozaListMoreZan(targetym, true);

                    // A month with no accounts writes nothing and the loop goes on to the next
                    // month.
                    if (Koza.Count == 0)
                    {
                        continue;
                    }
                    // The detail rows are fetched once per month and then filtered per account
                    // through the same DefaultView.
                    Datas = cntNyushu.GetNyushuDetail(targetym); //調整行を含めて取得
                    strfilter = "DataType<>'" + ((int)NyushuPlanDataType.Yobi2).ToString() + "'";
                    strfilter += " AND DataType<>'" + ((int)NyushuPlanDataType.Yobi4).ToString() + "'";

                    decimal zandatmp = 0;
                    foreach (DFCtrl.IOTable.KOZA_MSTRow row in Koza.Rows)
                    {
                        //絞り込む処理を行っている関係上、ループする度にDataTableのインスタンスを使い分ける

                        DataTable dt = null;

                        zandatmp = 0; //直接計算用。



                        // In the system start month, the opening balance is that account's Zandaka
                        // rows (inflow minus outflow). In later months it is the previous month's
                        // stored balance for the account, or zero when GetKozaZandaka returns
                        // null.
                        if (systemYm == targetym) //利用開始月であり、残高が入力された情報までは再取得しない
                        {
                            Datas.DefaultView.RowFilter = "";
                            // The shared view's RowFilter is cleared and set again for each
                            // account, so no earlier account's filter carries over.
                            Datas.DefaultView.RowFilter = strfilter + " AND KozaID=" + row.KozaID;
                            dt = Datas.DefaultView.ToTable();

                            zandatmp = 0;
                            zandatmp += GmdLib.ObjectToDecimal(dt.Compute("SUM(NyukinGaku)", "DataType='" + ((int)NyushuPlanDataType.Zandaka).ToString() + "'"));
                            zandatmp -= GmdLib.ObjectToDecimal(dt.Compute("SUM(ShukinGaku)", "DataType='" + ((int)NyushuPlanDataType.Zandaka).ToString() + "'"));


                        }
                        else
                        {
                            DFCtrl.IOTable.KOZA_MSTRow kozarow = cntKoza.GetKozaZandaka(targetdte.AddMonths(-1).ToString("yyyyMM"), row.KozaID);
                            if (kozarow != null)
                            {
                                zandatmp = kozarow.Zandaka;
                            }
                        }



                        //入出金予定表の残高計算処理は先月残を含む残高計算です。
                        //利用開始月の場合でも、残高行を除いた入出金を対象にします

                        Datas.DefaultView.RowFilter = "";
                        // This filter drops Zandaka rows and takes rows where the account is
                        // either KozaID or SendKozaID, so transfers are seen from both sides.
                        Datas.DefaultView.RowFilter = strfilter + " AND DataType<>'"
                            + ((int)NyushuPlanDataType.Zandaka).ToString() + "' AND (KozaID=" + row.KozaID + " OR SendKozaID=" + row.KozaID + ")";

                        // With no matching rows, dt stays null, which sends the account to the
                        // opening-balance-only update.
                        if (Datas.DefaultView.Count == 0)
                        {
                            dt = null;
                        }
                        else
                        {
                            dt = Datas.DefaultView.ToTable();
                        }

                        if (dt == null || targetdte < YukoFrom)
                        {
                            //入出金予定表の取得結果データが存在しない場合と
                            //有効開始月より前の場合は、先月残のみで残高を更新する
                            cntKoza.UpdateKozaZan(DFCtrl.AccountController.UPDMODE.SET, targetym, row.KozaID, zandatmp);
                        }
                        else
                        {
                            decimal zandaka = 0;
                            // Rows of every type except Idou count as inflow minus outflow for
                            // this account.
                            zandaka += GmdLib.ObjectToDecimal(dt.Compute("SUM(NyukinGaku)", "DataType<>'" + ((int)NyushuPlanDataType.Idou).ToString() + "'"));
                            zandaka -= GmdLib.ObjectToDecimal(dt.Compute("SUM(ShukinGaku)", "DataType<>'" + ((int)NyushuPlanDataType.Idou).ToString() + "'"));

                            //口座間の移動は、送付元口座では出金、送付先口座では入金として計算する
                            zandaka -= GmdLib.ObjectToDecimal(dt.Compute("SUM(ShukinGaku)", "DataType='" + ((int)NyushuPlanDataType.Idou).ToString() + "' AND KozaID=" + row.KozaID));
                            zandaka += GmdLib.ObjectToDecimal(dt.Compute("SUM(NyukinGaku)", "DataType='" + ((int)NyushuPlanDataType.Idou).ToString() + "' AND SendKozaID=" + row.KozaID));

                            // Example: an opening balance of 1,000, other inflow of 300 and
                            // outflow of 100 store 1,200 for the month.
                            cntKoza.UpdateKozaZan(DFCtrl.AccountController.UPDMODE.SET, targetym, row.KozaID, zandaka + zandatmp);
                        }
                    }



                }
            }
            cntKoza = null;
            cntNyushu = null;
        }
        #endregion


        #region バックアップ／リストア処理

        /// <summary>
        /// データフォルダ丸ごとをZIP圧縮して、BaseDataフォルダ内にbkdataファイルとして保存する。<para />
        /// 既存のbkdataファイルは一時ファイルに退避し、成功時は削除、失敗時は元に戻す。
        /// </summary>
        /// <returns></returns>
        public bool BackupDataProc()
        {
            // The archive lives in BaseData under AppLib.BACKUP_FILE_NAME; RestoreDataProc reads
            // the same path.
            string zipfile = DFCtrl.Common.GetSystemPath(DFCtrl.Common.PATHTYPE.BaseData) + AppLib.BACKUP_FILE_NAME;

            // The timestamp name keeps the previous archive aside while zipping, so it can be put
            // back if zipping fails.
            string datefile = AppLib.GetSysdate().ToString("yyyyMMddHHmmss") + ".tmp";
            bool hasfile = false;

            try
            {
                //ファイルが存在する場合、tmpを移動する
                if (System.IO.File.Exists(zipfile))
                {
                    // File.Move throws when the destination exists, so a leftover temp file of the
                    // same name is deleted first. hasfile records that an old archive was moved
                    // and must later be restored or removed.
                    if (System.IO.File.Exists(System.IO.Path.GetDirectoryName(zipfile) + datefile))
                    {
                        System.IO.File.Delete(System.IO.Path.GetDirectoryName(zipfile) + datefile);
                    }
                    System.IO.File.Move(zipfile, System.IO.Path.GetDirectoryName(zipfile) + datefile);
                    hasfile = true;
                }

                ICSharpCode.SharpZipLib.Zip.FastZip zip = new ICSharpCode.SharpZipLib.Zip.FastZip();
                string datapath = DFCtrl.Common.GetSystemPath(DFCtrl.Common.PATHTYPE.Data);

                // The third argument, true, makes FastZip include the subfolders of the Data
                // folder.
                zip.CreateZip(zipfile, datapath, true, "");
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                try
                {
                    //失敗した場合に以前のファイルを戻す
                    if (hasfile)
                    {
                        // File.Delete does nothing when the file is absent, so this works whether
                        // or not the partial archive was created; the old archive is then moved
                        // back to its name.
                        System.IO.File.Delete(zipfile);     //作りかけのファイルを消す
                        System.IO.File.Move(System.IO.Path.GetDirectoryName(zipfile) + datefile, zipfile);
                    }
                }
                catch (Exception exx)
                {
                    // A failed rollback is only logged; the method still reports failure with
                    // false.
                    Log.SystemError(exx);
                    //ここで失敗した場合は却下
                }
                return false;
            }

            // The backup has already succeeded at this point, so a failure to remove the temp file
            // is logged and the method still returns true.
            try
            {
                //バックアップ終了後に一時ファイルを削除して後片付け
                if (hasfile)
                    System.IO.File.Delete(System.IO.Path.GetDirectoryName(zipfile) + datefile);
            }
            catch (Exception ex)
            {
                //消せなかったら消せないまま、システムは続行する。
                Log.SystemError(ex);
            }

            return true;
        }

        /// <summary>
        /// Dataフォルダの中身をZIP化したファイルを解凍して元に戻す
        /// </summary>
        /// <param name="nonRestoreFile">リストアに含まないファイル名(フォルダ名不要)。</param>
        /// <returns></returns>
        public bool RestoreDataProc(params string[] nonRestoreFile)
        {
            //バックアップファイルのパス
            string zipfile = DFCtrl.Common.GetSystemPath(DFCtrl.Common.PATHTYPE.BaseData) + AppLib.BACKUP_FILE_NAME;

            // tmpfolder strips the last character of the Data path, expected to be a separator,
            // and adds _restore, so "...\Data\" becomes "...\Data_restore".
            string datafolder = DFCtrl.Common.GetSystemPath(DFCtrl.Common.PATHTYPE.Data);
            string basefolder = DFCtrl.Common.GetSystemPath(DFCtrl.Common.PATHTYPE.BaseData) + "Data\\";

            string tmpfolder = datafolder.Substring(0, datafolder.Length - 1) + "_restore";

            try
            {
                //バックアップファイルが存在しない時、バックアップ処理は行われていないので非対応を返す
                if (!System.IO.File.Exists(zipfile))
                {
                    // Without an archive, the method returns false before touching any folder.
                    return false;
                }

                //以前のDataのデータの残骸があれば削除する
                if (System.IO.Directory.Exists(basefolder))
                    System.IO.Directory.Delete(basefolder, true);
                // Extraction goes into a freshly emptied BaseData\Data folder, so no stale files
                // mix with the archive contents.
                System.IO.Directory.CreateDirectory(basefolder);
                //以前のリストアで消せなかった退避フォルダがあれば削除する
                if (System.IO.Directory.Exists(tmpfolder))
                    System.IO.Directory.Delete(tmpfolder, true);

                ICSharpCode.SharpZipLib.Zip.FastZip zip = new ICSharpCode.SharpZipLib.Zip.FastZip();
                zip.ExtractZip(zipfile, basefolder, "");

                //ZIP解凍したフォルダの中身をDataフォルダに入れ替える
                try
                {
                    // The order matters: the live Data folder is moved aside first, then the
                    // extracted folder takes its path. If either step fails, the catch below puts
                    // the old folder back.
                    System.IO.Directory.Move(datafolder, tmpfolder);
                    System.IO.Directory.Move(basefolder, datafolder);

                    foreach (string nf in nonRestoreFile)
                    {
                        // Each named file is copied from the set-aside old folder over the
                        // extracted one, so those files keep their current content; the Data path
                        // is expected to end in a separator here.
                        System.IO.File.Copy(tmpfolder + "\\" + nf, datafolder + nf, true);
                    }
                }
                catch (Exception ex)
                {
                    // The new Data folder is deleted only when the old one was set aside; the old
                    // folder is then moved back and false is returned. An error during this
                    // rollback falls to the outer catch, which also returns false.
                    Log.SystemError(ex);
                    //リストアのフォルダ名を元に戻す
                    if (System.IO.Directory.Exists(tmpfolder)
                        && System.IO.Directory.Exists(datafolder))
                        System.IO.Directory.Delete(datafolder, true);
                    //退避したフォルダをDataに戻す
                    if (System.IO.Directory.Exists(tmpfolder))
                        System.IO.Directory.Move(tmpfolder, datafolder);
                    return false;
                }

                //後始末を本処理とは別に行う
                if (System.IO.Directory.Exists(tmpfolder))
                {
                    // The set-aside old data is deleted only after the swap succeeded; a leftover
                    // from an earlier run is also removed at the start.
                    System.IO.Directory.Delete(tmpfolder, true);
                }
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                return false;
            }
            return true;

        }
        #endregion
        #region バッチ的な処理

        /// <summary>
        /// ワークフォルダ、ログファイル削除バッチ
        /// ログは12ヶ月より昔の年月のファイル名+.logが対象
        /// </summary>
        public static void DeleteTempAndLog()
        {
            try
            {
                //不要になったワークデータフォルダが残っていれば削除する
                string folder = DFCtrl.Common.GetSystemPath(DFCtrl.Common.PATHTYPE.Data);
                // A subfolder of Data named by the first four characters of AppLib.SETUPYYYYMM is
                // removed with its contents when present.
                if (System.IO.Directory.Exists(folder + AppLib.SETUPYYYYMM.Substring(0, 4)))
                {
                    System.IO.Directory.Delete(folder + AppLib.SETUPYYYYMM.Substring(0, 4), true);
                }


                folder = DFCtrl.Common.GetSystemPath(DFCtrl.Common.PATHTYPE.Log);

                // The cutoff is the yyyyMM of now minus AppLib.LOG_SAVE_MONTH months, held as an
                // integer. yyyyMM numbers sort in date order, so a plain integer compare finds the
                // older months.
                int targetYm = int.Parse(DateTime.Now.AddMonths(-AppLib.LOG_SAVE_MONTH).ToString("yyyyMM"));
                int tmpYm = 0;
                foreach (string target in System.IO.Directory.GetFiles(folder))
                {
                    string filename = System.IO.Path.GetFileNameWithoutExtension(target);
                    // Only files whose name without extension has six characters and parses as an
                    // integer are treated as monthly logs; all other files are left alone.
                    if (filename.Length != 6)
                        continue;
                    if (int.TryParse(filename, out tmpYm))
                    {
                        // The comparison is strict, so the log of the cutoff month itself is kept.
                        if (tmpYm < targetYm)
                        {
                            try
                            {
                                // A file that cannot be deleted is skipped silently and stays for
                                // a later run.
                                System.IO.File.Delete(target);
                            }
                            catch { }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the batch does not stop the caller.
                Log.SystemError(ex);
            }
        }

        #endregion

        #region アップデート／初回起動処理

        /// <summary>
        /// 起動中を示すロック（プロセスの終了で解放される）
        /// </summary>
        private static System.IO.FileStream execLock = null;

        /// <summary>
        /// 起動中のロックを取得する。別のプロセスで起動中の場合はfalse<para />
        /// （Monoでは名前付きMutexがプロセス間で共有されないため、ファイルのロックで判定する）
        /// </summary>
        public static bool LockExec()
        {
            try
            {
                // FileShare.ReadWrite lets a second process open the same file; the one-byte Lock
                // is what conflicts. The open stream stays in the static field, so the lock lasts
                // for the life of the process.
                execLock = new System.IO.FileStream(System.IO.Path.Combine(DFCtrl.Common.GetSystemPath(DFCtrl.Common.PATHTYPE.BaseData), "exec.lock"),
                    System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
                execLock.Lock(0, 1);
                return true;
            }
            catch (System.IO.IOException)
            {
                // When another process holds the byte, Lock throws IOException, which is reported
                // as false. Only IOException is caught, so other exceptions reach the caller.
                return false;
            }
        }

        /// <summary>
        /// 初めて起動する場合はnonfirstファイルが存在しない
        /// </summary>
        /// <returns></returns>
        public static bool IsFirstExec()
        {
            string path = DFCtrl.Common.GetSystemPath(DFCtrl.Common.PATHTYPE.BaseData);
            path = System.IO.Path.Combine(path, AppLib.NON_FIRST_FILE);
            // The marker is checked only for existence; its content is never read.
            if (System.IO.File.Exists(path))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 初めて起動した場合にnonfirstファイルを作成する
        /// </summary>
        public static void FirstExec_End()
        {

            string path = DFCtrl.Common.GetSystemPath(DFCtrl.Common.PATHTYPE.BaseData);
            path = System.IO.Path.Combine(path, AppLib.NON_FIRST_FILE);
            System.IO.FileStream fs = null;
            try
            {
                // File.Create makes the empty marker, truncating an existing one. A failure is
                // ignored, so the next start is again treated as the first.
                fs = System.IO.File.Create(path);
            }
            catch { }
            finally
            {
                if (fs != null)
                {
                    fs.Flush();
                    fs.Close();
                    fs.Dispose();
                    fs = null;
                }
            }
        }


        /// <summary>
        /// PROGRAMフォルダ内に_VersionCheck.exeが取り残されていた場合、
        /// 最新のアップデーターとしてVersionCheck.exeと入れ替える。
        /// 入れ替え前のVersionCheck.exeはverchk_BKに退避し、成功後に削除する
        /// </summary>
        public static void ChangeUpdatePG()
        {
            string path = DFCtrl.Common.GetSystemPath(DFCtrl.Common.PATHTYPE.Program);
            path = System.IO.Path.Combine(path, AppLib.UPDATE_EXE);
            string path_ = DFCtrl.Common.GetSystemPath(DFCtrl.Common.PATHTYPE.Program);
            path_ = System.IO.Path.Combine(path_, AppLib.NEW_UPDATE_EXE);
            string path_BK = DFCtrl.Common.GetSystemPath(DFCtrl.Common.PATHTYPE.Program);
            path_BK = System.IO.Path.Combine(path_BK, "verchk_BK.exe");

            // Without the new updater file, nothing is moved or deleted.
            if (!System.IO.File.Exists(path_))
            {
                //最新のアップデーターが存在しない
                return;
            }
            try
            {
                // A leftover verchk_BK.exe makes this Move throw. _VersionCheck.exe then stays, so
                // the swap is tried again on the next call. A missing VersionCheck.exe is not moved.
                if (System.IO.File.Exists(path))
                    System.IO.File.Move(path, path_BK);   //現状のアップデーターを退避
                // The new file takes the updater's name, and the moved-aside old one is then
                // deleted.
                System.IO.File.Move(path_, path);     //最新のアップデーターを移動
                System.IO.File.Delete(path_BK);       //退避済み(元VersionCheck.exe)を削除
            }
            catch (Exception ex)
            {
                //失敗したらアップデートする時にでも検出されるであろう
                Log.SystemError(ex);
            }
            finally
            {
                // If the updater name is still empty after the try, the moved-aside copy is moved
                // back.
                if (!System.IO.File.Exists(path))
                {
                    //最新VersionCheck.exeが見つからない場合は
                    //元VersionCheck.exeを復活し、残骸を捨てて終了
                    System.IO.File.Move(path_BK, path);
                }
                // The backup copy is removed; File.Delete does nothing when it is already gone.
                System.IO.File.Delete(path_BK);
            }
        }

        #endregion
    }
}

/*
 * Builds a monthly Excel report of deposits, withdrawals and running balance, with one worksheet
 * per account ID. GetRptData runs first for every account: it filters the month's cash-in/out
 * detail to that account, starts from the opening or previous-month balance, and stores the rows
 * in the shared dataset as a table named "TBL_" plus the ID. OutRpt0030 then opens a temporary
 * workbook through Excel interop and copies the template sheet once per account. OutExcel fills
 * each copy from the matching table. The filled sheets are finally copied as one group, and the
 * temporary book is closed without saving.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;

using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.DFCtrl;
using SelroVo.Ixnelia.DFCtrl.IOTable;
using SelroVo.MelsaNix;

namespace SelroVo.Ixnelia.App.Report
{
    class PassbookBalanceReport
    {
        //--------------------------------------
        //Constant

        private const string TBLHEAD = "TBL_";          // Table Header
        /// <summary>
        /// The template sheet is only copied, never filled; each account gets its own copy.
        /// </summary>
        private const string SHEET_MST_NAME = "rpt0030";  //「rpt0030」シート名(テンプレート)

        /// <summary>
        /// Named cell on the template that receives the account label line written by OutExcel.
        /// </summary>
        private const string RNG_HEAD = "HEAD";                            //セルの名前付き範囲名(ヘッダ情報）
        /// <summary>
        /// Named row range whose formats are pasted onto every detail row; it is deleted from each
        /// sheet once the details are written.
        /// </summary>
        private const string RNG_MSTCELL = "MSTCELL";                      //セルの名前付き範囲名(明細行テンプレート）
        /// <summary>
        /// The row before the first detail row; details start at ROW_START + 1, which is row 4.
        /// </summary>
        private const int ROW_START = 3;                                   //シート上の行開始位置

        private const int COL_DATE = 1;                                   //シート上の列位置(取引日
        private const int COL_TORI = 4;                                   //シート上の列位置(取引先
        private const int COL_NAIYO = 13;                                  //シート上の列位置(内容
        private const int COL_NYUKIN = 22;                                 //シート上の列位置(入金金額
        private const int COL_SYUKIN = 29;                                 //シート上の列位置(出金金額
        private const int COL_ZANDAKA = 36;                                //シート上の列位置(残高
        private const int COL_MEMO = 43;                                   //シート上の列位置(メモ
        /// <summary>
        /// Right-hand column of the day-group border ranges drawn by SetBorder.
        /// </summary>
        private const int COL_END = 52;                                    //シート上の列位置(最後
        //--------------------------------------

        #region メンバー変数

        Excel.Application objapp = null;		//Excel.
        /// <summary>
        /// These Excel objects are fields so OutExcel can reach the current sheet and the finally
        /// block can release them on every exit path.
        /// </summary>
        Excel._Workbook objbook = null;		//Bookオブジェクト
        /// <summary>
        /// Reassigned to the newest template copy on each pass of the sheet loop.
        /// </summary>
        Excel._Worksheet objsheet = null;		//Sheetオブジェクト
        Excel._Worksheet objmstsheet = null;	//Sheetオブジェクト

        /// <summary>
        /// Built from the first day of the processing month in the form yyyy年MM月, and used in every
        /// sheet's left header.
        /// </summary>
        string _head_nengetu = "";  //ヘッダに印字する年、月
        /// <summary>
        /// Captured once per run, so every sheet shows the same print timestamp.
        /// </summary>
        string _datenowstr = "";
        string _yyyymm = "";
        /// <summary>
        /// The order of IDs here decides the order of the sheets.
        /// </summary>
        int[] _kozaId = null;
        /// <summary>
        /// Tables accumulate here and are never removed. A DataSet rejects two tables with the same
        /// name, so each account ID can be loaded only once per instance; a repeated ID in kozaID
        /// ends in the catch block.
        /// </summary>
        PassbookBalanceDataSet _rptDs = new PassbookBalanceDataSet();
        #endregion

        #region -- 帳票出力処理
        /// <summary>
        /// 帳票出力処理
        /// </summary>
        /// <param name="yyyymm">処理年月</param>
        /// <param name="kozaID">口座ID</param>
        public bool OutRpt0030(string yyyymm, int[] kozaID)
        {
            bool ret = false;
            string strFilePath = "", strSheetName = "";
            // kozaID must not be null: this line runs before the try block, so a null array throws
            // to the caller instead of being logged.
            string[] sheetNameList = new string[kozaID.Length];

            try
            {
                _yyyymm = yyyymm;
                _kozaId = kozaID;
                _head_nengetu = DateTime.Parse(GmdLib.StrYmdToSlashStr(yyyymm) + "/01").ToString("yyyy年MM月");

                // All data is loaded before Excel starts, so a data failure returns false without
                // opening a workbook; the finally block still runs.
                foreach (int wkInt in _kozaId)
                {
                    ret = GetRptData(wkInt); //帳票出力データ取得
                    if (ret == false) return false;
                }

                // Cleared so the close helpers in the finally block only see objects created by
                // this run.
                objapp = null;
                objbook = null;
                objsheet = null;
                
                strFilePath = AppLib.GetTmpExlFilePath(); //テンポラリファイル取得
                strSheetName = SHEET_MST_NAME;      //シート名「rpt0030」

                SelroVo.MelsaNix.Common.ExcelAppNew(ref objapp, false);        //Excel起動(表示　無し）

                //----------------------------------------------
                objbook = SelroVo.MelsaNix.Common.BookOpen(strFilePath, objapp);
                // The workbook is unprotected so sheets can be added, renamed and copied.
                objbook.Unprotect(Password: "SHEET_PASSWORD_PLACEHOLDER");
                //----------------------------------------------

                _datenowstr = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

                //テンプレートのシートの取得
                int idx = SelroVo.MelsaNix.Common.GetSheetIndex(objbook, strSheetName);
                objmstsheet = (Excel._Worksheet)objbook.Sheets[idx];
                // The template is unprotected before it is copied, so the copies can be written to
                // and can have their template row deleted.
                objmstsheet.Unprotect(Password: "SHEET_PASSWORD_PLACEHOLDER");

                for(int iCnt=0;iCnt<_kozaId.Length;iCnt++)
                {
                    // Copies the template after the current last sheet. The next line treats the
                    // last sheet as the new copy.
                    SelroVo.MelsaNix.Common.SheetCopy(objmstsheet, Missing.Value, (Excel._Worksheet)objbook.Sheets[objbook.Sheets.Count]);	//シートコピー
                    objsheet = (Excel._Worksheet)objbook.Sheets[objbook.Sheets.Count];

                    // Must match the table name that GetRptData assigned for the same ID.
                    string tableName = TBLHEAD + _kozaId[iCnt];
                    ret = OutExcel((PassbookBalanceDataSet.ReportDataDataTable)_rptDs.Tables[tableName], _kozaId[iCnt]);        //EXELシートへ帳票出力
                    if (ret == false) return false;

                    // Read after OutExcel has renamed the sheet to the account display name. Two
                    // accounts with the same display name would make the rename fail, because
                    // Excel rejects duplicate sheet names.
                    sheetNameList[iCnt] = objsheet.Name;

                    // All Allow options are left at their defaults; only cells that the template
                    // leaves unlocked stay editable.
                    objsheet.Protect(Password: "SHEET_PASSWORD_PLACEHOLDER", DrawingObjects: Missing.Value, Contents: Missing.Value,
                        Scenarios: Missing.Value, UserInterfaceOnly: Missing.Value, AllowFormattingCells: Missing.Value, AllowFormattingColumns: Missing.Value,
                        AllowFormattingRows: Missing.Value, AllowInsertingColumns: Missing.Value, AllowInsertingRows: Missing.Value, AllowInsertingHyperlinks: Missing.Value,
                        AllowDeletingColumns: Missing.Value, AllowDeletingRows: Missing.Value, AllowSorting: Missing.Value, AllowFiltering: Missing.Value,
                        AllowUsingPivotTables: Missing.Value);
                    objsheet.EnableSelection = Excel.XlEnableSelection.xlUnlockedCells;
                }

                // Selects the filled account sheets by name as one Sheets group, leaving the
                // template out, and copies them in a single call with no target position.
                Excel.Sheets excelSheets = (Excel.Sheets)objbook.Worksheets[sheetNameList];
                SelroVo.MelsaNix.Common.SheetCopy(excelSheets, Missing.Value, Missing.Value);

                // The temporary book is closed without saving, so its template and copies are
                // discarded.
                objbook.Close(false, Missing.Value, Missing.Value);
                // Excel becomes visible only when ret is true; any failure before this point has
                // already returned false.
                objapp.Visible = ret;

            }
            catch (Exception ex)
            {
                // Errors are logged and reported as false; nothing is rethrown to the caller.
                Log.SystemError(ex);
                ret = false;
            }
            finally
            {
                // Runs on early returns as well, releasing the sheets first, then the book, then
                // the application.
                SelroVo.MelsaNix.Common.SheetClose(ref objmstsheet);
                SelroVo.MelsaNix.Common.SheetClose(ref objsheet);
                SelroVo.MelsaNix.Common.BookClose(ref objbook);
                SelroVo.MelsaNix.Common.ExcelAppClose(ref objapp);
            }

            return ret;
        }
        #endregion


        #region -- 帳票作成用テーブル
        /// <summary>
        /// 帳票出力データの取得
        /// </summary>
        /// <returns>True:正常,False:取得エラー</returns>
        private bool GetRptData(int kozaID)
        {
            AccountController kozaCtrl = new AccountController();
            CashInOutController nyusyuCtrl = new CashInOutController();
            PassbookBalanceDataSet.ReportDataDataTable tblCheck  = new PassbookBalanceDataSet.ReportDataDataTable();
            tblCheck.TableName = TBLHEAD + kozaID.ToString();
            PassbookBalanceDataSet.ReportDataRow dr = null;

            //SystemDataのインスタンス作成
            SystemDataCtrl sysdt = new SystemDataCtrl();
            int sortKey = -1;

            //前月末、または開始残高の取得（当月分で開始残高の入力がされていれば、それを使用し、残高トランザクションによる抽出は行わない）
            //２０１１年移行時に使用する
            KOZA_MSTRow kozaRow =  kozaCtrl.GetKozaZandaka(_yyyymm, kozaID);

            //入金出金データ取得
            nyusyuCtrl.GetNyushuHead(_yyyymm);
            // Returns the month's detail for every account; the view below narrows it to this
            // account.
            NYUSHUD_TRNDataTable dt = nyusyuCtrl.GetNyushuDetail(_yyyymm);

            DataView dv = dt.DefaultView;
            //自分の口座に紐付いているデータのみ取得
            dv.RowFilter = "(kozaID=" + kozaID + " OR SendkozaID=" + kozaID + ") AND DataType<>'" + ((int)AppLib.DATATYPE.KOZA_KAISI).ToString() + "' AND DataType<>'" +
                                            ((int)AppLib.DATATYPE.KOZA_SIKIN).ToString() + "' AND DataType<>'" + ((int)AppLib.DATATYPE.KOZA_HURIWAKE).ToString() + "'";
            //ソートは、日付、入出金区分、取引先、内容、口座の順番
            dv.Sort = "Day,NyuShuKbn,TorihikiSaki,Naiyo,kozaID";            

            // The system start month decides whether the first row is labelled as an opening
            // balance or as the previous month-end balance.
            string systemUseYm = DateTime.Parse(GmdLib.StrYmdToSlashStr(sysdt.SystemUseYMD)).ToString("yyyyMM");
            
            decimal zandaka = GetLastZandaka(_yyyymm, kozaID);

            //繰越みなし、前月位よに表示させる
            dr = tblCheck.NewReportDataRow();
            dr.BeginEdit();
            // The balance row gets IntDay 0 and no amounts, only a balance. OutExcel therefore
            // prints no date for it and leaves its deposit and withdrawal cells empty.
            dr.Day = " ";  // 前月末残高

            dr.IntDay = 0;
            if (_yyyymm == systemUseYm)
            {
            dr.Utiwake = "開始残高";
            }
            else
            {
                dr.Utiwake = "前月末残高";
            }
            dr.Zandaka = GmdLib.NumberToString(zandaka);
            dr.CheckFlg = false;
            dr.EndEdit();
            tblCheck.AddReportDataRow(dr);


            decimal kingaku = 0;

            foreach (DataRowView mem in dv)        //大枠の口座全部を見て、データテーブルdtをforeachで回してる。
            {
                AppLib.DATATYPE dataType = AppLib.ObjectToDATATYPE(mem["DataType"]);

                AppLib.NYUSHUKBN nyuSyu = AppLib.NYUSHUKBN.NONE;
                kingaku = 0;

                // For a transfer, the account named in SendkozaID gains NyukinGaku and the other
                // side loses ShukinGaku. In both directions the amount shown is ShukinGaku.
                if (dataType == AppLib.DATATYPE.SIKINIDO)   //DATATYPEが資金移動だったら、
                {
                    if (kozaID == GmdLib.ObjectToInt(mem["SendkozaID"]))    //送る口座が、
                    {
                        zandaka += GmdLib.ObjectToDecimal(mem["NyukinGaku"]);
                        nyuSyu = AppLib.NYUSHUKBN.NYUKIN;
                    }
                    else  //贈り先の口座の場合は、出金する
                    {
                        zandaka -= GmdLib.ObjectToDecimal(mem["ShukinGaku"]);
                        nyuSyu = AppLib.NYUSHUKBN.SYUKIN;
                    }
                    kingaku = GmdLib.ObjectToDecimal(mem["ShukinGaku"]);
                }
                else
                {
                    // Both amounts are applied whatever the division. Example: balance 10,000 plus
                    // a row with NyukinGaku 3,000, ShukinGaku 0 and division NYUKIN gives 13,000,
                    // with 3,000 shown as the deposit. For any other division, kingaku stays 0 and
                    // no amount is shown, but the balance still changes.
                    zandaka += GmdLib.ObjectToDecimal(mem["NyukinGaku"]);
                    zandaka -= GmdLib.ObjectToDecimal(mem["ShukinGaku"]);
                    nyuSyu = AppLib.ObjectToNYUSHUKBN(mem["NyuShuKbn"]);

                    switch (nyuSyu)
                    {
                        //入金区分が「入金」の場合
                        case AppLib.NYUSHUKBN.NYUKIN:

                            kingaku = GmdLib.ObjectToDecimal(mem["NyukinGaku"]);
                            break;

                        //入金区分が「出金」の場合
                        case AppLib.NYUSHUKBN.SYUKIN:

                            kingaku = GmdLib.ObjectToDecimal(mem["ShukinGaku"]);
                            break;
                    }
                }

                dr = tblCheck.NewReportDataRow();
                dr.BeginEdit();

                #region -- 出力データ作成
                // sortKey starts at -1, so detail rows are numbered 0, 1, 2 … in view order.
                sortKey++;
                int intLastDay;
                // GetYukoDay also returns the month's last day. A 0 result leaves the date blank,
                // the last day prints as 月末日, and any other day prints as, for example, 15日.
                dr.IntDay = AppLib.GetYukoDay(_yyyymm, GmdLib.ObjectToInt(mem["Day"]), out intLastDay);
                if(dr.IntDay == 0)
                {
                    dr.Day = "";
                }
                else if(dr.IntDay == intLastDay)
                {
                    dr.Day = "月末日";
                }
                else
                {
                    dr.Day = dr.IntDay.ToString() + "日";
                }
                dr.SortKey = sortKey;
                dr.Torihikisaki = mem["TorihikiSaki"].ToString();
                dr.Utiwake = mem["Naiyo"].ToString();
                dr.Memo = mem["Memo"].ToString();

                switch (nyuSyu)
                {
                    //入金区分が「入金」の場合
                    case AppLib.NYUSHUKBN.NYUKIN:

                        dr.Nyukin = GmdLib.NumberToString(kingaku);                     
                        break;

                    //入金区分が「出金」の場合
                    case AppLib.NYUSHUKBN.SYUKIN:

                        dr.Shukin = GmdLib.NumberToString(kingaku);
                        break;
                }
                dr.Zandaka = GmdLib.NumberToString(zandaka);
                // A null CheckFlg makes Convert.ToBoolean throw, which ends in OutRpt0030's catch
                // block.
                dr.CheckFlg = Convert.ToBoolean(mem["CheckFlg"]);
                #endregion

                dr.EndEdit();
                tblCheck.AddReportDataRow(dr);
            }

            //コピー用のReportDataテーブル
            PassbookBalanceDataSet.ReportDataDataTable tbl = (PassbookBalanceDataSet.ReportDataDataTable)tblCheck.Clone();
            DataView dvcheck = new DataView(tblCheck);
            dvcheck.Sort = "SortKey";
            foreach (DataRowView mem in dvcheck)        
            {
                tbl.ImportRow(mem.Row);
            }
            _rptDs.Tables.Add(tbl);	
            return true;
        }
        /// <summary>
        /// シートヘッダ作成
        /// </summary>
        /// <param name="yyyymm">処理年月</param>
        /// <param name="kozaID">口座ID</param>
        /// <param name="IsSheet">True:シート名ヘッダ False:　シート内ヘッダ</param>
        private string GetKozaInfo(string yyyymm, int kozaID, bool IsSheet)
        {
            string ret = "";

            AccountController ctrl = new AccountController();
            // The lookup uses the _yyyymm field rather than the yyyymm parameter.
            KOZA_MSTRow kozaRow = ctrl.GetKozaZandaka(_yyyymm, kozaID);

            if (IsSheet == true)
            {
                // The display name alone becomes the sheet name.
                ret = kozaRow.KozaDispName;
            }
            else
            {
                //口座種別
                AppLib.KOZATYPE kozatype = AppLib.ObjectToKOZATYPE(kozaRow.KozaType);
                string strKozatype;
                switch (kozatype)
                {
                    // Substring keeps only the first character, so 普通 becomes 普. Cash (OTHER)
                    // keeps both characters.
                    case AppLib.KOZATYPE.HUTUU: strKozatype = "普通".Substring(0, 1); break;
                    case AppLib.KOZATYPE.TOUZA: strKozatype = "当座".Substring(0, 1); break;
                    case AppLib.KOZATYPE.TEIKI: strKozatype = "定期".Substring(0, 1); break;
                    case AppLib.KOZATYPE.OTHER: strKozatype = "現金"; break;
                    default: strKozatype = " "; break;
                }
                // The default single space trims to nothing, so unknown types get no parentheses.
                // Example: a HUTUU account gives ■name（普）number.
                if (0 < strKozatype.Trim().Length)
                {
                    strKozatype = "（" + strKozatype + "）";
                }

                ret = "■" + kozaRow.KozaDispName + strKozatype + kozaRow.KozaNumber;
            }

            return ret;
        }
        /// <summary>
        /// 前月末繰越残高の取得
        /// </summary>
        /// <param name="yyyymm">処理日</param>
        private decimal GetLastZandaka(string yyyymm, int kozaID)
        {
            SystemDataCtrl sysdt = new SystemDataCtrl();
            CashInOutController nyusyuctrl = new CashInOutController();
            AccountController kozaCtrl = new AccountController();
            decimal retDecimal = 0;

            //前月末金額を当月開始残高に計算、出力
            //当月あるかチェック
            string systemUseYm = DateTime.Parse(GmdLib.StrYmdToSlashStr(sysdt.SystemUseYMD)).ToString("yyyyMM");
            DateTime kijyunmonth = DateTime.Parse(GmdLib.StrYmdToSlashStr(yyyymm + "01")); //基準日取得

            //２０１１年移行など、当月分に残高が入っている場合は、
            //開始残高をメインで表示させて、前月末残高はみない///
            
            //前月末日付チェック、開始残高あるかどうかをチェック

            //当月過去比較年月は、前月位より表示させる
            if (yyyymm == systemUseYm) //開始月だったら
            {
                //開始月と当月が一致した場合、開始月仕訳データで見る
                NYUSHUD_TRNDataTable dtk = nyusyuctrl.GetNyushuDetail(yyyymm);
                // Opening-balance entries for this account; the first one's NyukinGaku becomes the
                // starting balance, or 0 when none exists.
                dtk.DefaultView.RowFilter = "DataType='" + ((int)AppLib.DATATYPE.KOZA_KAISI).ToString() + "' AND kozaID=" + kozaID;
                if (0 < dtk.DefaultView.Count)      //前月末金額が当月にあったら、
                {
                    retDecimal = GmdLib.ObjectToDecimal(dtk.DefaultView[0]["NyukinGaku"]);
                }
            }
            else //その他、当月と開始月が一致しなかった場合、
            {
                // For a yyyymm of 202404, the previous-month key is 202403; with no master row for
                // that month the balance stays 0.
                string zenGetuYMD = kijyunmonth.AddMonths(-1).ToString("yyyyMM");
                KOZA_MSTRow mstRow  = kozaCtrl.GetKozaZandaka(zenGetuYMD, kozaID);

                if(mstRow != null)
                {
                    retDecimal = mstRow.Zandaka;
                }
            }
            sysdt = null;

            return retDecimal;
        }
        #endregion


        #region -- ユーザーネーム取得
        /// <summary>
        /// 印刷するユーザー名を取得する
        /// </summary>
        private string GetUsrName()
        {
            UserCtrl cUser = new UserCtrl();
            // Printed under the timestamp in each sheet's right header.
            return cUser.UserName;
        }
        #endregion

        #region -- 帳票出力処理
        /// <summary>
        /// 帳票出力処理 
        /// </summary>
        /// <param name="tbl">帳票出力データ</param>
        /// <param name="kozaID">口座ID</param>
        /// <returns>True:正常 False:エラー⇒呼び元にてcatch処理実施</returns>    
        private bool OutExcel(PassbookBalanceDataSet.ReportDataDataTable tbl, int kozaID)
        {
            //  変数の宣言
            Excel.Range objrng = null;
            Excel.Range objtarget = null;

            // -1 means no day group has started; it stays -1 for an empty table, so no borders are
            // drawn inside the loop.
            int iBeforeIntDay = -1;   // 日付比較用
            int pageStartRow = 0;
            int iRow = ROW_START;
            bool isHeapEndPrint = false;

            //ヘッダ情報取得
            objsheet.Name = GetKozaInfo(_yyyymm, kozaID, true);     //シート名を口座表記
            // &"font,style" and &14 are Excel header codes that set the font, the bold style and a
            // size of 14 points.
            objsheet.PageSetup.LeftHeader = "&\"ＭＳ Ｐゴシック,太字\"&14 " + _head_nengetu + "通帳別入出金と残高の確認";
            objsheet.PageSetup.RightHeader = _datenowstr + "\n" + GetUsrName();

            // Qualified with this sheet's name so the reference resolves on the current copy.
            objrng = objsheet.get_Range(objsheet.Name + "!" + RNG_HEAD);   //セル「HEAD」へ口座情報　を書き出す

            #region ヘッダ処理
            objrng.Value2 = GetKozaInfo(_yyyymm, kozaID, false);
            #endregion

            #region 明細行処理
            //明細行テンプレートをコピー
            if (tbl.Count > 0)
            {
                objrng = objsheet.get_Range(RNG_MSTCELL, Missing.Value);                       //明細行テンプレート（クリップボードにコピー）
                // Whole rows from 4 to 3 + Count; five data rows give "4:8", which receive only
                // the template's formats.
                objtarget = objsheet.get_Range(ROW_START + 1 + ":" + (ROW_START + tbl.Count));  //明細行の範囲
                objrng.Copy(Missing.Value);                                                     //明細行テンプレート（ペーストスペシャル）コピー
                objtarget.PasteSpecial(Excel.XlPasteType.xlPasteFormats, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);

                // 1日から月末日の明細印字開始行を設定
                iBeforeIntDay = tbl[0].IntDay;
                pageStartRow = ROW_START + 1;
            }
            //明細出力＞改ページ条件設定
            iRow = ROW_START;
            foreach (PassbookBalanceDataSet.ReportDataRow mem in tbl)
            {
                // When the day changes, the finished group from pageStartRow to iRow gets its
                // border and a new group starts on the next row. Example: days 0, 5, 5, 10 give
                // bordered blocks at rows 4, 5–6 and 7, the last drawn after the loop.
                if (iBeforeIntDay != mem.IntDay &&  iBeforeIntDay > -1)
                {
                    // 改頁範囲
                    objrng = objsheet.get_Range(objsheet.Cells[pageStartRow, 1], objsheet.Cells[iRow, COL_END]);
                    SetBorder(objrng);

                    //開始条件調整
                    pageStartRow = iRow + 1;
                    iBeforeIntDay = mem.IntDay;

                    isHeapEndPrint = true;   // 次の行に日付を印字する
                }

                #region 明細行に書き込むための変数
                iRow++;

                //日付の書き出し
                if (!mem.IsDayNull())
                {
                    //「isHeapEndPrint」が true の場合は、次の行から明細が変わるときだけ
                    if (isHeapEndPrint)
                    {
                        objsheet.Cells[iRow, COL_DATE] = mem.Day;
                        isHeapEndPrint = false;
                    }
                }

                //取引先の書き出し
                if (!mem.IsTorihikisakiNull())
                {
                    objsheet.Cells[iRow, COL_TORI] = mem.Torihikisaki;
                }

                //内訳の書き出し
                if (!mem.IsUtiwakeNull())
                {
                    objsheet.Cells[iRow, COL_NAIYO] = mem.Utiwake;
                }

                //入金の書き出し
                if (!mem.IsNyukinNull())
                {
                    objsheet.Cells[iRow, COL_NYUKIN] = mem.Nyukin;
                }

                //出金の書き出し
                if (!mem.IsShukinNull())
                {
                    objsheet.Cells[iRow, COL_SYUKIN] = mem.Shukin;
                }

                //残高の書き出し
                if (!mem.IsZandakaNull())
                {
                    objsheet.Cells[iRow, COL_ZANDAKA] = mem.Zandaka;
                }

                //メモの書き出し
                if (!mem.IsMemoNull())
                {
                    objsheet.Cells[iRow, COL_MEMO] = mem.Memo;
                }
                #endregion

                //「照合済」が true の場合⇒文字色を青にする
                if (mem.CheckFlg == true)
                {
                    //取引先
                    objrng = (Excel.Range)objsheet.Cells[iRow, COL_TORI];
                    objrng.Font.Color = ColorTranslator.ToOle(Color.Blue);

                    //内訳
                    objrng = (Excel.Range)objsheet.Cells[iRow, COL_NAIYO];
                    objrng.Font.Color = ColorTranslator.ToOle(Color.Blue);

                    //入金
                    objrng = (Excel.Range)objsheet.Cells[iRow, COL_NYUKIN];
                    objrng.Font.Color = ColorTranslator.ToOle(Color.Blue);

                    //出金
                    objrng = (Excel.Range)objsheet.Cells[iRow, COL_SYUKIN];
                    objrng.Font.Color = ColorTranslator.ToOle(Color.Blue);

                    //メモ
                    objrng = (Excel.Range)objsheet.Cells[iRow, COL_MEMO];
                    objrng.Font.Color = ColorTranslator.ToOle(Color.Blue);
                }
            }

            // 明細がある場合は最後のページを罫線を引く
            if(iRow > ROW_START)
            {
                objrng = objsheet.get_Range(objsheet.Cells[pageStartRow, 1], objsheet.Cells[iRow, COL_END]);
                SetBorder(objrng);
            }
            #endregion

            //明細行テンプレート削除
            objrng = objsheet.get_Range(RNG_MSTCELL, Missing.Value);                   //Open時に作属したアドレスを指定
            // Cells below the template range move up to fill the gap.
            objrng.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);

            // Clears the copy mode left by the template Copy call.
            objapp.CutCopyMode = 0;

            // カーソルの位置を明細の最初に移動、画面上は常に表示の最初に来る
            objrng = (Excel.Range)objsheet.Cells[1, 1];
            objrng.Select();

            //------------------------------
            SelroVo.MelsaNix.Common.RangeClose(ref objrng);
            SelroVo.MelsaNix.Common.RangeClose(ref objtarget);
            //------------------------------

            return true;
        }

        /// <summary>
        /// Draws a dotted hairline on top, a solid line on the bottom and no inner horizontal
        /// lines, so each day group reads as one block; vertical edges are left unchanged.
        /// </summary>
        private void SetBorder(Excel.Range target)
        {
            target.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlDot; //スタイル
            target.Borders[Excel.XlBordersIndex.xlEdgeTop].Weight = Excel.XlBorderWeight.xlHairline; //枠線

            target.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous; //スタイル

            target.Borders[Excel.XlBordersIndex.xlInsideHorizontal].LineStyle = Excel.XlLineStyle.xlLineStyleNone; //スタイル
        }

        #endregion

    }
}

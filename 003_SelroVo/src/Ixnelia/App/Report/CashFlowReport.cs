/*
 * Builds a cash in/out simulation sheet in Excel for a range of months, with each month as its own
 * block of columns and each month split into day buckets of 5, 10 or 30 days. OutRpt0020 drives
 * the sequence: GetSumRec creates the bucket table, and GetRptData loads each month's detail rows
 * into a per-month DataTable and widens each bucket's shared row height. The template sheet is
 * then expanded row-wise by SetFormatPage and column-wise by OutExcel, and DelCell removes the
 * template rows and columns. The running balance in _kurikosi is seeded by GetLeftHeader and
 * carried through every bucket of every month in order, so the header must be built before any
 * month is written.
 */
using System;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.DFCtrl;
using IOTable = SelroVo.Ixnelia.DFCtrl.IOTable;
using Excel = Microsoft.Office.Interop.Excel;
using Com = SelroVo.MelsaNix.Common;


namespace SelroVo.Ixnelia.App.Report
{
    /// <summary>
    /// Holds report state for one OutRpt0020 call: the DataSet of bucket and monthly tables, the
    /// Excel objects, the bucket type and the running balance all live in fields that the private
    /// methods read and update.
    /// </summary>
    class CashFlowReport
    {
        #region テーブル名，レンジ名，シート名等設定
        //テーブル名（テーブル名はTBLHEAD+"YYYYMM"の形式)
        private const string TBLHEAD = "TBL_";
        /// <summary>
        /// Name of the bucket table built by GetSumRec, which GetRptData, SetFormatPage and
        /// OutExcel look up in _rptDs; each monthly table is named TBLHEAD plus yyyyMM, so one
        /// month maps to one table.
        /// </summary>
        private const string TBLSUM = "SUMREC";
        //エクセルシート名
        private const string SHEET_MST_NAME = "rpt0020";
        //帳票STARTレンジ名
        const string RNG_HEAD = "HEAD";
        /// <summary>
        /// Named template range whose rows SetFormatPage copies once per bucket for the detail
        /// rows; DelCell deletes it afterwards.
        /// </summary>
        const string RNG_KOUMOKU = "KOUMOKU";
        /// <summary>
        /// Template for the single subtotal row placed after each bucket's detail rows.
        /// </summary>
        const string RNG_SYOKEI = "SYOKEI";
        /// <summary>
        /// Template for the single balance row placed after each subtotal row.
        /// </summary>
        const string RNG_SUMLBL = "SUMLBL";
        #endregion
        //ﾚﾎﾟｰﾄﾃﾞｰﾀｾｯﾄ
        private CashFlowDataSet _rptDs = new CashFlowDataSet();
        //帳票ｽﾀｰﾄ年月
        private string _ymstart = "";
        //帳票終了年月
        private string _ymend = "";

        //ｴｸｾﾙｵﾌﾞｼﾞｪｸﾄ
        Excel.Application objapp = null;
        /// <summary>
        /// Book and sheet are fields so every helper writes to the same sheet and the finally block
        /// in OutRpt0020 can release them even after an exception.
        /// </summary>
        Excel._Workbook objbook = null;
        Excel._Worksheet objsheet = null;

        #region 定数定義
        //出力開始行
        private const int ROW_START = 7;
        //開始日付行
        private const int COL_DATE = 1;
        //入金ここから
        //入金開始年月
        private const int COL_NENGETU = 3;
        //入金取引先
        private const int COL_NTORI = 3;
        //入金内容相対列結合一文字目
        private const int COL_NNAIYO = 7;
        //入金金額相対列
        private const int COL_NKINGAK = 11;
        //出金ここから
        //出金取引先
        private const int COL_STORI = 14;
        //出金内容相対列結合一文字目
        private const int COL_SNAIYO = 18;
        //出金金額相対列
        private const int COL_SKINGAK = 22;
        //入金小計
        private const int COL_NSYOKEI = 7;
        //出金小計
        private const int COL_SSYOKEI = 18;
        //繰越行
        private const int COL_KURIKOSI = 24;
        //終了列
        private const int COL_END = 24;
        //データ部列数
        private const int COLS_DATA = 22;
        //１ページ当たりのデータ件数
        private const int MEISU_PAGE = 3;
        #endregion

        /// <summary>
        /// Running balance in yen: set to the previous month-end balance by GetLeftHeader, then
        /// raised by each bucket's incoming total and lowered by its outgoing total in OutExcel,
        /// bucket by bucket within month order.
        /// </summary>
        private decimal _kurikosi = 0;
        /// <summary>
        /// Bucket size chosen by the caller; GetSyukeiKbn reads it, so it must be set before
        /// GetSumRec runs.
        /// </summary>
        private SumRecord _rpttyp;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CashFlowReport()
        { }

        /// <summary>
        /// 集計区分
        /// </summary>
        public enum SumRecord
        {
            /// <summary>
            /// Five-day buckets: GetSumRec produces six, ids 0 to 5, the last running from day 26
            /// to month end.
            /// </summary>
            Day5,
            /// <summary>
            /// Ten-day buckets: three, ending on day 10, day 20 and month end.
            /// </summary>
            Day10,
            /// <summary>
            /// One bucket for the whole month, labelled as month end.
            /// </summary>
            Month
        }

        /// <summary>
        /// 入出金シミュレーション表作成処理
        /// </summary>
        public bool OutRpt0020(string startym, string endym, SumRecord rpttyp)
        {
            bool rtn = false;

            try
            {
                string tmpFile = "";
                string excelSheetMstName = "";

                // Fields are set first because GetSyukeiKbn, used by GetSumRec and GetRptData,
                // reads _rpttyp.
                this._ymstart = startym;
                this._ymend = endym;
                this._rpttyp = rpttyp;

                // Both yyyyMM arguments become the first day of their month, so the loops below
                // step whole months; if the converted text cannot be parsed, DateTime.Parse throws
                // and the catch returns false.
                DateTime stdt = DateTime.Parse(GmdLib.StrYmdToSlashStr(_ymstart + "01"));
                DateTime eddt = DateTime.Parse(GmdLib.StrYmdToSlashStr(_ymend + "01"));

                // The bucket table must exist before GetRptData, which raises each bucket's
                // MaxRow.
                rtn = GetSumRec();
                if (rtn == false)
                { return rtn; }

                //年月間のﾃﾞｰﾀを帳票ﾃｰﾌﾞﾙに展開
                for (DateTime LoopDt = stdt; LoopDt < eddt.AddMonths(1); LoopDt = LoopDt.AddMonths(1))
                {
                    // The end month is included because the bound is one month past eddt, e.g.
                    // 202401 to 202403 loads three monthly tables; if the end precedes the start,
                    // no month is loaded.
                    rtn = GetRptData(LoopDt);
                    if (rtn == false)
                    { return rtn; }
                }
                objapp = null;
                objbook = null;
                objsheet = null;
                // The workbook at this path holds the template sheet SHEET_MST_NAME, which is
                // filled in place.
                tmpFile = AppLib.GetTmpExlFilePath();
                excelSheetMstName = SHEET_MST_NAME;

                //新規Excelｵﾌﾞｼﾞｪｸﾄの作成
                Com.ExcelAppNew(ref objapp, false);

                //帳票マスターの出力
                objbook = Com.BookOpen(tmpFile, objapp);
                // Protection is lifted on both book and sheet so rows, columns and page breaks can
                // be inserted; the sheet is protected again before it is copied.
                objbook.Unprotect("<EXCEL_SHEET_PASSWORD>");
                int sheetNo = Com.GetSheetIndex(objbook, excelSheetMstName);
                objsheet = (Excel._Worksheet)objbook.Sheets[sheetNo];
                objsheet.Unprotect("<EXCEL_SHEET_PASSWORD>");

                objsheet.Name = "入出金シミュレーション表";

                //ヘッダー右
                objsheet.PageSetup.RightHeader = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\n" + GetUsrName(); 

                // GetLeftHeader also seeds _kurikosi with the opening balance, so it must run
                // before OutExcel; the three leading line breaks start the left header text three
                // lines down.
                objsheet.PageSetup.LeftHeader = "\n\n\n" + GetLeftHeader(stdt, eddt);

                //1ページごとにフォーマット出力
                SetFormatPage();

                //データ部出力
                int cnt = 0;
                // SetFormatPage has already inserted the shared rows for all buckets, so OutExcel
                // only adds columns; lastRow keeps the last month's value, which equals every
                // month's since they share one row layout.
                int lastRow = 1;
                // cnt is the zero-based month index that sets each month's column offset and page
                // breaks; after the loop it equals the month count, so SetPrintArea gets the last
                // index, or -1 with lastRow still 1 when no month was written.
                for (DateTime LoopDt = stdt; LoopDt < eddt.AddMonths(1); LoopDt = LoopDt.AddMonths(1))
                {
                    rtn = OutExcel(cnt++, LoopDt, out lastRow);
                    if (rtn == false)
                    { return rtn; }
                }
                //印刷範囲設定
                SetPrintArea(lastRow, cnt - 1);
                //余分な領域の削除
                DelCell();

                //シート保護
                objsheet.Protect("<EXCEL_SHEET_PASSWORD>", Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Once protection is back on, only unlocked cells can be selected.
                objsheet.EnableSelection = Excel.XlEnableSelection.xlUnlockedCells;

                //ｼｰﾄｺﾋﾟｰ
                Com.SheetCopy(objsheet);

                // The book is closed without saving, after the sheet has been passed to
                // Com.SheetCopy.
                objbook.Close(false);

                // rtn is true here, since every false result returned earlier, so Excel is shown.
                objapp.Visible = rtn;
            }
            catch (Exception ex)
            {
                //ログ出力
                Log.SystemError(ex);

                // Any exception, including COM errors from Excel, is logged and ends the report
                // with false.
                rtn = false;
            }
            finally
            {
                // Runs on every exit, including the early returns, releasing sheet, book and
                // application in that order.
                Com.SheetClose(ref objsheet);
                Com.BookClose(ref objbook);
                Com.ExcelAppClose(ref objapp);
            }
            return rtn;
        }

        /// <summary>
        /// 帳票左ヘッダー情報取得
        /// </summary>
        /// <param name="stdate"></param>
        /// <param name="eddate"></param>
        /// <returns></returns>
        private string GetLeftHeader(DateTime stdate, DateTime eddate)
        {
            string rtn = "";

            CashInOutController cashInOutCtrl = new CashInOutController();
            //前月末残高
            decimal zan;
            // Balance at the end of the month before the start month; decimal.MinValue is treated
            // as no balance and becomes 0.
            zan = cashInOutCtrl.GetZandaka(stdate.AddMonths(-1).ToString("yyyyMM"));
            if (zan == decimal.MinValue)
            { zan = 0; }

            // Shown in thousands of yen, rounded half away from zero by ConvUnit1000.
            rtn += stdate.AddMonths(-1).ToString("yyyy年MM月") + "末残高：" + GmdLib.NumberToString(ConvUnit1000(zan));

            rtn += "　　　";
            rtn += @"集計期間："+ stdate.ToString("yyyy年MM月") + "～" + eddate.ToString("yyyy年MM月");

            rtn += "　　　";
            rtn += @"単位：千円";

            // The same unrounded yen figure becomes the starting running balance for OutExcel.
            _kurikosi = zan;

            return rtn;
        }

        /// <summary>
        /// ﾚﾎﾟｰﾄﾃﾞｰﾀ(集計ﾃﾞｰﾀ)取得
        /// </summary>
        /// <returns></returns>
        private bool GetSumRec()
        {
            // maxDay is the first day of the current bucket and advances by span until past day
            // 30, so Day5 gives starts 1, 6, 11, 16, 21 and 26.
            int maxDay = 1;
            int span;
            CashFlowDataSet.SumRecDataTable SumTbl = new CashFlowDataSet.SumRecDataTable();
            CashFlowDataSet.SumRecRow SumTbl_row = null;

            SumTbl.TableName = TBLSUM;

            do
            {
                // Given the bucket's first day, GetSyukeiKbn returns its id, e.g. day 11 with span
                // 5 gives (11-1)/5 = 2.
                int id = GetSyukeiKbn(maxDay, out span);
                SumTbl_row = SumTbl.NewSumRecRow();
                SumTbl_row.BeginEdit();
                SumTbl_row.RptID = id;
                // The bucket reaching past day 30 is the last and is labelled month end; the
                // others show their last day, span times (id+1), e.g. id 1 with span 10 gives 20.
                if ((maxDay + span) > 30)
                {
                    SumTbl_row.DispName = "末,日,迄";
                }
                else
                {
                    // The label has three comma-separated parts, which SetFormatPage writes into
                    // three consecutive rows of the date column.
                    SumTbl_row.DispName =
                        ((span * (id + 1)).ToString() + ",日,迄");
                }
                SumTbl_row.EndEdit();

                SumTbl.AddSumRecRow(SumTbl_row);

                maxDay = maxDay + span;

            } while (maxDay <= 30);

            //集計区分順にｿｰﾄして戻す
            CashFlowDataSet.SumRecDataTable newtable =
                (CashFlowDataSet.SumRecDataTable)SumTbl.Clone();

            // Rows are copied through a view sorted by RptID into an empty clone with the same
            // schema, so the stored table lists buckets in id order; SetFormatPage and OutExcel
            // both walk it top to bottom and rely on that order.
            DataView view = new DataView(SumTbl);

            view.Sort = "RptID";
            foreach (DataRowView row in view)
            {
                newtable.ImportRow(row.Row);
            }

            _rptDs.Tables.Add(newtable);

            return true;
        }

        /// <summary>
        /// ﾚﾎﾟｰﾄﾃﾞｰﾀ(入出金情報)取得
        /// </summary>
        /// <param name="targetDay"></param>
        /// <returns></returns>
        private bool GetRptData(DateTime targetDay)
        {
            string yearmonth = targetDay.ToString("yyyyMM");
            int getrow = 0;

            CashInOutController cashInOutCtrl = new CashInOutController();
            IOTable.NYUSHUD_TRNDataTable dt;

            //入出金情報ﾃｰﾌﾞﾙ(投下枠のみ)作成
            CashFlowDataSet.ReportDataDataTable tmpTbl = new CashFlowDataSet.ReportDataDataTable();
            CashFlowDataSet.ReportDataRow tmpTbl_row = null;

            // One table per month, named so OutExcel can find it again by yyyyMM.
            tmpTbl.TableName = TBLHEAD + yearmonth;

            //ﾃﾞｰﾀ取得(目的日付(月末)時点の明細を取得)
            dt = cashInOutCtrl.GetNyushuDetail(yearmonth);

            //ﾃｰﾌﾞﾙﾋﾞｭｰ作成(入出金区分順)
            DataView view = dt.DefaultView;
            // This order, by NyuShuKbn, Day, TorihikiSaki, Naiyo and kozaID, fixes the SortKey
            // values assigned below.
            view.Sort = "NyuShuKbn,Day,TorihikiSaki,Naiyo,kozaID";

            foreach (DataRowView gyo in view)
            {
                // Only INPUT, CYCLE and STARTZAN rows are kept; the other listed types, and any
                // type not listed, add nothing.
                switch (AppLib.ObjectToDATATYPE(gyo["DataType"]))
                {
                    //ﾃﾞｰﾀﾀｲﾌﾟ＝投下枠順序のもの
                    case AppLib.DATATYPE.INPUT:
                    case AppLib.DATATYPE.CYCLE:
                    case AppLib.DATATYPE.STARTZAN:
                        AppLib.NYUSHUKBN nyushu = AppLib.ObjectToNYUSHUKBN(gyo["NyuShuKbn"]);
                        //集計区分取得
                        int id = GetSyukeiKbn(GmdLib.ObjectToInt(gyo["Day"]));

                        tmpTbl_row = tmpTbl.NewReportDataRow();
                        tmpTbl_row.BeginEdit();

                        tmpTbl_row.RptID = id;

                        tmpTbl_row.Nyushu = Convert.ToInt32(nyushu);
                        // SortKey records the sorted position so OutExcel can restore this order
                        // after filtering.
                        tmpTbl_row.SortKey = getrow++;
                        tmpTbl_row.Torihiki = gyo["TorihikiSaki"].ToString();
                        tmpTbl_row.Naiyo = gyo["Naiyo"].ToString();
                        // Incoming rows take NyukinGaku and outgoing rows take ShukinGaku into the
                        // single Kingaku column, and Nyushu tells them apart.
                        if (nyushu == AppLib.NYUSHUKBN.NYUKIN)
                        {
                            tmpTbl_row.Kingaku = GmdLib.ObjectToDecimal(gyo["NyukinGaku"]);
                        }
                        else if (nyushu == AppLib.NYUSHUKBN.SYUKIN)
                        {
                            tmpTbl_row.Kingaku = GmdLib.ObjectToDecimal(gyo["ShukinGaku"]);
                        }
                        tmpTbl_row.CheckFlg = Convert.ToBoolean(gyo["CheckFlg"]);
                        tmpTbl_row.EndEdit();

                        tmpTbl.AddReportDataRow(tmpTbl_row);
                        break;
                    //ﾃﾞｰﾀﾀｲﾌﾟ＝投下枠以外のもの
                    case AppLib.DATATYPE.SIKINIDO:
                    case AppLib.DATATYPE.KOUZACHO:
                    case AppLib.DATATYPE.ADJUST:
                    case AppLib.DATATYPE.MATUCHO:
                    case AppLib.DATATYPE.TUKIIDO:
                    case AppLib.DATATYPE.NONE:
                        //何もしない
                        break;
                }
            }
            //完成した月情報ﾃｰﾌﾞﾙを帳票ﾃﾞｰﾀﾃｰﾌﾞﾙに格納
            _rptDs.Tables.Add(tmpTbl);

            //各区分の最大行数を求める
            CashFlowDataSet.SumRecDataTable sumtable =
                (CashFlowDataSet.SumRecDataTable)_rptDs.Tables[TBLSUM];

            // For each bucket, the larger of this month's incoming and outgoing counts raises
            // MaxRow if bigger, so after all months MaxRow is that bucket's tallest in any month
            // and every month's column block shares one row layout.
            foreach (CashFlowDataSet.SumRecRow sumrow in sumtable)
            {
                DataView rptview = tmpTbl.DefaultView;
                int id = sumrow.RptID;
                int incnt = 0;
                int outcnt = 0;
                int maxcnt = 0;

                rptview.RowFilter = "RptID=" + id.ToString() + " AND Nyushu=" +
                                        Convert.ToInt32(AppLib.NYUSHUKBN.NYUKIN).ToString();
                incnt = rptview.Count;

                rptview.RowFilter = "RptID=" + id.ToString() + " AND Nyushu=" +
                                        Convert.ToInt32(AppLib.NYUSHUKBN.SYUKIN).ToString();
                outcnt = rptview.Count;

                if (incnt > outcnt) maxcnt = incnt;
                else maxcnt = outcnt;

                // A floor of three rows keeps room for the three label parts in the date column,
                // e.g. counts of 1 and 0 still give 3, while 5 and 2 give 5.
                if (maxcnt < 3) maxcnt = 3;

                if (sumrow.MaxRow < maxcnt)
                {
                    sumrow.BeginEdit();
                    sumrow.MaxRow = maxcnt;
                    sumrow.EndEdit();
                }
            }

            return true;
        }

        /// <summary>
        /// 集計区分取得
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        private int GetSyukeiKbn(int day)
        {
            int span;
            return GetSyukeiKbn(day, out span);
        }

        /// <summary>
        /// 集計区分取得
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        private int GetSyukeiKbn(int day, out int span)
        {
            // span stays 1 if _rpttyp matches no case.
            span = 1;

            switch (_rpttyp)
            {
                case SumRecord.Month:
                    span = 30;
                    break;
                case SumRecord.Day5:
                    span = 5;
                    break;
                case SumRecord.Day10:
                    span = 10;
                    break;
            }

            // Days past 30 join the last bucket, so day 31 is treated like day 30.
            if (day > 30) day = 30;

            day = day - 1;
            // day / span is integer division done before the conversion, so the id is the floor:
            // Day5 gives 0 for days 1-5, 1 for days 6-10 and 5 for days 26-31; Day10 gives 2 for
            // days 21-31; Month gives 0 throughout.
            return Convert.ToInt32(Math.Ceiling(Convert.ToDouble(day / span)));
        }

        /// <summary>
        /// ﾛｸﾞｲﾝﾕｰｻﾞ名取得
        /// </summary>
        /// <returns></returns>
        private string GetUsrName()
        {
            UserCtrl cls = new UserCtrl();
            return cls.UserName;
        }

        /// <summary>
        /// データ部出力（テーブルを左から横に出力）
        /// </summary>
        /// <param name="cnt"></param>
        /// <param name="targetdt"></param>
        /// <param name="endrow"></param>
        /// <returns></returns>
        private bool OutExcel(int cnt, DateTime targetdt, out int endrow)
        {
            Excel.Range range1 = null;
            Excel.Range range2 = null;
            // Each month gets its own COLS_DATA-wide block to the right of template columns 3 to
            // COL_END: month 0 is inserted at column 25, month 1 at 47, and so on, and every
            // column constant below is shifted by mvcol.
            int mvcol = COLS_DATA * (cnt + 1);
            int outrow = ROW_START;
            decimal syukei = 0;
            string yearmonth = targetdt.ToString("yyyyMM");

            // cnt % MEISU_PAGE is already whole; a vertical page break goes before months 3, 6 and
            // so on, so each printed page across holds three months.
            int modcol = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(cnt % MEISU_PAGE)));

            //指定件数で改ページ
            if (modcol == 0 && cnt > 0)
            {
                int bcol = objsheet.get_Range(RNG_HEAD).Column + mvcol;
                range1 = (Excel.Range)objsheet.Cells[1, bcol];
                objsheet.VPageBreaks.Add(range1);
            }

            //入出金情報ﾃｰﾌﾞﾙ(投下枠のみ)取得
            CashFlowDataSet.ReportDataDataTable tmpTbl =
                (CashFlowDataSet.ReportDataDataTable)
                _rptDs.Tables[TBLHEAD + yearmonth];

            //集計情報ﾃｰﾌﾞﾙ取得
            CashFlowDataSet.SumRecDataTable SumTbl =
                (CashFlowDataSet.SumRecDataTable)
                _rptDs.Tables[TBLSUM];


            //フォーマットのﾃﾞｰﾀをコピー
            range1 = (Excel.Range)objsheet.Columns[3];
            // Template columns 3 to COL_END are copied and inserted at this month's offset,
            // bringing along the rows laid down by SetFormatPage.
            range2 = (Excel.Range)objsheet.Columns[COL_END];
            range1 = objsheet.get_Range(range1, range2);
            range1.Copy();
            //コピー先の場所を指定して貼り付け
            ((Excel.Range)objsheet.Columns[3 + mvcol]).Insert();

            range1 = objsheet.get_Range(RNG_HEAD);
            // The month label goes in the HEAD row, at HEAD's column shifted by mvcol.
            objsheet.Cells[range1.Row, range1.Column + mvcol] = targetdt.ToString("yyyy年MM月");

            // The monthly table's DefaultView is refiltered for each bucket and side, so only one
            // filter applies at a time.
            DataView rptview = tmpTbl.DefaultView;
            //帳票ﾃﾞｰﾀﾃｰﾌﾞﾙ毎
            foreach (CashFlowDataSet.SumRecRow sumrow in SumTbl)
            {
                //月内でのループ(日別の表作成)
                int syuekirow = outrow + sumrow.MaxRow;
                // Rows follow SetFormatPage's layout, e.g. with outrow 7 and MaxRow 3, details use
                // rows 7-9, the subtotal row 10 and the balance row 11, and the next bucket starts
                // at 12.
                int zanrow = syuekirow + 1;
                int acctrow = 0;

                syukei = 0;

                acctrow = 0;
                rptview.RowFilter = "RptID=" + sumrow.RptID + " AND Nyushu=" +
                                        Convert.ToInt32(AppLib.NYUSHUKBN.NYUKIN);
                rptview.Sort = "SortKey";
                foreach (DataRowView irow in rptview)
                {
                    // A leading apostrophe makes Excel keep the text as text; amounts are written
                    // in thousands.
                    objsheet.Cells[outrow + acctrow, COL_NTORI + mvcol] = "'" + irow["Torihiki"].ToString();
                    objsheet.Cells[outrow + acctrow, COL_NNAIYO + mvcol] = "'" + irow["Naiyo"].ToString();
                    objsheet.Cells[outrow + acctrow, COL_NKINGAK + mvcol] =
                        ConvUnit1000(GmdLib.ObjectToDecimal(irow["Kingaku"]));

                    // Flagged rows get blue text across that side's three cells.
                    if (Convert.ToBoolean(irow["CheckFlg"]))
                    {
                        SetFontColor(outrow + acctrow, mvcol, AppLib.NYUSHUKBN.NYUKIN);
                    }
                    acctrow++;
                    // The subtotal sums raw yen and is rounded once, so it can differ from the sum
                    // of the rounded cells.
                    syukei += GmdLib.ObjectToDecimal(irow["Kingaku"]);
                }

                objsheet.Cells[syuekirow, COL_NSYOKEI + mvcol] = ConvUnit1000(syukei);

                // The incoming total raises the running balance before the outgoing total is taken
                // off.
                _kurikosi += syukei;

                syukei = 0;
                acctrow = 0;
                rptview.RowFilter = "RptID=" + sumrow.RptID + " AND Nyushu=" +
                                        Convert.ToInt32(AppLib.NYUSHUKBN.SYUKIN);
                rptview.Sort = "SortKey";
                foreach (DataRowView irow in rptview)
                {
                    objsheet.Cells[outrow + acctrow, COL_STORI + mvcol] = "'" + irow["Torihiki"].ToString();
                    objsheet.Cells[outrow + acctrow, COL_SNAIYO + mvcol] = "'" + irow["Naiyo"].ToString();
                    objsheet.Cells[outrow + acctrow, COL_SKINGAK + mvcol] =
                        ConvUnit1000(GmdLib.ObjectToDecimal(irow["Kingaku"]));

                    if (Convert.ToBoolean(irow["CheckFlg"]))
                    {
                        SetFontColor(outrow + acctrow, mvcol, AppLib.NYUSHUKBN.SYUKIN);
                    }

                    acctrow++;
                    syukei += GmdLib.ObjectToDecimal(irow["Kingaku"]);
                }

                objsheet.Cells[syuekirow, COL_SSYOKEI + mvcol] = ConvUnit1000(syukei);

                // After both sides, the running balance covers everything up to this bucket's end,
                // carried over from the previous month's last bucket.
                _kurikosi -= syukei;

                // The balance is stored as text, and a negative balance gets the ▲ mark in front
                // of the thousands figure.
                string zansign = "'";
                if (_kurikosi < 0)
                {
                    zansign += "▲  ";
                }
                zansign += GmdLib.NumberToString(ConvUnit1000(_kurikosi));

                objsheet.Cells[zanrow, COL_KURIKOSI + mvcol] = zansign;

                outrow = zanrow + 1;
            }

            // Rows are shared by all months, so the horizontal page break after the last bucket is
            // added only once.
            if (cnt == 0)
            {
                objsheet.HPageBreaks.Add(objsheet.Cells[outrow, 1]);
            }
            // endrow is the last balance row, the same for every month because all share MaxRow.
            endrow = outrow - 1;

            Com.RangeClose(ref range1);
            Com.RangeClose(ref range2);
            return true;
        }

        /// <summary>
        /// フォントの色設定
        /// </summary>
        /// <param name="row"></param>
        /// <param name="addcol"></param>
        /// <param name="typ"></param>
        private void SetFontColor(int row, int addcol, AppLib.NYUSHUKBN typ)
        {
            Excel.Range range1 = null;

            // Blue is converted to an OLE colour value, the form Excel's Font.Color takes.
            Int32 colorBlue = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);

            // Each side colours its partner, content and amount cells at the month offset; any
            // other kind colours nothing.
            if (typ == AppLib.NYUSHUKBN.NYUKIN)
            {
                range1 = (Excel.Range)objsheet.Cells[row, COL_NTORI + addcol];
                range1.Font.Color = colorBlue;
                range1 = (Excel.Range)objsheet.Cells[row, COL_NNAIYO + addcol];
                range1.Font.Color = colorBlue;
                range1 = (Excel.Range)objsheet.Cells[row, COL_NKINGAK + addcol];
                range1.Font.Color = colorBlue;
            }
            else if (typ == AppLib.NYUSHUKBN.SYUKIN)
            {
                range1 = (Excel.Range)objsheet.Cells[row, COL_STORI + addcol];
                range1.Font.Color = colorBlue;
                range1 = (Excel.Range)objsheet.Cells[row, COL_SNAIYO + addcol];
                range1.Font.Color = colorBlue;
                range1 = (Excel.Range)objsheet.Cells[row, COL_SKINGAK + addcol];
                range1.Font.Color = colorBlue;
            }

            Com.RangeClose(ref range1);

            return;
        }

        /// <summary>
        /// 固定ｺﾝﾃﾝﾂ行配置
        /// </summary>
        private void SetFormatPage()
        {
            Excel.Range range1 = null;
            Excel.Range range2 = null;

            string copyRange = "";
            // Walks buckets in id order from ROW_START, inserting per bucket MaxRow detail rows,
            // one subtotal row and one balance row, the layout OutExcel assumes.
            CashFlowDataSet.SumRecDataTable SumTbl = (CashFlowDataSet.SumRecDataTable)_rptDs.Tables[TBLSUM];

            int startrow = ROW_START;
            //日(集計区分)
            foreach (CashFlowDataSet.SumRecRow swrow in SumTbl)
            {
                //各月の入出金最大表示件数取得
                int max = swrow.MaxRow;

                #region 科目入力枠配置
                range1 = objsheet.get_Range(RNG_KOUMOKU);
                // Target rows run from startrow over max rows, e.g. 7:9 when max is 3.
                copyRange = startrow.ToString() + ":" + (startrow + (max - 1)).ToString();
                range2 = objsheet.get_Range(copyRange);

                range1.Copy();
                //コピー先の場所を指定して貼り付け
                range2.Insert();

                //配置後開始行更新
                string[] arr = swrow.DispName.Split(',');

                // The label parts go down column COL_DATE from the bucket's first row; a MaxRow of
                // at least 3 keeps them inside the bucket.
                for (int i = 0; i < arr.Length; i++)
                {
                    objsheet.Cells[startrow + i, COL_DATE] = "'" + arr[i];
                }
                startrow += max;
                #endregion

                #region "小計入力枠配置"
                range1 = objsheet.get_Range(RNG_SYOKEI);
                copyRange = startrow.ToString() + ":" + startrow.ToString();
                range2 = objsheet.get_Range(copyRange);
                range1.Copy();
                //コピー先の場所を指定して貼り付け
                range2.Insert();
                startrow += 1;
                #endregion

                #region 残高入力枠配置
                range1 = objsheet.get_Range(RNG_SUMLBL);
                copyRange = startrow.ToString() + ":" + startrow.ToString();
                range2 = objsheet.get_Range(copyRange);

                range1.Copy();
                //コピー先の場所を指定して貼り付け
                range2.Insert();
                startrow += 1;
                #endregion
            }
        }

        /// <summary>
        /// 余分なｺﾝﾃﾝﾂの削除
        /// </summary>
        private void DelCell()
        {
            Excel.Range range1 = null;
            Excel.Range range2 = null;

            // Template rows are removed only after every bucket is laid out and every month block
            // is copied, since both copy from them.
            range1 = objsheet.get_Range(RNG_KOUMOKU);
            range1.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);

            range1 = objsheet.get_Range(RNG_SYOKEI);
            range1.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);

            range1 = objsheet.get_Range(RNG_SUMLBL);
            range1.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);

            // Template columns from HEAD's column to COL_END are deleted, and the month blocks to
            // their right shift left into place.
            int bgnCol = objsheet.get_Range(RNG_HEAD).Column;
            range1 = (Excel.Range)objsheet.Columns[bgnCol];
            range2 = (Excel.Range)objsheet.Columns[COL_END];
            range1 = objsheet.get_Range(range1, range2);
            range1.Delete(Excel.XlDeleteShiftDirection.xlShiftToLeft);

            // Clears the copy marquee left by the earlier Copy calls.
            objapp.CutCopyMode = 0;

            Com.RangeClose(ref range1);
            Com.RangeClose(ref range2);
        }

        /// <summary>
        /// 印刷範囲設定
        /// </summary>
        /// <param name="endrow"></param>
        /// <param name="cnt"></param>
        private void SetPrintArea(int endrow, int cnt)
        {
            // cnt is the last month index, so this offset is that month's block; the area runs
            // from A1 to endrow and the block's last column, e.g. three months give offset 66 and
            // last column 90.
            int mvcol = COLS_DATA * (cnt + 1);

            Excel.Range range1 = null;

            range1 = objsheet.get_Range(objsheet.Cells[1, 1], objsheet.Cells[endrow, COL_END + mvcol]);
            //印刷範囲を設定する
            objsheet.PageSetup.PrintArea = range1.get_Address();

            Com.RangeClose(ref range1);

            return;
        }

        /// <summary>
        /// 単位変換(1000円単位に)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private int ConvUnit1000(int value)
        {
            // Rounds half away from zero, e.g. 1500 gives 2, -1500 gives -2 and 1499 gives 1.
            double rtn = value / 1000.0;

            //小数点以下四捨五入
            if (value < 0)
            {
                rtn = Math.Ceiling(rtn - 0.5);
            }
            else
            {
                rtn = Math.Floor(rtn + 0.5);
            }
            // Convert.ToInt32 throws OverflowException when the rounded thousands fall outside the
            // int range.
            return Convert.ToInt32(rtn);
        }

        /// <summary>
        /// 単位変換(1000円単位に)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private int ConvUnit1000(decimal value)
        {
            // Divides in decimal, then converts to double before the same half-away-from-zero
            // rounding as the int overload.
            double rtn = (double)(value / 1000);

            //小数点以下四捨五入
            if (value < 0)
            {
                rtn = Math.Ceiling(rtn - 0.5);
            }
            else
            {
                rtn = Math.Floor(rtn + 0.5);
            }
            return Convert.ToInt32(rtn);
        }

    }
}

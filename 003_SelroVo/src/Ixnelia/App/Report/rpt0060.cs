/*
 * Builds a monthly cash-flow sheet in Excel from category master rows and per-month in/out
 * transaction rows. OutRpt0060 first calls GetKoumoku to build the ordered list of report lines,
 * then GetRptData once per month to total that month's data into the shared DataSet _rptDs. Only
 * after all data is loaded does it open the template workbook and call OutExcel once per month.
 * The first OutExcel call runs SetKoumoku, which inserts one sheet row per report line; later
 * months write into those rows. DelCell then removes the template rows and any unused month
 * columns before the sheet is protected and copied. Row and table lookups depend on this order:
 * tables are found by name, and rows are found by SortKey.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

using SelroVo.MelsaNix;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.DFCtrl;
using SelroVo.Ixnelia.DFCtrl.IOTable;
using SelroVo.Ixnelia.App.Report;

namespace SelroVo.Ixnelia.App.Report
{
    /// <summary>
    /// The instance fields carry the Excel objects and the DataSet between the steps of OutRpt0060;
    /// the other methods assume OutRpt0060 has set them up.
    /// </summary>
    internal class rpt0060
    {
        /// <summary>
        /// Name prefixes for the per-month tables in _rptDs, followed by the month as yyyyMM, e.g.
        /// DAT_202304 and SUM_202304.
        /// </summary>
        private const string TBLDATA = "DAT_";
        private const string TBLSUM = "SUM_";
        /// <summary>
        /// Name of the single table of report lines that GetKoumoku adds and OutExcel reads.
        /// </summary>
        private const string TBLFILD = "FIL";

        /// <summary>
        /// Sheet looked up in the template workbook; it is renamed once found.
        /// </summary>
        private const string SHEET_MST_NAME = "rpt0060";
        /// <summary>
        /// Named ranges are looked up again after rows are inserted, so their row numbers follow
        /// Excel's shifting.
        /// </summary>
        private const string RNG_NENGETU = "NENGETU";		// 出力期間
        private const string RNG_TITLE = "TITLE";		// 見出し行
        private const string RNG_KOUMOKU = "KOUMOKU";		// 科目1行
        private const string RNG_SYOKEI = "SYOKEI";		// 小計行
        private const string RNG_SUMLBL = "SUMLBL";		// 小計名行
        private const string RNG_SUMMARY = "SUMMARY";		// 合計行

        /// <summary>
        /// Row of the first category line. GetKoumoku numbers SortKey from 0, so a field's sheet
        /// row is ROW_START + SortKey, and SetKoumoku's counter must start one less than this (5).
        /// </summary>
        private const int ROW_START = 6;		// 最初に項目を表示する行
        /// <summary>
        /// Column of the first month; each later month sits COLS_DATA columns further right.
        /// </summary>
        private const int COL_START = 12;		// 最初に支出入を出力するcolumn

        /// <summary>
        /// Width of one month's block: month n (counted from 0) starts at column 12 + 6n, so the
        /// third month starts at column 24.
        /// </summary>
        private const int COLS_DATA = 6;		// 抽出データ出力する列数

        private const int COL_TITLE = 1;
        private const int COL_SUMLBL = 1;
        private const int COL_KOUMOKU = 2;
        /// <summary>
        /// Last column of the block DelCell deletes when the range has six months or fewer.
        /// </summary>
        private const int COL_END = 83;

        private const int MEISU_ALL = 12;
        /// <summary>
        /// Months that fit before column 48; DelCell compares the last month index against it.
        /// </summary>
        private const int MEISU_PAGE = 6;

        /// <summary>
        /// COM objects opened in OutRpt0060 and released in its finally block; OutExcel, SetKoumoku
        /// and DelCell use objsheet and objapp directly.
        /// </summary>
        private Excel.Application objapp = null;
        private Excel._Workbook objbook = null;
        private Excel._Worksheet objsheet = null;

        /// <summary>
        /// Month range as passed to OutRpt0060, in yyyyMM form.
        /// </summary>
        private string _ymstart = "";
        private string _ymend = "";
        /// <summary>
        /// Collects the FIL table plus a DAT_/SUM_ pair for each month, and OutExcel fetches them
        /// by name. DataSet table names must be unique, so each name can be added only once.
        /// </summary>
        private rpt0060Ds _rptDs = new rpt0060Ds();

        // *****************************************************
        // 機　能： 資金繰り表エクセル出力
        // 引　数： startym 開始年月, endym 終了年月
        // 戻り値： True:正常 False:異常
        // *****************************************************
        public bool OutRpt0060(string startym, string endym)
        {
            // ret carries each step's result. Every early return still passes through the finally
            // block, so the Excel objects are released on all paths.
            bool ret = false;

            try
            {
                string fileName = "";
                string SheetName = "";

                _ymstart = startym;
                _ymend = endym;

                DateTime startdt;
                DateTime enddt;

                // Inputs must be yyyyMM so that appending "01" forms a full date. A string that
                // does not parse throws; the catch logs it and returns false.
                startdt = System.DateTime.Parse(GmdLib.StrYmdToSlashStr(_ymstart + "01"));
                enddt = System.DateTime.Parse(GmdLib.StrYmdToSlashStr(_ymend + "01"));

                // The line list must exist before any month is written, because OutExcel lays out
                // rows from it.
                ret = GetKoumoku();
                if (!ret)
                {
                    return false;
                }

                // The bound is one month past enddt, so the end month is included: 202304 to
                // 202306 gives April, May and June. All month data is loaded before Excel is
                // opened.
                for (DateTime dt = startdt; dt < enddt.AddMonths(1); dt = dt.AddMonths(1))
                {
                    ret = GetRptData(dt);
                    if (!ret)
                    {
                        return ret;
                    }
                }

                // エクセルアプリケーション開く
                objapp = null;
                objbook = null;
                objsheet = null;

                // エクセルファイルパス取得
                fileName = AppLib.GetTmpExlFilePath();
                SheetName = SHEET_MST_NAME;

                // ExcelAppNew fills objapp, and the book at the temporary template path is opened
                // in it. That book must contain a sheet named rpt0060.
                SelroVo.MelsaNix.Common.ExcelAppNew(ref objapp, false);
                // ブックを開く
                objbook = SelroVo.MelsaNix.Common.BookOpen(fileName, objapp);
                // The book and sheet are unprotected so rows can be inserted and cells written;
                // the sheet is protected again after all writes.
                objbook.Unprotect("<SHEET_PASSWORD>");
                // Excelのシートを取得する
                int indxSheet = SelroVo.MelsaNix.Common.GetSheetIndex(objbook, SheetName);
                objsheet = (Excel._Worksheet)objbook.Sheets[indxSheet];
                objsheet.Unprotect("<SHEET_PASSWORD>");
                objsheet.Name = "資金繰り表";
                // The header shows the run time and the user name on two lines, separated by the
                // \n.
                objsheet.PageSetup.RightHeader = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\n" + GetUsrName();


                // i is the month index passed to OutExcel; index 0 triggers the row layout in
                // SetKoumoku.
                int i = 0;

                for (DateTime dt = startdt; dt < enddt.AddMonths(1); dt = dt.AddMonths(1))
                {
                    ret = OutExcel(i++, dt);
                    if (!ret)
                    {
                        return ret;
                    }
                }

                // After the loop, i equals the month count, so decrementing gives the last month's
                // index: three months leave 2. If start is after end, no month runs and i becomes
                // -1.
                i--;

                // Template rows are removed only after every month is written, since OutExcel and
                // SetKoumoku look up those named ranges.
                DelCell(i);

                // Protects with only the password; every optional setting is left at Excel's
                // default.
                objsheet.Protect(
                    "<SHEET_PASSWORD>",
                    Type.Missing, // Contents
                    Type.Missing, // DrawingObjects
                    Type.Missing, // Scenarios
                    Type.Missing, // UserInterfaceOnly
                    Type.Missing, // AllowFormattingCells
                    Type.Missing, // AllowFormattingColumns
                    Type.Missing, // AllowFormattingRows
                    Type.Missing, // AllowInsertingColumns
                    Type.Missing, // AllowInsertingRows
                    Type.Missing, // AllowInsertingHyperlinks
                    Type.Missing, // AllowDeletingColumns
                    Type.Missing, // AllowDeletingRows
                    Type.Missing, // AllowSorting
                    Type.Missing, // AllowFiltering
                    Type.Missing // AllowUsingPivotTables
                    );
                // On the protected sheet, users can select only unlocked cells.
                objsheet.EnableSelection = Excel.XlEnableSelection.xlUnlockedCells;
                // SheetCopy runs while the book is still open. The book is then closed with
                // SaveChanges false, so the template file on disk keeps none of these edits.
                SelroVo.MelsaNix.Common.SheetCopy(objsheet);

                // excelを保存せずに、終了する
                objbook.Close(false, Type.Missing, Type.Missing);

                // Visible設定
                objapp.Visible = ret;
            }
            catch (Exception ex)
            {
                // Any exception, such as a date that does not parse or a failing Excel call, is
                // logged and reported as false.
                Log.SystemError(ex);
                ret = false;
            }
            finally
            {
                // sheet解放
                SelroVo.MelsaNix.Common.SheetClose(ref objsheet);

                // Book解放
                SelroVo.MelsaNix.Common.BookClose(ref objbook);

                // ExcelApplication解放
                SelroVo.MelsaNix.Common.ExcelAppClose(ref objapp);
            }

            return ret;
        }

        /// <summary>
        /// Builds the ordered report lines for the 経常 section, then the 財務 section. Each section
        /// gets a heading before its first income category, a blank subtotal line plus a heading
        /// before its first expense category, and one line per category. It ends with a blank
        /// subtotal line and the section balance line. Only ever returns true.
        /// </summary>
        private bool GetKoumoku()
        {
            ShikinBunrui shikinBunrui = new ShikinBunrui();
            BUNRUI_MSTDataTable bunruiTbl = shikinBunrui.GetBunruiList();
            rpt0060Ds.FieldsDataDataTable tbl = new rpt0060Ds.FieldsDataDataTable();
            rpt0060Ds.FieldsDataRow newRow = null;

            tbl.TableName = TBLFILD;

            // Shared by both sections so keys never repeat; a line's sheet row is 6 + SortKey.
            int sortkey = 0;

            // 経常収入
            bool f_keiJyo = false;
            // These flags make each heading appear once per section; they are reset before the 財務
            // section.
            bool f_keiSyu = false;

            DataView dv = bunruiTbl.DefaultView;
            // The filter compares the division against the enum's integer written as text. Sorting
            // by NyushuType groups income and expense categories, so each heading check fires at
            // the first row of its group.
            dv.RowFilter = ("KeijoZaimuKbn='" + System.Convert.ToInt32(AppLib.KEIJOZAIMU.KEIJO).ToString() + "'");
            dv.Sort = "KeijoZaimuKbn,NyushuType,BunruiCode";

            foreach (DataRowView dr in dv)
            {
                int nyuShuType = GmdLib.ObjectToInt(dr["NyushuType"]);
                int keijoZaimuKbn = GmdLib.ObjectToInt(dr["KeijoZaimuKbn"]);
                string BunruiCode = dr["BunruiCode"].ToString();

                newRow = tbl.NewFieldsDataRow();
                newRow.BeginEdit();

                // A heading line takes the composite code with "**" as its category part, which
                // OutExcel and SetKoumoku recognise as a heading. The filled row is added and a
                // fresh one started, so the category line below is still written.
                if (AppLib.ObjectToNYUSHUKBN(nyuShuType) == AppLib.NYUSHUKBN.NYUKIN && !f_keiJyo)
                {
                    newRow.DispName = "［経常収入］";
                    newRow.BunruiCode = shikinBunrui.GetCode(nyuShuType, keijoZaimuKbn, "**");
                    newRow.SortKey = sortkey++;
                    newRow.EndEdit();

                    tbl.AddFieldsDataRow(newRow);

                    newRow = tbl.NewFieldsDataRow();
                    newRow.BeginEdit();

                    f_keiJyo = true;
                }

                // 経常支出
                if (AppLib.ObjectToNYUSHUKBN(dr["NyushuType"]) == AppLib.NYUSHUKBN.SYUKIN && !f_keiSyu)
                {
                    newRow.BunruiCode = "    ";
                    newRow.SortKey = sortkey++;
                    newRow.EndEdit();
                    tbl.AddFieldsDataRow(newRow);

                    newRow = tbl.NewFieldsDataRow();
                    newRow.BeginEdit();
                    newRow.DispName = "［経常支出］";
                    newRow.BunruiCode = shikinBunrui.GetCode(nyuShuType, keijoZaimuKbn, "**");
                    newRow.SortKey = sortkey++;
                    newRow.EndEdit();
                    tbl.AddFieldsDataRow(newRow);

                    newRow = tbl.NewFieldsDataRow();
                    newRow.BeginEdit();

                    f_keiSyu = true;
                }

                // Each category line gets its composite code from GetCode, and OutExcel matches
                // month data against this exact string.
                newRow.BunruiCode = shikinBunrui.GetCode(nyuShuType, keijoZaimuKbn, BunruiCode);
                newRow.DispName = dr["ReportName"].ToString();
                newRow.SortKey = sortkey++;
                newRow.EndEdit();
                tbl.AddFieldsDataRow(newRow);
            }

            // 小計
            newRow = tbl.NewFieldsDataRow();
            newRow.BeginEdit();

            newRow.BunruiCode = "    ";
            newRow.SortKey = sortkey++;
            newRow.EndEdit();
            tbl.AddFieldsDataRow(newRow);

            newRow = tbl.NewFieldsDataRow();
            newRow.BeginEdit();

            // NyushuType NONE marks the balance line; OutExcel writes into it income minus expense
            // since the previous balance line, e.g. 500 in and 300 out give 200.
            newRow.BunruiCode = shikinBunrui.GetCode(
                System.Convert.ToInt32(AppLib.NYUSHUKBN.NONE),
                System.Convert.ToInt32(AppLib.KEIJOZAIMU.KEIJO),
                "**");

            newRow.DispName = "経常収支過不足(A)";
            newRow.SortKey = sortkey++;
            newRow.EndEdit();
            tbl.AddFieldsDataRow(newRow);

            // 財務収入
            f_keiJyo = false;
            // The 財務 section repeats the same layout and continues the SortKey sequence.
            f_keiSyu = false;

            dv.RowFilter = ("KeijoZaimuKbn='" + System.Convert.ToInt32(AppLib.KEIJOZAIMU.ZAIMU).ToString() + "'");
            dv.Sort = "KeijoZaimuKbn,NyushuType,BunruiCode";

            foreach (DataRowView dr in dv)
            {
                int nyuShuType = GmdLib.ObjectToInt(dr["NyushuType"]);
                int keijoZaimuKbn = GmdLib.ObjectToInt(dr["KeijoZaimuKbn"]);
                string BunruiCode = dr["BunruiCode"].ToString();

                newRow = tbl.NewFieldsDataRow();
                newRow.BeginEdit();

                if (AppLib.ObjectToNYUSHUKBN(nyuShuType) == AppLib.NYUSHUKBN.NYUKIN && !f_keiJyo)
                {
                    newRow.DispName = "［財務収入］";
                    newRow.BunruiCode = shikinBunrui.GetCode(nyuShuType, keijoZaimuKbn, "**");
                    newRow.SortKey = sortkey++;
                    newRow.EndEdit();

                    tbl.AddFieldsDataRow(newRow);

                    newRow = tbl.NewFieldsDataRow();
                    newRow.BeginEdit();

                    f_keiJyo = true;
                }

                // 財務支出
                if (AppLib.ObjectToNYUSHUKBN(dr["NyushuType"]) == AppLib.NYUSHUKBN.SYUKIN && !f_keiSyu)
                {
                    newRow.BunruiCode = "    ";
                    newRow.SortKey = sortkey++;
                    newRow.EndEdit();
                    tbl.AddFieldsDataRow(newRow);

                    newRow = tbl.NewFieldsDataRow();
                    newRow.BeginEdit();

                    newRow.DispName = "［財務支出］";
                    newRow.BunruiCode = shikinBunrui.GetCode(nyuShuType, keijoZaimuKbn, "**");
                    newRow.SortKey = sortkey++;
                    newRow.EndEdit();
                    tbl.AddFieldsDataRow(newRow);

                    newRow = tbl.NewFieldsDataRow();
                    newRow.BeginEdit();

                    f_keiSyu = true;
                }

                newRow.BunruiCode = shikinBunrui.GetCode(nyuShuType, keijoZaimuKbn, BunruiCode);
                newRow.DispName = dr["ReportName"].ToString();
                newRow.SortKey = sortkey++;
                newRow.EndEdit();
                tbl.AddFieldsDataRow(newRow);
            }

            // 小計
            newRow = tbl.NewFieldsDataRow();
            newRow.BeginEdit();

            newRow.BunruiCode = "    ";
            newRow.SortKey = sortkey++;
            newRow.EndEdit();
            tbl.AddFieldsDataRow(newRow);

            newRow = tbl.NewFieldsDataRow();
            newRow.BeginEdit();

            newRow.BunruiCode = shikinBunrui.GetCode(
                System.Convert.ToInt32(AppLib.NYUSHUKBN.NONE),
                System.Convert.ToInt32(AppLib.KEIJOZAIMU.ZAIMU),
                "**");

            newRow.DispName = "財務収支過不足(B)";
            newRow.SortKey = sortkey++;
            newRow.EndEdit();
            tbl.AddFieldsDataRow(newRow);

            // Copies the rows into a clone ordered by SortKey. SetKoumoku and OutExcel walk the
            // table row by row, and their row counter and running totals depend on that order.
            rpt0060Ds.FieldsDataDataTable tblClone = (rpt0060Ds.FieldsDataDataTable)tbl.Clone();
            DataView dvSort = new DataView(tbl);
            dvSort.Sort = "SortKey";

            foreach (DataRowView dvRow in dvSort)
            {
                tblClone.ImportRow(dvRow.Row);
            }

            _rptDs.Tables.Add(tblClone);

            return true;
        }

        /// <summary>
        /// Totals one month into DAT_yyyyMM, with one row per category code and amounts summed, and
        /// SUM_yyyyMM, with one row holding the net flow, opening balance and closing balance. Only
        /// ever returns true; exceptions reach the catch in OutRpt0060.
        /// </summary>
        private bool GetRptData(DateTime targetDay)
        {
            bool f_new = false;
            string targetYm = targetDay.ToString("yyyyMM");
            decimal monthstart = 0;
            decimal heijitugoukei = 0;

            CashInOutController nyuCtrl = new CashInOutController();

            NYUSHUD_TRNDataTable tbl = nyuCtrl.GetNyushuDetail(targetYm);

            rpt0060Ds.ReportDataDataTable tblDetail = new rpt0060Ds.ReportDataDataTable();
            rpt0060Ds.ReportDataRow tblRow = null;
            tblDetail.TableName = TBLDATA + targetYm;

            foreach (NYUSHUD_TRNRow dr in tbl)
            {
                // A STARTZAN row supplies the opening balance from its NyukinGaku and adds to no
                // category; rows with an empty code are dropped.
                if (AppLib.ObjectToDATATYPE(dr.DataType) == AppLib.DATATYPE.STARTZAN)
                {
                    monthstart = dr.NyukinGaku;
                    continue;
                }
                else if (dr.BunruiCode == "")
                {
                    continue;
                }

                // Looking up by code merges rows that share a code, so repeated transactions in
                // one category add up in a single row. OutExcel finds them only where the code
                // equals a line code built in GetKoumoku.
                tblRow = tblDetail.FindByBunruiCode(dr.BunruiCode);

                if (tblRow == null)
                {
                    tblRow = tblDetail.NewReportDataRow();
                    f_new = true;
                }
                else
                {
                    f_new = false;
                }

                tblRow.BeginEdit();

                // Kingaku keeps income and expense as positive amounts, while heijitugoukei adds
                // income and subtracts expense. A row of any other kind still gets a table row,
                // with nothing added.
                switch (AppLib.ObjectToNYUSHUKBN(dr.NyuShuKbn))
                {
                    case AppLib.NYUSHUKBN.NYUKIN:
                        tblRow.Kingaku += dr.NyukinGaku;
                        heijitugoukei += dr.NyukinGaku;
                        break;
                    case AppLib.NYUSHUKBN.SYUKIN:
                        tblRow.Kingaku += dr.ShukinGaku;
                        heijitugoukei -= dr.ShukinGaku;
                        break;
                }

                tblRow.BunruiCode = dr.BunruiCode;
                tblRow.EndEdit();

                if (f_new)
                {
                    tblDetail.AddReportDataRow(tblRow);
                }
            }

            rpt0060Ds.SumDataDataTable tblSum = new rpt0060Ds.SumDataDataTable();
            rpt0060Ds.SumDataRow tblSumRow = null;
            tblSum.TableName = TBLSUM + targetYm;

            nyuCtrl.GetNyushuHead(targetYm);

            tblSumRow = tblSum.NewSumDataRow();
            tblSumRow.BeginEdit();
            tblSumRow.Goukei = heijitugoukei;

            // A nonzero STARTZAN amount wins. Otherwise the balance saved for the previous month
            // is used, so an opening row of exactly 0 also falls back.
            if (monthstart != 0)
            {
                tblSumRow.MonStGaku = monthstart;
            }
            else
            {
                tblSumRow.MonStGaku = nyuCtrl.GetZandaka(targetDay.AddMonths(-1).ToString("yyyyMM"));
                // decimal.MinValue は残高が保存されていない月なので 0 とする
                if (decimal.MinValue.Equals(tblSumRow.MonStGaku)) tblSumRow.MonStGaku = 0;
            }

            // Closing balance is opening plus net: opening 1,000,000 with 300,000 in and 200,000
            // out gives Goukei 100,000 and MonEdGaku 1,100,000.
            tblSumRow.MonEdGaku = heijitugoukei + tblSumRow.MonStGaku;

            tblSumRow.EndEdit();
            tblSum.AddSumDataRow(tblSumRow);

            // Both tables are named with targetYm so that OutExcel can fetch them for the same
            // month.
            _rptDs.Tables.Add(tblDetail);
            _rptDs.Tables.Add(tblSum);

            return true;
        }

        /// <summary>
        /// Supplies the user name printed in the page header.
        /// </summary>
        private string GetUsrName()
        {
            UserCtrl userCtrl = new UserCtrl();
            return userCtrl.UserName;
        }


        /// <summary>
        /// Writes one month into the column COL_START + 6*cnt (cnt 2 gives column 24). For the first
        /// month (cnt 0) it first calls SetKoumoku to insert one sheet row per field row; later months reuse them.
        /// </summary>
        private bool OutExcel(int cnt, DateTime targetdt)
        {
            Excel.Range range = null;
            ShikinBunrui shikinBunrui = new ShikinBunrui();

            // i stays 6 for the line rows, so a line with SortKey 3 goes to row 9; it is later
            // reused for the summary row.
            int i = ROW_START;
            int col = COL_START + (COLS_DATA * cnt);
            decimal heijitugoukei = 0;
            decimal keijyozaimu = 0;
            decimal kingaku = 0;
            string targetYm = targetdt.ToString("yyyyMM");

            rpt0060Ds.FieldsDataDataTable tblField = (rpt0060Ds.FieldsDataDataTable)_rptDs.Tables[TBLFILD];
            rpt0060Ds.ReportDataDataTable tblDetail = (rpt0060Ds.ReportDataDataTable)_rptDs.Tables[TBLDATA + targetYm];
            rpt0060Ds.SumDataDataTable tblSum = (rpt0060Ds.SumDataDataTable)_rptDs.Tables[TBLSUM + targetYm];

            // Rows are inserted only on the first month; later months write into the rows it
            // created.
            if (0 == cnt)
            {
                SetKoumoku(tblField);
            }

            // The month label goes in the first column of this month's block, on the NENGETU
            // range's row.
            range = objsheet.get_Range(RNG_NENGETU);

            objsheet.Cells[range.Row, col] = targetdt.ToString("yyyy年MM月");

            // Walks the lines in table order with two running totals. heijitugoukei sums amounts
            // since the last blank line; keijyozaimu holds income minus expense since the last
            // balance line.
            foreach (rpt0060Ds.FieldsDataRow dr in tblField)
            {
                shikinBunrui.GetKeijoZaimuKbn(dr.BunruiCode);
                string nyuShuType = shikinBunrui.GetNyushuType(dr.BunruiCode);
                string bunruiCode = shikinBunrui.GetBunruiCode(dr.BunruiCode);

                kingaku = 0;

                // A blank line writes the group subtotal and resets it: income lines of 300 and
                // 200 give 500 on the blank line before the expense heading.
                if (dr.BunruiCode.Trim().Length == 0)
                {
                    objsheet.Cells[i + dr.SortKey, col] = heijitugoukei;
                    heijitugoukei = 0;
                    continue;
                }
                else if (AppLib.ObjectToNYUSHUKBN(nyuShuType) == AppLib.NYUSHUKBN.NONE)
                {
                    objsheet.Cells[i + dr.SortKey, col] = keijyozaimu;
                    keijyozaimu = 0;
                    continue;
                }
                else if (bunruiCode == "**")
                {
                    continue;
                }

                // A category with no transactions this month shows 0.
                rpt0060Ds.ReportDataRow drCrr = tblDetail.FindByBunruiCode(dr.BunruiCode);
                if (drCrr != null)
                {
                    kingaku = drCrr.Kingaku;
                }

                objsheet.Cells[i + dr.SortKey, col] = kingaku;
                heijitugoukei += kingaku;

                // Only income and expense types change the balance; any other type counts toward
                // the subtotal only.
                if (AppLib.ObjectToNYUSHUKBN(nyuShuType) == AppLib.NYUSHUKBN.NYUKIN)
                {
                    keijyozaimu += kingaku;
                }
                else if (AppLib.ObjectToNYUSHUKBN(nyuShuType) == AppLib.NYUSHUKBN.SYUKIN)
                {
                    keijyozaimu -= kingaku;
                }
            }

            // GetRptData always adds exactly one row to the SUM table.
            rpt0060Ds.SumDataRow SumDr = tblSum[0];

            // Net flow, opening balance and closing balance go on three consecutive rows from the
            // SUMMARY range, whose row already reflects the inserted lines.
            range = objsheet.get_Range(RNG_SUMMARY);
            i = range.Row;

            objsheet.Cells[i, col] = SumDr.Goukei;
            objsheet.Cells[i + 1, col] = SumDr.MonStGaku;
            objsheet.Cells[i + 2, col] = SumDr.MonEdGaku;

            // コピーを解除する
            objapp.CutCopyMode = 0;

            // 後始末
            SelroVo.MelsaNix.Common.RangeClose(ref range);

            return true;
        }

        /// <summary>
        /// Inserts one sheet row per line from row 6 down, by copying a template row and inserting
        /// it. A blank code uses SYOKEI, type NONE uses SUMLBL with its label in column 1, a "**"
        /// code uses TITLE with its label in column 1, and any other code uses KOUMOKU with its
        /// label in column 2.
        /// </summary>
        private void SetKoumoku(rpt0060Ds.FieldsDataDataTable tbl)
        {
            Excel.Range range = null;
            Excel.Range rangebase = null;
            string insertrei = "";

            // Starts one below ROW_START because it is incremented before use, so the nth line
            // (from 0) lands at row 6 + n, matching 6 + SortKey in OutExcel.
            int i = 5;
            ShikinBunrui shikinBunrui = new ShikinBunrui();

            foreach (rpt0060Ds.FieldsDataRow dr in tbl)
            {
                // 前の行の範囲を解放してから取り直す
                SelroVo.MelsaNix.Common.RangeClose(ref range);
                SelroVo.MelsaNix.Common.RangeClose(ref rangebase);
                i++;
                shikinBunrui.GetKeijoZaimuKbn(dr.BunruiCode);
                string nyuShuType = shikinBunrui.GetNyushuType(dr.BunruiCode);
                string bunruiCode = shikinBunrui.GetBunruiCode(dr.BunruiCode);

                // The tests run in the same order as in OutExcel, so each line's row type and its
                // amount rule agree.
                if (dr.BunruiCode.Trim().Length == 0)
                {
                    rangebase = objsheet.get_Range(RNG_SYOKEI);
                    insertrei = i.ToString() + ":" + i.ToString();
                    range = objsheet.get_Range(insertrei);

                    // Copy then Insert puts a copy of the template row at row i and pushes rows
                    // down. The named template ranges move with them, so they are fetched again on
                    // each pass.
                    rangebase.Copy();
                    range.Insert();
                }
                else if (AppLib.ObjectToNYUSHUKBN(nyuShuType) == AppLib.NYUSHUKBN.NONE)
                {
                    rangebase = objsheet.get_Range(RNG_SUMLBL);
                    insertrei = i.ToString() + ":" + i.ToString();
                    range = objsheet.get_Range(insertrei);

                    rangebase.Copy();
                    range.Insert();

                    objsheet.Cells[i, COL_SUMLBL] = dr.DispName;
                    continue;
                }
                else if (bunruiCode == "**")
                {
                    rangebase = objsheet.get_Range(RNG_TITLE);
                    insertrei = i.ToString() + ":" + i.ToString();
                    range = objsheet.get_Range(insertrei);

                    rangebase.Copy();
                    range.Insert();

                    objsheet.Cells[i, COL_TITLE] = dr.DispName;
                }
                else
                {
                    rangebase = objsheet.get_Range(RNG_KOUMOKU);
                    insertrei = i.ToString() + ":" + i.ToString();
                    range = objsheet.get_Range(insertrei);

                    rangebase.Copy();
                    range.Insert();

                    objsheet.Cells[i, COL_KOUMOKU] = dr.DispName;
                }
            }

            // 後始末
            SelroVo.MelsaNix.Common.RangeClose(ref range);
            SelroVo.MelsaNix.Common.RangeClose(ref rangebase);
        }

        /// <summary>
        /// Removes the four template rows once all months are written, shifting the rows below up.
        /// Then, when there are few months, it deletes the unused month columns; meicnt is the last
        /// month's index.
        /// </summary>
        private void DelCell(int meicnt)
        {
            Excel.Range range = null;
            Excel.Range range2 = null;
            int i = 0;

            // タイトルを削除
            range = objsheet.get_Range(RNG_TITLE);
            range.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);

            // 科目を削除
            range = objsheet.get_Range(RNG_KOUMOKU);
            range.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);

            // 小計名を削除
            range = objsheet.get_Range(RNG_SUMLBL);
            range.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);

            // 小計を削除
            range = objsheet.get_Range(RNG_SYOKEI);
            range.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);

            // Months with index 6 or more start at column 48. If the last index is below 6 (six
            // months or fewer), columns 48 to 83 are deleted: three months give meicnt 2 and
            // delete them, seven months give 6 and keep them.
            if (MEISU_PAGE > meicnt)
            {
                // 48 is COL_START + COLS_DATA × MEISU_PAGE, i.e. 12 + 6 × 6.
                i = 48;

                range = (Excel.Range)objsheet.Columns[i];
                range2 = (Excel.Range)objsheet.Columns[COL_END];
                range = objsheet.Range[range, range2];
                range.Delete(Excel.XlDeleteShiftDirection.xlShiftToLeft);
            }

            // 後始末
            SelroVo.MelsaNix.Common.RangeClose(ref range);
            SelroVo.MelsaNix.Common.RangeClose(ref range2);
        }

    }
}

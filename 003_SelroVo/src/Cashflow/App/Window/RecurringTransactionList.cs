/*
 * Shows the stored recurring income/expense entries in a read-only grid and lets the user choose
 * one for the caller. On load, the controls are disabled, the grid is rebuilt, the entries are
 * fetched from CycleCtrl into a DataView, and each row of the sorted view becomes one grid row
 * with display text for the day, months, account, cash-flow item and period. The grid's row order
 * is the DataView's row order, and selection depends on this. Select copies the chosen row into
 * _target, which the caller reads through GetCycleData, and closes with OK. Close resets _target
 * and closes with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.App.Control;
using SelroVo.Ixnelia.DFCtrl.IOTable;
using SelroVo.Ixnelia.DFCtrl;

namespace SelroVo.Cashflow.App.Window {
    /// <summary>
    /// くりかえす入出金一覧
    /// </summary>
    partial class RecurringTransactionList : frmBaseChild {
        #region 定数定義
        /// <summary>
        /// These constants are both the grid's column positions and the slots GridAreaInit fills in
        /// its column array, so each value from 0 to 9 must be used exactly once.
        /// </summary>
        const int COL_DATESTR = 0;          // 日にち
        const int COL_TORISTR = 1;          // 取引先
        const int COL_NAIYSTR = 2;          // 摘要
        const int COL_KOUZANM = 3;          // 口座
        const int COL_KINGAKU = 4;          // 金額
        const int COL_NYSHUNM = 5;          // 入出
        const int COL_TUKISTR = 6;          // 繰り返し月
        const int COL_KIKANDT = 7;          // 繰り返し期間
        const int COL_MEMOSTR = 8;          // メモ
        const int COL_SIKINNM = 9;          // 資金繰項目
        /// <summary>
        /// Holds the highest column index, not the column count: GridAreaInit sizes its array to
        /// COLSCOUNT + 1, which gives 10 columns.
        /// </summary>
        const int COLSCOUNT = 9;            // 1行に含まれる項目数
        /// <summary>
        /// Prefix for grid column names, so the columns are named COL_0 through COL_9.
        /// </summary>
        const string COLNM = "COL_";
        #endregion

        #region メンバ変数
        /// <summary>
        /// Reset by New() on load, on Close and before every fill, so the caller sees either a
        /// complete selected entry or a cleared one.
        /// </summary>
        CycleEntryForm.CycleData _target;   // 値渡しパラメータ
        /// <summary>
        /// Created empty in DispInitialize and given a copied table in GetData_CycleMst. After
        /// Display_Data sorts it, view index N is the entry shown in grid row N.
        /// </summary>
        DataView _cyclemstview;             // くりかえす入金MST
        CycleCtrl _cycleLib;                // くりかえす取得処理クラス
        AccountController _kozaLib;         // 口座名取得処理クラス
        ShikinBunrui _shikinLib;            // 資金繰項目名取得処理クラス
        #endregion

        #region Dispose関連
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 初期化
        public RecurringTransactionList() {
            InitializeComponent();
        }
        #endregion

        #region パラメータ・プロパティ
        /// <summary>
        /// Meaningful after the dialog closes: filled when it closes with OK and reset when it
        /// closes with Cancel.
        /// </summary>
        public CycleEntryForm.CycleData GetCycleData {
            get { return _target; }
        }
        #endregion

        #region フォームオープン処理
        private void RecurringTransactionList_Load(object sender, EventArgs e) {
            try {
                // The grid and Select stay disabled while loading, and also if loading fails,
                // because the early return below skips re-enabling them.
                SetDispControl(false);

                // Must run before GetData_CycleMst, which assigns a table to the DataView created
                // here.
                DispInitialize();       // 初期化処理

                // A false result means an error was already shown; an empty master returns true
                // and goes on to an empty display.
                if (! GetData_CycleMst()) { return; }   // くりかえす明細取得処理
                Display_Data();         // 表示処理

                // With zero rows, SetDispControl keeps the grid and Select disabled even though
                // true is passed.
                SetDispControl(true);
            } catch (Exception ex) {
                Log.SystemError(ex);
            }

            // Focus is set also after an exception (the catch above only logs it); the early
            // return skips this line.
            this.ActiveControl = this.dtgData;  // フォーカスをデータ一覧部に設定
        }
        #endregion

        #region ボタン押下処理
        /// <summary>
        /// 選択ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelect_Click(object sender, EventArgs e) {
            try {
                // 明細一覧未選択
                if (this.dtgData.CurrentRow == null) {
                    // %1 is replaced with the item name to build the warning text.
                    string msg = "%1が選択されていません。\n必ず選択してください。".Replace("%1", "くりかえす明細");

                    GmdLib.MessageBoxShow(msg, GmdLib.msgmode.EXCLAMATION);
                    return;
                }

                // The grid row index is also the DataView index, since Display_Data added rows in
                // the view's sort order.
                int idx = this.dtgData.CurrentRow.Index;
                SetProperty(idx);
                // DialogResult is set before Close so that the caller's ShowDialog returns OK and
                // GetCycleData holds the chosen entry.
                this.DialogResult = DialogResult.OK;
                this.Close();
            } catch (Exception ex) {
                Log.SystemError(ex);
            }
        }

        // 閉じるボタン押下処理
        private void btnEnd_Click(object sender, EventArgs e) {
            try {
                // Clears any earlier data so that a cancelled dialog hands back an empty
                // CycleData.
                _target.New();
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            } catch (Exception ex) {
                Log.SystemError(ex);
            }
        }
        #endregion

        #region 画面制御系メソッド
        /// <summary>
        /// 初期化処理
        /// </summary>
        private void DispInitialize() {

            // Rebuilds all columns, so the single designer column is replaced.
            GridAreaInit();               // グリッド部初期化
            _target.New();                // 画面パラメータ初期化
            _cyclemstview = new DataView();     // データビュー初期化
        }

        /// <summary>
        /// 画面コントロール設定
        /// </summary>
        /// <param name="enabled">有効(or 無効)</param>
        private void SetDispControl(bool enabled) {

            // 明細一覧件数は0件
            if (enabled && this.dtgData.RowCount == 0) {
                // Turns an enable request into disable when the grid is empty, so Select can never
                // run without a row.
                enabled = false;
            }

            this.dtgData.Enabled = enabled;
            this.btnSelect.Enabled = enabled;
            // Close stays enabled in every state, so the dialog can be dismissed after an empty or
            // failed load.
            this.btnEnd.Enabled = true;
        }
        #endregion

        #region 表示系処理
        /// <summary>
        /// グリッド部初期化
        /// </summary>
        void GridAreaInit() {

            DataGridViewColumn[] infoColumn = new DataGridViewColumn[1];

            this.dtgData.Columns.Clear();
            // Grows the array from 1 to 10 slots. Each slot is then filled by the constant index
            // of its column, so the assignment order below does not matter.
            Array.Resize(ref infoColumn, COLSCOUNT + 1);        // １行に表示される列数 + 日付

            DataGridViewTextBoxColumn dvTextColumn;
            int i = COL_DATESTR;

            // 日付
            dvTextColumn = new DataGridViewTextBoxColumn();
            dvTextColumn.HeaderText = "日にち";
            dvTextColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dvTextColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dvTextColumn.Width = 45;
            dvTextColumn.Visible = true;
            infoColumn[i] = dvTextColumn;

            // 入出
            i = COL_NYSHUNM;
            dvTextColumn = new DataGridViewTextBoxColumn();
            dvTextColumn.HeaderText = "入出";
            dvTextColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dvTextColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dvTextColumn.Width = 45;
            dvTextColumn.Visible = true;
            infoColumn[i] = dvTextColumn;

            // 繰り返し月
            i = COL_TUKISTR;
            dvTextColumn = new DataGridViewTextBoxColumn();
            dvTextColumn.HeaderText = "指定月";
            dvTextColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dvTextColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dvTextColumn.Width = 100;
            dvTextColumn.Visible = true;
            infoColumn[i] = dvTextColumn;

            // 繰り返し期間
            i = COL_KIKANDT;
            dvTextColumn = new DataGridViewTextBoxColumn();
            dvTextColumn.HeaderText = "くりかえす期間";
            dvTextColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dvTextColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dvTextColumn.Width = 150;
            dvTextColumn.Visible = true;
            infoColumn[i] = dvTextColumn;

            // 金額
            i = COL_KINGAKU;
            dvTextColumn = new DataGridViewTextBoxColumn();
            dvTextColumn.HeaderText = "金 額";
            dvTextColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dvTextColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dvTextColumn.Width = 63;
            dvTextColumn.Visible = true;
            infoColumn[i] = dvTextColumn;

            // 取引先
            i = COL_TORISTR;
            dvTextColumn = new DataGridViewTextBoxColumn();
            dvTextColumn.HeaderText = "取引先";
            dvTextColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dvTextColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dvTextColumn.Width = 100;
            dvTextColumn.Visible = true;
            infoColumn[i] = dvTextColumn;

            // 摘要
            i = COL_NAIYSTR;
            dvTextColumn = new DataGridViewTextBoxColumn();
            dvTextColumn.HeaderText = "内 容";
            dvTextColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dvTextColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dvTextColumn.Width = 100;
            dvTextColumn.Visible = true;
            infoColumn[i] = dvTextColumn;

            // 口座
            i = COL_KOUZANM;
            dvTextColumn = new DataGridViewTextBoxColumn();
            dvTextColumn.HeaderText = "口 座";
            dvTextColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dvTextColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dvTextColumn.Width = 100;
            dvTextColumn.Visible = true;
            infoColumn[i] = dvTextColumn;

            // メモ
            i = COL_MEMOSTR;
            dvTextColumn = new DataGridViewTextBoxColumn();
            dvTextColumn.HeaderText = "メ モ";
            dvTextColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dvTextColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dvTextColumn.Width = 140;
            dvTextColumn.Visible = true;
            infoColumn[i] = dvTextColumn;

            i = COL_SIKINNM;
            dvTextColumn = new DataGridViewTextBoxColumn();
            dvTextColumn.HeaderText = "資金繰り項目";
            dvTextColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dvTextColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dvTextColumn.Width = 120;
            dvTextColumn.Visible = true;
            infoColumn[i] = dvTextColumn;

            // This loop reads every slot, so any constant left without a column would stop
            // initialization here.
            for (int wki = 0; wki < infoColumn.Length; wki++) {
                infoColumn[wki].Name = COLNM + wki.ToString();
                // Sets MinimumWidth to the width given above, so the user cannot shrink a column
                // below it.
                infoColumn[wki].MinimumWidth = infoColumn[wki].Width;
            }

            this.dtgData.Columns.AddRange(infoColumn);
            // Leaves the grid empty until Display_Data adds rows.
            this.dtgData.RowCount = 0;

        }

        /// <summary>
        /// くりかえす入出金マスタ検索処理
        /// </summary>
        private bool GetData_CycleMst() {

            CYCLE_MSTDataTable wkdt;
            DataColumn dtCol;

            try {
                _cycleLib = new CycleCtrl();

                wkdt = _cycleLib.GetCycle();             // くりかえす入出金取得処理

                // An empty result shows an information message and still returns true. The
                // DataView then has no table, and Display_Data shows nothing.
                if (wkdt.Count == 0) {
                    string msg = "登録されている%1がありません。".Replace("%1", "くりかえす明細");
                    GmdLib.MessageBoxShow(msg, GmdLib.msgmode.INFORMATION);
                    return true;
                }

                // データビューに格納
                _cyclemstview.Table = wkdt.Copy();

                // Day項目が文字列型なので、ソートのために、Int型として取込みする項目を追加
                dtCol = new DataColumn();
                // The column is added to the copied table, so the table returned by GetCycle is
                // not changed. Its default of 0 applies until the loop below sets it.
                dtCol.ColumnName = "DayId";
                dtCol.DataType = typeof(int);
                dtCol.DefaultValue = 0;
                _cyclemstview.Table.Columns.Add(dtCol);

                // 格納されたテーブルのDayをInt型で再設定
                foreach(DataRowView dRow in _cyclemstview) {
                    dRow.BeginEdit();
                    // The integer copy sorts numerically: days 5, 10 and 99 come out as 5, 10, 99,
                    // where a text sort would give 10, 5, 99.
                    dRow["DayId"] = (int)dRow["Day"];
                    dRow.EndEdit();
                }
            } catch (Exception e) {
                // The exception message is put into the error text, and false makes the Load
                // handler stop before display.
                string errmg = "エラーが発生しました！！\n\n＜エラー内容＞\n%1".Replace("%1", e.Message);
                GmdLib.MessageBoxShow(errmg, GmdLib.msgmode.ERROR);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// 表示処理
        /// </summary>
        void Display_Data() {
            string sortStr;

            // Clearing the rows first lets a repeated call rebuild the grid instead of adding to
            // it.
            this.dtgData.RowCount = 0;

            if (_cyclemstview.Count == 0) { return; }

            // Entries are sorted by numeric day, then income/expense type, counterpart and
            // content. The grid rows, and therefore SetProperty's indexes, follow this order.
            sortStr = " DayId";     // ソート（DayIDを優先してソート）
            sortStr += ",NyushuKbn";
            sortStr += ",TorihikiSaki";
            sortStr += ",Naiyo";
            _cyclemstview.Sort = sortStr;

            // クラスの宣言
            _kozaLib = new AccountController();
            _shikinLib = new ShikinBunrui();
            
            int rNo;
            string strWk;

            foreach (DataRowView dr in _cyclemstview) {

                // Rows.Add returns the new row's index, which addresses the cells below.
                rNo = dtgData.Rows.Add();

                // Day99は月末表示
                if (GmdLib.ObjectToInt(dr["Day"]) == 99) {
                    // The stored day value 99 is shown as month-end text. Any other value is shown
                    // as stored.
                    strWk = "月末";
                } else {
                    strWk = dr["Day"].ToString();
                }
                this.dtgData[COL_DATESTR, rNo].Value = strWk;

                // 入金 or 出金
                strWk = "";
                switch (AppLib.ObjectToNYUSHUKBN(dr["NyushuKbn"])) {
                    case AppLib.NYUSHUKBN.NYUKIN:
                        strWk = "入金";
                        break;
                    case AppLib.NYUSHUKBN.SYUKIN:
                        strWk = "出金";
                        break;
                }
                this.dtgData[COL_NYSHUNM, rNo].Value = strWk;

                // くりかえし月
                strWk = "";
                // くり返し月の型（0:毎月、それ以外:月指定）
                if (GmdLib.ObjectToInt(dr["CycleType"]) == 0) {
                    strWk = "毎月";
                } else {
                    // For month-specified entries, the non-zero Month1 to Month12 flags are joined
                    // with "・". For example, flags set on 3 and 9 show as "3・9", and no flags show
                    // as an empty cell.
                    for (int wk = 1; wk < 13; wk++) {
                        string colNm = "Month" + wk.ToString();
                        if (GmdLib.ObjectToInt(dr[colNm]) != 0) {
                            if (strWk.Length > 0) { strWk += "・"; }
                            strWk += wk.ToString();
                        }
                    }
                }
                this.dtgData[COL_TUKISTR, rNo].Value = strWk;


                // 金額
                this.dtgData[COL_KINGAKU, rNo].Value = GmdLib.NumberToString(GmdLib.ObjectToDecimal(dr["Kingaku"]));
                
                // 取引先
                this.dtgData[COL_TORISTR, rNo].Value = dr["TorihikiSaki"].ToString();

                // 内容
                this.dtgData[COL_NAIYSTR, rNo].Value = dr["Naiyo"].ToString();

                // 口座
                // The account ID is shown as its display name; a missing ID is converted with
                // ObjectToInt before lookup.
                strWk = _kozaLib.GetDispName(GmdLib.ObjectToInt(dr["KozaID"]));
                this.dtgData[COL_KOUZANM, rNo].Value = strWk;

                // メモ
                this.dtgData[COL_MEMOSTR, rNo].Value = dr["Memo"].ToString();
                
                // 資金繰項目名
                // The cash-flow item code is shown as its name from ShikinBunrui.
                strWk = _shikinLib.GetWindowName(dr["BunruiCode"].ToString());
                this.dtgData[COL_SIKINNM, rNo].Value = strWk;
                
                // 繰り返し期間（平成年 or N年クリアのため、空文字に）
                strWk = "";
                // ※ボタン設定等で共通クラスにある NYear2Fmt, NCYear2Fmt が使えないため独自処理で対応
                DateTime pDt = DateTime.Parse(GmdLib.StrYmdToSlashStr(dr["CycleEnableFrom"].ToString() + "01"));
                // Both period ends are year-month strings. "01" is appended to make a full date,
                // so 202404 becomes 20240401 before conversion, and the date parsed from it prints
                // as 2024年04月.
                DateTime pDt2 = DateTime.Parse(GmdLib.StrYmdToSlashStr(dr["CycleEnableTo"].ToString() + "01"));
                strWk = pDt.ToString("yyyy年MM月");
                strWk += "～";
                strWk += pDt2.ToString("yyyy年MM月");
                
                this.dtgData[COL_KIKANDT, rNo].Value = strWk;
            }

            // Ends any edit before the grid is scrolled back to the first column.
            this.dtgData.EndEdit();
            this.dtgData.FirstDisplayedScrollingColumnIndex = COL_DATESTR;
            // VirtualMode is switched on and straight off again, leaving the grid in normal mode
            // after the fill.
            this.dtgData.VirtualMode = true;
            this.dtgData.VirtualMode = false;
        }

        /// <summary>
        /// 値渡し用変数に設定
        /// </summary>
        /// <param name="targetidx">明細一覧RowIndex</param>
        void SetProperty(int targetidx) {
            _target.New();
            // targetidx comes from the grid, so it indexes the sorted view and reaches the same
            // entry the user saw.
            DataRowView dr = _cyclemstview[targetidx];
            _target.NyuShuKbn = AppLib.ObjectToNYUSHUKBN(dr["NyushuKbn"]);
            _target.CycleId = GmdLib.ObjectToInt(dr["CycleID"]);    // くり返し明細ID
            _target.Day = GmdLib.ObjectToInt(dr["Day"]);            // 日にち
            _target.Torihiki = dr["TorihikiSaki"].ToString();       // 取引先
            _target.Naiyo = dr["Naiyo"].ToString();                 // 内容
            _target.KozaId = GmdLib.ObjectToInt(dr["KozaID"]);      // 口座
            // The account and cash-flow item names are read from the grid cells that Display_Data
            // filled, so the caller gets the same text that was shown.
            _target.KozaName = this.dtgData[COL_KOUZANM,targetidx].Value.ToString();
            _target.Kingaku = GmdLib.ObjectToDecimal(dr["Kingaku"]);// 金額
            _target.Memo = dr["Memo"].ToString();                   // メモ
            _target.SikinId = dr["BunruiCode"].ToString();          // 資金繰項目
            _target.SikinName = this.dtgData[COL_SIKINNM,targetidx].Value.ToString();
            _target.YukoYmFrom = dr["CycleEnableFrom"].ToString();  // 有効開始年月
            _target.YukoYmTo = dr["CycleEnableTo"].ToString();      // 有効終了年月
            string wk = "";
            // Only a stored value of exactly 1 sets a month flag. Month1 maps to Months[0], and so
            // on up to Month12 at Months[11].
            for (int i = 1; i < 13; i++) {
                wk = "Month" + i.ToString();
                if (GmdLib.ObjectToInt(dr[wk]) == 1) {
                    _target.Months[i - 1] = true;
                }
            }

            // Marks the data as taken from an existing entry, after New() reset it.
            _target.IsInsert = false;
        }
        #endregion
    }
}

/*
 * Edits the actual opening balance of each account for a month and writes it back to the cash
 * in/out ledger. Loading builds a work view (_simedata) from the month's account-ledger detail
 * rows. It holds one row per account with its computed balance, a copy of that balance as the
 * editable actual balance, and the month's planned transaction total; the grid shows the selected
 * month's rows from it. Grid edits are copied back into the work view before the month changes and
 * before saving. Saving asks for confirmation, rewrites each account's ledger row and the
 * month-closing total, updates the month header, then recalculates balances over the month range.
 * The _load flag keeps the grid and combo handlers idle while the code itself fills, refreshes or
 * saves.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SelroVo.Ixnelia.App.Business;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.App.Control;
using SelroVo.Ixnelia.App.Properties;
using SelroVo.Ixnelia.DFCtrl;
using SelroVo.Ixnelia.DFCtrl.IOTable;

namespace SelroVo.Cashflow.App.Window
{
    /// <summary>開始残高の修正</summary>
    internal class OpeningBalanceForm : frmBaseChild
    {
        // 各列
        private const int COL_DISPNM = 0;
        private const int COL_PLANKN = 1;
        private const int COL_INPGAK = 2;
        private const int COL_KOZAID = 3;
        private const int COL_YYYYMM = 4;
        private const int COL_TORI_P = 5;
        /// <summary>
        /// Prefix for column names: grid column n and work table column n are both named COL_ plus
        /// n, so COLNM + COL_KOZAID gives "COL_3" for filters and sorts, and an integer index on a
        /// work view row reaches the same column as that name.
        /// </summary>
        private const string COLNM   = "COL_";
        /// <summary>
        /// Number of grid columns built by GridAreaInit; DispSummary compares the grid's column
        /// count with it to tell whether these columns exist yet, since the grid starts with the
        /// single designer column.
        /// </summary>
        private const int COLCOUNT = 6;

        /// <summary>
        /// Months handled, first to last. DispInitialize, GetProcMsg, the save loop and the
        /// recalculation read the first and last elements as the range, and each save step receives
        /// the element before it as its prior month.
        /// </summary>
        private string[] _yyyymm;

        /// <summary>
        /// False while the code loads, rebuilds the grid or saves, true afterwards; the combo, cell
        /// formatting, cell begin-edit and current-cell handlers return at once while it is false,
        /// so filling the grid and selecting the first month trigger no totals, checks or edits.
        /// </summary>
        private bool _load;  // ﾛｰﾄﾞ済み（ﾛｰﾄﾞ時ｲﾍﾞﾝﾄ発生防止）

        /// <summary>
        /// Work view over the table built in GetData_Kouza, holding every loaded row with all
        /// values as text. Its RowFilter and Sort are shared state that several methods change, so
        /// each reader sets its own filter before reading.
        /// </summary>
        private DataView _simedata;

        private IContainer components = null;
        private Label lblMsg;
        private usrInfoLabel usrInfoLabel1;
        private usrGridView dtgData;
        private usrButton btnEntry;
        private Label lblSummary;
        private Label lblFldZengetu;
        private DataGridViewTextBoxColumn Column1;
        private Label label3;
        private Label label2;
        private usrButton btnEnd;
        private Label lblHeadWord;
        private usrComboBox cmbSyoriYM;
        private Label label1;

        /// <summary>開始残高の修正</summary>
        /// <param name="yyyymm">年月</param>
        public OpeningBalanceForm(string yyyymm)
        {
            // Wraps the single month in an array so the rest of the form can treat it as a range;
            // with one element the first and last month are the same and the save loop passes an
            // empty prior month.
            _yyyymm = new string[]{yyyymm};
            // ﾃﾞｻﾞｲﾅｻﾎﾟｰﾄ
            this.InitializeComponent();
        }
        
        //==========================================
        //===== イベント
        //==========================================
        /// <summary>ｲﾍﾞﾝﾄ ロード</summary>
        /// <param name="sender">send</param>
        /// <param name="e">EventArgs</param>
        private void OpeningBalanceForm_Load(object sender, EventArgs e)
        {
            // A failure while loading is logged by Log.SystemError, and the focus and edit setup
            // after the catch still runs.
            try
            {
                // Keeps the handlers idle while the data, combo and grid are built, so grid or
                // combo events raised during setup are ignored.
                _load = false;

                // データ取得
                this.GetData_Kouza(_yyyymm[0]);

                // 画面初期化
                this.DispInitialize();

                // エリア初期化
                this.GridAreaInit();

                // グリッドデータ作成
                string spyyyymm = this.cmbSyoriYM.SelectedValue.ToString();
                if (!this.GridReDisplay(spyyyymm)) return;
            }
            catch (Exception sys)
            {
                // E.Err ｼｽﾃﾑｴﾗｰ･･･ﾛｸﾞ出力＆ﾒｲﾝ画面終了
                Log.SystemError(sys);
            }
            // フォーカスを年月へ移動、完了
            this.ActiveControl = this.cmbSyoriYM;
            this.Show();
            // With rows present, the first account's actual balance cell is made current and put
            // into edit; CurrentCellChanged does nothing here because _load is still false, hence
            // the explicit BeginEdit.
            if (this.dtgData.RowCount > 0)
            {
                // 空行あり
                this.dtgData.CurrentCell = this.dtgData[COL_INPGAK, 0];
                this.dtgData.BeginEdit(true);
            }
            // From here on the handlers react to the user's actions.
            _load = true;
        }
        /// <summary>ｲﾍﾞﾝﾄ 処理年月の値が変わった時</summary>
        /// <param name="sender">send</param>
        /// <param name="e">EventArgs</param>
        private void cmbSyoriYM_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores changes raised during load, while the grid is being rebuilt or while
                // saving.
                if (!_load) return;
                if (this.cmbSyoriYM.Text.Trim().Length == 0) return;
                // An empty grid has nothing to carry over. Otherwise the total is refreshed, zero
                // balances confirmed and grid edits copied into _simedata before the rebuild,
                // because GridReDisplay clears the grid rows and any edit not copied would be
                // lost.
                if (this.dtgData.RowCount == 0) return;
                
                // 合計表示
                this.DispSummary();

                // 入力ﾁｪｯｸ
                if (!this.InputCheckResult()) return;

                // 一応画面情報を保存
                this.SetViewData();

                // Silences the cell handlers while rows are removed and re-added; the finally
                // block sets it back even if the rebuild throws.
                _load = false;

                // グリッドデータ作成
                string spyyyymm = this.cmbSyoriYM.SelectedValue.ToString();
                if (this.GridReDisplay(spyyyymm))
                {
                    // フォーカスを年月へ移動、完了
                    this.Show();
                    // Puts the first account's actual balance cell of the newly shown month into
                    // edit.
                    this.dtgData.CurrentCell = this.dtgData[COL_INPGAK, 0];
                    this.dtgData.BeginEdit(true);
                }
            }
            catch (Exception sys)
            {
                // E.Err ｼｽﾃﾑｴﾗｰ･･･ﾛｸﾞ出力＆ﾒｲﾝ画面終了
                Log.SystemError(sys);
            }
            finally
            {
                // Restores event handling whether the check returned early, the rebuild succeeded
                // or it threw.
                _load = true;
            }
        }
        /// <summary>ｲﾍﾞﾝﾄ 保存ボタンが押された時</summary>
        /// <param name="sender">send</param>
        /// <param name="e">EventArgs</param>
        private void btnEntry_Click(object sender, EventArgs e)
        {
            // Runs in a fixed order: refresh the total, confirm zero balances, copy grid edits
            // into _simedata (the save reads only the work view), confirm the per-month totals,
            // save each month, recalculate, then close with OK.
            try
            {
                // 合計表示
                this.DispSummary();

                // 入力ﾁｪｯｸ
                if (!this.InputCheckResult()) return;

                // 一応画面情報を保存
                this.SetViewData();

                // 確認
                if (GmdLib.MessageBoxShow(
                                this.GetProcMsg(),
                                GmdLib.msgmode.QUESTION,
                                MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;

                // ｲﾍﾞﾝﾄａｌｌ無視
                this._load = false;

                //************************************
                //***** 処理
                // 現在の日付を保存
                AppLib.GetSysdate();
                                
                // Prior month handed to each save step: empty for the first month, which makes
                // DataSave_Nyushu_Plan skip carrying a prior actual balance forward. For months A
                // then B, A is saved with "" and B with A.
                string zenYYYYMM_TRN="";
                // 年月順に繰り返し処理を実行
                for (int i = 0; i < this._yyyymm.Length; i++)
                {
                    // 保存処理
                    if (!this.DataSave_Nyushu_Plan(_yyyymm[i], zenYYYYMM_TRN)) return;

                    // 前月を保存
                    zenYYYYMM_TRN = _yyyymm[i];
                }

                // 資金推移を再計算
                if (!this.DataSave_NyushuReCalc()) return;

                // ｸﾛｰｽﾞ
                this.DialogResult = DialogResult.OK;
                // DialogResult OK makes FormClosing skip its unfinished-work question. A failed
                // month save or recalculation returns before this, so the form stays open.
                this.Close();
            }
            catch (Exception sys)
            {
                // E.Err ｼｽﾃﾑｴﾗｰ･･･ﾛｸﾞ出力＆ﾒｲﾝ画面終了
                Log.SystemError(sys);
            }
            finally
            {
                // Handlers resume whether the save succeeded, stopped at a question or threw.
                this._load = true;
            }
        }
        /// <summary>ｲﾍﾞﾝﾄ 処理終了ﾎﾞﾀﾝが押された時</summary>
        /// <param name="sender">send</param>
        /// <param name="e">EventArgs</param>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            try
            {
                // 合計表示
                this.DispSummary();

                // クローズ処理
                this.DialogResult = DialogResult.Cancel;
                // Closing with Cancel makes FormClosing ask whether to leave without saving;
                // answering No there cancels the close.
                this.Close();
            }
            catch (Exception sys)
            {
                // E.Err ｼｽﾃﾑｴﾗｰ･･･ﾛｸﾞ出力＆ﾒｲﾝ画面終了
                Log.SystemError(sys);
            }
        }
        /// <summary>ｲﾍﾞﾝﾄ 画面クローズの時の確認</summary>
        /// <param name="sender">send</param>
        /// <param name="e">EventArgs</param>
        private void OpeningBalanceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //---------------------------------
                //  未処理ﾁｪｯｸ
                if (this.DialogResult != DialogResult.OK)
                {
                    // Any close that is not a completed save, the window's own close box included,
                    // asks first; %1 becomes the month caption from lblMsg and %2 the word for
                    // correction.
                    string msg = "%1の%2が完了していません。\n処理を行わずに、このまま続行しますか？";
                    msg = msg.Replace("%1", this.lblMsg.Text);
                    msg = msg.Replace("%2", "修正");
                    DialogResult dlgRet = GmdLib.MessageBoxShow(msg,
                                                    GmdLib.msgmode.QUESTION,
                                                    MessageBoxDefaultButton.Button2);
                    if (dlgRet != DialogResult.Yes)
                    {
                        // Cancelling the close keeps the form open with its edits in place.
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (Exception sys)
            {
                // E.Err ｼｽﾃﾑｴﾗｰ･･･ﾛｸﾞ出力＆ﾒｲﾝ画面終了
                Log.SystemError(sys);
            }
        }
        /// <summary>ｲﾍﾞﾝﾄ セルの位置が変わったら</summary>
        /// <param name="sender">send</param>
        /// <param name="e">EventArgs</param>
        private void dtgData_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // Once loaded, reaching any cell starts editing it, so the balance cell opens for
                // input without an extra click.
                if (!this._load || this.dtgData.CurrentCell == null) return;

                // 編集状態
                this.dtgData.BeginEdit(true);
            }
            catch (Exception sys)
            {
                // E.Err ｼｽﾃﾑｴﾗｰ･･･ﾛｸﾞ出力＆ﾒｲﾝ画面終了
                Log.SystemError(sys);
            }
        }
        /// <summary>ｲﾍﾞﾝﾄ 表示時の値の書式変換</summary>
        /// <param name="sender">send</param>
        /// <param name="e">EventArgs</param>
        private void dtgData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Only the actual balance column is reformatted, and not while its cell is being
                // edited, so the editor keeps the plain number CellBeginEdit put there.
                if (!_load) return;
                if (e.ColumnIndex != COL_INPGAK) return;
                if (this.dtgData[e.ColumnIndex, e.RowIndex].IsInEditMode) return;

                // An empty cell is shown as 0; the total and the zero check read the stored value, which
                // ObjectToDecimal also turns into 0.
                if (e.Value.ToString().Length == 0)
                    e.Value = 0;
                // Only the displayed text changes; the cell keeps the value that was typed or
                // loaded.
                e.Value = GmdLib.NumberToString(GmdLib.ObjectToDecimal(e.Value));

                // Each formatting pass also refreshes the total, so it follows an edit as soon as
                // the edited cell is repainted.
                this.DispSummary();
            }
            catch (Exception sys)
            {
                // E.Err ｼｽﾃﾑｴﾗｰ･･･ﾛｸﾞ出力＆ﾒｲﾝ画面終了
                Log.SystemError(sys);
            }
        }
        /// <summary>ｲﾍﾞﾝﾄ 編集状態になる時の調整</summary>
        /// <param name="sender">send</param>
        /// <param name="e">EventArgs</param>
        private void dtgData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Before load finishes nothing is done; afterwards the total is refreshed on
                // entering any cell.
                if (!_load) return;

                // 合計表示
                this.DispSummary();

                // Only the actual balance column has its commas removed, so a stored "1,500,000"
                // becomes "1500000" in the editor, and that plain text is what SetViewData later
                // copies.
                if (e.ColumnIndex != COL_INPGAK) return;

                // ｶﾝﾏ除去
                this.dtgData[e.ColumnIndex, e.RowIndex].Value = this.dtgData[e.ColumnIndex, e.RowIndex].Value.ToString().Replace(",", string.Empty);
            }
            catch (Exception sys)
            {
                // E.Err ｼｽﾃﾑｴﾗｰ･･･ﾛｸﾞ出力＆ﾒｲﾝ画面終了
                Log.SystemError(sys);
            }
        }

        //==========================================
        //===== 画面処理
        //==========================================
        /// <summary>画面初期化</summary>
        private void DispInitialize()
        {
            // With a single month, from and to are the same month.
            string yyyymmFrom = _yyyymm[0];
            string yyyymmTo   = _yyyymm[_yyyymm.Length-1];

            // 表示を無効
            this.SetDispControl(false);
            
            this.lblSummary.Text = "0";

            //--------------------
            //  操作メッセージ
            string msg;
            DateTime dt;

            // 初月
            dt = DateTime.Parse(GmdLib.StrYmdToSlashStr(yyyymmFrom + "01"));
            // The month gets day 01 appended so it can be parsed as a date, then is shown as year
            // and month; this caption is reused in the confirm and closing messages.
            msg = dt.ToString("yyyy年MM月");
            // 複数月
            if (1 < _yyyymm.Length)
            {
                // A multi-month range appends the last month after a wave dash.
                msg += "～";
                dt = DateTime.Parse(GmdLib.StrYmdToSlashStr(yyyymmTo + "01"));
                msg += dt.ToString("yyyy年MM月");
            }
            msg += " Ｙｏｕ助ちゃん開始残高";
            this.lblMsg.Text = msg;

            this.lblHeadWord.Visible = false;
            
            //--------------------
            //  処理年月
            ComboCtrl.SetComboBox(ComboCtrl.ComboType.KIJUN, this.cmbSyoriYM, false, new string[] { yyyymmFrom, yyyymmTo });
            // Fills the combo with the month range and selects the first month, which the load
            // then reads as the grid's month.
            ComboCtrl.SelectCode(this.cmbSyoriYM, yyyymmFrom);

            // 表示を有効
            this.SetDispControl(true);
            return;
        }
        
        /// <summary>ｸﾞﾘｯﾄﾞｴﾘｱ全て初期化</summary>
        private void GridAreaInit()
        {
            DataGridViewColumn[] columns = new DataGridViewColumn[1];
            DataGridViewTextBoxColumn col;

            // Removes the designer column before the six data columns are added.
            this.dtgData.Columns.Clear();
            // Sized to COLCOUNT so each column sits at the index given by its COL_ constant.
            Array.Resize(ref columns, COLCOUNT);

            // 口座名
            int idx = COL_DISPNM;
            col = new DataGridViewTextBoxColumn();
            col.HeaderText = "口 座";
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col.Width = 130;
            col.Visible = true;
            columns[idx] = col;

            // 開始残高
            idx = COL_PLANKN;
            col = new DataGridViewTextBoxColumn();
            col.HeaderText = "開始残高";
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col.Width = 100;
            col.Visible = true;
            columns[idx] = col;

            // 実際の残高
            idx = COL_INPGAK;
            col = new DataGridViewTextBoxColumn();
            col.HeaderText = "実際の残高";
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col.Width = 100;
            col.Visible = true;
            columns[idx] = col;

            // デバック時以外は非表示
            bool debugVisible = AppLib.IsDebug();

            // 口座IDﾃﾞｰﾀ（非表示）
            idx = COL_KOZAID;
            col = new DataGridViewTextBoxColumn();
            col.HeaderText = "口座番号";
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Account ID, month and planned transaction total are carried in the grid for
            // SetViewData and the save, but are shown only when AppLib.IsDebug is true.
            col.Visible = debugVisible;
            columns[idx] = col;

            // 取引年月（非表示）
            idx = COL_YYYYMM;
            col = new DataGridViewTextBoxColumn();
            col.HeaderText = "年月";
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Visible = debugVisible;
            columns[idx] = col;

            // 取引額（非表示）
            idx = COL_TORI_P;
            col = new DataGridViewTextBoxColumn();
            col.HeaderText = "取引額(計画)";
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Visible = debugVisible;
            columns[idx] = col;

            // 共通設定
            for (int j = 0; j < columns.Length; j++)
            {
                // Names match the work table's columns, minimum width is locked to the set width,
                // and every column except the actual balance is read-only.
                columns[j].Name = COLNM + j.ToString();
                columns[j].MinimumWidth = columns[j].Width;
                if(j!=COL_INPGAK) columns[j].ReadOnly = true;
            }

            // ｸﾞﾘｯﾄﾞにｾｯﾄ
            this.dtgData.Columns.AddRange(columns);

            //ｸﾞﾘｯﾄﾞﾃﾞｻﾞｲﾝ
            this.dtgData.RowCount = 0;       // 空行
            // EditOnEnter together with CurrentCellChanged starts editing as soon as a cell is
            // reached.
            this.dtgData.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dtgData.ReadOnly = false;
        }

        /// <summary>画面制御を有効無効設定</summary>
        /// <param name="enabled">true:有効/false:無効</param>
        private void SetDispControl(bool enabled)
        {
            // 画面
            this.cmbSyoriYM.Enabled = enabled;
            // btnEnd is not touched, so closing stays possible while the rest is disabled.
            this.dtgData.Enabled = enabled;

            // ﾎﾞﾀﾝ
            this.btnEntry.Enabled  = enabled;
        }
        /// <summary>ｸﾞﾘｯﾄﾞ表示準備</summary>
        /// <param name="yyyymm">年月</param>
        /// <returns>false:異常終了</returns>
        private bool GridReDisplay(string yyyymm)
        {
            //---------- 推移表ここから ----------
            // 作業DataView整列 
            this.dtgData.RowCount = 0;       // グリッドクリア
            // Only the given month's rows are shown, ordered by account ID.
            this._simedata.RowFilter = "";
            this._simedata.RowFilter = COLNM + COL_YYYYMM + "='" + yyyymm + "'";
            this._simedata.Sort = COLNM + COL_KOZAID;

            int n, idx;
            DataRowView dv;
            // 行追加
            for (n = 0; n < this._simedata.Count; n++)
            {
                // Each work row becomes one grid row in the same column layout; the hidden account
                // ID and month are what SetViewData uses to find the work row again.
                idx = this.dtgData.Rows.Add();
                dv = this._simedata[n];
                // COL_DISPNM
                this.dtgData[COL_DISPNM, idx].Value = dv[COLNM + COL_DISPNM];
                // COL_INPGAK
                this.dtgData[COL_INPGAK, idx].Value = dv[COLNM + COL_INPGAK];
                // COL_KOZAID
                this.dtgData[COL_KOZAID, idx].Value = dv[COLNM + COL_KOZAID];
                // COL_PLANKN
                this.dtgData[COL_PLANKN, idx].Value = dv[COLNM + COL_PLANKN];
                // COL_YYYYMM
                this.dtgData[COL_YYYYMM, idx].Value = dv[COLNM + COL_YYYYMM];
                // COL_TORI_P
                this.dtgData[COL_TORI_P, idx].Value = dv[COLNM + COL_TORI_P];

                this.dtgData[COL_INPGAK, idx].ToolTipText = "実際の残高を入力してください";
            }

            // Scrolls back to the first column after the rebuild.
            this.dtgData.FirstDisplayedScrollingColumnIndex = 0;

            // 表示桁数調整
            this.dtgData.VirtualMode = true;
            this.dtgData.VirtualMode = false;

            // 合計表示
            this.DispSummary();

            return true;
            //---------- 推移表ここまで ----------
        }

        /// <summary>口座繰越作成</summary>
        /// <param name="yyyymm">年月</param>
        /// <returns>true:正常終了</returns>
        private bool GetDataViewSet(string yyyymm)
        {
            // Builds work rows from the account list with balances for the month rather than from
            // ledger rows: accounts for which AccountController.IsExist is false that month are
            // skipped, the carried-over balance becomes both the opening and the actual balance,
            // and the planned total is added.
            AccountController ctrlK;
            CashInOutController ctrlN;
            SystemDataCtrl ctrlSys;
            KOZA_MSTDataTable data;
            DataView msVi;
            try
            {
                ctrlK = new AccountController();
                ctrlN = new CashInOutController();
                ctrlSys = new SystemDataCtrl();
                
                // 締め日
                string syymd = ctrlSys.SystemUseYMD;
                DateTime dateShime = DateTime.Parse(GmdLib.StrYmdToSlashStr(syymd));
                string yyyymmShime = dateShime.ToString("yyyyMM");

                // 口座一覧
                data = ctrlK.GetKozaListMoreZan(yyyymm);
                ctrlN.GetNyushuDetail(yyyymm);
                Log.Nyusyu(Log.LogKbn.Reference, yyyymm);
                
                // No accounts means nothing is added and false is returned.
                if (data.Count == 0) return false;
                
                // 口座
                msVi = data.DefaultView;
                msVi.Sort = " KozaID";

                DataRowView dataRow;

                foreach (DataRowView dataRowMS in msVi)
                {
                    // 存在確認
                    if (!ctrlK.IsExist(GmdLib.ObjectToInt(dataRowMS["KozaID"]), yyyymm)) continue;
                    
                    // 格納
                    dataRow = this._simedata.AddNew();
                    // 口座名
                    dataRow[COLNM + COL_DISPNM] = dataRowMS["KozaDispName"];
                    // 口座番号
                    dataRow[COLNM + COL_KOZAID] = dataRowMS["KozaID"];
                    // 繰越残
                    dataRow[COLNM + COL_PLANKN] = GmdLib.NumberToString(GmdLib.ObjectToDecimal(dataRowMS["Zandaka"]));
                    // 実残高
                    dataRow[COLNM + COL_INPGAK] = dataRow[COLNM + COL_PLANKN];
                    dataRow[COLNM + COL_YYYYMM] = yyyymm;
                    // EndEdit commits the new row into the work table; the planned total is then
                    // written to the committed row.
                    dataRow.EndEdit();

                    // 取引
                    decimal torihiki = this.GetData_NyushuTorihiki_Plan(yyyymm, GmdLib.ObjectToInt(dataRowMS["KozaID"]));
                    dataRow[COLNM + COL_TORI_P] = GmdLib.NumberToString(torihiki);
                }
                    
                return true;
            }
            catch (Exception sys)
            {
                // An error is logged and shown with its message, then false is returned.
                Log.SystemError(sys);
                
                string ErrorMessageBoxtext = "エラーが発生しました！！\n\n＜エラー内容＞\n%1";
                ErrorMessageBoxtext = ErrorMessageBoxtext.Replace("%1", sys.Message);
                GmdLib.MessageBoxShow(ErrorMessageBoxtext, GmdLib.msgmode.ERROR);
            }

            // 異常終了
            return false;
        }
        
        /// <summary>計画取引合計算</summary>
        /// <param name="yyyymm">年月</param>
        /// <param name="kozaid">口座ID</param>
        /// <returns>計画取引の合計額（＋－両方）</returns>
        private decimal GetData_NyushuTorihiki_Plan(string yyyymm,int kozaid)
        {
            // Net planned movement of one account for the month. Month-closing, system balance,
            // account-ledger and repayment-source outflow rows are excluded, and of the rest only
            // rows naming the account as KozaID or SendKozaID are kept.
            decimal kei = 0;

            // 入出ﾃﾞｰﾀ
            CashInOutController ctrlN = new CashInOutController();
            // The month's detail is fetched again each time this is called, once per account.
            NYUSHUD_TRNDataTable dataN = ctrlN.GetNyushuDetail(yyyymm);
            
            // 繰越などを除いたデータを作成
            string rowF = "DataType<>'" + ((int)AppLib.DATATYPE.MONTH_SIMEBI).ToString() + "'"
                        + " AND DataType<>'" + ((int)AppLib.DATATYPE.SYSTEM_ZANDAKA).ToString() + "'"
                        + " AND DataType<>'" + ((int)AppLib.DATATYPE.KOUZACHO).ToString() + "'"
                        + " AND DataType<>'" + ((int)AppLib.DATATYPE.HENSAI_MOTO_SHUKIN).ToString() + "'"
                        + " AND (KozaID=" + kozaid.ToString()
                        + " OR SendKozaID=" + kozaid.ToString() + ")";
            // ToTable copies just the filtered rows, so the sums below see this account's rows
            // only.
            dataN.DefaultView.RowFilter = rowF;
            DataTable data = dataN.DefaultView.ToTable();

            // 入金額
            kei += GmdLib.ObjectToDecimal(
                        data.Compute("SUM(NyukinGaku)", "DataType<>'" + ((int)AppLib.DATATYPE.HENSAI_SAKI_NYUKIN).ToString() + "'"));
            // 出金額
            kei -= GmdLib.ObjectToDecimal(
                        data.Compute("SUM(ShukinGaku)", "DataType<>'" + ((int)AppLib.DATATYPE.HENSAI_SAKI_NYUKIN).ToString() + "'"));
            // 振替額
            kei -= GmdLib.ObjectToDecimal(
                        data.Compute("SUM(ShukinGaku)", "DataType='" + ((int)AppLib.DATATYPE.HENSAI_SAKI_NYUKIN).ToString() + "' AND KozaID=" + kozaid.ToString()));
            // Repayment-destination rows count as transfers: outflow where this account is KozaID,
            // inflow where it is the sender. Example: plain rows with inflow 50,000 and outflow
            // 20,000 plus such a row with KozaID = this account and outflow 10,000 give 50,000 −
            // 20,000 − 10,000 = 20,000.
            kei += GmdLib.ObjectToDecimal(
                        data.Compute("SUM(NyukinGaku)", "DataType='" + ((int)AppLib.DATATYPE.HENSAI_SAKI_NYUKIN).ToString() + "' AND SendKozaID=" + kozaid.ToString()));
            // Callers store the result as text in COL_5, and DataSave_Nyushu_Plan adds it to the
            // prior month's actual balance.
            return kei;
        }

        /// <summary>為推移明細作成</summary>
        /// <param name="yyyymm">年月</param>
        /// <returns>true:正常終了</returns>
        private bool GetDataViewSet_Nyushu(string yyyymm)
        {
            // Builds the work rows for a month from its account-ledger detail rows, one work row
            // per ledger row, in KozaID order.
            CashInOutController ctrlNyushu;
            AccountController ctrlKouza;
            NYUSHUD_TRNDataTable data;
            DataView msVi;

            try
            {
                ctrlNyushu = new CashInOutController();
                ctrlKouza = new AccountController();
                
                // 為推移残高
                data = ctrlNyushu.GetNyushuDetail(yyyymm);
                Log.Nyusyu(Log.LogKbn.Reference, yyyymm);

                // A month with no detail rows adds nothing and returns false, and the grid then
                // shows no rows.
                if (data.Count == 0) return false;
                
                // 口座

                msVi = data.DefaultView;
                // The filter on the fetched table's default view limits the loop to account-ledger
                // rows.
                msVi.RowFilter = "DataType='" + ((int)AppLib.DATATYPE.KOUZACHO).ToString() + "'";
                msVi.Sort = " KozaID";
                
                decimal kzan = 0;
                DataRowView dataRow;
                foreach (DataRowView dataRowMS in msVi)
                {
                    // 格納
                    dataRow = this._simedata.AddNew();

                    // 口座名
                    dataRow[COLNM + COL_DISPNM] = ctrlKouza.GetDispName(GmdLib.ObjectToInt(dataRowMS["KozaID"]));
                    
                    // 口座番号
                    dataRow[COLNM + COL_KOZAID] = dataRowMS["KozaID"];
                    
                    // 残高
                    kzan = 0;
                    // The signed balance is inflow minus outflow; a row with outflow 30,000 and no
                    // inflow gives −30,000, which the save writes back as outflow 30,000.
                    kzan += GmdLib.ObjectToDecimal(dataRowMS["NyukinGaku"]);
                    kzan -= GmdLib.ObjectToDecimal(dataRowMS["ShukinGaku"]);
                    dataRow[COLNM + COL_PLANKN] = GmdLib.NumberToString(kzan);
                    
                    // The actual balance starts equal to the computed one, so an untouched row
                    // saves its own value back.
                    dataRow[COLNM + COL_INPGAK] = dataRow[COLNM + COL_PLANKN];
                    dataRow[COLNM + COL_YYYYMM] = yyyymm;

                    // 取引
                    decimal torihiki = this.GetData_NyushuTorihiki_Plan(yyyymm, GmdLib.ObjectToInt(dataRowMS["KozaID"]));
                    dataRow[COLNM + COL_TORI_P] = GmdLib.NumberToString(torihiki);
                    
                    // All fields are set before EndEdit commits the row.
                    dataRow.EndEdit();
                }
                return true;
            }
            catch (Exception sys)
            {
                Log.SystemError(sys);
                
                string ErrorMessageBoxtext = "エラーが発生しました！！\n\n＜エラー内容＞\n%1";
                ErrorMessageBoxtext = ErrorMessageBoxtext.Replace("%1", sys.Message);
                GmdLib.MessageBoxShow(ErrorMessageBoxtext, GmdLib.msgmode.ERROR);
            }

            // 異常終了
            return false;
        }

        /// <summary>口座データ取得</summary>
        /// <param name="yyyymm">年月</param>
        /// <returns>true:正常終了</returns>
        private bool GetData_Kouza(string yyyymm)
        {
            // 作業ﾃｰﾌﾞﾙ作成
            DataTable worktable = new DataTable();
            // Seven untyped columns COL_0 to COL_6 cover every COL_ constant; untyped DataColumns
            // hold strings, so amounts are stored as formatted text and read back through
            // GmdLib.ObjectToDecimal.
            for (int i = 0; i < 7; i++)
                worktable.Columns.Add(COLNM + i.ToString());
            // _simedata is replaced here, so rows from any earlier load are dropped.
            this._simedata = new DataView(worktable);

            // 為推移明細作成
            this.GetDataViewSet_Nyushu(yyyymm);
            // Returns true whether or not any rows were found.
            return true;
        }

        /// <summary>現在画面のﾃﾞｰﾀを格納ｸﾗｽに格納</summary>
        /// <returns>true:正常終了</returns>
        private bool SetViewData()
        {
            // 画面の修正値でデータを更新
            for (int i = 0; i < this.dtgData.RowCount; i++)
            {
                this._simedata.RowFilter = "";
                // Finds the work row by the grid row's hidden account ID and month, then copies
                // the grid's actual balance into it.
                this._simedata.RowFilter = COLNM + COL_KOZAID + "=" + this.dtgData[COL_KOZAID, i].Value.ToString()
                                         + " AND " + COLNM + COL_YYYYMM + "='" + this.dtgData[COL_YYYYMM, i].Value.ToString() + "'";
                // A grid row with no matching work row is skipped.
                if (this._simedata.Count == 0) continue;
                this._simedata[0][COLNM + COL_INPGAK] = this.dtgData[COL_INPGAK, i].Value;
            }
            // The work view is left filtered on the last grid row's account and month; the readers
            // that follow set their own filters.
            return true;
        }

        /// <summary>合計を表示</summary>
        private void DispSummary()
        {
            decimal sum = 0;
            // Before GridAreaInit the grid holds only the designer column, so formatting and edit
            // events leave the total alone until then.
            if (this.dtgData.ColumnCount != COLCOUNT) return; // 列作成前は処理しない

            // Sums the grid's current actual balances rather than the work view, so the label
            // reflects edits not yet copied; for 100,000 and −30,000 it shows 70,000 formatted.
            for (int i = 0; i < this.dtgData.RowCount; i++)
                sum += GmdLib.ObjectToDecimal(this.dtgData[COL_INPGAK, i].Value);
            
            this.lblSummary.Text = GmdLib.NumberToString(sum);
            return;
        }

        /// <summary>合計を表示 内部ﾃﾞｰﾀ用</summary>
        /// <param name="yyyymm">年月</param>
        /// <returns>合計額</returns>
        private decimal DispSummary_Savedata(string yyyymm)
        {
            decimal sum = 0;
            this._simedata.RowFilter = "";
            this._simedata.RowFilter = COLNM + COL_YYYYMM + "='" + yyyymm + "'";
            for (int i = 0; i < this._simedata.Count; i++)
            {
                // The integer index 2 reaches COL_2, the actual balance, because work column n is
                // named COL_n. This sums what SetViewData copied, so it matches the grid only
                // after that copy.
                sum += GmdLib.ObjectToDecimal(this._simedata[i][COL_INPGAK]);
            }
            return sum;
        }

        /// <summary>入力ﾁｪｯｸ</summary>
        /// <returns>true:OK</returns>
        private bool InputCheckResult()
        {
            // ０円確認
            for (int i = 0; i < this.dtgData.RowCount; i++)
            {
                // Each zero balance asks separately, naming the account and its row counted from
                // 1; Yes moves on to the next row, so two zero rows mean two questions. No puts
                // that cell into edit and stops the whole action.
                decimal zan = GmdLib.ObjectToDecimal(this.dtgData[COL_INPGAK, i].Value);
                if (zan == 0)
                {
                    string msg = "＜";
                    msg += this.dtgData[COL_DISPNM, i].Value.ToString();
                    msg += "（" + (i + 1).ToString() + "行目）　実際の金額＞\n\n";
                    msg += "入力された金額が０円です。いいですか？";
                    DialogResult dlgRet = GmdLib.MessageBoxShow(msg, GmdLib.msgmode.QUESTION);
                    if (dlgRet != DialogResult.Yes)
                    {
                        // 編集状態
                        this.ActiveControl = this.dtgData;
                        this.dtgData.CurrentCell = this.dtgData[COL_INPGAK, i];
                        this.dtgData.BeginEdit(true);
                        return false;
                    }
                }
            }
            return true;
        }

        //==========================================
        //===== データ処理
        //==========================================
        /// <summary>処理確認のメッセージ作成</summary>
        /// <returns>メッセージ</returns>
        private string GetProcMsg()
        {
            // ﾒｯｾｰｼﾞを作成
            string msg = "%1の%2を行います。\n金額を確認してください\n\n%3\nこれでいいですか？";
            string result = "";

            // 各月
            for (int i = 0; i < _yyyymm.Length; i++)
            {
                DateTime dt;
                dt = DateTime.Parse(GmdLib.StrYmdToSlashStr(_yyyymm[i].ToString() + "01"));
                
                // One line per month: the caption, that month's total from the work view and the
                // yen sign, so a single month gives one line such as caption・・・70,000円.
                result += this.lblMsg.Text + "・・・";
                result += GmdLib.NumberToString(this.DispSummary_Savedata(_yyyymm[i])) + "円";
                result += "\n";
            }

            msg = msg.Replace("%1", this.lblMsg.Text);
            msg = msg.Replace("%2", "修正");
            msg = msg.Replace("%3", result);

            return msg;
        }
        /// <summary>資金推移表再計算</summary>
        /// <returns>true:正常終了</returns>
        private bool DataSave_NyushuReCalc()
        {
            SubProcess pg = new SubProcess();
            // Recalculates balances from the first to the last month once every month is saved;
            // true is returned without checking any result.
            pg.ZandakaReCalc(this._yyyymm[0], this._yyyymm[_yyyymm.Length-1]);
            return true;
        }

        /// <summary>データの保存処理</summary>
        /// <param name="yyyymm">年月</param>
        /// <param name="beforeym">前年月</param>
        /// <returns>true:正常終了</returns>
        private bool DataSave_Nyushu_Plan(string yyyymm,string beforeym)
        {
            CashInOutController ctrlN = new CashInOutController();
            // Snapshot of the month's detail taken before any change; if a step below throws, it
            // is written back.
            NYUSHUD_TRNDataTable backupData = ctrlN.GetNyushuDetail(yyyymm);

            bool ret = false;
            try
            {
                //===========================================
                // 元帳
                // 作業ﾃｰﾌﾞﾙ
                DataTable worktable = this._simedata.ToTable();
                DataView worktableVi = worktable.DefaultView;
                // 該当月の口座を抽出
                this._simedata.RowFilter = "";
                // The work view now yields this month's accounts in ID order for the loop below.
                this._simedata.RowFilter = COLNM + COL_YYYYMM + "='" + yyyymm + "'";
                this._simedata.Sort = COLNM + COL_KOZAID;
                // 過去月の作業
                worktableVi.Sort = COLNM + COL_KOZAID;
                string worktableVi_Rowfi = COLNM + COL_YYYYMM + "='" + beforeym + "'";

                AppLib.DATATYPE detailType = AppLib.DATATYPE.KOUZACHO;

                // 台帳明細取得
                NYUSHUD_TRNDataTable taiData = ctrlN.GetNyushuDetail(yyyymm);

                // 台帳ﾃｰﾌﾞﾙから該当の月（月締め）
                // 台帳の修正：
                string rowFilter = "DataType='" + ((int)detailType).ToString() + "'";
                taiData.DefaultView.RowFilter = "";
                // The month-closing row, if there is one, gets the month's total of actual
                // balances as its inflow.
                taiData.DefaultView.RowFilter = "DataType='" + ((int)AppLib.DATATYPE.MONTH_SIMEBI).ToString() + "'";
                if (taiData.DefaultView.Count > 0)
                {
                    taiData.DefaultView[0].BeginEdit();
                    taiData.DefaultView[0]["NyukinGaku"] = this.DispSummary_Savedata(yyyymm);
                    taiData.DefaultView[0].EndEdit();
                }

                // 該当月の台帳修正
                for (int i = 0; i < this._simedata.Count; i++)
                {
                    // Finds this account's ledger row for the month; an account without one is
                    // skipped and no row is added.
                    taiData.DefaultView.RowFilter = rowFilter + " AND KozaID=" + GmdLib.ObjectToInt(this._simedata[i][COL_KOZAID]);

                    // 存在：修正
                    if (taiData.DefaultView.Count == 0) continue;
                    // 過去月の作業
                    if(beforeym.Length>0)
                    {
                        // With a prior month, the opening balance becomes that month's actual
                        // balance plus this month's planned total: 100,000 actual and −20,000
                        // planned give 80,000. It is kept in the work view, not written to the
                        // ledger row.
                        worktableVi.RowFilter = worktableVi_Rowfi + " AND " + COLNM + COL_KOZAID + "=" + GmdLib.ObjectToInt(this._simedata[i][COL_KOZAID]);
                        if (worktableVi.Count > 0)
                        {
                            decimal work = GmdLib.ObjectToDecimal(worktableVi[0][COL_INPGAK]);
                            work += GmdLib.ObjectToDecimal(this._simedata[i][COL_TORI_P]);
                            // 開始残高
                            this._simedata[i][COL_PLANKN] = GmdLib.NumberToString(work);
                        }
                    }

                    // Both amounts are zeroed first, so a balance whose sign changed leaves no old
                    // amount on the other side.
                    decimal zan = GmdLib.ObjectToDecimal(this._simedata[i][COL_INPGAK]);
                    taiData.DefaultView[0].BeginEdit();
                    taiData.DefaultView[0]["KozaID"] = GmdLib.ObjectToInt(this._simedata[i][COL_KOZAID]);
                    taiData.DefaultView[0]["ShukinGaku"] = 0;
                    taiData.DefaultView[0]["NyukinGaku"] = 0;
                    // A negative actual balance is saved as outflow of its absolute value (−30,000
                    // gives outflow 30,000, KING_OUT); zero or positive is saved as inflow
                    // (KING_IN).
                    if (zan < 0)
                    {
                        taiData.DefaultView[0]["NyuShuKbn"] = ((int)AppLib.NYUSHU_KBN.KING_OUT).ToString();
                        taiData.DefaultView[0]["ShukinGaku"] = zan * (-1);
                    }
                    else
                    {
                        taiData.DefaultView[0]["NyuShuKbn"] = ((int)AppLib.NYUSHU_KBN.KING_IN).ToString();
                        taiData.DefaultView[0]["NyukinGaku"] = zan;
                    }
                    taiData.DefaultView[0].EndEdit();
                }

                // All of the month's edits are written in one update.
                ctrlN.UpdNyushuDetail(yyyymm, taiData);

                // 入出金ヘッダ修正
                NYUSHUH_TRNDataTable backH = ctrlN.GetNyushuHead(yyyymm);
                // The month header is reread and written back with its month set.
                NYUSHUH_TRNRow taiH = backH[0];
                
                // 台帳ﾃﾞｰﾀ更新
                taiH.BeginEdit();
                taiH.YYYYMM = yyyymm;
                taiH.EndEdit();

                ctrlN.UpdNyushuHead(taiH.YYYYMM, taiH);

                // 正常終了
                ret = true;
            }
            catch (Exception sys)
            {
                // An exception is shown with its message; ret stays false, so the restore below
                // runs.
                string ErrorMessageBoxtext = "エラーが発生しました！！\n\n＜エラー内容＞\n%1";
                ErrorMessageBoxtext = ErrorMessageBoxtext.Replace("%1", sys.Message);
                GmdLib.MessageBoxShow(ErrorMessageBoxtext, GmdLib.msgmode.ERROR);
            }

            // 異常終了時は台帳を元に戻す
            if (!ret)
            {
                // After an error notice, the pre-change snapshot is written back under the month
                // of its first row.
                if (backupData != null)
                {
                    GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
                    ctrlN.UpdNyushuDetail(backupData[0].YYYYMM, backupData);
                }
            }
            return ret;
        }

        /// <summary>開始残高の保存処理</summary>
        /// <param name="yyyymm">年月</param>
        /// <returns>true:正常終了</returns>
        private bool DataSave_Nyushu_StartZan(string yyyymm)
        {
            CashInOutController ctrlN = new CashInOutController();
            
            // Writes the month's total of actual balances from the work view into the
            // month-closing row's inflow, if that row exists, and saves the detail; SetViewData
            // must have copied the grid edits first for them to count.
            decimal zan = this.DispSummary_Savedata(yyyymm);

            // 台帳明細取得
            NYUSHUD_TRNDataTable taiData = ctrlN.GetNyushuDetail(yyyymm);
            taiData.DefaultView.RowFilter = "DataType='" + ((int)AppLib.DATATYPE.MONTH_SIMEBI).ToString() + "'";
            if (taiData.DefaultView.Count > 0)
            {
                taiData.DefaultView[0].BeginEdit();
                taiData.DefaultView[0]["NyukinGaku"] = zan;
                taiData.DefaultView[0].EndEdit();
            }

            ctrlN.UpdNyushuDetail(yyyymm, taiData);

            return true;
        }

        //==========================================
        //===== デザイナ
        //==========================================
        /// <summary>使用中のリソースを破棄</summary>
        /// <param name="disposing">マネージリソースを破棄する場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>画面部品の初期化</summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OpeningBalanceForm));
            this.usrInfoLabel1 = new usrInfoLabel();
            this.lblMsg = new Label();
            this.dtgData = new usrGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.btnEntry = new usrButton();
            this.lblSummary = new Label();
            this.lblFldZengetu = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.btnEnd = new usrButton();
            this.cmbSyoriYM = new usrComboBox();
            this.lblHeadWord = new Label();
            this.label1 = new Label();
            this.pnlBaseBack.SuspendLayout();
            this.pnlBase.SuspendLayout();
            ((ISupportInitialize)(this.dtgData)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBaseBack
            // 
            this.pnlBaseBack.Size = new Size(391, 447);
            this.pnlBaseBack.TabIndex = 0;
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.lblHeadWord);
            this.pnlBase.Controls.Add(this.cmbSyoriYM);
            this.pnlBase.Controls.Add(this.btnEnd);
            this.pnlBase.Controls.Add(this.label3);
            this.pnlBase.Controls.Add(this.label2);
            this.pnlBase.Controls.Add(this.label1);
            this.pnlBase.Controls.Add(this.lblSummary);
            this.pnlBase.Controls.Add(this.lblFldZengetu);
            this.pnlBase.Controls.Add(this.btnEntry);
            this.pnlBase.Controls.Add(this.dtgData);
            this.pnlBase.Controls.Add(this.lblMsg);
            this.pnlBase.Controls.Add(this.usrInfoLabel1);
            this.pnlBase.Size = new Size(391, 437);
            // 
            // usrInfoLabel1
            // 
            this.usrInfoLabel1.Font = new Font("ＭＳ Ｐゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.usrInfoLabel1.Location = new Point(0, 4);
            this.usrInfoLabel1.MinimumSize = new Size(16, 16);
            this.usrInfoLabel1.Name = "usrInfoLabel1";
            this.usrInfoLabel1.Size = new Size(375, 22);
            this.usrInfoLabel1.TabIndex = 0;
            this.usrInfoLabel1.useText = "口座や現金の残高の修正を行います";
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new Font("ＭＳ Ｐゴシック", 11.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(128)));
            this.lblMsg.Location = new Point(34, 67);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(326, 15);
            this.lblMsg.TabIndex = 1;
            this.lblMsg.Text = "8888年88月の月末残高";
            this.lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dtgData
            // 
            this.dtgData.AllowUserToAddRows = false;
            this.dtgData.AllowUserToDeleteRows = false;
            this.dtgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.AliceBlue;
            this.dtgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgData.BackgroundColor = Color.White;
            this.dtgData.BorderStyle = BorderStyle.Fixed3D;
            this.dtgData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.Lavender;
            dataGridViewCellStyle2.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dtgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgData.ColumnHeadersHeight = 22;
            this.dtgData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgData.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1});
            this.dtgData.Cursor = Cursors.UpArrow;
            this.dtgData.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dtgData.EnableHeadersVisualStyles = false;
            this.dtgData.GridColor = Color.DarkSlateBlue;
            this.dtgData.ImeMode = ImeMode.Disable;
            this.dtgData.Location = new Point(20, 186);
            this.dtgData.MultiSelect = false;
            this.dtgData.Name = "dtgData";
            this.dtgData.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = Color.RoyalBlue;
            dataGridViewCellStyle3.SelectionForeColor = Color.Khaki;
            this.dtgData.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgData.RowTemplate.Height = 21;
            this.dtgData.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dtgData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgData.Size = new Size(351, 166);
            this.dtgData.TabIndex = 1;
            this.dtgData.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dtgData_CellBeginEdit);
            this.dtgData.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dtgData_CellFormatting);
            this.dtgData.CurrentCellChanged += new EventHandler(this.dtgData_CurrentCellChanged);
            // 
            // Column1
            // 
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column1.HeaderText = "ｼﾐｭﾚｰｼｮﾝ残高";
            this.Column1.Name = "Column1";
            // 
            // btnEntry
            // 
            this.btnEntry.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnEntry.AutoSize = true;
            this.btnEntry.BackColor = Color.Transparent;
            this.btnEntry.BackgroundImage = ((Image)(resources.GetObject("btnEntry.BackgroundImage")));
            this.btnEntry.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnEntry.ButtonMode = usrButton.buttonmode.DEFAULT;
            this.btnEntry.Cursor = Cursors.Hand;
            this.btnEntry.Image = Resources.IMG16_002;
            this.btnEntry.Location = new Point(236, 399);
            this.btnEntry.Name = "btnEntry";
            this.btnEntry.Size = new Size(87, 26);
            this.btnEntry.TabIndex = 2;
            this.btnEntry.TabStop = false;
            this.btnEntry.Text = "保存する";
            this.btnEntry.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnEntry, "月締めの処理を行って、メニューを開きます");
            this.btnEntry.UseVisualStyleBackColor = true;
            this.btnEntry.Click += new EventHandler(this.btnEntry_Click);
            // 
            // lblSummary
            // 
            this.lblSummary.BackColor = Color.Transparent;
            this.lblSummary.BorderStyle = BorderStyle.FixedSingle;
            this.lblSummary.FlatStyle = FlatStyle.Flat;
            this.lblSummary.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lblSummary.Location = new Point(264, 353);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new Size(107, 20);
            this.lblSummary.TabIndex = 17;
            this.lblSummary.Text = "1,234,567,890";
            this.lblSummary.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblFldZengetu
            // 
            this.lblFldZengetu.BackColor = Color.LightGreen;
            this.lblFldZengetu.BorderStyle = BorderStyle.Fixed3D;
            this.lblFldZengetu.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lblFldZengetu.Location = new Point(164, 353);
            this.lblFldZengetu.Name = "lblFldZengetu";
            this.lblFldZengetu.Size = new Size(100, 21);
            this.lblFldZengetu.TabIndex = 16;
            this.lblFldZengetu.Text = "合　計";
            this.lblFldZengetu.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("ＭＳ Ｐゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new Point(46, 117);
            this.label2.Name = "label2";
            this.label2.Size = new Size(314, 15);
            this.label2.TabIndex = 19;
            this.label2.Text = "また、必要に応じて、残高の修正を行ってください";
            // 
            // label3
            // 
            this.label3.Font = new Font("ＭＳ Ｐゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new Point(250, 89);
            this.label3.Name = "label3";
            this.label3.Size = new Size(122, 15);
            this.label3.TabIndex = 20;
            this.label3.Text = "を確認してください";
            // 
            // btnEnd
            // 
            this.btnEnd.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnEnd.AutoSize = true;
            this.btnEnd.BackColor = Color.Transparent;
            this.btnEnd.BackgroundImage = ((Image)(resources.GetObject("btnEnd.BackgroundImage")));
            this.btnEnd.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnEnd.ButtonMode = usrButton.buttonmode.DEFAULT;
            this.btnEnd.Cursor = Cursors.Hand;
            this.btnEnd.Image = Resources.IMG16_001;
            this.btnEnd.Location = new Point(68, 399);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new Size(77, 26);
            this.btnEnd.TabIndex = 21;
            this.btnEnd.TabStop = false;
            this.btnEnd.Text = "閉じる";
            this.btnEnd.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnEnd, "修正を行わずに、元の画面に戻ります");
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new EventHandler(this.btnEnd_Click);
            // 
            // cmbSyoriYM
            // 
            this.cmbSyoriYM.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSyoriYM.Font = new Font("ＭＳ Ｐゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.cmbSyoriYM.FormattingEnabled = true;
            this.cmbSyoriYM.Location = new Point(20, 157);
            this.cmbSyoriYM.Name = "cmbSyoriYM";
            this.cmbSyoriYM.Size = new Size(128, 23);
            this.cmbSyoriYM.TabIndex = 23;
            this.cmbSyoriYM.SelectedIndexChanged += new EventHandler(this.cmbSyoriYM_SelectedIndexChanged);
            // 
            // lblHeadWord
            // 
            this.lblHeadWord.AutoSize = true;
            this.lblHeadWord.Font = new Font("ＭＳ Ｐゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadWord.Location = new Point(148, 165);
            this.lblHeadWord.Name = "lblHeadWord";
            this.lblHeadWord.Size = new Size(52, 15);
            this.lblHeadWord.TabIndex = 24;
            this.lblHeadWord.Text = "末残高";
            // 
            // label1
            // 
            this.label1.Font = new Font("ＭＳ Ｐゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new Point(18, 45);
            this.label1.Name = "label1";
            this.label1.Size = new Size(112, 15);
            this.label1.TabIndex = 18;
            this.label1.Text = "各口座や現金の";
            // 
            // OpeningBalanceForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(397, 453);
            this.Name = "OpeningBalanceForm";
            this.Text = "システム開始残高の修正";
            this.Load += new EventHandler(this.OpeningBalanceForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.OpeningBalanceForm_FormClosing);
            this.pnlBaseBack.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            ((ISupportInitialize)(this.dtgData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

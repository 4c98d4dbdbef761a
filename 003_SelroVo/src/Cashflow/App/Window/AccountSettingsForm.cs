/*
 * Lets the user list, add, edit and delete bank accounts and cash holdings, each with a start
 * balance. On load the grid is built, the account list for AppLib.SETUPYYYYMM is read through
 * AccountController, and each account's start balance is taken from its KOZA_KAISI detail row read
 * through CashInOutController; the rows are then shown with a total. Saving writes the account
 * master first and then replaces that account's start-balance detail row, the two steps sharing
 * the account id through _updKozaId, which also selects add or edit mode. Deleting follows the
 * same two steps, and each successful change ends by rebuilding the grid from stored data.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelroVo.Ixnelia.DFCtrl;
using SelroVo.Ixnelia.DFCtrl.IOTable;

using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.App.Control;
using SelroVo.Ixnelia.App.Properties;

namespace SelroVo.Cashflow.App.Window
{

    /// <summary>
    /// Form on frmBase whose input area edits one account at a time while the grid below lists them
    /// all; the grid's first two columns act as delete and edit buttons.
    /// </summary>
    internal class AccountSettingsForm : frmBase
    {

        #region "定数"

        /// <summary>
        /// 処理モード
        /// </summary>
        private enum MODE
        {
            //登録
            ADD = 0,
            //変更
            UPD = 1,
            //削除
            DEL = 2,
        }

        /// <summary>
        /// クリアモード
        /// </summary>
        private enum CLEAR
        {
            //入力欄すべて
            ALL = 0,
            //入力欄のみ
            INPUT = 1,
        }

        #endregion


        #region "データグリッド定義"

        //***************************************************************************
        //** COL_ddd                                                               **
        //**    ddd :   項目名                                                     **
        //***************************************************************************
        private const int  COL_DELBTN = 0;
        private const int  COL_UPDBTN = 1;
        private const int  COL_DISPNM = 2;
        private const int  COL_KOZAIF = 3;
        private const int  COL_ZANDAK = 4;
        private const int  COL_GINKNM = 5;
        private const int  COL_SITENM = 6;
        private const int  COL_MEIGIN = 7;
        /// <summary>
        /// From COL_YUKODT onward the columns hold raw values that later code reads back when
        /// editing or deleting; GridAreaInit shows them only in debug builds, but Display_Data
        /// fills them in every build.
        /// </summary>
        private const int  COL_YUKODT = 8;
        private const int  COL_TYP_ID = 9;

        private const int COL_KOZANO = 10;
        private const int  COL_YUKOST = 11;
        private const int  COL_YUKOED = 12;
        private const int  COL_KOZAID = 13;
        private const int  COL_SETUPF = 14;
        private const int  COL_SORTID = 15;

        /// <summary>
        /// Prefix for each grid column's Name; GridAreaInit appends the index, giving COL_0 through
        /// COL_15.
        /// </summary>
        private const string  COLNM = "COL_";
        private const int     COLCOUNT = 15;

        #endregion


        /// <summary>
        /// -1 means add mode and is set by InputAreaInit; a positive value is the KozaID being
        /// edited or deleted. DataSave_Kouza replaces -1 with the id that Add returns, so
        /// DataSave_NyuShuDetail, called next, writes the detail row under the new account.
        /// </summary>
        private int _updKozaId;
        /// <summary>
        /// Account rows for the set-up month, with a Zandaka value filled in by GetData_Kouzamst;
        /// Display_Data builds the grid from it and UpdateStartProc filters it briefly to pick one
        /// row.
        /// </summary>
        private DataView _kozamstview;


        #region "基本処理"

        public AccountSettingsForm()
        {
            // Only the designer controls are built here; grid columns and input defaults are set
            // later by the Load handler.
            InitializeComponent();
        }
        #endregion

        #region "イベント宣言"

        private void btnEnd_Click(object sender, EventArgs e)
        {
            try
            {
                // Close raises FormClosing, where unsaved input can still cancel the close.
                this.Close();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, as in every event handler of this form, so
                // a failure never ends the application from here.
                Log.SystemError(ex);
                return;
            }
        }
        #endregion

        #region "処理メソッド宣言"
        #endregion

        #region "フォームイベント"

        /// <summary>
        /// Asks before closing when IsInputting reports unsaved input; any answer other than Yes
        /// sets e.Cancel and keeps the form open. The second button is the default, so pressing
        /// Enter does not discard the input.
        /// </summary>
        private void frm0051_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (this.IsInputting() == true)
                {
                    DialogResult dlgret;
                    dlgret = GmdLib.MessageBoxShow(
                        "表示されている情報が保存されていません。\n保存せず、このまま続行しますか？",
                        GmdLib.msgmode.QUESTION, MessageBoxDefaultButton.Button2);
                    if (dlgret != DialogResult.Yes)
                    {
                        e.Cancel = true;
                    }
                }
                // メモリの解放（閉じるのを取りやめた場合は、画面で引き続き使う）
                if (!e.Cancel)
                {
                    this._kozamstview = null;
                }
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                return;
            }
        }

        /// <summary>
        /// Order matters: the columns must exist before GridReDisplay adds rows, and DataSave_First
        /// checks for existing accounts only after that. A failed step returns early, which also
        /// skips putting focus on the bank name field.
        /// </summary>
        private void frm0051_Load(object sender, EventArgs e)
        {
            try
            {
                //----グリッド初期化
                DispInitialize();
                //----グリッド表示
                if (!GridReDisplay())
                {
                    return;
                }
                // 初回データの入力欄表示

                if (!DataSave_First(AppLib.SETUPYYYYMM))
                {
                    return;
                }

            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                return;
            }
            this.ActiveControl = this.txtGinkoName;
        }
         
        /// <summary>
        /// 「登録」ボタン押下
        /// </summary>
        /// <remarks>
        /// 入力した口座情報を保存する
        /// </remarks>

        private void btnEntry_Click(object sender, EventArgs e)
        {
            // Captured before InputAreaInit resets _updKozaId to -1, so the edited row can be
            // selected again after the grid is rebuilt.
            int prevKozaId = this._updKozaId;
            try
            {
                //入力チェック
                if (this.InputCheckResult() == false)
                {
                    return;
                }
                
                // 更新モード
                MODE mode;
                // A negative id means no row was picked for editing. DataSave_NyuShuDetail uses
                // the mode to decide whether an old start-balance row must be removed first.
                if (this._updKozaId < 0)
                {
                    mode = MODE.ADD;
                }
                else
                {
                    mode = MODE.UPD;
                }
                
                //-----入力内容の保存確認
                string   qmsg;
                // %1 and %2 are placeholders filled by Replace; the second carries the start
                // balance text from NumberToString followed by 円.
                qmsg = "入力した%1を保存します。いいですか？\n\n%2";
                qmsg = qmsg.Replace("%1", "口座情報");
                
                string qmsg2 = "";
                qmsg2 = "スタート残高・・・" + GmdLib.NumberToString(txtZandaka.GetDecimal ) + "円";

                qmsg = qmsg.Replace("%2", qmsg2);

                DialogResult dlgret;
                dlgret = GmdLib.MessageBoxShow(  qmsg, GmdLib.msgmode.QUESTION);
                if (dlgret != DialogResult.Yes)
                {
                    return;
                }

                //----表示日
                string nenGetu = "";
                // This form stores start balances under the fixed set-up year-month, not under the
                // month the user is viewing.
                nenGetu = AppLib.SETUPYYYYMM;


                //データ保存
                if (!this.DataSave_Kouza(nenGetu))
                {
                    return;
                }
                // Runs after DataSave_Kouza so that, on an add, _updKozaId already holds the new
                // account id. If this step fails, the master row saved just before is left as
                // saved; only the detail table is restored.
                if (!this.DataSave_NyuShuDetail(nenGetu, mode))
                {
                    return;
                }
                //オペレーションログ
                Log.KozaMaster(Log.LogKbn.Save, txtDispName.Text);
                
                //入力エリアクリア
                this.InputAreaInit(CLEAR.INPUT);
                //グリッド再表示
                if (!this.GridReDisplay())
                {
                    return;
                }
                // A positive previous id means an edit, so the saved row is found again by its
                // KozaID column and selected. After an add, focus returns to the first input field
                // instead.
                if (0 < prevKozaId)
                {
                    GmdLib.GetSelectRow(prevKozaId, this.dtgData, COL_KOZAID);
                }
                else
                {
                    this.ActiveControl = this.txtGinkoName;
                }
                
                // Shown last, after the input area is cleared and the grid is rebuilt and
                // reselected.
                GmdLib.MessageBoxShow("正常に保存されました。", GmdLib.msgmode.INFORMATION);
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                return;
            }
        }

        /// <summary>
        /// Drops any edit in progress and returns to add mode; the combo list and total stay
        /// because only CLEAR.INPUT is used.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                //入力エリアをクリアする
                InputAreaInit(CLEAR.INPUT);
                this.ActiveControl = this.txtGinkoName;
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                return;
            }
        }

        /// <summary>
        /// 有効期間のはじめ
        /// </summary>
        /// <remarks>
        /// ツールチップを設定する
        /// </remarks>
        /// 
        private void txtYukoFrom_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Rebinds the balance field's tooltip text each time this field is validated.
                TipSetting();
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                return;
            }
        }

        /// <summary>
        /// データグリッドのクリックイベント
        /// </summary>
        /// <remarks>
        /// 指定した情報の削除、修正
        /// </remarks>
        private void dtgData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with a row index of -1, and row-header clicks with a column
                // index of -1; both are ignored.
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex < 0)
                {
                    return;
                }
                // Only the two image columns act. Clicks on other cells just select the row,
                // because the grid uses full-row selection.
                switch (e.ColumnIndex)
                {
                    case COL_DELBTN:
                        DeleteRowProc(e.RowIndex);
                        break;
                    case COL_UPDBTN:
                        UpdateStartProc(e.RowIndex);
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                return;
            }
        }
        #endregion


        #region "処理メソッド実行"

        /// <summary>
        /// 画面表示の初期化
        /// </summary>
        private void DispInitialize()
        {
            // Overrides the designer's right alignment and 10-character limit for the account
            // number, allowing 14 characters.
            this.txtKozaNo.TextAlign = HorizontalAlignment.Left;
            this.txtKozaNo.MaxLength = 14;

            //-----入力エリアクリア
            SetDispControl(false);
            // Controls are disabled while the input area and grid columns are rebuilt, then
            // enabled again.
            this.InputAreaInit(CLEAR.ALL);
            //-----グリッド
            this.GridAreaInit();
            SetDispControl(true);
        }
        private void SetDispControl(bool enabled)
        {
            this.grpInput.Enabled = enabled;
            this.dtgData.Enabled = enabled;
            this.btnEntry.Enabled = enabled;
            this.btnClear.Enabled = enabled;
            // The close button stays enabled whatever the argument, so the form can be left even
            // while the other controls are disabled.
            this.btnEnd.Enabled = true;
        }
        /// <summary>
        /// 入力欄の初期化
        /// </summary>
        private void InputAreaInit(CLEAR clearmode)
        {
            //-----初期値設定
            if (clearmode == CLEAR.ALL)
            {
                // The account type list is loaded only on a full clear; CLEAR.INPUT keeps the
                // items and only resets the selection.
                ComboCtrl.SetComboBox(ComboCtrl.ComboType.KOUZATYPE, cmbSyurui, true);
                this.lblSummary.Text = "0";
            }

            this.txtGinkoName.Text = "";
            this.txtGinkoName.ImeMode = ImeMode.Hiragana ;
            this.txtDispName.Text = "";
            this.txtSitenName.Text = "";
            // Tag records the type the fields were loaded with, and IsInputting compares it with
            // the current selection.
            ComboCtrl.SelectCode(this.cmbSyurui, "");
            this.cmbSyurui.Tag = "";
            this.txtKozaNo.Text = "";
            this.txtMeigi.Text = "";
            // Both balances reset to a formatted zero. txtBeforeZan is hidden and holds the prior
            // start balance only while an edit is in progress.
            this.txtZandaka.Text = GmdLib.NumberToString(0);
            this.txtBeforeZan.Text = GmdLib.NumberToString(0);

            // Back to add mode, so the next save calls Add rather than Update.
            this._updKozaId = -1;
            this.lblMode.LabelDispMode = usrModeLabel.dispmode.INSERT;
        	// ツールチップ設定
            this.TipSetting();
        }
        

        /// <summary>
        /// ツールチップ設定
        /// </summary>
        private void TipSetting()
        {
            // Replaces the balance tooltip text set in the designer.
            this.tipBase.SetToolTip(this.txtZandaka, "スタート残高を入力してください");
        }

        /// <summary>
        /// グリッドの初期化
        /// </summary>
        private void GridAreaInit()
        {
            // Created with one slot and resized to COL_SORTID + 1 = 16, so each COL_ constant
            // indexes its own column. The grid's left-to-right order follows the constants, not
            // the order of the blocks below: for example, the balance column (4) sits before the
            // bank name (5).
            DataGridViewColumn[] column = new DataGridViewColumn[1];
            this.dtgData.Columns.Clear() ;
            Array.Resize(ref column, COL_SORTID + 1);
            DataGridViewTextBoxColumn txtColumn;
            DataGridViewImageColumn imgColumn;
            //--------------------
            int idx = COL_DELBTN ;
            imgColumn = new DataGridViewImageColumn();
            // Image column whose cell click dtgData_CellClick handles as a delete request.
            imgColumn.Image = Resources.IMG16_007;
            imgColumn.HeaderText = "削除";
            imgColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            imgColumn.Width = 34;
            imgColumn.Visible = true;
            column[idx] = imgColumn;
            //--------------------
            idx = COL_UPDBTN;
            imgColumn = new DataGridViewImageColumn();
            // Image column whose cell click dtgData_CellClick handles as an edit request.
            imgColumn.Image = Resources.IMG16_003;
            imgColumn.HeaderText = "編集";
            imgColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            imgColumn.Width = 34;
            imgColumn.Visible = true;
            column[idx] = imgColumn;
            //--------------------
            idx = COL_DISPNM;
            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.HeaderText = "表示名";
            txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            txtColumn.Width = 140;
            txtColumn.Visible = true;
            column[idx] = txtColumn;
            //--------------------
            idx = COL_KOZAIF;
            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.HeaderText = "口座情報";
            txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            txtColumn.Width = 150;
            txtColumn.Visible = true;
            column[idx] = txtColumn;
            //--------------------
            idx = COL_GINKNM;
            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.HeaderText = "銀行名";
            txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtColumn.Width = 140;
            txtColumn.Visible = true;
            column[idx] = txtColumn;
            //--------------------
            idx = COL_SITENM;
            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.HeaderText = "支店名";
            txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtColumn.Width = 140;
            txtColumn.Visible = true;
            column[idx] = txtColumn;
            //--------------------
            idx = COL_MEIGIN;
            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.HeaderText = "名義";
            txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtColumn.Width = 100;
            txtColumn.Visible = true;
            column[idx] = txtColumn;
            //--------------------
            idx = COL_ZANDAK;
            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.HeaderText = "ｽﾀｰﾄ残高";
            txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            txtColumn.Width = 79;
            txtColumn.Visible = true;
            column[idx] = txtColumn;
            //--------------------
            bool dbg = AppLib.IsDebug();
            idx = COL_YUKODT;
            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.HeaderText = "有効期間";
            txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            txtColumn.Width = 180;
            // The period column and all raw-value columns after it are visible only when
            // AppLib.IsDebug is true.
            txtColumn.Visible = dbg;
            column[idx] = txtColumn;
            //--------------------
            idx = COL_TYP_ID;
            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.HeaderText = "種類ID";
            txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtColumn.Visible = dbg;
            column[idx] = txtColumn;
            //--------------------
            idx = COL_KOZANO;
            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.HeaderText = "口座番号";
            txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtColumn.Visible = dbg;
            column[idx] = txtColumn;
            //--------------------
            idx = COL_YUKOST;
            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.HeaderText = "有効開始";
            txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtColumn.Visible = dbg;
            column[idx] = txtColumn;
            //--------------------
            idx = COL_YUKOED;
            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.HeaderText = "有効終了";
            txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtColumn.Visible = dbg;
            column[idx] = txtColumn;
            //--------------------
            idx = COL_KOZAID;
            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.HeaderText = "口座ID";
            txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtColumn.Visible = dbg;
            column[idx] = txtColumn;
            //--------------------
            idx = COL_SETUPF;
            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.HeaderText = "SetupFlg";
            txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtColumn.Visible = dbg;
            column[idx] = txtColumn;
            //--------------------
            idx = COL_SORTID;
            txtColumn = new DataGridViewTextBoxColumn();
            txtColumn.HeaderText = "COL_SORTID";
            txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtColumn.Visible = dbg;
            column[idx] = txtColumn;
            //--------------------
            column[COL_DELBTN].Frozen = true;
            // The two button columns stay fixed while the remaining columns scroll sideways.
            column[COL_UPDBTN].Frozen = true;
            for (int ix = 0; ix < column.Length; ix++)
            {
                // Names become COL_0 to COL_15. MinimumWidth is set to the current width so a
                // column cannot be narrowed below its set size; columns given no width keep the
                // control's default.
                column[ix].Name = COLNM + ix.ToString();
                column[ix].MinimumWidth = column[ix].Width;
            }
            this.dtgData.Columns.AddRange(column);
            // Columns are added in one batch, and the grid stays empty until Display_Data adds
            // rows.
            this.dtgData.RowCount = 0;

        }
        /// <summary>
        /// データグリッドの再表示
        /// </summary>
        private bool GridReDisplay()
        {
            //表示年月
            string nenGetu = AppLib.SETUPYYYYMM;
            // On a read failure GetData_Kouzamst has already shown the error, and the grid keeps
            // its previous rows.
            if (!GetData_Kouzamst(nenGetu))
            {
                return false;
            }
            this.Display_Data();
            // Clearing the Modified flags after each rebuild makes IsInputting treat the freshly
            // loaded state as saved.
            this.txtBeforeZan.Modified = false;
            this.txtDispName.Modified = false;
            this.txtGinkoName.Modified = false;
            this.txtKozaNo.Modified = false;
            this.txtMeigi.Modified = false;
            this.txtSitenName.Modified = false;
            this.txtZandaka.Modified = false;
            return true;
        }

        /// <summary>
        /// 口座情報の一覧を取得する
        /// </summary>
        /// <param name="yyyymm">表示年月</param>
        private bool GetData_Kouzamst(string yyyymm)
        {
            bool result;
            KOZA_MSTDataTable kozatbl;
            AccountController chk;
            CashInOutController nsctrl;
            NYUSHUD_TRNDataTable nsdt;
            string rowfilter;
            
            try
            {
                // Starts as an empty view so Display_Data sees zero rows if the account list is
                // empty or reading fails before the table is assigned.
                this._kozamstview = new DataView();
                chk = new AccountController();
                kozatbl = chk.GetKozaList(yyyymm);

                nsctrl = new CashInOutController();
                nsdt = nsctrl.GetNyushuDetail(yyyymm);

                //====== 残高取得用（入出金詳細(DataType=3)の口座ﾃﾞｰﾀ（開始時の残高が存在する））
                rowfilter = "DataType='" + ((int)AppLib.DATATYPE.KOZA_KAISI).ToString()
                    + "'";
                // Keeps only start-balance detail rows; the loop below narrows this filter further
                // for each account.
                nsdt.DefaultView.RowFilter = rowfilter;

                // With no accounts, the empty view from above stays in place and the call still
                // counts as success.
                if (kozatbl.Count == 0)
                {
                    return true;
                }

                this._kozamstview = kozatbl.DefaultView;

                foreach (DataRowView row in this._kozamstview)
                {
                    int kozaid = GmdLib.ObjectToInt(row["KozaID"]);
                    // The filter is rebuilt from the base string on each pass, so each account
                    // sees only its own start-balance rows.
                    nsdt.DefaultView.RowFilter = rowfilter + " AND KozaID=" + kozaid.ToString(); //having "DataType=3 AND Kozaid=???"
                    decimal zandaka = 0;
                    // Only the first matching row is used, and balance = deposit minus withdrawal:
                    // NyukinGaku 50000 and ShukinGaku 0 give 50000. An account without such a row
                    // gets 0.
                    if (0 < nsdt.DefaultView.Count)
                    {
                        zandaka += GmdLib.ObjectToDecimal(nsdt.DefaultView[0]["NyukinGaku"]);
                        zandaka -= GmdLib.ObjectToDecimal(nsdt.DefaultView[0]["ShukinGaku"]);
                    }
                    // Writes the computed balance into the account table's Zandaka column through
                    // the view, so Display_Data reads it like a stored value.
                    row.BeginEdit();
                    row["Zandaka"] = zandaka;
                    row.EndEdit();
                }

                result = true;
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                // Same %1 message pattern as the save methods, carrying the exception text.
                string msg = "エラーが発生しました！！\n\n＜エラー内容＞\n%1";
                msg = msg.Replace("%1", ex.Message);
                GmdLib.MessageBoxShow(msg, GmdLib.msgmode.ERROR) ;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 取得情報を表示する
        /// </summary>
        private void Display_Data()
        {
            // Rows are cleared first so that a rebuild never duplicates entries.
            this.dtgData.RowCount = 0;
            if (this._kozamstview.Count == 0)
            {
                return ;
            }
            //-----先行ソート
            // Rows are listed in KozaID order, which is the order in which accounts were added.
            this._kozamstview.Sort = " KozaID";

            // Running total for lblSummary, summed from the formatted cell text converted back to
            // a decimal rather than from the row value.
            decimal totalZandaka = 0;
            foreach (DataRowView row in this._kozamstview)
            {
                bool lasted = false;

                int addrowno = this.dtgData.Rows.Add();
                this.dtgData[COL_DISPNM, addrowno].Value = row["KozaDispName"].ToString(); //"表示名"
                string 口座情報 = "";
                // Builds a type prefix from the first character of the type word: an account of
                // type 普通 numbered 1234567 shows (普)1234567. The cash type shows (現金), and an
                // unmatched type shows the number alone.
                switch (AppLib.ObjectToKOZATYPE(row["KozaType"]))
                {
                    case AppLib.KOZATYPE.HUTUU:
                        口座情報 = "(" + "普通".Substring(0,1) + ")";
                        break;
                    case AppLib.KOZATYPE.TOUZA:
                        口座情報 = "(" + "当座".Substring(0,1) + ")";
                        break;
                    case AppLib.KOZATYPE.TEIKI:
                        口座情報 = "(" + "定期".Substring(0,1) + ")";
                        break;
                    case AppLib.KOZATYPE.OTHER:
                        口座情報 = "(現金)";
                        break;
                    default:
                        break;
                }
                口座情報 += row["KozaNumber"].ToString();
                this.dtgData[COL_KOZAIF, addrowno].Value = 口座情報;        //"口座情報"
                this.dtgData[COL_ZANDAK, addrowno].Value = GmdLib.NumberToString(GmdLib.ObjectToDecimal(row["Zandaka"])); //"残高"
                totalZandaka += GmdLib.ObjectToDecimal(this.dtgData[COL_ZANDAK, addrowno].Value);

                // 有効期間
                string yukoki = "";
                // Year-months are six digits; appending 01 makes a full date for parsing, so
                // 201005 becomes 20100501 and is displayed as 2010年05月.
                DateTime yukofrom = DateTime.Parse(GmdLib.StrYmdToSlashStr(row["UseEnableFrom"].ToString() + "01"));
                yukoki = yukofrom.ToString("yyyy年MM月");
                yukoki += "～";
                // An empty end month leaves an open period such as 2010年05月～; an end month
                // completes the period and marks the row as ended.
                if ((row["UseEnableTo"] != null) &&
                    (row["UseEnableTo"].ToString().Length>0))
                {
                    DateTime yukoto = DateTime.Parse(GmdLib.StrYmdToSlashStr(row["UseEnableTo"].ToString() + "01"));
                    yukoki += yukoto.ToString("yyyy年MM月");
                    lasted = true;
                }

                this.dtgData[COL_YUKODT, addrowno].Value = yukoki;                    //"有効期間"
                this.dtgData[COL_GINKNM, addrowno].Value = row["GinkoName"];          //"銀行名"
                this.dtgData[COL_SITENM, addrowno].Value = row["GinkoShitenName"];    //"支店名"
                this.dtgData[COL_TYP_ID, addrowno].Value = row["KozaType"];           //"種類ID"
                this.dtgData[COL_KOZANO, addrowno].Value = row["KozaNumber"];         //"口座番号"
                this.dtgData[COL_MEIGIN, addrowno].Value = row["KozaPerson"];         //"名義"
                this.dtgData[COL_YUKOST, addrowno].Value = row["UseEnableFrom"];      //"有効開始"
                this.dtgData[COL_YUKOED, addrowno].Value = row["UseEnableTo"];        //"有効終了"
                this.dtgData[COL_KOZAID, addrowno].Value = row["KozaID"];             //"口座ID"

                if (lasted == true)
                {
                    // Ended accounts get the grid's delete color; UpdateStartProc sends edits of
                    // such rows to a separate form.
                    this.dtgData.Rows[addrowno].DefaultCellStyle.BackColor = dtgData.DELETE_COLOR;  // 灰色
                }
                //-----マウスオーバー時の操作説明（ツールチップテキスト）

                this.dtgData[COL_UPDBTN, addrowno].ToolTipText = "選択した口座情報の修正を行います";
                this.dtgData[COL_DELBTN, addrowno].ToolTipText = "選択した口座情報の削除を行います";

                // Keeps the grid scrolled so that the display name is the first scrolling column
                // shown.
                this.dtgData.FirstDisplayedScrollingColumnIndex = COL_DISPNM;
                this.dtgData.EndEdit();
            }
            // Sum of all listed start balances, ended accounts included.
            this.lblSummary.Text = GmdLib.NumberToString(totalZandaka);

        }

        /// <summary>
        /// 入力内容のチェック
        /// </summary>
        private bool InputCheckResult()
        {
            //「名称」の必須入力ﾁｪｯｸ
            if (this.txtDispName.Text.Trim().Length == 0)
            {
                // The display name is required. A name made only of spaces fails too, because of
                // Trim.
                string msg;
                msg = "%1は必須です。\n必ず入力してください。";
                msg = msg.Replace("%1", "表示名");
                GmdLib.MessageBoxShow(msg, GmdLib.msgmode.EXCLAMATION);
                this.ActiveControl = this.txtDispName;
                return false;
            }
            
            //「口座番号」の必須入力ﾁｪｯｸ
            AppLib.KOZATYPE kozaType;
            // The account number is required only for the ordinary and current types; other types,
            // cash included, may leave it empty.
            kozaType = AppLib.ObjectToKOZATYPE(this.cmbSyurui.SelectedValue);
            switch (kozaType)
            {
                case AppLib.KOZATYPE.HUTUU:
                case AppLib.KOZATYPE.TOUZA:
                    if (this.txtKozaNo.Text.Trim().Length == 0)
                    {
                        string msg;
                        msg = "%1は必須です。\n必ず入力してください。";
                        msg = "普通 もしくは 当座の場合、" + msg.Replace("%1", "口座番号");
                        GmdLib.MessageBoxShow(msg, GmdLib.msgmode.EXCLAMATION);
                        this.ActiveControl = this.txtKozaNo;
                        return false;
                    }
                    break;
                default:
                    break;
            }

            if (txtZandaka.Text.Trim().Length == 0)
            {
                // An empty balance is written back as a formatted zero, so the zero check below
                // and the later save see a number.
                txtZandaka.Text = GmdLib.NumberToString(0);
            }

            // A zero balance passes only after the user confirms it; declining returns focus to
            // the balance field.
            if (GmdLib.StringToDecimal(txtZandaka.Text) == 0)
            {
                DialogResult rslt;
                
                rslt = GmdLib.MessageBoxShow("入力された金額が０円です。いいですか？", GmdLib.msgmode.QUESTION);              
                if (rslt != DialogResult.Yes)
                {
                    this.ActiveControl = txtZandaka;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 開始残高を変更する
        /// </summary>
        /// <param name="rowidx">表示行№</param>
        private void UpdateStartProc(int rowidx)
        {
            // KozaID is read from a grid column that is hidden outside debug builds.
            int kozaId = GmdLib.ObjectToInt(this.dtgData[COL_KOZAID, rowidx].Value);
            // An account with no end month is edited in place in the input area. One with an end
            // month opens AccountInfoForm instead and leaves the account being edited as it is.
            if (this.dtgData[COL_YUKOED, rowidx].Value.ToString().Length == 0)
            {
                // From here on the next save updates this account.
                this._updKozaId = kozaId;
                //----表示用の口座情報を新規入力エリアに移動
                this.txtGinkoName.Text     = this.dtgData[COL_GINKNM, rowidx].Value.ToString();
                this.txtSitenName.Text     = this.dtgData[COL_SITENM, rowidx].Value.ToString();
                this.txtDispName.Text      = this.dtgData[COL_DISPNM, rowidx].Value.ToString();
                this.txtKozaNo.Text        = this.dtgData[COL_KOZANO, rowidx].Value.ToString();
                this.txtMeigi.Text         = this.dtgData[COL_MEIGIN, rowidx].Value.ToString();
                this.txtZandaka.Text = GmdLib.NumberToString(GmdLib.ObjectToDecimal(this.dtgData[COL_ZANDAK, rowidx].Value));
                // Keeps the start balance as loaded, so DataSave_NyuShuDetail can apply only the
                // change the user makes.
                this.txtBeforeZan.Text     = this.txtZandaka.Text;
                ComboCtrl.SelectCode(this.cmbSyurui, this.dtgData[COL_TYP_ID, rowidx].Value.ToString());
                // Tag keeps the loaded type so IsInputting can detect a changed selection.
                this.cmbSyurui.Tag = this.dtgData[COL_TYP_ID, rowidx].Value;
                // ツールチップ設定
                this.TipSetting();
                
                //更新モード表示
                this.lblMode.LabelDispMode = usrModeLabel.dispmode.UPDATE;
                this.ActiveControl = this.txtGinkoName;
                
                // Logged as a reference, since nothing has changed yet.
                Log.KozaMaster(Log.LogKbn.Reference, this.txtDispName.Text);
                return;
            }
            
            // 有効終了が入っている場合
            // 別窓を開いて、変更する

            //----指定行データ取り出し
            string rowfilter;
            rowfilter = "KozaID='" + kozaId.ToString() + "'";
            // Filter on the shared view; it is reset at the end so later code sees every row
            // again.
            this._kozamstview.RowFilter = rowfilter;
            
            if (this._kozamstview.Count >= 0) 
            {
                DataTable dtsrc;
                KOZA_MSTDataTable kozatbl;

                // ToTable copies the filtered rows and ImportRow copies the first one into a typed
                // table, so AccountInfoForm receives a separate row object.
                dtsrc = this._kozamstview.ToTable();
                kozatbl = new KOZA_MSTDataTable();
                kozatbl.ImportRow(dtsrc.Rows[0]);

                AccountInfoForm frmShow = new AccountInfoForm(kozatbl[0]);
                // Modal: the next lines run only after the dialog closes, and the dialog is
                // disposed right away.
                frmShow.ShowDialog();
                frmShow.Dispose();
            }
            
            this._kozamstview.RowFilter = "";
        }

        /// <summary>
        /// 指定行を削除する
        /// </summary>
        /// <param name="rowno">表示行№</param>
        private void DeleteRowProc(int rowno)
        {
            // The confirmation text is built from the grid row, including the formatted start
            // balance and the type-prefixed account info.
            int kozaId = GmdLib.ObjectToInt(this.dtgData[COL_KOZAID, rowno].Value);
            string dispName = this.dtgData[COL_DISPNM, rowno].Value.ToString();
            string qmsg;
            qmsg = "表示名：" + dispName;
            qmsg += "\n銀行名：" + this.dtgData[COL_GINKNM, rowno].Value.ToString();
            qmsg += "\n支店名：" + this.dtgData[COL_SITENM, rowno].Value.ToString();
            qmsg += "\n口座情報：" + this.dtgData[COL_KOZAIF, rowno].Value.ToString();
            qmsg += "\n名義：" + this.dtgData[COL_MEIGIN, rowno].Value.ToString();
            qmsg += "\nスタート残高：" + this.dtgData[COL_ZANDAK, rowno].Value.ToString() + "円";
            qmsg = "選択した情報を消します。いいですか？\n\n%1".Replace("%1", qmsg);
            DialogResult dlgret;
            // The second button is the default, as in the close prompt.
            dlgret = GmdLib.MessageBoxShow(qmsg, GmdLib.msgmode.QUESTION, MessageBoxDefaultButton.Button2);
            if (dlgret != DialogResult.Yes)
            {
                return;
            }
            // The delete methods read their target from _updKozaId; after success InputAreaInit
            // sets it back to -1.
            _updKozaId = kozaId;

            // The grid row is removed before the data. GridReDisplay rebuilds the grid from the
            // database afterwards, also when the delete fails.
            this.dtgData.Rows.RemoveAt(rowno);

            //-----グリッドの口座情報削除
            // The start balance is saved under the same fixed year-month as in btnEntry_Click.
            string nenGetu = AppLib.SETUPYYYYMM;

            //データ削除
            if (!this.DataDelete_Kouza(nenGetu))
            {
                this.GridReDisplay();
                return;
            }
            // MODE.DEL removes the start-balance detail row without writing a new one.
            if (!this.DataSave_NyuShuDetail(nenGetu, MODE.DEL))
            {
                this.GridReDisplay();
                return;
            }
            //オペレーションログ
            Log.KozaMaster(Log.LogKbn.Delete, dispName);

            //入力欄初期化
            this.InputAreaInit(CLEAR.INPUT);
            
            //グリッド再表示
            if (!this.GridReDisplay())
            {
                return;
            }

            //削除正常終了
            GmdLib.MessageBoxShow("正常に削除されました。",
                                        GmdLib.msgmode.INFORMATION);
        }

        /// <summary>
        /// 入力途中かどうかをチェックする
        /// </summary>
        /// <returns>
        /// true:入力途中　false:入力されていない
        /// </returns>
        private bool IsInputting()
        {
            // Each Modified flag was last cleared by GridReDisplay; any flag still set counts as
            // unsaved input.
            if (this.txtGinkoName.Modified)
            {
                return true;
            }
            if (this.txtDispName.Modified)
            {
                return true;
            }
            if (this.txtKozaNo.Modified)
            {
                return true;
            }
            if (this.txtMeigi.Modified)
            {
                return true;
            }
            if (this.txtSitenName.Modified)
            {
                return true;
            }
            if (this.txtZandaka.Modified)
            {
                return true;
            }
            // The type combo has no Modified flag, so its current value is compared with the type
            // stored in Tag.
            string tag = this.cmbSyurui.Tag.ToString();
            string selectedValue = this.cmbSyurui.SelectedValue.ToString();
            // 情報の種類を変更しているか
            if (!tag.Equals(selectedValue))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// データベースからデータを削除
        /// </summary>
        /// <param name="yyyymm">削除対象年月　（EX）201005</param>
        /// <returns>正常終了したかどうか</returns>
        private bool DataDelete_Kouza(string yyyymm)
        {
            // The full account list is read before the delete and kept as a snapshot for restoring
            // on failure.
            AccountController chk = new AccountController();
            KOZA_MSTDataTable chkr = chk.GetKozaList();
            bool result = false;
            try
            {
                // The snapshot is dropped only after Remove returns, so the restore below runs
                // only when Remove threw.
                chk.Remove(this._updKozaId);
                chkr = null;
                result = true;
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                string msg = "エラーが発生しました！！\n\n＜エラー内容＞\n%1";
                msg = msg.Replace("%1", ex.Message);
                GmdLib.MessageBoxShow(msg, GmdLib.msgmode.ERROR);
            }

            // エラー時
            if (result == false)
            {
                GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
                // 更新前の状態に戻す
                if (chkr != null)
                {
                    //削除された標準登録口座を戻す
                    foreach (KOZA_MSTRow restroRow in chkr)
                    {
                        // Each snapshot row is updated in place, or added again when the update
                        // reports failure, so removed rows return.
                        bool upRslt = chk.Update(restroRow);
                        if (upRslt == false)
                        {
                            chk.Add(restroRow);
                        }
                    }
                }
            }
            chk = null;
            return result;
        }

        /// <summary>
        /// データベースにデータを保存する
        /// </summary>
        /// <param name="yyyymm">更新詳細を保存する年月</param>
        /// <returns>正常終了したかどうか</returns>
        private bool DataSave_Kouza(string yyyymm)
        {
            AccountController chk = new AccountController();
            // Snapshot of all accounts taken before the save, for restoring on failure.
            KOZA_MSTDataTable chkr = chk.GetKozaList();
            bool result = false;
            try
            {
                KOZA_MSTDataTable tbl;
                KOZA_MSTRow rTbl;
                tbl = new KOZA_MSTDataTable();
                rTbl = tbl.NewKOZA_MSTRow();
                rTbl.BeginEdit();

                // Only a positive id is put on the row; in add mode KozaID is left for Add to
                // assign.
                if (0 < _updKozaId)
                {
                    rTbl.KozaID = _updKozaId;  // 修正の時
                }
                rTbl.KozaDispName = this.txtDispName.Text;	//表示名
                rTbl.GinkoName = this.txtGinkoName.Text;		//銀行
                rTbl.GinkoShitenName = this.txtSitenName.Text;	//支店
                // The type is stored as the text of the combo's selected code.
                rTbl.KozaType = this.cmbSyurui.SelectedValue.ToString();  // 情報の種類
                rTbl.KozaNumber = this.txtKozaNo.Text;	//口座番号
                rTbl.KozaPerson = this.txtMeigi.Text; 	//名義(氏名)
                rTbl.Zandaka = this.txtZandaka.GetDecimal;       // 残高

                // Each account saved here is flagged as set up and becomes valid from the given
                // year-month, for edits as well as adds.
                rTbl.SetupFlg = AppLib.SETUPFLG_SETUP;	//セットアップフラグ        
                //口座有効期間開始年月
                rTbl.UseEnableFrom = yyyymm;        

                rTbl.EndEdit();
                
                if (_updKozaId < 0)
                {
                    // Add returns the new id; a value above zero counts as success, and the id
                    // stays in _updKozaId for the detail save.
                    _updKozaId = chk.Add(rTbl);
                    result = (0 < _updKozaId);
                }
                else 
                {
                    result = chk.Update(rTbl);
                }
                // Cleared whether Add or Update succeeded, so the restore below runs only when an
                // exception came before this line.
                chkr = null;
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                string msg = "エラーが発生しました！！\n\n＜エラー内容＞\n%1";
                msg = msg.Replace("%1", ex.Message);
                GmdLib.MessageBoxShow(msg, GmdLib.msgmode.ERROR);
            }

            // エラー時
            if (result == false)
            {
                GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
                // 更新前の状態に戻す
                if (chkr != null)
                {
                    //変更された標準登録口座を元に戻す
                    foreach (KOZA_MSTRow restroRow in chkr)
                    {
                        bool upRslt = chk.Update(restroRow);
                        if (upRslt == false)
                        {
                            chk.Add(restroRow);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 開始残高を入出金詳細に登録する
        /// </summary>
        /// <param name="yyyymm">対象年月</param>
        /// <param name="mode">処理モード</param>
        private bool DataSave_NyuShuDetail(string yyyymm,MODE mode)
        {
            CashInOutController chk = new CashInOutController();
            // Snapshot of the month's detail rows kept for restoring on failure; it is set to null
            // only after every step has run.
            NYUSHUD_TRNDataTable chkr = chk.GetNyushuDetail(yyyymm);
            bool result = false;
            bool inserted = false;

            try
            {
                NYUSHUD_TRNDataTable tbl;
                NYUSHUD_TRNRow row = null;
                //--新しいまっさらな行
                tbl = chk.GetNyushuDetail(yyyymm);
                row = tbl.NewNYUSHUD_TRNRow();

                // 既存の開始残高情報の削除（+   最新情報の取得）

                //--入出金詳細（口座用残高に関するレコード情報output。（該当なしの場合はnull（最新情報の取得）））
                if (mode != MODE.ADD)
                {
                    string rowfilter;
                    rowfilter =  "DataType='" + ((int)AppLib.DATATYPE.KOZA_KAISI).ToString()
                        + "'";
                    // Narrows the filter to this account's start-balance rows.
                    rowfilter += " AND KozaID='" + this._updKozaId + "'";
                    tbl.DefaultView.RowFilter = rowfilter;  // 既存の口座残高情報を探す
                    DataTable dtsrc = tbl.DefaultView.ToTable();
                    if (dtsrc.Rows.Count > 0)
                    {
                        NYUSHUD_TRNDataTable yentbl;
                        yentbl = new NYUSHUD_TRNDataTable();
                        // The first match is copied into its own table before the deletes below,
                        // so its amounts survive and become the base for an edit.
                        yentbl.ImportRow(dtsrc.Rows[0]);
                        row = yentbl[0];
                    }

                    // Deletes through the view from the last index down, because each delete
                    // shrinks the filtered view; the table is then written back without those
                    // rows.
                    for (int ix = tbl.DefaultView.Count; 0 < ix; ix--)
                    {
                        tbl.DefaultView.Delete(ix - 1);  //見つけた口座情報を消す
                    }
                    chk.UpdNyushuDetail(yyyymm, tbl);  //情報を再登録する
                }

                // 入出金詳細への更新
                if (mode != MODE.DEL)
                {
                    // スタート残高登録
                    int detailid = 0;

                    // On ADD, or on an edit that found no old row, row is still the blank row from
                    // NewNYUSHUD_TRNRow.
                    row.BeginEdit();
                    row.YYYYMM = yyyymm;
                    row.DataType = ((int)AppLib.DATATYPE.KOZA_KAISI).ToString();
                    row.TorihikiSaki = "";
                    row.Naiyo = "口座残高調整";
                    row.KozaID = this._updKozaId;
                    row.CheckFlg = false;
                    // DetailID is 0 for every start-balance row written here.
                    row.DetailID = detailid.ToString();
                    
                    switch (mode)
                    {
                        case MODE.ADD:
                            row.Memo = "新規口座登録";
                            row.NyukinGaku = this.txtZandaka.GetDecimal;
                            break;
                        case MODE.UPD:
                            row.Memo = "情報編集";
                            // With inserted false, an edit adds the change in start balance to the
                            // old amount: old 10000, before 10000 and new 15000 give 10000 + 15000
                            // - 10000 = 15000.
                            row.NyukinGaku += this.txtZandaka.GetDecimal;
                            if (!inserted)
                            {
                                row.NyukinGaku -= this.txtBeforeZan.GetDecimal;
                            }
                            break;
                    }
                    row.EndEdit();
                    
                    // The new or rebuilt row is inserted after the old matching rows were deleted
                    // above.
                    chk.InsertNyushuDetail(yyyymm, row);
                }

                //----入出金詳細編集フラグの更新
                NYUSHUH_TRNDataTable lnyushuhtrn = new NYUSHUH_TRNDataTable();
                // The head row for the same month gets its detail-state flag set to ON through
                // UpdNyushuHead, on add, edit and delete alike.
                NYUSHUH_TRNRow lnushuhrow = lnyushuhtrn.NewNYUSHUH_TRNRow();
                lnushuhrow.YYYYMM = yyyymm;
                lnushuhrow.DetailStateFlg = Convert.ToInt32(CashInOutController.DETAILSTATEFLG.ON).ToString();
                chk.UpdNyushuHead(lnushuhrow.YYYYMM, lnushuhrow);

                chkr = null;
                result = true;
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                string msg = "エラーが発生しました！！\n\n＜エラー内容＞\n%1";
                msg = msg.Replace("%1", ex.Message);
                GmdLib.MessageBoxShow(msg, GmdLib.msgmode.ERROR);
            }

            // エラー時
            if (result == false && 0<yyyymm.Length)
            {
                // On failure the whole month's detail table is written back from the snapshot,
                // which also restores an old row that was already deleted.
                GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
                // 更新前の状態に戻す
                if (chkr != null)
                {
                    //--前情報の全体登録
                    chk.UpdNyushuDetail(yyyymm, chkr);
                }
            }
            return result;
        }

        /// <summary>
        /// 口座が登録されていたらスルー、なければ現金の開始残高を入力欄に表示する
        /// </summary>
        bool DataSave_First(string yyyymm)
        {
            // Fills the input area with a cash entry only when no account exists yet for the
            // month. The form stays in add mode, so saving creates the cash account.
            AccountController kozactrl = new AccountController();
            KOZA_MSTDataTable tbl = kozactrl.GetKozaList(yyyymm);
            if (tbl.Count > 0)
            {
                return true;    // 何かしらの口座情報が登録されていた
            }

            //現金の情報を初期化(画面反映)
            this.txtGinkoName.Text = "現金（初回登録）";
            this.txtDispName.Text = "現金";
            ComboCtrl.SelectCode(this.cmbSyurui, ((int)AppLib.KOZATYPE.OTHER).ToString());   //コードにより、現金を選択する。
            this.txtZandaka.Text = "0";   // 0円を入力する。
            /* コードを直接セットしている理由
             * 「現金」のコード＝「9」だがそれを使って
             *  this.cmbSyurui.SelectedValue = 
             * を実行してしまうと、
             *  1.「検索する値がコレクション内に見あたらない。」というエラーになる
             *  2.「見出しはあるが内容が空欄の項目」が表示対象に含まれるらしく、「検索する値がコレクション内に見あたらない。」ではなく、意味不明の値が入る。
             */

            return true;
        }
            

        #endregion

        #region "Windows フォーム デザイナで生成されたコード"

        /// <summary>
        /// Holds designer components so that Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer components when disposing, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup of the input group, grid, buttons and labels, plus the Load, FormClosing,
        /// click and cell-click wiring. Initial texts are replaced by InputAreaInit and
        /// Display_Data on load. txtBeforeZan is hidden, and the grid is read-only with
        /// programmatic edit mode, so its image columns only act as buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountSettingsForm));
            this.grpInput = new System.Windows.Forms.GroupBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.txtBeforeZan = new SelroVo.Ixnelia.App.Control.usrDecText();
            this.txtKozaNo = new SelroVo.Ixnelia.App.Control.usrDecText();
            this.cmbSyurui = new SelroVo.Ixnelia.App.Control.usrComboBox();
            this.txtZandaka = new SelroVo.Ixnelia.App.Control.usrDecText();
            this.txtDispName = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.txtMeigi = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.txtSitenName = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.txtGinkoName = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.lblMode = new SelroVo.Ixnelia.App.Control.usrModeLabel();
            this.usrFieldLabel8 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.btnEntry = new SelroVo.Ixnelia.App.Control.usrButton();
            this.usrFieldLabel6 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.usrFieldLabel5 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.usrFieldLabel4 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.usrFieldLabel3 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.usrFieldLabel2 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.usrFieldLabel1 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.label10 = new System.Windows.Forms.Label();
            this.btnClear = new SelroVo.Ixnelia.App.Control.usrButton();
            this.dtgData = new SelroVo.Ixnelia.App.Control.usrGridView();
            this.btnEnd = new SelroVo.Ixnelia.App.Control.usrButton();
            this.lblSummary = new System.Windows.Forms.Label();
            this.lblFldZengetu = new System.Windows.Forms.Label();
            this.pnlBaseBack.SuspendLayout();
            this.pnlBase.SuspendLayout();
            this.grpInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgData)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBaseBack
            // 
            this.pnlBaseBack.Size = new System.Drawing.Size(775, 471);
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.lblSummary);
            this.pnlBase.Controls.Add(this.lblFldZengetu);
            this.pnlBase.Controls.Add(this.btnEnd);
            this.pnlBase.Controls.Add(this.dtgData);
            this.pnlBase.Controls.Add(this.grpInput);
            this.pnlBase.Size = new System.Drawing.Size(775, 461);
            // 
            // lblFrmExplanation
            // 
            this.lblFrmExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFrmExplanation.Text = "口座や現金の登録や設定を行います";
            // 
            // grpInput
            // 
            this.grpInput.Controls.Add(this.lblMsg);
            this.grpInput.Controls.Add(this.txtBeforeZan);
            this.grpInput.Controls.Add(this.txtKozaNo);
            this.grpInput.Controls.Add(this.cmbSyurui);
            this.grpInput.Controls.Add(this.txtZandaka);
            this.grpInput.Controls.Add(this.txtDispName);
            this.grpInput.Controls.Add(this.txtMeigi);
            this.grpInput.Controls.Add(this.txtSitenName);
            this.grpInput.Controls.Add(this.txtGinkoName);
            this.grpInput.Controls.Add(this.lblMode);
            this.grpInput.Controls.Add(this.usrFieldLabel8);
            this.grpInput.Controls.Add(this.btnEntry);
            this.grpInput.Controls.Add(this.usrFieldLabel6);
            this.grpInput.Controls.Add(this.usrFieldLabel5);
            this.grpInput.Controls.Add(this.usrFieldLabel4);
            this.grpInput.Controls.Add(this.usrFieldLabel3);
            this.grpInput.Controls.Add(this.usrFieldLabel2);
            this.grpInput.Controls.Add(this.usrFieldLabel1);
            this.grpInput.Controls.Add(this.label10);
            this.grpInput.Controls.Add(this.btnClear);
            this.grpInput.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpInput.Location = new System.Drawing.Point(12, 12);
            this.grpInput.Name = "grpInput";
            this.grpInput.Size = new System.Drawing.Size(751, 211);
            this.grpInput.TabIndex = 0;
            this.grpInput.TabStop = false;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblMsg.Location = new System.Drawing.Point(22, 190);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(165, 13);
            this.lblMsg.TabIndex = 45;
            this.lblMsg.Text = "※開始残高を入力して下さい";
            // 
            // txtBeforeZan
            // 
            this.txtBeforeZan.AutoKanma = true;
            this.txtBeforeZan.BackColor = System.Drawing.Color.Red;
            this.txtBeforeZan.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtBeforeZan.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBeforeZan.Location = new System.Drawing.Point(237, 153);
            this.txtBeforeZan.MaxLength = 10;
            this.txtBeforeZan.Name = "txtBeforeZan";
            this.txtBeforeZan.Size = new System.Drawing.Size(75, 22);
            this.txtBeforeZan.TabIndex = 44;
            this.txtBeforeZan.TabStop = false;
            this.txtBeforeZan.Text = "1234567890";
            this.txtBeforeZan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBeforeZan.Visible = false;
            // 
            // txtKozaNo
            // 
            this.txtKozaNo.AutoKanma = false;
            this.txtKozaNo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtKozaNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKozaNo.Location = new System.Drawing.Point(285, 117);
            this.txtKozaNo.MaxLength = 10;
            this.txtKozaNo.Name = "txtKozaNo";
            this.txtKozaNo.Size = new System.Drawing.Size(125, 22);
            this.txtKozaNo.TabIndex = 4;
            this.txtKozaNo.Text = "12345678901234";
            this.txtKozaNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tipBase.SetToolTip(this.txtKozaNo, "口座番号を数字で入力してください");
            // 
            // cmbSyurui
            // 
            this.cmbSyurui.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSyurui.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbSyurui.FormattingEnabled = true;
            this.cmbSyurui.Location = new System.Drawing.Point(104, 117);
            this.cmbSyurui.Name = "cmbSyurui";
            this.cmbSyurui.Size = new System.Drawing.Size(81, 23);
            this.cmbSyurui.TabIndex = 3;
            this.tipBase.SetToolTip(this.cmbSyurui, "口座の種類を選択してください\r\n（普通・当座・現金）");
            // 
            // txtZandaka
            // 
            this.txtZandaka.AutoKanma = true;
            this.txtZandaka.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtZandaka.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtZandaka.Location = new System.Drawing.Point(104, 153);
            this.txtZandaka.MaxLength = 10;
            this.txtZandaka.Name = "txtZandaka";
            this.txtZandaka.Size = new System.Drawing.Size(105, 22);
            this.txtZandaka.TabIndex = 6;
            this.txtZandaka.Text = "1234567890";
            this.txtZandaka.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tipBase.SetToolTip(this.txtZandaka, "残高を入力してください");
            // 
            // txtDispName
            // 
            this.txtDispName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtDispName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtDispName.Location = new System.Drawing.Point(521, 47);
            this.txtDispName.MaxLength = 30;
            this.txtDispName.Name = "txtDispName";
            this.txtDispName.Size = new System.Drawing.Size(200, 22);
            this.txtDispName.TabIndex = 1;
            this.txtDispName.Text = "123456789012345678";
            this.tipBase.SetToolTip(this.txtDispName, "通称名など、表示する名前を入力してください");
            // 
            // txtMeigi
            // 
            this.txtMeigi.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMeigi.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMeigi.Location = new System.Drawing.Point(521, 117);
            this.txtMeigi.MaxLength = 15;
            this.txtMeigi.Name = "txtMeigi";
            this.txtMeigi.Size = new System.Drawing.Size(200, 22);
            this.txtMeigi.TabIndex = 5;
            this.tipBase.SetToolTip(this.txtMeigi, "口座名義を入力してください");
            // 
            // txtSitenName
            // 
            this.txtSitenName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSitenName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtSitenName.Location = new System.Drawing.Point(104, 82);
            this.txtSitenName.MaxLength = 50;
            this.txtSitenName.Name = "txtSitenName";
            this.txtSitenName.Size = new System.Drawing.Size(306, 22);
            this.txtSitenName.TabIndex = 2;
            this.tipBase.SetToolTip(this.txtSitenName, "支店の名前を入力してください");
            // 
            // txtGinkoName
            // 
            this.txtGinkoName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtGinkoName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtGinkoName.Location = new System.Drawing.Point(104, 47);
            this.txtGinkoName.MaxLength = 50;
            this.txtGinkoName.Name = "txtGinkoName";
            this.txtGinkoName.Size = new System.Drawing.Size(306, 22);
            this.txtGinkoName.TabIndex = 0;
            this.tipBase.SetToolTip(this.txtGinkoName, "銀行の名前を入力してください");
            // 
            // lblMode
            // 
            this.lblMode.BackColor = System.Drawing.Color.LawnGreen;
            this.lblMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMode.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic));
            this.lblMode.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.lblMode.LabelDispMode = SelroVo.Ixnelia.App.Control.usrModeLabel.dispmode.INSERT;
            this.lblMode.Location = new System.Drawing.Point(6, 13);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(60, 23);
            this.lblMode.TabIndex = 43;
            this.lblMode.Text = "新 規";
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrFieldLabel8
            // 
            this.usrFieldLabel8.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel8.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel8.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel8.Location = new System.Drawing.Point(439, 117);
            this.usrFieldLabel8.Name = "usrFieldLabel8";
            this.usrFieldLabel8.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel8.TabIndex = 42;
            this.usrFieldLabel8.Text = "名 義";
            this.usrFieldLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnEntry
            // 
            this.btnEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEntry.AutoSize = true;
            this.btnEntry.BackColor = System.Drawing.Color.Transparent;
            this.btnEntry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEntry.BackgroundImage")));
            this.btnEntry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEntry.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnEntry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEntry.Image = Resources.IMG16_002;
            this.btnEntry.Location = new System.Drawing.Point(518, 179);
            this.btnEntry.Name = "btnEntry";
            this.btnEntry.Size = new System.Drawing.Size(98, 26);
            this.btnEntry.TabIndex = 7;
            this.btnEntry.TabStop = false;
            this.btnEntry.Text = "保存する";
            this.btnEntry.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnEntry, "入力した口座情報を保存します");
            this.btnEntry.UseVisualStyleBackColor = true;
            this.btnEntry.Click += new System.EventHandler(this.btnEntry_Click);
            // 
            // usrFieldLabel6
            // 
            this.usrFieldLabel6.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel6.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel6.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel6.Location = new System.Drawing.Point(439, 47);
            this.usrFieldLabel6.Name = "usrFieldLabel6";
            this.usrFieldLabel6.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel6.TabIndex = 35;
            this.usrFieldLabel6.Text = "表示名";
            this.usrFieldLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrFieldLabel5
            // 
            this.usrFieldLabel5.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel5.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel5.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel5.Location = new System.Drawing.Point(22, 152);
            this.usrFieldLabel5.Name = "usrFieldLabel5";
            this.usrFieldLabel5.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel5.TabIndex = 33;
            this.usrFieldLabel5.Text = "残　高";
            this.usrFieldLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrFieldLabel4
            // 
            this.usrFieldLabel4.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel4.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel4.Location = new System.Drawing.Point(22, 82);
            this.usrFieldLabel4.Name = "usrFieldLabel4";
            this.usrFieldLabel4.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel4.TabIndex = 32;
            this.usrFieldLabel4.Text = "支店名";
            this.usrFieldLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrFieldLabel3
            // 
            this.usrFieldLabel3.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel3.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel3.Location = new System.Drawing.Point(203, 117);
            this.usrFieldLabel3.Name = "usrFieldLabel3";
            this.usrFieldLabel3.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel3.TabIndex = 31;
            this.usrFieldLabel3.Text = "口座番号";
            this.usrFieldLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrFieldLabel2
            // 
            this.usrFieldLabel2.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel2.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel2.Location = new System.Drawing.Point(22, 117);
            this.usrFieldLabel2.Name = "usrFieldLabel2";
            this.usrFieldLabel2.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel2.TabIndex = 30;
            this.usrFieldLabel2.Text = "種 類";
            this.usrFieldLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrFieldLabel1
            // 
            this.usrFieldLabel1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel1.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel1.Location = new System.Drawing.Point(22, 47);
            this.usrFieldLabel1.Name = "usrFieldLabel1";
            this.usrFieldLabel1.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel1.TabIndex = 16;
            this.usrFieldLabel1.Text = "銀行名";
            this.usrFieldLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(209, 160);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(22, 15);
            this.label10.TabIndex = 27;
            this.label10.Text = "円";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.AutoSize = true;
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClear.BackgroundImage")));
            this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClear.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.Image = Resources.IMG16F_002;
            this.btnClear.Location = new System.Drawing.Point(628, 179);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(121, 26);
            this.btnClear.TabIndex = 8;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "新規ﾓｰﾄﾞに戻す";
            this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnClear, "入力欄をクリアして、新規モードにします");
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // dtgData
            // 
            this.dtgData.AllowUserToAddRows = false;
            this.dtgData.AllowUserToDeleteRows = false;
            this.dtgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.dtgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgData.BackgroundColor = System.Drawing.Color.White;
            this.dtgData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgData.ColumnHeadersHeight = 22;
            this.dtgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgData.Cursor = System.Windows.Forms.Cursors.UpArrow;
            this.dtgData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtgData.EnableHeadersVisualStyles = false;
            this.dtgData.GridColor = System.Drawing.Color.DarkSlateBlue;
            this.dtgData.Location = new System.Drawing.Point(81, 229);
            this.dtgData.MultiSelect = false;
            this.dtgData.Name = "dtgData";
            this.dtgData.ReadOnly = true;
            this.dtgData.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Khaki;
            this.dtgData.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgData.RowTemplate.Height = 21;
            this.dtgData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgData.Size = new System.Drawing.Size(613, 163);
            this.dtgData.TabIndex = 1;
            this.dtgData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgData_CellClick);
            // 
            // btnEnd
            // 
            this.btnEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnd.AutoSize = true;
            this.btnEnd.BackColor = System.Drawing.Color.Transparent;
            this.btnEnd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEnd.BackgroundImage")));
            this.btnEnd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEnd.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.FOOT;
            this.btnEnd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEnd.Image = Resources.IMG16_001;
            this.btnEnd.Location = new System.Drawing.Point(681, 423);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(76, 31);
            this.btnEnd.TabIndex = 2;
            this.btnEnd.TabStop = false;
            this.btnEnd.Text = "閉じる";
            this.btnEnd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // lblSummary
            // 
            this.lblSummary.BackColor = System.Drawing.Color.Transparent;
            this.lblSummary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSummary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSummary.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSummary.Location = new System.Drawing.Point(587, 393);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(107, 20);
            this.lblSummary.TabIndex = 19;
            this.lblSummary.Text = "1,234,567,890";
            this.lblSummary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFldZengetu
            // 
            this.lblFldZengetu.BackColor = System.Drawing.Color.LightGreen;
            this.lblFldZengetu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFldZengetu.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFldZengetu.Location = new System.Drawing.Point(487, 393);
            this.lblFldZengetu.Name = "lblFldZengetu";
            this.lblFldZengetu.Size = new System.Drawing.Size(100, 21);
            this.lblFldZengetu.TabIndex = 18;
            this.lblFldZengetu.Text = "合　計";
            this.lblFldZengetu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AccountSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(775, 527);
            this.Name = "AccountSettingsForm";
            this.picIconImage = Resources.IMG32_005;
            this.Text = "口座・現金の設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm0051_FormClosing);
            this.Load += new System.EventHandler(this.frm0051_Load);
            this.pnlBaseBack.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.grpInput.ResumeLayout(false);
            this.grpInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox grpInput;
        /// <summary>
        /// Hidden field holding the start balance as loaded for editing; DataSave_NyuShuDetail
        /// subtracts it on update.
        /// </summary>
        private SelroVo.Ixnelia.App.Control.usrDecText txtBeforeZan;
        private SelroVo.Ixnelia.App.Control.usrDecText txtKozaNo;
        /// <summary>
        /// Type selector; its Tag holds the type the fields were loaded with.
        /// </summary>
        private SelroVo.Ixnelia.App.Control.usrComboBox cmbSyurui;
        private SelroVo.Ixnelia.App.Control.usrDecText txtZandaka;
        private SelroVo.Ixnelia.App.Control.usrTextBox txtDispName;
        private SelroVo.Ixnelia.App.Control.usrTextBox txtMeigi;
        private SelroVo.Ixnelia.App.Control.usrTextBox txtSitenName;
        private SelroVo.Ixnelia.App.Control.usrTextBox txtGinkoName;
        private SelroVo.Ixnelia.App.Control.usrModeLabel lblMode;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel8;
        private SelroVo.Ixnelia.App.Control.usrButton btnEntry;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel6;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel5;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel4;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel3;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel2;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel1;
        private System.Windows.Forms.Label label10;
        private SelroVo.Ixnelia.App.Control.usrButton btnClear;
        /// <summary>
        /// Account grid whose columns GridAreaInit builds at run time.
        /// </summary>
        private SelroVo.Ixnelia.App.Control.usrGridView dtgData;
        private SelroVo.Ixnelia.App.Control.usrButton btnEnd;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblSummary;
        private System.Windows.Forms.Label lblFldZengetu;

        #endregion
    }
}

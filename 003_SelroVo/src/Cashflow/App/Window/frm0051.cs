/*
 * Registers, edits and closes (解約) bank accounts and cash. On load the grid columns are built,
 * then the account list with current-month balances goes into _kozamstview and is copied row by
 * row into dtgData. Clicking a row's edit cell copies an open account into the inputs and stores
 * its ID in _updKozaId. That ID switches saving from adding to updating and enables closing, while
 * a closed account opens in AccountInfoForm instead. Saving and closing each back up the whole
 * account list before writing and write it back on failure, then clear the inputs and reload the
 * grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.App.Control;
using SelroVo.Ixnelia.App.Properties;
using SelroVo.Ixnelia.DFCtrl;
using SelroVo.Ixnelia.DFCtrl.IOTable;

namespace SelroVo.Cashflow.App.Window
{
    /// <summary>
    /// 口座の選択、登録を行う
    /// </summary>
    internal partial class frm0051 : frmBase
    {
        /// <summary>
        /// ALL also resets the show-all checkbox and refills the type combo; INPUT clears only the
        /// entry fields and edit state.
        /// </summary>
        enum CLEAR { ALL, INPUT }
        enum MODE { ADD, UPD, DEL }
        //カラム番号
        private const int COL_UPDBTN   = 0;   //編集ボタン列
        private const int COL_DISPNM   = 1;   //表示名
        private const int COL_KOZAIF   = 2;   //口座情報
        private const int COL_GINKNM   = 3;   //銀行名
        private const int COL_SITENM   = 4;   //支店名
        private const int COL_MEIGIN   = 5;   //名義
        private const int COL_YUKODT   = 6;   //有効期間
        private const int COL_TYP_ID   = 7;   //口座タイプ
	    private const int COL_KOZANO   = 8;   //口座番号
        private const int COL_YUKOST   = 9;   //有効開始
        private const int COL_YUKOED   = 10;  //有効終了
        private const int COL_KOZAID   = 11;  //口座ＩＤ
        private const int COL_SETUPF   = 12;  //セットアップフラグ（1:初期設定で登録）
        /// <summary>
        /// Grid column names are this prefix plus the column index, so the columns are named COL_0
        /// through COL_12.
        /// </summary>
        private const string COLNM = "COL_";
        /// <summary>
        /// Highest column index rather than a count: GridAreaInit sizes its array to COLCOUNT + 1 =
        /// 13 so that indexes 0 through COL_SETUPF (12) fit.
        /// </summary>
        private const int COLCOUNT = 12;

        /// <summary>
        /// A value of -1 means new-entry mode. UpdateStartProc sets it to a positive account ID,
        /// and checks across the form test 0 &lt; _updKozaId for editing and _updKozaId &lt; 0 for
        /// adding.
        /// </summary>
        private int _updKozaId = -1;  //更新対象口座

        /// <summary>
        /// Holds the account rows last loaded by GetData_Kouzamst. btnDelete_Click and
        /// UpdateStartProc narrow its RowFilter to one KozaID to pull that account's full row.
        /// </summary>
        private DataView _kozamstview;

        public frm0051()
        {
            InitializeComponent();
        }

        #region イベント

        /// <summary>
        /// フォーム閉じるボタン押したら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            try
            {
                // Close raises frm0051_FormClosing, which can cancel the close when the inputs
                // hold unsaved changes.
                Close();
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
            }
        }

        /// <summary>
        /// フォームクローズしたら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frm0051_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The Modified flags are cleared after every grid reload, so a freshly loaded or
                // just-saved form closes without this prompt.
                if (IsInputting())
                {
                    // Button2 is the default, so pressing Enter does not confirm; closing without
                    // saving needs an explicit Yes.
                    DialogResult ret = GmdLib.MessageBoxShow("表示されている情報が保存されていません。\n" +
                                                             "保存せず、このまま続行しますか？", GmdLib.msgmode.QUESTION, MessageBoxDefaultButton.Button2);
                    if (ret != DialogResult.Yes)
                    {
                        //閉じない
                        e.Cancel = true;
                    }
                }
                _kozamstview = null;

            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
            }
        }
        
        /// <summary>
        /// フォーム読込
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frm0051_Load(object sender, EventArgs e)
        {
            // DispInitialize must run first, because Display_Data writes cells by column index
            // into the columns that GridAreaInit creates.
            try
            {
                //画面初期化処理
                DispInitialize();
                //口座情報の取得とグルッド設定
                if (!GridReDisplay())
                {
                    // Returning here skips the focus line below, so focus is set only after a
                    // successful load or after a caught exception.
                    return;
                }
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
            }
            this.ActiveControl = txtGinkoName;
        }

        /// <summary>
        /// 選択した口座を削除する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // _updKozaId is positive only after UpdateStartProc loaded an open account, and
                // UpdateStartProc is the only place that enables btnDelete. With no account
                // loaded, the filter matches nothing and the message below appears.
                _kozamstview.RowFilter = "KozaID='" + _updKozaId + "'";
                if (_kozamstview.Count == 0)
                {
                    GmdLib.MessageBoxShow("登録されている%1がありません。".Replace("%1", "口座情報"), GmdLib.msgmode.EXCLAMATION);
                    return;
                }
                //データテーブル化
                DataTable dt = _kozamstview.ToTable();
                // The copied row is imported into a typed KOZA_MSTDataTable so that its columns
                // can be read and UseEnableTo written through KOZA_MSTRow properties.
                KOZA_MSTDataTable dtable = new KOZA_MSTDataTable();
                dtable.ImportRow(dt.Rows[0]);
                KOZA_MSTRow delrow = dtable[0];

                //期間設定
                string yyyymm;
                // UseEnableFrom holds a yyyyMM string. Appending "01" gives a first-of-month date
                // string, for example "202407" becomes "20240701", which is then slash-formatted
                // and parsed.
                DateTime usefrom = DateTime.Parse(GmdLib.StrYmdToSlashStr(delrow.UseEnableFrom + "01"));
                // With today in 2024/05, a start month of 202407 closes from 202407, and a start
                // month of 202401 closes from the current month, 202405.
                if (AppLib.GetSysdate() < usefrom)
                {
                    yyyymm = delrow.UseEnableFrom;   // 使用開始年月が今月より未来の場合は使用開始年月
                }
                else
                {
                    yyyymm = AppLib.GetSysdate().ToString("yyyyMM");  //今月
                }
                string usedym;
                // The three checks run in order and the first one that fails shows its message and
                // stops the close. The first check blocks on recurring entries for this account
                // whose end month is later than yyyymm.
                if (IsExist_Cycle(yyyymm))
                {
                    string msg = "使用不可の設定ができません。\n\n" +
                                 "この口座は、%1で使われています。\n%2で、確認してください。";
                    msg = msg.Replace("%1", "くりかえす入出金の明細");
                    msg = msg.Replace("%2", "【メニュー】→【くりかえす入出金の登録】");
                    GmdLib.MessageBoxShow(msg, GmdLib.msgmode.EXCLAMATION);
                    return;
                }
                // With interval 1 the planned-entry scan runs forward from the month after yyyymm
                // up to the input limit. txtBeforeYukoFrom holds the start month loaded for
                // editing.
                if (IsExist_Nyushu_Plan(yyyymm, txtBeforeYukoFrom.TextNonSlash, 1, out usedym))
                {
                    string msg = "使用不可の設定ができません。\n\n" +
                                 "この口座は、%1で使われています。\n%2で、確認してください。";
                    msg = msg.Replace("%1", "入出金の明細（" + usedym + "）");
                    msg = msg.Replace("%2", "【メニュー】→【入出金の計画の登録】");
                    GmdLib.MessageBoxShow(msg, GmdLib.msgmode.EXCLAMATION);
                    return;
                }
                // Only a positive balance blocks closing. A balance of zero or below, or no
                // balance row at all, lets it continue.
                if (IsExist_Zandaka_Plan(yyyymm, out usedym))
                {
                    string msg = "使用不可の設定ができません。\n\n" +
                                 "%1末の時点で残高が０円になっていません。\n%2で、確認してください。";
                    msg = msg.Replace("%1", usedym);
                    msg = msg.Replace("%2", "【メニュー】→【入出金の計画の登録】");
                    GmdLib.MessageBoxShow(msg, GmdLib.msgmode.EXCLAMATION);
                    return;
                }
                string confmsg = "";
                // Two confirmations are asked, the second built with IsMore true. Answering No to
                // either stops before anything is written.
                confmsg = SetDeleteMsg(yyyymm, false, delrow);
                if (GmdLib.MessageBoxShow(confmsg, GmdLib.msgmode.QUESTION, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                confmsg = SetDeleteMsg(yyyymm, true, delrow);
                if (GmdLib.MessageBoxShow(confmsg, GmdLib.msgmode.QUESTION, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }

                //データ保存
                if (!DataDelete_Kouza(yyyymm, delrow))
                {
                    return;
                }

                //口座登録のログ残す
                Log.KozaMaster(Log.LogKbn.Save, delrow.KozaDispName);

                //入力欄クリアする
                InputAreaInit(CLEAR.INPUT);

                //口座情報の取得とグルッド設定
                if (!GridReDisplay())
                {
                    return;
                }

                GmdLib.MessageBoxShow("正常に削除されました。", GmdLib.msgmode.INFORMATION);
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
            }
        }

        /// <summary>
        /// ＯＫボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEntry_Click(object sender, EventArgs e)
        {
            try
            {
                bool yukodtChangeFlg = false;
                // Taken before saving because InputAreaInit(CLEAR.INPUT) below resets _updKozaId
                // to -1, and this ID is needed afterwards to reselect the saved row.
                int selectId = _updKozaId;    //保存後に表示する行

                //入力エラーチェックする
                if (!InputCheckResult())
                {
                    return;
                }

                // The start month is compared as dates against the copy kept in txtBeforeYukoFrom
                // when an account is loaded for editing.
                yukodtChangeFlg = !txtYukoFrom.GetDateTime.Equals(txtBeforeYukoFrom.GetDateTime);

                string yyyymm;
                string jpyyyymm;
                // If the start month is unchanged and already past, the current month is used: a
                // start of 2024/01 saved on 2024/05/20 gives 202405 and 2024年05月. Otherwise the
                // entered start month is used.
                if (yukodtChangeFlg == false &&
                    txtYukoFrom.GetDateTime < AppLib.GetSysdate())
                {
                    yyyymm = AppLib.GetSysdate().ToString("yyyyMM");
                    jpyyyymm = AppLib.GetSysdate().ToString("yyyy年MM月");
                }
                else
                {
                    yyyymm = txtYukoFrom.TextNonSlash;
                    jpyyyymm = txtYukoFrom.Text;
                }

                string msgbox = "入力した%1を保存します。いいですか？\n\n%2".Replace("%1", "口座情報");
                string addmsg = "";
                // The notice is appended only when an existing account is being edited and its
                // start month was left as loaded.
                if (0 < _updKozaId && !yukodtChangeFlg)
                {
                    addmsg = "＜注意＞使用開始年月を変更した場合、" + jpyyyymm + "から反映されます";
                }
                msgbox = msgbox.Replace("%2", addmsg);

                DialogResult ret = GmdLib.MessageBoxShow(msgbox, GmdLib.msgmode.QUESTION);
                if (ret != DialogResult.Yes)
                {
                    return;
                }

                //データ保存
                if (!DataSave_Kouza(yyyymm))
                {
                    return;
                }

                //口座登録のログ残す
                Log.KozaMaster(Log.LogKbn.Save, txtDispName.Text);

                //入力欄クリアする
                InputAreaInit(CLEAR.INPUT);

                //口座情報の取得とグルッド設定
                if (!GridReDisplay())
                {
                    return;
                }

                //処理した口座情報を表示
                if (0 < selectId)
                {
                    //修正モードからの保存
                    int rowindex = GmdLib.GetSelectRow(selectId, dtgData, COL_KOZAID);       //Index番号をとる
                    dtgData.CurrentCell = dtgData[COL_DISPNM, rowindex];
                }
                else
                {
                    this.ActiveControl = txtGinkoName;
                }

                GmdLib.MessageBoxShow("正常に保存されました。", GmdLib.msgmode.INFORMATION);
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
            }
        }

        /// <summary>
        /// クリアボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing returns to new-entry mode and leaves the grid and the show-all checkbox
                // as they are.
                InputAreaInit(CLEAR.INPUT);
                this.ActiveControl = txtGinkoName;
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
            }
        }

        /// <summary>
        /// 解約した口座を含めてすべて表示するチェックボックス押したら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAllDsp_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // GetData_Kouzamst reads chkAllDsp.Checked to decide whether closed accounts are
                // filtered out.
                if (!GridReDisplay())
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
            }
            this.ActiveControl = txtGinkoName;
        }

        /// <summary>
        /// 使用開始のバリデーションチェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtYukoFrom_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Runs each time the start month field is validated on leaving it.
                TipSetting();
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
            }
        }

        private void dtgData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report negative indexes, so clicks on them are ignored.
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex < 0)
                {
                    return;
                }
                //マウスで押した列
                int iCol = e.ColumnIndex;

                //編集ボタン
                if (iCol == COL_UPDBTN)
                {
                    // Only the edit-button column acts; clicks in every other column just select
                    // the row.
                    UpdateStartProc(e.RowIndex);
                }
                
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
            }
        }
        #endregion

        #region Func

        /// <summary>
        /// 画面初期設定
        /// </summary>
        private void DispInitialize()
        {
            //口座番号
            txtKozaNo.TextAlign  = HorizontalAlignment.Left;
            // Overrides the designer values, a right alignment and a limit of 10, so the account
            // number takes up to 14 characters aligned left.
            txtKozaNo.MaxLength = 14;  

            //画面項目非活性化
            SetDispControl(false);
            //入力エリア
            InputAreaInit(CLEAR.ALL);
            //グリッドエリア
            GridAreaInit();
            //画面項目活性化
            SetDispControl(true);
        }

        /// <summary>
        /// 画面項目の活性化、非活性化
        /// </summary>
        private void SetDispControl(bool enabled)
        {
            //入力エリア
            grpInput.Enabled = enabled;
            //グルッド
            dtgData.Enabled = enabled;
            //あとで一緒に表示チェック
            if (enabled && 0 < dtgData.RowCount)
            {
                chkAllDsp.Enabled = true; //あとで一緒に表示チェック
            }
            else
            {
                chkAllDsp.Enabled = false; //あとで一緒に表示チェック
            }
            btnEntry.Enabled = enabled;   //保存
            btnClear.Enabled = enabled;   //クリア
            // Delete starts disabled whatever the argument is; UpdateStartProc enables it once an
            // open account is loaded.
            btnDelete.Enabled = false;    //削除
            btnEnd.Enabled = true;        //閉じる
        }

        /// <summary>
        /// 入力エリア初期化
        /// </summary>
        private void InputAreaInit(CLEAR clearmode)
        {
            // With ALL the checkbox is reset and the combo is refilled from the account-type list;
            // INPUT skips both.
            if (clearmode == CLEAR.ALL)
            {
                //解約口座を含め全て表示
                chkAllDsp.Checked = false;
                
                //コンボセット
                ComboCtrl.SetComboBox(ComboCtrl.ComboType.KOUZATYPE, cmbSyurui, true);
            }

            txtGinkoName.Text = "";
            txtGinkoName.ImeMode = ImeMode.Hiragana;
            txtDispName.Text  = "";
            txtSitenName.Text = "";

            // The combo selection and its Tag are both reset; the Tag is the baseline that
            // IsInputting compares SelectedValue against.
            ComboCtrl.SelectCode(cmbSyurui, "");
            cmbSyurui.Tag = "";
            txtKozaNo.Text = "";
            txtMeigi.Text = "";
            txtYukoFrom.Text = "";
            txtBeforeYukoFrom.Text = "";
            // Re-enables the start month, which UpdateStartProc disables for accounts registered
            // during initial setup.
            txtYukoFrom.Enabled = true;
            lblMsg.Visible = false;
            // -1 puts DataSave_Kouza into add mode and makes btnDelete_Click find no account.
            _updKozaId = -1;
            lblMode.LabelDispMode = usrModeLabel.dispmode.INSERT;
            TipSetting();
        }

        /// <summary>
        /// ツールチップ表示設定
        /// </summary>
        private void TipSetting()
        {
            // Returns without effect unless the start month is a valid date that is not after the
            // system date.
            if (txtYukoFrom.IsDate())
            {
                if (AppLib.GetSysdate() < txtYukoFrom.GetDateTime) 
                {
                    //使用開始が今月よりあとの場合、使い始める時点の残高を入力への促し
                    return;
                }
                string tip = txtYukoFrom.Text + "からの残高を入力してください";
            }
            
        }

        /// <summary>
        /// 口座リストのグレッド初期化
        /// </summary>
        private void GridAreaInit()
        {
            DataGridViewColumn[] dgc = new DataGridViewColumn[1];
            dtgData.Columns.Clear();
            // The array starts with one slot and is resized to 13, one slot per column index from
            // COL_UPDBTN to COL_SETUPF.
            Array.Resize(ref dgc, COLCOUNT + 1);

            DataGridViewTextBoxColumn txtcol;
            DataGridViewImageColumn imgcol;
            // Each column is stored at the slot given by its constant, so creation order does not
            // matter: the period column is built before the bank name yet lands at index 6.
            int colnext = COL_UPDBTN;

            imgcol = new DataGridViewImageColumn();
            imgcol.Image = Resources.IMG16_003;
            imgcol.HeaderText = "編集";
            imgcol.SortMode = DataGridViewColumnSortMode.NotSortable;
            imgcol.Width = 34;
            imgcol.Visible = true;
            dgc[colnext] = imgcol;

            colnext = COL_DISPNM;
            txtcol = new DataGridViewTextBoxColumn();
            txtcol.HeaderText = "表示名";
            txtcol.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtcol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            txtcol.Width = 140;
            txtcol.Visible = true;
            dgc[colnext] = txtcol;

            colnext = COL_KOZAIF;
            txtcol = new DataGridViewTextBoxColumn();
            txtcol.HeaderText = "口座情報";
            txtcol.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtcol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            txtcol.Width = 150 ;
            txtcol.Visible = true;
            dgc[colnext] = txtcol;

            colnext = COL_YUKODT;
            txtcol = new DataGridViewTextBoxColumn();
            txtcol.HeaderText = "有効期間";
            txtcol.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtcol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            txtcol.Width = 180;
            txtcol.Visible = true;
            dgc[colnext] = txtcol;

            colnext = COL_GINKNM;
            txtcol = new DataGridViewTextBoxColumn();
            txtcol.HeaderText = "銀行名";
            txtcol.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtcol.Width = 140;
            txtcol.Visible = true;
            dgc[colnext] = txtcol;

            colnext = COL_SITENM;
            txtcol = new DataGridViewTextBoxColumn();
            txtcol.HeaderText = "支店名";
            txtcol.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtcol.Width = 140;
            txtcol.Visible = true;
            dgc[colnext] = txtcol;

            colnext = COL_MEIGIN;
            txtcol = new DataGridViewTextBoxColumn();
            txtcol.HeaderText = "名義";
            txtcol.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtcol.Width = 100;
            txtcol.Visible = true;
            dgc[colnext] = txtcol;

            // The type, number, period bounds, ID and setup-flag columns hold the values that
            // UpdateStartProc reads back. They are shown only when AppLib.IsDebug() is true.
            bool debugFlg = AppLib.IsDebug();

            colnext = COL_TYP_ID;
            txtcol = new DataGridViewTextBoxColumn();
            txtcol.HeaderText = "種類ID";
            txtcol.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtcol.Visible = debugFlg;
            dgc[colnext] = txtcol;

            colnext = COL_KOZANO;
            txtcol = new DataGridViewTextBoxColumn();
            txtcol.HeaderText = "口座番号";
            txtcol.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtcol.Visible = debugFlg;
            dgc[colnext] = txtcol;

            colnext = COL_YUKOST;
            txtcol = new DataGridViewTextBoxColumn();
            txtcol.HeaderText = "有効開始";
            txtcol.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtcol.Visible = debugFlg;
            dgc[colnext] = txtcol;

            colnext = COL_YUKOED;
            txtcol = new DataGridViewTextBoxColumn();
            txtcol.HeaderText = "有効終了";
            txtcol.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtcol.Visible = debugFlg;
            dgc[colnext] = txtcol;

            colnext = COL_KOZAID;
            txtcol = new DataGridViewTextBoxColumn();
            txtcol.HeaderText = "口座ID";
            txtcol.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtcol.Visible = debugFlg;
            dgc[colnext] = txtcol;

            colnext = COL_SETUPF;
            txtcol = new DataGridViewTextBoxColumn();
            txtcol.HeaderText = "SetupFlg";
            txtcol.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtcol.Visible = debugFlg;
            dgc[colnext] = txtcol;

            // Freezing the edit column keeps it visible when the grid scrolls horizontally.
            dgc[COL_UPDBTN].Frozen = true;
            // 列Indexとカラム名を付ける
            for (int j = 0; j < dgc.Length; j++)
            {
                // Setting MinimumWidth to the current width stops users from narrowing any column
                // below its designed size.
                dgc[j].Name = COLNM + j.ToString();
                dgc[j].MinimumWidth = dgc[j].Width;
            }
            //データに項目を追加
            dtgData.Columns.AddRange(dgc);

            //行はクリア
            dtgData.RowCount = 0;
        }

        /// <summary>
        /// フォーム活性化後のグリッド項目取得と表示
        /// </summary>
        private bool GridReDisplay()
        {
            //当月の取得
            string yyyymm = AppLib.GetSysdate().ToString("yyyyMM");
            //データ取得
            if (!GetData_Kouzamst(yyyymm))
            {
                return false;
            }
            //データ表示
            Display_Data();
            
            //修正フラグの初期化
            txtBeforeYukoFrom.Modified = false;
            txtDispName.Modified = false;
            txtGinkoName.Modified = false;
            txtKozaNo.Modified = false;
            txtMeigi.Modified = false;
            txtSitenName.Modified = false;
            txtYukoFrom.Modified = false;

            //あとで一緒に表示チェック
            chkAllDsp.Enabled = dtgData.Rows.Count > 0 ? true : false;

            return true;
        }

        /// <summary>
        /// 口座情報の取得
        /// </summary>
        /// <param name="yyyymm"></param>
        /// <returns></returns>
        private bool GetData_Kouzamst(string yyyymm)
        {
            KOZA_MSTDataTable dt;
            AccountController ctrl;
            string msg;
            string rowFilter;

            try
            {
                // Starts from a fresh empty view, so if fetching fails or finds no rows,
                // Display_Data sees a count of zero rather than the previous list.
                _kozamstview = new DataView();

                //口座情報を取得する
                ctrl = new AccountController();
                //当月残高
                dt = ctrl.GetKozaListMoreZan(yyyymm);
                
                rowFilter = "";
                if (!chkAllDsp.Checked)
                {//解約以外を表示させる
                    // An empty end month marks an account that has not been closed. When the box
                    // is checked the filter stays empty and every account is shown.
                    rowFilter = "UseEnableTo=''";
                }

                dt.DefaultView.RowFilter = rowFilter;
                // dt.Count counts the table's rows regardless of the filter just set, so the
                // message appears only when no accounts exist at all.
                if (dt.Count == 0)
                {
                    GmdLib.MessageBoxShow("登録されている%1がありません。".Replace("%1", "口座"), GmdLib.msgmode.INFORMATION);
                    // Returning true lets the caller continue and clear the grid.
                    return true;  //処理は進める
                }
                _kozamstview = dt.DefaultView;
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                msg = "エラーが発生しました！！\n\n＜エラー内容＞\n%1".Replace("%1", ex.Message);
                GmdLib.MessageBoxShow(msg, GmdLib.msgmode.ERROR);
                // false makes GridReDisplay return false, so the calling handler stops.
                return false;  //処理中断
            }
            return true;
        }

        /// <summary>
        /// グリッドに口座情報を表示する
        /// </summary>
        private void Display_Data()
        {
            int row;
            string dispstr = "";
            bool IsDisable = false;
            DateTime from;
            DateTime to;

            // All rows are removed first, so each reload rebuilds the grid from the view.
            dtgData.RowCount = 0;

            if (_kozamstview.Count == 0)
            {
                return;
            }
            
            //データソートは口座ID
            _kozamstview.Sort = " KozaID";

            foreach (DataRowView view in _kozamstview)
            {
                IsDisable = false;
                row = dtgData.Rows.Add();
                
                //表示名
                dtgData[COL_DISPNM, row].Value = view["KozaDispName"].ToString();
                dispstr = "";
                // The account info cell is a one-character type prefix plus the number: an
                // ordinary account 1234567 shows "(普)1234567", and cash shows "(現金)" followed by
                // its number, if any.
                switch (AppLib.ObjectToKOZATYPE(view["KozaType"]))
                {
                    case AppLib.KOZATYPE.HUTUU:
                        dispstr = "(" + "普通".Substring(0, 1) + ")";
                        break;
                    case AppLib.KOZATYPE.TOUZA:
                        dispstr = "(" + "当座".Substring(0, 1) + ")";
                        break;
                    case AppLib.KOZATYPE.TEIKI:
                        dispstr = "(" + "定期".Substring(0, 1) + ")";
                        break;
                    case AppLib.KOZATYPE.OTHER:
                        dispstr = "(現金)";
                        break;
                }
                dispstr += view["KozaNumber"].ToString();
                //口座情報
                dtgData[COL_KOZAIF, row].Value = dispstr;

                // The period reads start month, then "～", then an end month if one is set. For
                // example, 202401 with an end of 202406 shows "2024年01月～2024年06月", and an open
                // account shows "2024年01月～".
                from = DateTime.Parse(GmdLib.StrYmdToSlashStr(view["UseEnableFrom"].ToString() + "01"));
                dispstr = from.ToString("yyyy年MM月");
                dispstr += "～";
                if (view["UseEnableTo"] != null && view["UseEnableTo"].ToString().Length > 0)
                {
                    to = DateTime.Parse(GmdLib.StrYmdToSlashStr(view["UseEnableTo"].ToString() + "01"));
                    dispstr += to.ToString("yyyy年MM月");
                    IsDisable = true;
                }
                //有効期間
                dtgData[COL_YUKODT, row].Value = dispstr;
                //銀行名
                dtgData[COL_GINKNM, row].Value = view["GinkoName"];
                //支店名
                dtgData[COL_SITENM, row].Value = view["GinkoShitenName"];
                //口座タイプ（非表示列）
                dtgData[COL_TYP_ID, row].Value = view["KozaType"];
                //口座番号（非表示列）
                dtgData[COL_KOZANO, row].Value = view["KozaNumber"];
                //名義
                dtgData[COL_MEIGIN, row].Value = view["KozaPerson"];
                //有効開始
                dtgData[COL_YUKOST, row].Value = view["UseEnableFrom"];
                //有効終了
                dtgData[COL_YUKOED, row].Value = view["UseEnableTo"];
                //口座Id
                dtgData[COL_KOZAID, row].Value = view["KozaID"];
                //セットアップフラグ（1:初期設定で登録）
                dtgData[COL_SETUPF, row].Value = view["SetupFlg"];

                // Closed accounts are tinted with the grid's DELETE_COLOR so they stand apart when
                // all accounts are shown.
                if (IsDisable)
                {
                    dtgData.Rows[row].DefaultCellStyle.BackColor = dtgData.DELETE_COLOR;
                }
                dtgData[COL_UPDBTN, row].ToolTipText = "選択した口座情報の修正を行います";
            }
            // Scrolls back so the first text column sits next to the frozen edit column.
            dtgData.FirstDisplayedScrollingColumnIndex = COL_DISPNM;
            dtgData.EndEdit();
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool InputCheckResult() 
        {
            string msgbox = "";

            //表示名
            if (txtDispName.Text.Trim().Length == 0)
            {
                GmdLib.MessageBoxShow("%1は必須です。\n必ず入力してください。".Replace("%1", "表示名"), GmdLib.msgmode.EXCLAMATION);
                this.ActiveControl = txtDispName;
                return false;
            }

            //口座が普通と当座の場合は口座番号は入力必須
            AppLib.KOZATYPE kozatype;
            // The account number is checked only when a type is selected. Ordinary (HUTUU) and
            // current (TOUZA) accounts require it; fixed-term and cash do not.
            if (cmbSyurui.Text.Trim().Length > 0)
            {
                kozatype = AppLib.ObjectToKOZATYPE(cmbSyurui.SelectedValue);
                switch (kozatype)
                {
                    case AppLib.KOZATYPE.HUTUU:
                    case AppLib.KOZATYPE.TOUZA:
                        if (txtKozaNo.Text.Trim().Length == 0)
                        {
                            msgbox = "%1は必須です。\n必ず入力してください。";
                            msgbox = "普通 もしくは 当座の場合、" + msgbox.Replace("%1", "口座番号");
                            GmdLib.MessageBoxShow(msgbox, GmdLib.msgmode.EXCLAMATION);
                            this.ActiveControl = txtKozaNo;
                            return false;
                        }
                        break;
                }
            }
            //使用開始年月
            if (txtYukoFrom.Text.Trim().Length == 0)
            {
                GmdLib.MessageBoxShow("%1が選択されていません。\n必ず選択してください。".Replace("%1", "使用開始年月"), GmdLib.msgmode.EXCLAMATION);
                return false;
            }

            string error;
            DateTime dt;

            if (!txtYukoFrom.IsDate())
            {
                GmdLib.MessageBoxShow("正しい日付を入力してください。", GmdLib.msgmode.EXCLAMATION);
                this.ActiveControl = txtYukoFrom;
                return false;
            }
           
            // The range checks run only when the start month differs from the loaded one, so an
            // unchanged older start month on an existing account is not rejected.
            if (!txtYukoFrom.Text.Equals(txtBeforeYukoFrom.Text))
            {
                if (!Input.IsAfterSystemUseday(txtYukoFrom.TextNonSlash, out error))
                {
                    GmdLib.MessageBoxShow("%1より前は、指定できません。".Replace("%1", error), GmdLib.msgmode.EXCLAMATION);
                    this.ActiveControl = txtYukoFrom;
                    return false;
                }
                // The upper limit is the system date moved forward by the input interval. If that
                // interval were 12 on 2024/05/15, the limit is 2025/05/15: a start of 2025/05
                // passes and 2025/06 is rejected.
                dt = AppLib.GetSysdate().AddMonths(AppLib.GetIntervalMonthEd(AppLib.INTERVALMODE.INPUT));
                if (!(txtYukoFrom.GetDateTime < dt))
                {//使用開始が最後に使用可能な前月以降の場合はエラー

                    GmdLib.MessageBoxShow("%1より後は、指定できません。".Replace("%1", dt.ToString("yyyy年MM月")), GmdLib.msgmode.EXCLAMATION);
                    txtYukoFrom.Focus();
                    return false;
                }

                // Applies only when editing and the start month is editable; accounts locked by
                // the setup flag and new accounts skip this scan.
                if (0 < _updKozaId && txtYukoFrom.Enabled)
                {//入出金の明細がある場合はエラー
                    //ただし、使用開始が変更できない口座（導入時に登録したもの:KozaMstのSetupFlg=1）は除く
                    string usedym = ""; 
                    // An interval of -1 scans back from the month before the new start month down
                    // to the start month loaded for editing.
                    if (IsExist_Nyushu_Plan(txtYukoFrom.TextNonSlash, txtBeforeYukoFrom.TextNonSlash, -1, out usedym))
                    {
                        string msg = "情報の変更設定ができません。\n\n" +
                                     "この口座は、%1で使われています。\n%2で、確認してください。";
                        msg = msg.Replace("%1", "入出金の計画の明細（" + usedym + "）");
                        msg = msg.Replace("%2", "【メニュー】→【入出金の計画の登録】");
                        GmdLib.MessageBoxShow(msg, GmdLib.msgmode.EXCLAMATION);
                        this.ActiveControl = txtYukoFrom;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 編集開始より行の情報を入力エリアに表示する
        /// </summary>
        private void UpdateStartProc(int rowidx)
        {
            // The ID comes from the hidden KozaID column of the clicked row.
            int kozaId = GmdLib.ObjectToInt(dtgData[COL_KOZAID, rowidx].Value);

            // An empty end month means the account is open, and its values are loaded for editing.
            // A closed account instead opens read-only in AccountInfoForm and leaves the account
            // being edited as it is.
            if (dtgData[COL_YUKOED, rowidx].Value.ToString().Length == 0)
            {
                _updKozaId = kozaId;
                //解約していない口座情報
                txtGinkoName.Text = dtgData[COL_GINKNM, rowidx].Value.ToString();
                txtSitenName.Text = dtgData[COL_SITENM, rowidx].Value.ToString();
                txtDispName.Text  = dtgData[COL_DISPNM, rowidx].Value.ToString();
                txtKozaNo.Text    = dtgData[COL_KOZANO, rowidx].Value.ToString();
                txtMeigi.Text     = dtgData[COL_MEIGIN, rowidx].Value.ToString();
                txtYukoFrom.Text       = dtgData[COL_YUKOST, rowidx].Value.ToString();
                // Keeps the loaded start month so that later checks can tell whether it was
                // changed.
                txtBeforeYukoFrom.Text = txtYukoFrom.Text;

                ComboCtrl.SelectCode(cmbSyurui, dtgData[COL_TYP_ID, rowidx].Value.ToString());
                // The Tag keeps the loaded type ID as the baseline IsInputting compares the
                // current selection against.
                cmbSyurui.Tag = dtgData[COL_TYP_ID, rowidx].Value;

                // A setup flag of "1" locks the start month and shows the explanatory message
                // below the inputs.
                bool IsCheck = (dtgData[COL_SETUPF, rowidx].Value.ToString() == "1");
                if (IsCheck)
                {
                    lblMsg.Text = "※Ｙｏｕ助ちゃんの使用開始設定時に登録した口座情報です（使用開始年月の変更はできません）";
                }
                txtYukoFrom.Enabled = !IsCheck;
                lblMsg.Visible = !txtYukoFrom.Enabled;
                TipSetting();
                // Delete becomes available only now, for an open account that has been loaded.
                btnDelete.Enabled = true;
                lblMode.LabelDispMode = usrModeLabel.dispmode.UPDATE;
                this.ActiveControl = txtGinkoName;
                Log.KozaMaster(Log.LogKbn.Reference, txtDispName.Text);

                return;
            }
            // For a closed account the view is narrowed to its ID to get the full row for the info
            // dialog.
            _kozamstview.RowFilter = "KozaID='" + kozaId + "'";
            if (0 <= _kozamstview.Count)
            {
                DataTable dt = _kozamstview.ToTable();
                KOZA_MSTDataTable dtable = new KOZA_MSTDataTable();
                dtable.ImportRow(dt.Rows[0]);
                AccountInfoForm frm = new AccountInfoForm(dtable[0]);
                frm.ShowDialog();
                frm.Dispose();
            }
            // Clears the filter so that later uses of the view see every loaded account again.
            _kozamstview.RowFilter = "";
        }

        /// <summary>
        /// 入力値が変更されたかどうか
        /// </summary>
        /// <returns></returns>
        private bool IsInputting()
        {
            // Any single changed field makes the form count as being edited; the order of checks
            // has no effect on the result.
            if (txtGinkoName.Modified)
            {
                return true;
            }
            if (txtDispName.Modified)
            {
                return true;
            }
            if (txtKozaNo.Modified)
            {
                return true;
            }
            if (txtMeigi.Modified)
            {
                return true;
            }
            if (txtSitenName.Modified)
            {
                return true;
            }
            if (txtYukoFrom.Modified)
            {
                return true;
            }
            // The combo has no Modified flag, so a change is detected by comparing its
            // SelectedValue with the Tag set when the inputs were cleared or loaded.
            string tagid = cmbSyurui.Tag.ToString();
            string ctrlid = cmbSyurui.SelectedValue.ToString();
            if (!tagid.Equals(ctrlid))
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// 口座情報保存
        /// </summary>
        /// <returns></returns>
        private bool DataSave_Kouza(string yyyymm)
        {
            AccountController ctrl = new AccountController();
            //戻し用
            KOZA_MSTDataTable backuptbl = ctrl.GetKozaList();
            
            bool ret = false;
            try
            {

                KOZA_MSTDataTable dt = new KOZA_MSTDataTable();
                KOZA_MSTRow dr = dt.NewKOZA_MSTRow();
                dr.BeginEdit();
                // KozaID is set only when editing; for a new row it is left for ctrl.Add to
                // assign.
                if (0 < _updKozaId)
                {
                    dr.KozaID = _updKozaId;
                }
                dr.KozaDispName = txtDispName.Text;
                dr.GinkoName    = txtGinkoName.Text;
                dr.GinkoShitenName = txtSitenName.Text;
                dr.KozaType     = cmbSyurui.SelectedValue.ToString();
                dr.KozaNumber   = txtKozaNo.Text;
                dr.KozaPerson   = txtMeigi.Text;
                dr.UseEnableFrom = txtYukoFrom.TextNonSlash;
                dr.EndEdit();

                // Add returns the new ID and success means it is positive; Update reports success
                // directly.
                if (_updKozaId < 0)
                {
                    _updKozaId = ctrl.Add(dr);
                    ret = (0 < _updKozaId);
                }
                else
                {
                    ret = ctrl.Update(dr);
                }
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                string msg = "エラーが発生しました！！\n\n＜エラー内容＞\n%1".Replace("%1", ex.Message);
                GmdLib.MessageBoxShow(msg, GmdLib.msgmode.ERROR);
            }
            // An exception also ends up here, because ret stays false. Each backed-up row is
            // written back with Update, falling back to Add when Update fails.
            if (!ret)
            {
                GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
                foreach (KOZA_MSTRow row in backuptbl)
                {
                    bool ret2 = ctrl.Update(row);
                    if (!ret2)
                    {
                        ctrl.Add(row);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 口座情報削除
        /// </summary>
        /// <param name="yyyymm"></param>
        /// <param name="delrow"></param>
        /// <returns></returns>
        private bool DataDelete_Kouza(string yyyymm, KOZA_MSTRow delrow)
        {
            AccountController ctrl = new AccountController();

            //戻し用
            KOZA_MSTDataTable backuptbl = ctrl.GetKozaList();

            bool ret = false;
            try
            {
                delrow.BeginEdit();
                // Closing is recorded by storing the end month on the account row.
                delrow.UseEnableTo = yyyymm;
                delrow.EndEdit();

                ret = ctrl.Update(delrow);
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                string msg = "エラーが発生しました！！\n\n＜エラー内容＞\n%1".Replace("%1", ex.Message);
                GmdLib.MessageBoxShow(msg, GmdLib.msgmode.ERROR);
            }
            // Restores the list taken before the update, row by row, exactly as DataSave_Kouza
            // does.
            if (!ret)
            {
                GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
                foreach (KOZA_MSTRow row in backuptbl)
                {
                    bool ret2 = ctrl.Update(row);
                    if (!ret2)
                    {
                        ctrl.Add(row);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 口座変更に伴うデータチェック：くりかえす設定
        /// </summary>
        /// <param name="yyyymm"></param>
        /// <returns></returns>
        private bool IsExist_Cycle(string yyyymm)
        {
            bool ret = false;
            CycleCtrl ctrl = new CycleCtrl();
            CYCLE_MSTDataTable dt = ctrl.GetCycle();

            string rowFilter = "";
            rowFilter = rowFilter + "KozaID=" + _updKozaId;
            // Recurring entries with no end month are treated as ending in 999912. With yyyymm
            // 202405, an open entry matches and one ending in 202404 does not. Both sides are
            // six-digit strings, so string order matches month order.
            rowFilter = rowFilter + " AND '" + yyyymm + "'<IIF(CycleEnableTo='','999912',CycleEnableTo)";
            
            dt.DefaultView.RowFilter = rowFilter;
            if (0 < dt.DefaultView.Count)
            {
                ret = true;
            }
            ctrl = null;

            return ret;
        }

        /// <summary>
        /// 口座変更に伴うデータチェック：入出金の明細
        /// </summary>
        /// <param name="yyyymm"></param>
        /// <returns></returns>
        private bool IsExist_Nyushu_Plan(string yyyymm, string endyyyymm, int interval, out  string usedym)
        {
            usedym = "";
            CashInOutController ctrl = new CashInOutController();

            DateTime stDT = DateTime.Parse(GmdLib.StrYmdToSlashStr(yyyymm + "01"));
            // The scan starts one step away from yyyymm: with interval 1 at the following month,
            // with -1 at the month before.
            DateTime edDT = stDT.AddMonths(interval);

            // Scanning stops once a month's first day reaches this input limit, the same one
            // InputCheckResult applies.
            DateTime searchDT = AppLib.GetSysdate().AddMonths(AppLib.GetIntervalMonthEd(AppLib.INTERVALMODE.INPUT));
            string rowFilter;
            // Editing with a new start of 2024/06 and an old start of 2024/03 checks 202405,
            // 202404 and 202403, then stops. Moving the start earlier checks only the single month
            // before the new start.
            for (DateTime i = edDT; i < searchDT; i = i.AddMonths(interval))
            {
                NYUSHUD_TRNDataTable dt = ctrl.GetNyushuDetail(i.ToString("yyyyMM"));

                rowFilter = "";
                rowFilter = rowFilter + "KozaID=" + _updKozaId;
                // Opening-balance entries (SYOKIZAN) and entries created by recurring plans
                // (CycleID other than 0) are ignored; only other entries for this account count.
                rowFilter = rowFilter + " AND DataType<>'" + ((int)AppLib.NYUSHUDATYPE.SYOKIZAN) + "'";
                rowFilter = rowFilter + " AND CycleID=0";                        //くりかえし計画以外
                dt.DefaultView.RowFilter = rowFilter;

                if (0 < dt.DefaultView.Count)
                {
                    usedym = i.ToString("yyyy年MM月");
                    return true;
                }
                // Stops after checking a month that is at or before endyyyymm. When scanning
                // forward from a later month this does not happen, and the scan runs to the limit.
                if (i.ToString("yyyyMM").CompareTo(endyyyymm) <= 0)
                {
                    break;
                }
            }
            return false;
        }

        /// <summary>
        /// 口座変更に伴うデータチェック：今月に残高があるか
        /// </summary>
        /// <param name="yyyymm"></param>
        /// <returns></returns>
        private bool IsExist_Zandaka_Plan(string yyyymm, out string ym)
        {
            bool ret = false;
            AccountController ctrl = new AccountController();
            // No balance row for the account counts as no balance.
            KOZA_MSTRow row = ctrl.GetKozaZandaka(yyyymm, _updKozaId);
            if (row != null)
            {
                ret = (0 < row.Zandaka);
            }

            // The month text is always filled in, for the message btnDelete_Click shows when a
            // balance remains.
            ym = GmdLib.StrYmdToSlashStr(yyyymm + "01");
            ym = DateTime.Parse(ym).ToString("yyyy年MM月");
            return ret;
        }

        /// <summary>
        /// 削除メッセージ作成
        /// </summary>
        /// <param name="IsMore">2回目（再度確認）のメッセージかどうか</param>
        /// <param name="drow">削除対象の口座行</param>
        /// <returns></returns>
        private string SetDeleteMsg(string yyyymm, bool IsMore ,KOZA_MSTRow drow)
        {
            string msgbox = "";
            
            string[] addlin = new string[3];
            addlin[0] = "";
            addlin[1] = "";
            addlin[2] = "";
            // Bank and branch names are joined without a separator; if both are empty a not-set
            // placeholder is used, and the display name is appended in brackets.
            addlin[0] += drow.GinkoName;
            addlin[0] += drow.GinkoShitenName;
            if (addlin[0].Length == 0)
            {
                addlin[0] += "銀行名・支店名：未設定";
            }
            addlin[0] += "（表示名：" + drow.KozaDispName + "）";

            addlin[1] = "口座情報：";
            switch (AppLib.ObjectToKOZATYPE(drow.KozaType))
            {
                case AppLib.KOZATYPE.HUTUU: addlin[1] += "普通"; break;
                case AppLib.KOZATYPE.TOUZA: addlin[1] += "当座"; break;
                case AppLib.KOZATYPE.TEIKI: addlin[1] += "定期"; break;
                case AppLib.KOZATYPE.OTHER: addlin[1] += "現金"; break;
            }
            if (drow.KozaNumber.Length > 0)
            {
                // Number and holder are each added after a full-width space, and only when not
                // empty.
                addlin[1] += "\u3000" + drow.KozaNumber;
            }
            if (drow.KozaPerson.Length > 0)
            {
                addlin[1] += "\u3000" + drow.KozaPerson;
            }
            // Each line gets a leading tab. The third slot stays empty, so the summary ends with a
            // newline and a tab.
            string summary = "\t" + String.Join("\n\t", addlin);

            DateTime ym = DateTime.Parse(GmdLib.StrYmdToSlashStr(yyyymm + "01"));
            DateTime usefrom = DateTime.Parse(GmdLib.StrYmdToSlashStr(drow.UseEnableFrom + "01"));
            // The month shown is the later of yyyymm and the start month: closing on 202405 an
            // account that starts in 202407 shows 2024年07月.
            if (ym < usefrom)
            {
                ym = usefrom;
            } 

            // The second message adds a re-confirmation line on top of the same summary and
            // effective month.
            if (!IsMore)
            {
                msgbox = "選択した口座情報の使用をやめます。（解約）\nいいですか？\n\n" + 
                         "※ 設定後、この口座は変更ができません。\n\n\n" +
                         "%1\n\n＜注意＞%2から反映されます";
                msgbox = msgbox.Replace("%1", summary);
                msgbox = msgbox.Replace("%2", ym.ToString("yyyy年MM月"));
            }
            else
            {
                msgbox = "再度確認します。\n" + 
                         "選択した口座情報の使用をやめます。（解約）\n本当にいいですか？\n\n" +
                         "※ 設定後、この口座は変更ができません。\n\n\n" + 
                         "%1\n\n＜注意＞%2から反映されます";
                msgbox = msgbox.Replace("%1", summary);
                msgbox = msgbox.Replace("%2", ym.ToString("yyyy年MM月"));
            }
            return msgbox;
        }

        #endregion

    }
}

/*
 * Lets the user enter planned cash receipts and payments for one month, shown in a grid with a
 * running balance. When a month loads, its stored detail rows and a made-up previous-month
 * closing-balance row are read into a DataView (_dataview). SetDataToGrid sorts that view and
 * copies it row by row into dtgData, so grid row i and view row i always match. Entries, edits,
 * deletes and fund transfers change only the view until Save. Save clears the month's stored
 * details and writes every view row back. If that fails it restores the backups taken just before;
 * if it succeeds it recalculates balances. Shared state is _syoriym (month shown), _inputting
 * (view differs from storage), _updaterowidx (row being edited, -1 for new) and _datatype.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.App.Business;
using SelroVo.Ixnelia.DFCtrl;
using SelroVo.Ixnelia.DFCtrl.IOTable;

namespace SelroVo.Cashflow.App.Window
{
    /// <summary>
    /// 入出金の計画入力
    /// </summary>
    internal class NyushuPlanForm : frmBase
    {
        #region 定数

        /// <summary>
        /// Selects the direction for GetBeforeNextYM: BEFORE moves one month back and NEXT one
        /// month forward.
        /// </summary>
        private enum BEFNEX
        {
            BEFORE = 0,     // 前
            NEXT = 1        // 翌
        }

        /// <summary>
        /// Scope for InputAreaInit. ALL also drops the unsaved flag and reloads the month-dependent
        /// combos and tooltips. INPUT resets only the entry fields and edit mode.
        /// </summary>
        private enum CLEAR
        {
            ALL = 0,        // すべての情報（年月、科目一覧、入力はんい）
            INPUT = 1       // 入力の情報
        }

        /// <summary>
        /// Selects the checks InputCheckResult runs. HEAD checks that the month is in the allowed
        /// range; DETAIL checks the entry fields before a row is written to the view.
        /// </summary>
        private enum INPUTTYP
        {
            HEAD = 0,       // 年月(txtSyoriYM_Validating)
            DETAIL = 1      // 科目一覧の内容
        }

        /// <summary>カラム項目　削除ボタン</summary>
        private const int COL_DELBTN = 0;
        /// <summary>カラム項目　更新ボタン</summary>
        private const int COL_UPDBTN = 1;
        /// <summary>カラム項目　日にち</summary>
        private const int COL_DATESTR = 2;
        /// <summary>カラム項目　取引先</summary>
        private const int COL_TORISTR = 3;
        /// <summary>カラム項目　内容</summary>
        private const int COL_NAIYSTR = 4;
        /// <summary>カラム項目　口座</summary>
        private const int COL_KOUZANM = 5;
        /// <summary>カラム項目　入金</summary>
        private const int COL_NYU_KIN = 6;
        /// <summary>カラム項目　出金</summary>
        private const int COL_SHU_KIN = 7;
        /// <summary>カラム項目　残高</summary>
        private const int COL_ZANDAKA = 8;
        /// <summary>カラム項目　メモ</summary>
        private const int COL_MEMOSTR = 9;
        /// <summary>カラム項目　資金繰り名称</summary>
        private const int COL_SIKINNM = 10;
        /// <summary>カラム項目　口座id</summary>
        private const int COL_KOUZAID = 11;
        /// <summary>カラム項目　資金繰りid</summary>
        private const int COL_SIKINID = 12;
        /// <summary>カラム項目　チェック行フラグ</summary>
        private const int COL_CHK_FLG = 13;
        /// <summary>カラム項目　サイクルid</summary>
        private const int COL_CYCLEID = 14;
        /// <summary>カラム項目　データ区分</summary>
        private const int COL_DATATYP = 15;
        /// <summary>カラム項目　日にちＩＤ</summary>
        private const int COL_DATE_ID = 16;
        /// <summary>カラム項目　入出金区分</summary>
        private const int COL_NYU_SHU = 17;
        /// <summary>カラム項目　移動先口座id</summary>
        private const int COL_IDOKOZA = 18;
        /// <summary>カラム項目　データ識別id　（ＤＴ＋入力データid・資金移動データid）</summary>
        private const int COL_DATA_ID = 19;
        /// <summary>カラム項目　明細id</summary>
        private const int COL_MEI_NUM = 20;

        /// <summary>カラム名称</summary>
        private const string COLNM = "COL_";

        /// <summary>カラム数</summary>
        private const int COLCOUNT = 20;

        #endregion

        #region デザイナ

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpInputArea;
        private SelroVo.Ixnelia.App.Control.usrButton btnUpdate;
        private SelroVo.Ixnelia.App.Control.usrButton btnNext;
        private SelroVo.Ixnelia.App.Control.usrButton btnBefore;
        private SelroVo.Ixnelia.App.Control.usrButton btnEntry;
        private SelroVo.Ixnelia.App.Control.usrButton btnEnd;
        private SelroVo.Ixnelia.App.Control.usrButton btnMoneyIdo;
        private System.Windows.Forms.Label lblFldGetuMatu;
        private SelroVo.Ixnelia.App.Control.usrButton btnFindTorihiki;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private SelroVo.Ixnelia.App.Control.usrButton btnFindNaiyo;
        private System.Windows.Forms.Label label10;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel lblFldTorihiki;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel lblFldKingaku;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel lblFldNaiyo;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel lblFldMemo;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel lblFldKouza;
        /// <summary>
        /// Its Tag holds the checked state at the last reset or row load, so JudgeInputtingMeisai
        /// can tell whether the user toggled it.
        /// </summary>
        private System.Windows.Forms.CheckBox chkKingaku;
        private System.Windows.Forms.Label lblGetuMatu;
        private SelroVo.Ixnelia.App.Control.usrButton btnFindSikin;
        private System.Windows.Forms.Label lblSikinName;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel lblFldSikin;
        private SelroVo.Ixnelia.App.Control.usrModeLabel lblDispMode;
        private SelroVo.Ixnelia.App.Control.usrButton btnClear;
        /// <summary>
        /// Shows the month's rows. Its columns are rebuilt in GridAreaInit, and its rows are
        /// rebuilt from _dataview in the same order on every SetDataToGrid.
        /// </summary>
        private SelroVo.Ixnelia.App.Control.usrGridView dtgData;
        private SelroVo.Ixnelia.App.Control.usrTextBox txtMemo;
        private SelroVo.Ixnelia.App.Control.usrDecText txtKingaku;
        private SelroVo.Ixnelia.App.Control.usrTextBox txtNaiyo;
        private SelroVo.Ixnelia.App.Control.usrTextBox txtTorihiki;
        private SelroVo.Ixnelia.App.Control.usrComboBox cmbKouza;
        private SelroVo.Ixnelia.App.Control.usrComboBox cmbNyuSyu;
        /// <summary>
        /// Like cmbKouza and cmbNyuSyu, its Tag stores the value selected at the last reset or row
        /// load, as the baseline for change detection.
        /// </summary>
        private SelroVo.Ixnelia.App.Control.usrComboBox cmbDay;
        private SelroVo.Ixnelia.App.Control.usrDateText txtSyoriYM;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        /// <summary>
        /// Hidden label that stores the chosen funding item code. lblSikinName shows the matching
        /// name, and the two are always set together.
        /// </summary>
        private System.Windows.Forms.Label lblSikinID;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblSelritia;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container's components are released here; the base class disposes the
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler. btnBefore and btnNext share one
        /// handler, which tells them apart by sender. The designer column and sample texts set here
        /// are replaced at load by GridAreaInit and InputAreaInit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NyushuPlanForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpInputArea = new System.Windows.Forms.GroupBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblSikinID = new System.Windows.Forms.Label();
            this.cmbKouza = new SelroVo.Ixnelia.App.Control.usrComboBox();
            this.cmbNyuSyu = new SelroVo.Ixnelia.App.Control.usrComboBox();
            this.cmbDay = new SelroVo.Ixnelia.App.Control.usrComboBox();
            this.txtMemo = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.txtKingaku = new SelroVo.Ixnelia.App.Control.usrDecText();
            this.txtNaiyo = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.txtTorihiki = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.btnClear = new SelroVo.Ixnelia.App.Control.usrButton();
            this.lblDispMode = new SelroVo.Ixnelia.App.Control.usrModeLabel();
            this.btnFindSikin = new SelroVo.Ixnelia.App.Control.usrButton();
            this.lblSikinName = new System.Windows.Forms.Label();
            this.lblFldSikin = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.chkKingaku = new System.Windows.Forms.CheckBox();
            this.lblFldKingaku = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.lblFldNaiyo = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.lblFldMemo = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.lblFldKouza = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.lblFldTorihiki = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.label10 = new System.Windows.Forms.Label();
            this.btnFindNaiyo = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnFindTorihiki = new SelroVo.Ixnelia.App.Control.usrButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnUpdate = new SelroVo.Ixnelia.App.Control.usrButton();
            this.lblFldGetuMatu = new System.Windows.Forms.Label();
            this.btnEnd = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnMoneyIdo = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnEntry = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnNext = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnBefore = new SelroVo.Ixnelia.App.Control.usrButton();
            this.lblGetuMatu = new System.Windows.Forms.Label();
            this.dtgData = new SelroVo.Ixnelia.App.Control.usrGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSyoriYM = new SelroVo.Ixnelia.App.Control.usrDateText();
            this.lblSelritia = new System.Windows.Forms.Label();
            this.pnlBaseBack.SuspendLayout();
            this.pnlBase.SuspendLayout();
            this.grpInputArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgData)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.lblSelritia);
            this.pnlBase.Controls.Add(this.txtSyoriYM);
            this.pnlBase.Controls.Add(this.dtgData);
            this.pnlBase.Controls.Add(this.lblGetuMatu);
            this.pnlBase.Controls.Add(this.lblFldGetuMatu);
            this.pnlBase.Controls.Add(this.btnEnd);
            this.pnlBase.Controls.Add(this.btnMoneyIdo);
            this.pnlBase.Controls.Add(this.btnEntry);
            this.pnlBase.Controls.Add(this.btnNext);
            this.pnlBase.Controls.Add(this.btnBefore);
            this.pnlBase.Controls.Add(this.grpInputArea);
            // 
            // lblFrmExplanation
            // 
            this.lblFrmExplanation.Text = "入出金の登録や修正、確定チェックをします";
            // 
            // grpInputArea
            // 
            this.grpInputArea.Controls.Add(this.lblMsg);
            this.grpInputArea.Controls.Add(this.lblSikinID);
            this.grpInputArea.Controls.Add(this.cmbKouza);
            this.grpInputArea.Controls.Add(this.cmbNyuSyu);
            this.grpInputArea.Controls.Add(this.cmbDay);
            this.grpInputArea.Controls.Add(this.txtMemo);
            this.grpInputArea.Controls.Add(this.txtKingaku);
            this.grpInputArea.Controls.Add(this.txtNaiyo);
            this.grpInputArea.Controls.Add(this.txtTorihiki);
            this.grpInputArea.Controls.Add(this.btnClear);
            this.grpInputArea.Controls.Add(this.lblDispMode);
            this.grpInputArea.Controls.Add(this.btnFindSikin);
            this.grpInputArea.Controls.Add(this.lblSikinName);
            this.grpInputArea.Controls.Add(this.lblFldSikin);
            this.grpInputArea.Controls.Add(this.chkKingaku);
            this.grpInputArea.Controls.Add(this.lblFldKingaku);
            this.grpInputArea.Controls.Add(this.lblFldNaiyo);
            this.grpInputArea.Controls.Add(this.lblFldMemo);
            this.grpInputArea.Controls.Add(this.lblFldKouza);
            this.grpInputArea.Controls.Add(this.lblFldTorihiki);
            this.grpInputArea.Controls.Add(this.label10);
            this.grpInputArea.Controls.Add(this.btnFindNaiyo);
            this.grpInputArea.Controls.Add(this.btnFindTorihiki);
            this.grpInputArea.Controls.Add(this.label9);
            this.grpInputArea.Controls.Add(this.label4);
            this.grpInputArea.Controls.Add(this.btnUpdate);
            this.grpInputArea.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpInputArea.Location = new System.Drawing.Point(18, 32);
            this.grpInputArea.Name = "grpInputArea";
            this.grpInputArea.Size = new System.Drawing.Size(758, 176);
            this.grpInputArea.TabIndex = 1;
            this.grpInputArea.TabStop = false;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblMsg.Location = new System.Drawing.Point(37, 152);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(304, 13);
            this.lblMsg.TabIndex = 41;
            this.lblMsg.Text = "※くりかえす入出金の明細です （月移動はできません)";
            // 
            // lblSikinID
            // 
            this.lblSikinID.AutoSize = true;
            this.lblSikinID.BackColor = System.Drawing.Color.Red;
            this.lblSikinID.Location = new System.Drawing.Point(682, 16);
            this.lblSikinID.Name = "lblSikinID";
            this.lblSikinID.Size = new System.Drawing.Size(39, 13);
            this.lblSikinID.TabIndex = 40;
            this.lblSikinID.Tag = "非表示項目";
            this.lblSikinID.Text = "label1";
            this.lblSikinID.Visible = false;
            // 
            // cmbKouza
            // 
            this.cmbKouza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKouza.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbKouza.FormattingEnabled = true;
            this.cmbKouza.Location = new System.Drawing.Point(111, 80);
            this.cmbKouza.Name = "cmbKouza";
            this.cmbKouza.Size = new System.Drawing.Size(230, 23);
            this.cmbKouza.TabIndex = 5;
            this.tipBase.SetToolTip(this.cmbKouza, "口座を選んでください");
            // 
            // cmbNyuSyu
            // 
            this.cmbNyuSyu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNyuSyu.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbNyuSyu.FormattingEnabled = true;
            this.cmbNyuSyu.Location = new System.Drawing.Point(197, 14);
            this.cmbNyuSyu.Name = "cmbNyuSyu";
            this.cmbNyuSyu.Size = new System.Drawing.Size(74, 23);
            this.cmbNyuSyu.TabIndex = 1;
            this.tipBase.SetToolTip(this.cmbNyuSyu, "入金 または 出金を選択してください");
            this.cmbNyuSyu.SelectedIndexChanged += new System.EventHandler(this.cmbNyuSyu_SelectedIndexChanged);
            // 
            // cmbDay
            // 
            this.cmbDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDay.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbDay.FormattingEnabled = true;
            this.cmbDay.Location = new System.Drawing.Point(111, 14);
            this.cmbDay.Name = "cmbDay";
            this.cmbDay.Size = new System.Drawing.Size(50, 23);
            this.cmbDay.TabIndex = 0;
            this.tipBase.SetToolTip(this.cmbDay, "日にちを指定してください");
            // 
            // txtMemo
            // 
            this.txtMemo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMemo.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMemo.Location = new System.Drawing.Point(111, 113);
            this.txtMemo.MaxLength = 70;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(540, 22);
            this.txtMemo.TabIndex = 8;
            this.tipBase.SetToolTip(this.txtMemo, "書き留めておく事があれば、記入してください\r\n（２ヶ月分支払い、内1,000円交通費 など）");
            // 
            // txtKingaku
            // 
            this.txtKingaku.AutoKanma = true;
            this.txtKingaku.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtKingaku.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKingaku.Location = new System.Drawing.Point(445, 80);
            this.txtKingaku.MaxLength = 10;
            this.txtKingaku.Name = "txtKingaku";
            this.txtKingaku.Size = new System.Drawing.Size(105, 22);
            this.txtKingaku.TabIndex = 6;
            this.txtKingaku.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tipBase.SetToolTip(this.txtKingaku, "金額を入力してください");
            // 
            // txtNaiyo
            // 
            this.txtNaiyo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNaiyo.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtNaiyo.Location = new System.Drawing.Point(445, 47);
            this.txtNaiyo.MaxLength = 40;
            this.txtNaiyo.Name = "txtNaiyo";
            this.txtNaiyo.Size = new System.Drawing.Size(206, 22);
            this.txtNaiyo.TabIndex = 4;
            this.tipBase.SetToolTip(this.txtNaiyo, "内容を入力してください\r\n（勘定科目など、取引内容）");
            // 
            // txtTorihiki
            // 
            this.txtTorihiki.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTorihiki.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtTorihiki.Location = new System.Drawing.Point(111, 47);
            this.txtTorihiki.MaxLength = 40;
            this.txtTorihiki.Name = "txtTorihiki";
            this.txtTorihiki.Size = new System.Drawing.Size(206, 22);
            this.txtTorihiki.TabIndex = 3;
            this.txtTorihiki.Text = "40";
            this.tipBase.SetToolTip(this.txtTorihiki, "取引先を入力してください");
            // 
            // btnClear
            // 
            this.btnClear.AutoSize = true;
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClear.BackgroundImage")));
            this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClear.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16F_002;
            this.btnClear.Location = new System.Drawing.Point(635, 145);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(121, 26);
            this.btnClear.TabIndex = 11;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "新規ﾓｰﾄﾞに戻す";
            this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnClear, "入力欄をクリアして、新規モードにします");
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblDispMode
            // 
            this.lblDispMode.BackColor = System.Drawing.Color.LawnGreen;
            this.lblDispMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDispMode.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic));
            this.lblDispMode.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.lblDispMode.LabelDispMode = SelroVo.Ixnelia.App.Control.usrModeLabel.dispmode.INSERT;
            this.lblDispMode.Location = new System.Drawing.Point(6, 14);
            this.lblDispMode.Name = "lblDispMode";
            this.lblDispMode.Size = new System.Drawing.Size(60, 23);
            this.lblDispMode.TabIndex = 39;
            this.lblDispMode.Text = "新 規";
            this.lblDispMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnFindSikin
            // 
            this.btnFindSikin.BackColor = System.Drawing.Color.Transparent;
            this.btnFindSikin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFindSikin.BackgroundImage")));
            this.btnFindSikin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFindSikin.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.SMALL;
            this.btnFindSikin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFindSikin.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_004;
            this.btnFindSikin.Location = new System.Drawing.Point(651, 13);
            this.btnFindSikin.Name = "btnFindSikin";
            this.btnFindSikin.Size = new System.Drawing.Size(24, 24);
            this.btnFindSikin.TabIndex = 2;
            this.btnFindSikin.TabStop = false;
            this.tipBase.SetToolTip(this.btnFindSikin, "資金繰り表の項目を選択します");
            this.btnFindSikin.UseVisualStyleBackColor = true;
            this.btnFindSikin.Click += new System.EventHandler(this.btnFindSikin_Click);
            // 
            // lblSikinName
            // 
            this.lblSikinName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSikinName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSikinName.Location = new System.Drawing.Point(482, 14);
            this.lblSikinName.Name = "lblSikinName";
            this.lblSikinName.Size = new System.Drawing.Size(169, 22);
            this.lblSikinName.TabIndex = 37;
            this.lblSikinName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tipBase.SetToolTip(this.lblSikinName, "右のボタンで、資金繰り項目を選択してください");
            // 
            // lblFldSikin
            // 
            this.lblFldSikin.BackColor = System.Drawing.Color.CornflowerBlue;
            this.lblFldSikin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFldSikin.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblFldSikin.ForeColor = System.Drawing.Color.White;
            this.lblFldSikin.Location = new System.Drawing.Point(371, 14);
            this.lblFldSikin.Name = "lblFldSikin";
            this.lblFldSikin.Size = new System.Drawing.Size(109, 23);
            this.lblFldSikin.TabIndex = 36;
            this.lblFldSikin.Text = "資金繰り項目";
            this.lblFldSikin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkKingaku
            // 
            this.chkKingaku.AutoSize = true;
            this.chkKingaku.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkKingaku.Location = new System.Drawing.Point(578, 82);
            this.chkKingaku.Name = "chkKingaku";
            this.chkKingaku.Size = new System.Drawing.Size(105, 19);
            this.chkKingaku.TabIndex = 7;
            this.chkKingaku.Text = "確定しました";
            this.tipBase.SetToolTip(this.chkKingaku, "金額が確定したら、チェックしてください");
            this.chkKingaku.UseVisualStyleBackColor = true;
            // 
            // lblFldKingaku
            // 
            this.lblFldKingaku.BackColor = System.Drawing.Color.CornflowerBlue;
            this.lblFldKingaku.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFldKingaku.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblFldKingaku.ForeColor = System.Drawing.Color.White;
            this.lblFldKingaku.Location = new System.Drawing.Point(371, 80);
            this.lblFldKingaku.Name = "lblFldKingaku";
            this.lblFldKingaku.Size = new System.Drawing.Size(72, 23);
            this.lblFldKingaku.TabIndex = 33;
            this.lblFldKingaku.Text = "金 額";
            this.lblFldKingaku.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFldNaiyo
            // 
            this.lblFldNaiyo.BackColor = System.Drawing.Color.CornflowerBlue;
            this.lblFldNaiyo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFldNaiyo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblFldNaiyo.ForeColor = System.Drawing.Color.White;
            this.lblFldNaiyo.Location = new System.Drawing.Point(371, 47);
            this.lblFldNaiyo.Name = "lblFldNaiyo";
            this.lblFldNaiyo.Size = new System.Drawing.Size(72, 23);
            this.lblFldNaiyo.TabIndex = 32;
            this.lblFldNaiyo.Text = "内 容";
            this.lblFldNaiyo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFldMemo
            // 
            this.lblFldMemo.BackColor = System.Drawing.Color.CornflowerBlue;
            this.lblFldMemo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFldMemo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblFldMemo.ForeColor = System.Drawing.Color.White;
            this.lblFldMemo.Location = new System.Drawing.Point(37, 113);
            this.lblFldMemo.Name = "lblFldMemo";
            this.lblFldMemo.Size = new System.Drawing.Size(72, 23);
            this.lblFldMemo.TabIndex = 31;
            this.lblFldMemo.Text = "メ モ";
            this.lblFldMemo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFldKouza
            // 
            this.lblFldKouza.BackColor = System.Drawing.Color.CornflowerBlue;
            this.lblFldKouza.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFldKouza.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblFldKouza.ForeColor = System.Drawing.Color.White;
            this.lblFldKouza.Location = new System.Drawing.Point(37, 80);
            this.lblFldKouza.Name = "lblFldKouza";
            this.lblFldKouza.Size = new System.Drawing.Size(72, 23);
            this.lblFldKouza.TabIndex = 30;
            this.lblFldKouza.Text = "口 座";
            this.lblFldKouza.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFldTorihiki
            // 
            this.lblFldTorihiki.BackColor = System.Drawing.Color.CornflowerBlue;
            this.lblFldTorihiki.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFldTorihiki.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblFldTorihiki.ForeColor = System.Drawing.Color.White;
            this.lblFldTorihiki.Location = new System.Drawing.Point(37, 47);
            this.lblFldTorihiki.Name = "lblFldTorihiki";
            this.lblFldTorihiki.Size = new System.Drawing.Size(72, 23);
            this.lblFldTorihiki.TabIndex = 16;
            this.lblFldTorihiki.Text = "取引先";
            this.lblFldTorihiki.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(550, 84);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(22, 15);
            this.label10.TabIndex = 27;
            this.label10.Text = "円";
            // 
            // btnFindNaiyo
            // 
            this.btnFindNaiyo.BackColor = System.Drawing.Color.Transparent;
            this.btnFindNaiyo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFindNaiyo.BackgroundImage")));
            this.btnFindNaiyo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFindNaiyo.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.SMALL;
            this.btnFindNaiyo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFindNaiyo.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_004;
            this.btnFindNaiyo.Location = new System.Drawing.Point(651, 46);
            this.btnFindNaiyo.Name = "btnFindNaiyo";
            this.btnFindNaiyo.Size = new System.Drawing.Size(24, 24);
            this.btnFindNaiyo.TabIndex = 23;
            this.btnFindNaiyo.TabStop = false;
            this.tipBase.SetToolTip(this.btnFindNaiyo, "内容を参照します");
            this.btnFindNaiyo.UseVisualStyleBackColor = true;
            this.btnFindNaiyo.Click += new System.EventHandler(this.btnFindNaiyo_Click);
            // 
            // btnFindTorihiki
            // 
            this.btnFindTorihiki.BackColor = System.Drawing.Color.Transparent;
            this.btnFindTorihiki.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFindTorihiki.BackgroundImage")));
            this.btnFindTorihiki.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFindTorihiki.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.SMALL;
            this.btnFindTorihiki.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFindTorihiki.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_004;
            this.btnFindTorihiki.Location = new System.Drawing.Point(317, 46);
            this.btnFindTorihiki.Name = "btnFindTorihiki";
            this.btnFindTorihiki.Size = new System.Drawing.Size(24, 24);
            this.btnFindTorihiki.TabIndex = 22;
            this.btnFindTorihiki.TabStop = false;
            this.tipBase.SetToolTip(this.btnFindTorihiki, "取引先を参照します");
            this.btnFindTorihiki.UseVisualStyleBackColor = true;
            this.btnFindTorihiki.Click += new System.EventHandler(this.btnFindTorihiki_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(271, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(45, 15);
            this.label9.TabIndex = 20;
            this.label9.Text = "します";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(161, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 15);
            this.label4.TabIndex = 19;
            this.label4.Text = "日に";
            // 
            // btnUpdate
            // 
            this.btnUpdate.AutoSize = true;
            this.btnUpdate.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUpdate.BackgroundImage")));
            this.btnUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpdate.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdate.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16F_001;
            this.btnUpdate.Location = new System.Drawing.Point(499, 145);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(120, 26);
            this.btnUpdate.TabIndex = 10;
            this.btnUpdate.TabStop = false;
            this.btnUpdate.Text = "一覧に反映する";
            this.btnUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnUpdate, "入力した情報を一覧に反映します");
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // lblFldGetuMatu
            // 
            this.lblFldGetuMatu.BackColor = System.Drawing.Color.LightGreen;
            this.lblFldGetuMatu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFldGetuMatu.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFldGetuMatu.ForeColor = System.Drawing.Color.Black;
            this.lblFldGetuMatu.Location = new System.Drawing.Point(569, 429);
            this.lblFldGetuMatu.Name = "lblFldGetuMatu";
            this.lblFldGetuMatu.Size = new System.Drawing.Size(100, 21);
            this.lblFldGetuMatu.TabIndex = 14;
            this.lblFldGetuMatu.Text = "今月末残高";
            this.lblFldGetuMatu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnEnd
            // 
            this.btnEnd.AutoSize = true;
            this.btnEnd.BackColor = System.Drawing.Color.Transparent;
            this.btnEnd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEnd.BackgroundImage")));
            this.btnEnd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEnd.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.FOOT;
            this.btnEnd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnd.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_001;
            this.btnEnd.Location = new System.Drawing.Point(669, 462);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(106, 31);
            this.btnEnd.TabIndex = 8;
            this.btnEnd.TabStop = false;
            this.btnEnd.Text = "メニューに戻る";
            this.btnEnd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // btnMoneyIdo
            // 
            this.btnMoneyIdo.AutoSize = true;
            this.btnMoneyIdo.BackColor = System.Drawing.Color.Transparent;
            this.btnMoneyIdo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMoneyIdo.BackgroundImage")));
            this.btnMoneyIdo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoneyIdo.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.FOOT;
            this.btnMoneyIdo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMoneyIdo.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_101;
            this.btnMoneyIdo.Location = new System.Drawing.Point(346, 462);
            this.btnMoneyIdo.Name = "btnMoneyIdo";
            this.btnMoneyIdo.Size = new System.Drawing.Size(102, 31);
            this.btnMoneyIdo.TabIndex = 7;
            this.btnMoneyIdo.TabStop = false;
            this.btnMoneyIdo.Text = "お金の移動";
            this.btnMoneyIdo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnMoneyIdo, "口座から別口座へ 明細を入力します");
            this.btnMoneyIdo.UseVisualStyleBackColor = true;
            this.btnMoneyIdo.Click += new System.EventHandler(this.btnMoneyIdo_Click);
            // 
            // btnEntry
            // 
            this.btnEntry.AutoSize = true;
            this.btnEntry.BackColor = System.Drawing.Color.Transparent;
            this.btnEntry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEntry.BackgroundImage")));
            this.btnEntry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEntry.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.FOOT;
            this.btnEntry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEntry.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_002;
            this.btnEntry.Location = new System.Drawing.Point(25, 462);
            this.btnEntry.Name = "btnEntry";
            this.btnEntry.Size = new System.Drawing.Size(100, 31);
            this.btnEntry.TabIndex = 4;
            this.btnEntry.TabStop = false;
            this.btnEntry.Text = "保存する";
            this.btnEntry.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnEntry, "一覧に表示されている内容を保存します");
            this.btnEntry.UseVisualStyleBackColor = true;
            this.btnEntry.Click += new System.EventHandler(this.btnEntry_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNext.BackgroundImage")));
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNext.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.SMALL;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_011;
            this.btnNext.Location = new System.Drawing.Point(142, 9);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(24, 24);
            this.btnNext.TabIndex = 1;
            this.btnNext.TabStop = false;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnBeforeNext_Click);
            // 
            // btnBefore
            // 
            this.btnBefore.BackColor = System.Drawing.Color.Transparent;
            this.btnBefore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBefore.BackgroundImage")));
            this.btnBefore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBefore.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.SMALL;
            this.btnBefore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBefore.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_010;
            this.btnBefore.Location = new System.Drawing.Point(18, 9);
            this.btnBefore.Name = "btnBefore";
            this.btnBefore.Size = new System.Drawing.Size(24, 24);
            this.btnBefore.TabIndex = 0;
            this.btnBefore.TabStop = false;
            this.btnBefore.UseVisualStyleBackColor = true;
            this.btnBefore.Click += new System.EventHandler(this.btnBeforeNext_Click);
            // 
            // lblGetuMatu
            // 
            this.lblGetuMatu.BackColor = System.Drawing.Color.Transparent;
            this.lblGetuMatu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGetuMatu.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGetuMatu.Location = new System.Drawing.Point(669, 429);
            this.lblGetuMatu.Name = "lblGetuMatu";
            this.lblGetuMatu.Size = new System.Drawing.Size(107, 20);
            this.lblGetuMatu.TabIndex = 16;
            this.lblGetuMatu.Text = "12345678901234";
            this.lblGetuMatu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.dtgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dtgData.Cursor = System.Windows.Forms.Cursors.UpArrow;
            this.dtgData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtgData.EnableHeadersVisualStyles = false;
            this.dtgData.GridColor = System.Drawing.Color.DarkSlateBlue;
            this.dtgData.Location = new System.Drawing.Point(18, 221);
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
            this.dtgData.Size = new System.Drawing.Size(758, 207);
            this.dtgData.TabIndex = 2;
            this.dtgData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgData_CellClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "あいうえお";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // txtSyoriYM
            // 
            this.txtSyoriYM.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSyoriYM.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSyoriYM.Location = new System.Drawing.Point(42, 10);
            this.txtSyoriYM.Mask = SelroVo.Ixnelia.App.Control.usrDateText.MaskType.NenGetsu;
            this.txtSyoriYM.Name = "txtSyoriYM";
            this.txtSyoriYM.Size = new System.Drawing.Size(100, 22);
            this.txtSyoriYM.TabIndex = 0;
            this.txtSyoriYM.Text = "200812";
            this.txtSyoriYM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tipBase.SetToolTip(this.txtSyoriYM, "入出金を表示する年月を入力してＥｎｔｅｒキーを押してください");
            this.txtSyoriYM.Validating += new System.ComponentModel.CancelEventHandler(this.txtSyoriYM_Validating);
            // 
            // lblSelritia
            // 
            this.lblSelritia.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSelritia.ForeColor = System.Drawing.Color.DeepPink;
            this.lblSelritia.Location = new System.Drawing.Point(242, 13);
            this.lblSelritia.Name = "lblSelritia";
            this.lblSelritia.Size = new System.Drawing.Size(534, 18);
            this.lblSelritia.TabIndex = 17;
            this.lblSelritia.Text = "月初めです。前月末残高を確認してください。　By Ｙｏｕ助ちゃん";
            this.lblSelritia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NyushuPlanForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Name = "frm0010";
            this.picIconImage = global::SelroVo.Ixnelia.App.Properties.Resources.IMG32_001;
            this.Text = "入出金の計画の登録";
            this.Load += new System.EventHandler(this.NyushuPlanForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NyushuPlanForm_FormClosing);
            this.pnlBaseBack.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.grpInputArea.ResumeLayout(false);
            this.grpInputArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Month whose rows the view holds, as yyyyMM without a slash. Validating compares the box
        /// against it to detect a change, and GridReDisplay, InputCheckResult and saving all read
        /// it.
        /// </summary>
        private string _syoriym;
        /// <summary>
        /// True once the view has been changed since the last load or save, by a row update, delete
        /// or transfer. JudgeInputEnd asks for confirmation before any action that would discard
        /// it.
        /// </summary>
        private bool _inputting;
        /// <summary>
        /// Index of the grid row, and therefore of the view row, being edited. -1 means new-entry
        /// mode, and InputAreaInit resets it to -1.
        /// </summary>
        private int _updaterowidx;
        /// <summary>
        /// Kind of row being entered or edited. It picks the branch in SetDataRow_Default,
        /// SetDataRow_ShikinIdo and UpdateStartProc. InputAreaInit sets it back to INPUT.
        /// </summary>
        private AppLib.DATATYPE _datatype;

        /// <summary>
        /// Counter for new row IDs. Only GetDataId changes it and nothing resets it, so IDs stay
        /// distinct for the life of the form, across month changes too.
        /// </summary>
        private int _dataid = 0;

        /// <summary>
        /// View over a DataTable whose columns are named COL_2 to COL_20; the two button columns
        /// have no data. After each SetDataToGrid it is the table's sorted default view.
        /// </summary>
        private DataView _dataview;
        /// <summary>
        /// Number of visible grid rows. SetDataToGrid recounts it and SetDataRow_Default raises it
        /// for each new row; the demo limit in InputCheckResult compares against it.
        /// </summary>
        private int _datacnt;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NyushuPlanForm()
        {
            // Only builds the controls. Data loading waits for the Load event, so nothing is read
            // until the form is shown.
            InitializeComponent();
        }

        #region イベント・プロシージャ

        private void NyushuPlanForm_Load(object sender, EventArgs e)
        {
            try
            {
                // 表示初期化
                DispInitialize();
                // If loading fails, focus is not moved to the day combo. Controls stay as
                // DispInitialize left them.
                if (!GridReDisplay()) return;
            }
            catch (Exception exp)
            {
                Log.SystemError(exp);
            }

            this.ActiveControl = cmbDay;
        }

        /// <summary>
        /// 年月入力要素検証
        /// </summary>
        /// <param name="sender">Event参照</param>
        /// <param name="e">Event参照</param>
        private void txtSyoriYM_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                string syoriym = txtSyoriYM.TextNonSlash;
                // Validating runs on every focus change, so do nothing if the month has not
                // changed. Cancelling at a prompt puts the displayed month back, so the rows
                // shown are never saved under the month typed.
                if (syoriym == _syoriym) return;

                // Keeps the month on display so both prompts below can restore the box and
                // _syoriym if the user backs out.
                string dispym = _syoriym;
                // Stored before the reload because GridReDisplay and InputCheckResult read
                // _syoriym, not the text box.
                _syoriym = syoriym;

                if (!JudgeInputEnd()) { txtSyoriYM.Text = _syoriym = dispym; return; } // 入力終了チェック

                if (JudgeInputtingMeisai())
                {
                    // 入力途中または修正途中の明細がある場合
                    DialogResult flg = SelroVo.Ixnelia.App.Common.GmdLib.MessageBoxShow(
                          "明細が入力途中です。\n"
                          + "保存せず、このまま続行しますか？"
                        , GmdLib.msgmode.QUESTION, MessageBoxDefaultButton.Button2
                        );
                    if (flg != DialogResult.Yes) { txtSyoriYM.Text = _syoriym = dispym; return; }
                }

                // 年月がからの場合は、処理しない。
                if (txtSyoriYM.TextNonSlash.Trim().Length == 0)
                {
                    this.ActiveControl = txtSyoriYM;
                    return;
                }

                // Cleared before validating, and input disabled, so rows of the old month never
                // sit under a new month label. Input is enabled again only after a successful
                // reload.
                InputAreaInit(CLEAR.ALL);
                GridAreaClear();
                SetDispControl(false);

                // Cancelling Validating keeps focus in the month box until a valid month is typed.
                if (!txtSyoriYM.IsDate())
                {
                    GmdLib.MessageBoxShow("正しい日付を入力してください。", GmdLib.msgmode.EXCLAMATION);
                    this.ActiveControl = txtSyoriYM;
                    e.Cancel = true;
                    return;
                }

                //ユーザチェック
                if (!InputCheckResult(INPUTTYP.HEAD))
                {
                    e.Cancel = true;
                    return;
                }

                // On a failed reload the input area stays disabled from the step above.
                if (!GridReDisplay()) return;

                SetDispControl(true);
            }
            catch (Exception exp)
            {
                Log.SystemError(exp);
            }

            this.ActiveControl = cmbDay;
        }

        /// <summary>
        /// 前月・翌月ボタン
        /// </summary>
        /// <param name="sender">Event参照</param>
        /// <param name="e">Event参照</param>
        private void btnBeforeNext_Click(object sender, EventArgs e)
        {
            // Decides in finally whether the screen is enabled. It becomes true only when the
            // whole reload succeeds, so any early return or exception leaves input disabled.
            bool dispflg = false;

            // Both confirmations run before anything changes, so declining either leaves the month
            // and its rows untouched.
            if (!JudgeInputEnd()) return; // 入力終了チェック

            if (JudgeInputtingMeisai())
            {
                // 入力途中または修正途中の明細がある場合
                DialogResult flg = SelroVo.Ixnelia.App.Common.GmdLib.MessageBoxShow(
                      "明細が入力途中です。\n"
                    + "保存せず、このまま続行しますか？"
                    , GmdLib.msgmode.QUESTION, MessageBoxDefaultButton.Button2
                    );
                if (flg != DialogResult.Yes) return;
            }

            try
            {
                // 年月がからの場合は、処理しない。
                if (txtSyoriYM.TextNonSlash.Trim().Length == 0)
                {
                    this.ActiveControl = txtSyoriYM;
                    return;
                }
                if (!txtSyoriYM.IsDate())
                {
                    GmdLib.MessageBoxShow("正しい日付を入力してください。", GmdLib.msgmode.EXCLAMATION);
                    this.ActiveControl = txtSyoriYM;
                    return;
                }

                string yyyymm;

                // Both buttons share this handler; the clicked button decides the direction.
                if (sender == btnBefore)
                {
                    // GetBeforeNextYM also writes the new month into _syoriym. A later Validating
                    // of the month box then sees no change and does not reload a second time.
                    yyyymm = GetBeforeNextYM(BEFNEX.BEFORE);
                }
                else
                {
                    yyyymm = GetBeforeNextYM(BEFNEX.NEXT);
                }

                // Setting Text from code does not raise Validating, so the reload below has to be
                // done here.
                txtSyoriYM.Text = yyyymm;
                InputAreaInit(CLEAR.ALL);
                GridAreaClear();

                //ユーザチェック
                if (!InputCheckResult(INPUTTYP.HEAD)) return;
                            
                if (!GridReDisplay()) return;

                dispflg = true;
            }
            catch (Exception exp)
            {
                Log.SystemError(exp);
                // Unlike the other handlers, this one also shows the exception message. The
                // finally block then disables input.
                string err = "エラーが発生しました！！\n\n＜エラー内容＞\n%1".Replace("%1", exp.Message);
                GmdLib.MessageBoxShow(err, GmdLib.msgmode.ERROR);
            }
            finally
            {
                if (!dispflg)
                {
                    SetDispControl(false);
                }
                else
                {
                    SetDispControl(true);
                    this.ActiveControl = cmbDay;
                }
            }

        }

        /// <summary>
        /// 更新ボタンの処理
        /// </summary>
        /// <param name="sender">Event参照</param>
        /// <param name="e">Event参照</param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // UpdateProc shows its own validation messages; its result is not needed here.
            try
            {
                UpdateProc();
            }
            catch (Exception exp)
            {
                Log.SystemError(exp);
            }
        }

        /// <summary>
        /// クリアボタンの処理
        /// </summary>
        /// <param name="sender">Event参照</param>
        /// <param name="e">Event参照</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears only the entry fields and returns to new mode. Rows already sent to the
                // grid and the unsaved flag are kept.
                InputAreaInit(CLEAR.INPUT);
            }
            catch (Exception exp)
            {
                Log.SystemError(exp);
            }
        }

        /// <summary>
        /// 保存ボタン
        /// </summary>
        /// <param name="sender">Event参照</param>
        /// <param name="e">Event参照</param>
        private void btnEntry_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving uses the month in the box. After a successful month change this equals
                // the month displayed.
                _syoriym = txtSyoriYM.TextNonSlash;
                // If the user answers Yes, the half-entered row is sent to the view first, and a
                // failed check stops the save. If No, the entry is lost when InputAreaInit clears
                // the fields after saving.
                if (JudgeInputtingMeisai())
                {
                    // 入力途中または修正途中の明細がある場合
                    DialogResult flg = GmdLib.MessageBoxShow(
                          "明細が入力途中です。\n"
                        + "入力途中の明細も一緒に保存しますか？\n\n"
                        + "＜注意＞「いいえ」の場合、入力途中の内容は破棄されます。"
                        , GmdLib.msgmode.QUESTION
                        );
                    if (flg == DialogResult.Yes)
                    {
                        if (!UpdateProc()) { return; }
                    }
                }

                // The stored detail rows and header are read before saving, because
                // DataSave_Nyushu deletes the month's details before writing.
                CashInOutController en = new CashInOutController();

                // 入出金の明細バックアップを行う
                SelroVo.Ixnelia.DFCtrl.IOTable.NYUSHUD_TRNDataTable bkupDetail
                    = en.GetNyushuDetail(_syoriym);

                // 入出金の見出しバックアップを行う
                SelroVo.Ixnelia.DFCtrl.IOTable.NYUSHUH_TRNDataTable bkupHead
                    = en.GetNyushuHead(_syoriym);

                // 入出金の保存
                DateTime bkupDateStart;
                DateTime bkupDateEnd;
                // On failure the backed-up details and header are written back, and the screen
                // keeps its unsaved rows.
                if (!DataSave_Nyushu(_syoriym, out bkupDateStart, out bkupDateEnd))
                {
                    en.UpdNyushuDetail(_syoriym, bkupDetail);
                    en.UpdNyushuHead(_syoriym, bkupHead[0]);
                    return;
                }

                en = null;

                // 残高再計算
                SubProcess sub = new SubProcess();
                // The recalculation range runs from the first to the last month touched.
                // DataSave_Nyushu widens it when month-move rows carry dates in other months.
                sub.ZandakaReCalc(bkupDateStart.ToString("yyyyMM"), bkupDateEnd.ToString("yyyyMM"));

                _inputting = false;

                // After a save the screen reloads from storage, so stored IDs replace the
                // temporary ones made by GetDataId.
                InputAreaInit(CLEAR.INPUT);
                GridAreaClear();

                if (!GridReDisplay()) return;

                Log.Nyusyu(Log.LogKbn.Save, _syoriym);

                GmdLib.MessageBoxShow("正常に保存されました。", GmdLib.msgmode.INFORMATION);
            }
            catch (Exception exp)
            {
                Log.SystemError(exp);
            }

            this.ActiveControl = cmbDay;
        }

        /// <summary>
        /// メニューに戻るボタン
        /// </summary>
        /// <param name="sender">Event参照</param>
        /// <param name="e">Event参照</param>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            try
            {
                // Close raises FormClosing, where the unsaved-data prompts can cancel the close.
                Close();
            }
            catch (Exception exp)
            {
                Log.SystemError(exp);
            }
        }

        /// <summary>
        /// 入出金の計画入力閉じる前
        /// </summary>
        /// <param name="sender">Event参照</param>
        /// <param name="e">Event参照</param>
        private void NyushuPlanForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Cancelling the close when the user declines keeps unsaved rows on screen.
                if (!JudgeInputEnd())
                {
                    e.Cancel = true;
                    return;
                }

                if (JudgeInputtingMeisai())
                {
                    // 入力途中または修正途中の明細がある場合
                    DialogResult flg = GmdLib.MessageBoxShow(
                          "明細が入力途中です。\n"
                        + "保存せず、このまま続行しますか？"
                        , GmdLib.msgmode.QUESTION, MessageBoxDefaultButton.Button2
                        );
                    if (flg != DialogResult.Yes) { e.Cancel = true; return; };
                }
            }
            catch (Exception exp)
            {
                Log.SystemError(exp);
            }
        }

        /// <summary>
        /// 科目一覧をクリック
        /// </summary>
        /// <param name="sender">Event参照</param>
        /// <param name="e">Event参照</param>
        private void dtgData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // -1 is the header row or header column, which has no row data.
                if (e.RowIndex < 0) return;
                if (e.ColumnIndex < 0) return;

                // The row kind is read from the hidden type column, because delete and edit behave
                // differently per kind.
                AppLib.DATATYPE datatyp = AppLib.ObjectToDATATYPE(dtgData[COL_DATATYP, e.RowIndex].Value);
                int updRowIndex = e.RowIndex;
                switch (e.ColumnIndex)
                {
                    // DeleteRowProc asks for confirmation, removes the view row on Yes and resets
                    // edit mode either way. The grid is rebuilt only when a row was removed.
                    case COL_DELBTN:
                        // 削除
                        _datatype = datatyp;
                        _updaterowidx = updRowIndex;
                        if (!DeleteRowProc()) return;

                        if (!SetDataToGrid()) return;

                        _inputting = true;
                        this.ActiveControl = cmbDay;
                        break;
                    // UpdateStartProc loads the row into the entry fields or opens the matching
                    // dialog, according to its kind. Clicks on any other column do nothing.
                    case COL_UPDBTN:
                        // 修正
                        _datatype = datatyp;
                        _updaterowidx = updRowIndex;

                        UpdateStartProc();

                        this.ActiveControl = cmbDay;
                        break;
                }
            }
            catch (Exception exp)
            {
                Log.SystemError(exp);
            }
        }

        /// <summary>
        /// 口座間移動
        /// </summary>
        /// <param name="sender">Event参照</param>
        /// <param name="e">Event参照</param>
        private void btnMoneyIdo_Click(object sender, EventArgs e)
        {
            try
            {
                // With no row being edited the dialog opens empty. It is prefilled only when
                // UpdateStartProc routed an edit of a transfer row here.
                if (_updaterowidx < 0)
                    _datatype = AppLib.DATATYPE.NONE;

                UserSelect.NyuShuDetail detail = new UserSelect.NyuShuDetail();
                detail.DataType = _datatype;
                detail.SyoriNenGetu = txtSyoriYM.Text;
                detail.DataYYYYMM = txtSyoriYM.TextNonSlash;
                // Transfer rows carry the same amount in both amount columns, so the receipt
                // column alone gives the amount.
                switch (_datatype)
                {
                    case AppLib.DATATYPE.SIKINIDO:
                        detail.kozaId = GmdLib.ObjectToInt(dtgData[COL_KOUZAID, _updaterowidx].Value);
                        detail.IdoKozaId = GmdLib.ObjectToInt(dtgData[COL_IDOKOZA, _updaterowidx].Value);
                        detail.Kingaku = GmdLib.ObjectToDecimal(dtgData[COL_NYU_KIN, _updaterowidx].Value);
                        detail.Memo = dtgData[COL_MEMOSTR, _updaterowidx].Value.ToString();
                        detail.Day = GmdLib.ObjectToInt(dtgData[COL_DATESTR, _updaterowidx].Value);
                        break;
                }
                DialogResult flg = UserSelect.InputMoveShikin(ref detail, this.Name);
                if (flg != DialogResult.Cancel)
                {
                    // Forces the transfer branch in SetDataRow_ShikinIdo. With _updaterowidx set,
                    // that branch overwrites the row; otherwise it adds one.
                    _datatype = AppLib.DATATYPE.SIKINIDO;
                    string newId;
                    if (!SetDataRow_ShikinIdo(detail, out newId))
                        return;

                    if (!SetDataToGrid()) return;

                    // The grid was re-sorted, so the row is found again by its ID rather than by
                    // its old index.
                    int selRowIdx = GmdLib.GetSelectRow(newId, dtgData, COL_DATA_ID);
                    dtgData.CurrentCell = dtgData[0, selRowIdx];
                    this._inputting = true;
                }
                // Runs on both OK and Cancel and returns the form to new mode, which also clears a
                // transfer edit.
                InputAreaInit(CLEAR.INPUT);
            }
            catch (Exception exp)
            {
                Log.SystemError(exp);
            }
        }


        /// <summary>
        /// 資金項目の選択画面
        /// </summary>
        /// <param name="sender">Event参照</param>
        /// <param name="e">Event参照</param>
        private void btnFindSikin_Click(object sender, EventArgs e)
        {
            try
            {
                string bunruicode;
                string bunruiname;

                AppLib.NYUSHUKBN nyushukbn = AppLib.ObjectToNYUSHUKBN(cmbNyuSyu.SelectedValue);
                // The funding item list depends on receipt or payment, so the choice is required
                // before opening it.
                if (cmbNyuSyu.Text.Trim().Length == 0)
                {
                    GmdLib.MessageBoxShow(
                        "%1が選択されていません。\n必ず選択してください。".Replace("%1"
                        , "入出金"), GmdLib.msgmode.EXCLAMATION);
                    this.ActiveControl = cmbNyuSyu;
                    return;
                }

                // The current code goes in by ref. Only a non-cancel result replaces the name and
                // code, so a cancel keeps the previous choice.
                bunruicode = lblSikinID.Text;
                DialogResult flg = UserSelect.SelectShikinBunrui(nyushukbn, ref bunruicode, out bunruiname);
                if (flg != DialogResult.Cancel)
                {
                    lblSikinName.Text = bunruiname;
                    lblSikinID.Text = bunruicode;
                }
            }
            catch (Exception exp)
            {
                Log.SystemError(exp);
            }
        }

        /// <summary>
        /// 取引先の選択画面を表示　（取引先を參照）
        /// </summary>
        /// <param name="sender">Event参照</param>
        /// <param name="e">Event参照</param>
        private void btnFindTorihiki_Click(object sender, EventArgs e)
        {
            try
            {
                string torihikicode;
                string torihikiname;

                // A null name means nothing was chosen. Only the name is kept; the field is free
                // text and the returned code is not used.
                torihikiname = UserSelect.SelectTorihikiSaki(out torihikicode);
                if (torihikiname != null) txtTorihiki.Text = torihikiname;
            }
            catch (Exception exp)
            {
                Log.SystemError(exp);
            }
        }

        /// <summary>
        /// 内容の選択画面を表示
        /// </summary>
        /// <param name="sender">Event参照</param>
        /// <param name="e">Event参照</param>
        private void btnFindNaiyo_Click(object sender, EventArgs e)
        {
            try
            {
                string naiyocode;
                string naiyoname;

                // Same as the partner lookup: a null result leaves the typed content unchanged.
                naiyoname = UserSelect.SelectNaiyo(out naiyocode);
                if (naiyoname != null) txtNaiyo.Text = naiyoname;
            }
            catch (Exception exp)
            {
                Log.SystemError(exp);
            }
        }

        /// <summary>
        /// 入金出金区分が入力済の資金繰り項目の区分と異なる場合、
        /// 資金繰り項目を区分の初期値にする
        /// </summary>
        /// <param name="sender">Event参照</param>
        /// <param name="e">Event参照</param>
        private void cmbNyuSyu_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ShikinBunrui en = new ShikinBunrui();

                // 入力済の資金繰りコードの区分
                string codekubun = en.GetNyushuType(lblSikinID.Text);

                // Compares the chosen receipt/payment kind with the kind of the funding item
                // already selected.
                AppLib.NYUSHUKBN cmbKubun = AppLib.ObjectToNYUSHUKBN(cmbNyuSyu.SelectedValue);
                AppLib.NYUSHUKBN dataKubun = AppLib.ObjectToNYUSHUKBN(codekubun);

                // An empty selection counts as NONE, so clearing the combo resets the funding item
                // to the NONE default.
                if (cmbNyuSyu.Text.Trim().Length == 0) { cmbKubun = AppLib.NYUSHUKBN.NONE; }

                // On a mismatch the funding item is replaced by the default for the new kind. This
                // also fires when code selects a kind, which is why UpdateStartProc sets the
                // funding labels after the kind.
                if (!cmbKubun.Equals(dataKubun))
                {
                    string code;
                    string bnrikey;
                    en.GetDefaultData((int)cmbKubun, out code, out bnrikey);
                    lblSikinID.Text = code;
                    lblSikinName.Text = bnrikey;
                }
            }
            catch (Exception exp)
            {
                Log.SystemError(exp);
            }
        }

        #endregion

        #region メッソド

        /// <summary>
        /// 表示初期化
        /// </summary>
        private void DispInitialize()
        {
            // Input stays disabled until the combos and grid columns are ready; it is enabled
            // again at the end.
            SetDispControl(false);
            txtSyoriYM.Text = SelroVo.Ixnelia.App.Common.AppLib.GetSysdate().ToString("yyyyMM");
            // Keeps _syoriym equal to the box, so the first Validating of the month box does not
            // reload a second time.
            _syoriym = txtSyoriYM.TextNonSlash;
            lblSelritia.Text = string.Empty;

            DateTime dt = SelroVo.Ixnelia.App.Common.AppLib.GetSysdate();

            // 月初めなら、残高をチェックするメッセージを出す
            int day = dt.Day;
            // Only in the first ten days of a month, and only if the previous month is not before
            // system use began, is the reminder to check last month's closing balance shown.
            if(day <= 10)
            {
                DateTime bsysym;
                SystemDataCtrl en = new SystemDataCtrl();
            
                bsysym = AppLib.GetSysdate();
                string lastdate;
                if (SelroVo.Ixnelia.App.Common.Input.IsAfterSystemUseday(bsysym.AddMonths(-1).ToString("yyyyMM"), out lastdate))
                {
                    // 前月がシステム利用開始以降なら
                    lblSelritia.Text
                        =       "月初めです。前月末（"
                        + bsysym.AddMonths(-1).ToString("yyyy年MM月")
                        + "）残高を確認してください。 by Ｙｏｕ助ちゃん";
                }
                lblSelritia.Visible = (lblSelritia.Text.Length > 0);
            }

            // Fills the day and account lists for the month and resets the fields before the
            // in/out combo and grid are built.
            InputAreaInit(CLEAR.ALL);
            ComboCtrl.SetComboBox(ComboCtrl.ComboType.NYUSHU, cmbNyuSyu, false);

            // Creates the grid columns and _dataview. This must run before the first
            // GridReDisplay, which Load calls next.
            GridAreaInit();

            SetDispControl(true);
        }

        /// <summary>
        /// 入力エリア初期化
        /// </summary>
        /// <param name="clearmode">clear化モード</param>
        private void InputAreaInit(CLEAR clearmode)
        {
            // The full reset also drops the unsaved flag and zeroes the month-end label, because
            // the grid is about to be reloaded.
            if (clearmode == CLEAR.ALL)
            {
                _inputting = false;

                lblGetuMatu.Text = GmdLib.NumberToString(0);

                // The day and account lists depend on the month, and the month buttons' tooltips
                // name the previous and next months. All of this is skipped while the box holds no
                // valid month.
                if (txtSyoriYM.IsDate())
                {
                    string prevymd = string.Empty;
                    string nextymd = string.Empty;
                    ComboCtrl.SetComboBox(ComboCtrl.ComboType.DATEDAY, cmbDay, false, txtSyoriYM.TextNonSlash, true.ToString());
                    ComboCtrl.SetComboBox(ComboCtrl.ComboType.KOUZA, cmbKouza, false, txtSyoriYM.TextNonSlash);
                    if (txtSyoriYM.IsDate())
                    {
                        DateTime dt = txtSyoriYM.GetDateTime;
                        prevymd = dt.AddMonths(-1).ToString("yyyy年MM月");
                        prevymd += "を表示します";
                        nextymd = dt.AddMonths(1).ToString("yyyy年MM月");
                        nextymd += "を表示します";
                    }
                    tipBase.SetToolTip(btnBefore, prevymd);
                    tipBase.SetToolTip(btnNext, nextymd);
                }
            }

            // Each combo is cleared, and its Tag records the cleared value as the baseline
            // JudgeInputtingMeisai compares against.
            ComboCtrl.SelectCode(cmbDay, string.Empty);
            cmbDay.Tag = cmbDay.SelectedValue;
            ComboCtrl.SelectCode(cmbNyuSyu, string.Empty);
            cmbNyuSyu.Tag = cmbNyuSyu.SelectedValue;
            ComboCtrl.SelectCode(cmbKouza, string.Empty);
            cmbKouza.Tag = cmbKouza.SelectedValue;
            txtTorihiki.Text = string.Empty;
            txtNaiyo.Text = string.Empty;
            txtKingaku.Text = GmdLib.NumberToString(0);
            txtMemo.Text = string.Empty;

            // The funding item returns to the default for NONE, the same default
            // cmbNyuSyu_SelectedIndexChanged picks when no kind is chosen.
            ShikinBunrui en = new ShikinBunrui();
            string defcode;
            string defkey;
            // NONE is passed to get the default funding item when no in/out type is chosen yet.
            en.GetDefaultData((int)AppLib.NYUSHUKBN.NONE, out defcode, out defkey);
            lblSikinName.Text = defkey;
            lblSikinID.Text = defcode;
            chkKingaku.Checked = false;
            chkKingaku.Tag = false;
            lblMsg.Visible = false;

            // Back to new mode, with INPUT as the kind. The Modified flags are reset after the
            // texts are assigned, so these values count as unchanged.
            _updaterowidx = -1;
            _datatype = AppLib.DATATYPE.INPUT;
            lblDispMode.LabelDispMode = SelroVo.Ixnelia.App.Control.usrModeLabel.dispmode.INSERT;

            // 変更チェック クリア
            txtKingaku.Modified = false;
            txtNaiyo.Modified = false;
            txtMemo.Modified = false;
            this.ActiveControl = cmbDay;
        }

        /// <summary>
        /// グリッドエリア初期化
        /// </summary>
        private void GridAreaInit()
        {
            // The array is resized to COLCOUNT + 1 = 21 entries, one per index from COL_DELBTN (0)
            // to COL_MEI_NUM (20).
            DataGridViewColumn[] dtgCls = new DataGridViewColumn[1];

            // Drops the designer's placeholder column before the real columns are added.
            dtgData.Columns.Clear();
            Array.Resize<DataGridViewColumn>(ref dtgCls, COLCOUNT + 1);
            DataGridViewTextBoxColumn text;
            DataGridViewImageColumn icon;

            // ----------------------------------
            //  カラムヘッダ定義
            // ----------------------------------
            int cellpos = COL_DELBTN;

            // The delete and edit columns are image columns; dtgData_CellClick reacts to clicks on
            // their indexes.
            icon = new DataGridViewImageColumn();
            icon.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_007;
            icon.HeaderText = "削除";
            icon.SortMode = DataGridViewColumnSortMode.NotSortable;
            icon.Width = 34;
            icon.Visible = true;
            dtgCls[cellpos] = icon;

            cellpos = COL_UPDBTN;
            icon = new DataGridViewImageColumn();
            icon.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_003;
            icon.HeaderText = "編集";
            icon.SortMode = DataGridViewColumnSortMode.NotSortable;
            icon.Width = 34;
            icon.Visible = true;
            dtgCls[cellpos] = icon;

            cellpos = COL_DATESTR;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "日にち";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            text.Width = 45;
            text.Visible = true;
            dtgCls[cellpos] = text;

            cellpos = COL_TORISTR;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "取引先";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            text.Width = 100;
            text.Visible = true;
            dtgCls[cellpos] = text;

            cellpos = COL_NAIYSTR;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "内 容";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            text.Width = 100;
            text.Visible = true;
            dtgCls[cellpos] = text;

            cellpos = COL_KOUZANM;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "口 座";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            text.Width = 100;
            text.Visible = true;
            dtgCls[cellpos] = text;

            cellpos = COL_NYU_KIN;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "入 金";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            text.Width = 63;
            text.Visible = true;
            dtgCls[cellpos] = text;

            cellpos = COL_SHU_KIN;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "出 金";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            text.Width = 63;
            text.Visible = true;
            dtgCls[cellpos] = text;

            cellpos = COL_ZANDAKA;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "残 高";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            text.Width = 63;
            text.Visible = true;
            dtgCls[cellpos] = text;

            cellpos = COL_MEMOSTR;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "メ モ";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            text.Width = 140;
            text.Visible = true;
            dtgCls[cellpos] = text;

            cellpos = COL_SIKINNM;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "資金繰り項目";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            text.Width = 120;
            text.Visible = true;
            dtgCls[cellpos] = text;

            // 以下非表示
            bool isvisible = AppLib.IsDebug();

            // Columns from here on carry IDs and keys for the code and are shown only in debug
            // mode.
            cellpos = COL_KOUZAID;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "口座ID";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.Visible = isvisible;
            dtgCls[cellpos] = text;

            cellpos = COL_SIKINID;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "資金繰り項目ID";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.Visible = isvisible;
            dtgCls[cellpos] = text;

            cellpos = COL_CHK_FLG;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "チェックフラグ";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.Visible = isvisible;
            dtgCls[cellpos] = text;

            cellpos = COL_CYCLEID;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "サイクル項目ID";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.Visible = isvisible;
            dtgCls[cellpos] = text;

            cellpos = COL_DATATYP;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "DATATYPE";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.Visible = isvisible;
            dtgCls[cellpos] = text;

            cellpos = COL_DATE_ID;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "日にちID";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.Visible = isvisible;
            dtgCls[cellpos] = text;

            cellpos = COL_NYU_SHU;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "入出金区分";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.Visible = isvisible;
            dtgCls[cellpos] = text;

            cellpos = COL_IDOKOZA;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "移動先口座id";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.Visible = isvisible;
            dtgCls[cellpos] = text;

            cellpos = COL_DATA_ID;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "明細識別id";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.Visible = isvisible;
            dtgCls[cellpos] = text;

            cellpos = COL_MEI_NUM;
            text = new DataGridViewTextBoxColumn();
            text.HeaderText = "明細id";
            text.SortMode = DataGridViewColumnSortMode.NotSortable;
            text.Visible = isvisible;
            dtgCls[cellpos] = text;

            //-------------------------------
            // カラム名称定義
            //-------------------------------
            dtgCls[COL_DELBTN].Frozen = true;
            // Freezing the two button columns keeps them in view while the other columns scroll.
            dtgCls[COL_UPDBTN].Frozen = true;
            // Names COL_0 to COL_20 match the DataTable names built as COLNM plus an index
            // constant. MinimumWidth = Width stops a column shrinking below its set width.
            for (int cnt = 0; cnt < dtgCls.Length; cnt++)
            {
                dtgCls[cnt].Name = COLNM + cnt.ToString();
                dtgCls[cnt].MinimumWidth = dtgCls[cnt].Width;
            }
            dtgData.Columns.AddRange(dtgCls);

            GridAreaClear();

            // データビュー初期化
            DataTable datatable = new DataTable();
            // The DataTable gets only columns 2 to 20, since the button columns hold no data; the
            // view has 19 columns, from COL_2 to COL_20.
            for (int i = 0; i < dtgCls.Length; i++)
            {
                switch (i)
                {
                    case COL_DELBTN:
                        continue;
                    case COL_UPDBTN:
                        continue;
                }
                datatable.Columns.Add(dtgCls[i].Name);
            }
            _dataview = new DataView(datatable);
        }

        /// <summary>
        /// グリッドエリアクリア
        /// </summary>
        private void GridAreaClear()
        {
            // 非表示の行（口座調整）の後ろに選択セルがあっても行を消せるよう、先に選択を外す
            dtgData.CurrentCell = null;
            // Empties the grid only; the data in _dataview is left alone.
            dtgData.RowCount = 0;
        }

        /// <summary>
        /// 画面項目の活性化、非活性化
        /// </summary>
        /// <param name="enabled"></param>
        private void SetDispControl(bool enabled)
        {
            // Without a valid month every input stays disabled, whatever the caller asked for.
            if (!txtSyoriYM.IsDate()) { enabled = false; }  // 年月が未入力時

            grpInputArea.Enabled = enabled;
            btnEntry.Enabled = enabled;
            btnMoneyIdo.Enabled = enabled;
            // The menu button is always enabled, so the form can be closed in any state.
            btnEnd.Enabled = true;
            dtgData.Enabled = enabled;
        }

        /// <summary>
        /// 前月、翌月を求める
        /// </summary>
        /// <param name="pFlg">BEFNEX</param>
        /// <returns></returns>
        private string GetBeforeNextYM(BEFNEX pFlg)
        {
            string ymd = txtSyoriYM.TextNonSlash;
            string retym = string.Empty;
            int cnt;
            switch (pFlg)
            {
                case BEFNEX.BEFORE:
                    cnt = -1;
                    break;
                case BEFNEX.NEXT:
                    cnt = 1;
                    break;
                default:
                    cnt = 0;
                    break;
            }

            // An empty or invalid month gives an empty string, and that empty value is also stored
            // in _syoriym.
            if (ymd.Trim().Length > 0)
            {
                if (txtSyoriYM.IsDate())
                {
                    DateTime dt = txtSyoriYM.GetDateTime;
                    // AddMonths handles year rollover: month 12 plus one gives month 01 of the
                    // next year, and month 01 minus one gives month 12 of the year before.
                    dt = dt.AddMonths(cnt);
                    retym = dt.ToString("yyyyMM");
                }
            }
            _syoriym = retym;
            return retym;
        }

        /// <summary>
        /// 資金繰り情報 入力内容確定 処理
        /// </summary>
        /// <returns>true:一覧への反映に成功</returns>
        private bool UpdateProc()
        {
            // Read before validation. For new rows it stays empty, and SetDataRow_Default gives
            // the row its ID from GetDataId.
            string dataid = string.Empty;
            if (-1 < _updaterowidx)
            {
                dataid = _dataview[_updaterowidx][COLNM + COL_DATA_ID].ToString();
            }

            if (!InputCheckResult(INPUTTYP.DETAIL)) return false;

            if (!SetDataRow_Default()) return false;

            // Rebuilding the grid re-sorts the rows, so the edited row's index may change; it is
            // found again by ID below.
            if (!SetDataToGrid()) return false;

            // Must follow the data write, because it resets _updaterowidx and _datatype, which
            // SetDataRow_Default reads.
            InputAreaInit(CLEAR.INPUT);

            int selrow = SelroVo.Ixnelia.App.Common.GmdLib.GetSelectRow(dataid, dtgData, COL_DATA_ID);
            dtgData.CurrentCell = dtgData[COL_DATESTR, selrow];
            _inputting = true;

            return true;
        }

        /// <summary>
        /// 入力内容チェック　　資金繰り情報
        /// </summary>
        /// <returns></returns>
        private bool InputCheckResult(INPUTTYP inputtyp)
        {
            DialogResult flg = DialogResult.None;

            string ymd = string.Empty;

            switch (inputtyp)
            {
                // A month is allowed only if it is not before the system-use start and is strictly
                // earlier than the system date plus the configured number of months.
                case INPUTTYP.HEAD:
                    if (!Input.IsAfterSystemUseday(txtSyoriYM.TextNonSlash, out ymd))
                    {
                        GmdLib.MessageBoxShow("%1より前の情報は、表示できません。".Replace("%1", ymd)
                            , GmdLib.msgmode.EXCLAMATION);
                        this.ActiveControl = txtSyoriYM;
                        return false;
                    }
                    DateTime limitdate
                        = (AppLib.GetSysdate()
                        .AddMonths(AppLib.GetIntervalMonthEd(AppLib.INTERVALMODE.INPUT)));
                    if (!(txtSyoriYM.GetDateTime < limitdate))
                    {
                        GmdLib.MessageBoxShow("%1より後の情報は、表示できません。".Replace("%1", limitdate.ToString("yyyy年MM月"))
                            , GmdLib.msgmode.EXCLAMATION);
                        this.ActiveControl = txtSyoriYM;
                        return false;
                    }
                    break;
                case INPUTTYP.DETAIL:
                    // Each required field is checked in screen order. The first failure shows a
                    // message, focuses that field and stops the check.
                    if (cmbDay.Text.Trim().Length == 0)
                    {
                        GmdLib.MessageBoxShow(
                            "%1は必須です。\n必ず入力してください。".Replace("%1", "日にち")
                            , GmdLib.msgmode.EXCLAMATION);
                        this.ActiveControl = cmbDay;
                        return false;
                    }
                    // The date is built from the displayed month and the day combo's value, and
                    // must not fall before system use began.
                    string inputymd = _syoriym + cmbDay.SelectedValue.ToString();
                    if (!Input.IsAfterSystemUseday_date(inputymd, out ymd))
                    {
                        GmdLib.MessageBoxShow(
                            "%1より前は、指定できません。".Replace("%1"
                            , ymd), GmdLib.msgmode.EXCLAMATION);
                        this.ActiveControl = cmbDay;
                        return false;
                    }
                    if (cmbNyuSyu.Text.Trim().Length == 0)
                    {
                        GmdLib.MessageBoxShow(
                            "%1が選択されていません。\n必ず選択してください。".Replace("%1"
                            , "入出金"), GmdLib.msgmode.EXCLAMATION);
                        this.ActiveControl = cmbNyuSyu;
                        return false;
                    }
                    // An empty funding item offers the default for the chosen kind. Declining
                    // sends focus to the lookup button.
                    if (lblSikinID.Text.Trim().Length == 0)
                    {
                        ShikinBunrui cls = new ShikinBunrui();

                        string defcode;
                        string defkey;
                        cls.GetDefaultData((int)AppLib.ObjectToNYUSHUKBN(cmbNyuSyu.SelectedValue),
                                                                   out defcode, out defkey);
                        string strmsg = "%1は必須です。\n\n%2を選択しますか？";
                        strmsg = strmsg.Replace("%1", "資金繰り項目");
                        strmsg = strmsg.Replace("%2", "初期値の 『" + defkey + "』");
                        flg = GmdLib.MessageBoxShow(strmsg, GmdLib.msgmode.QUESTION);
                        if (flg == DialogResult.Yes)
                        {
                            lblSikinID.Text = defcode;
                            lblSikinName.Text = defkey;
                        }
                        else
                        {
                            this.ActiveControl = btnFindSikin;
                            return false;
                        }
                    }
                    if (cmbKouza.Text.Trim().Length == 0)
                    {
                        GmdLib.MessageBoxShow(
                            "%1が選択されていません。\n必ず選択してください。".Replace("%1"
                            , "口座"), GmdLib.msgmode.EXCLAMATION);
                        this.ActiveControl = cmbKouza;
                        return false;
                    }
                    // A blank amount becomes 0. The check below then asks for confirmation of a
                    // zero amount rather than rejecting it.
                    if (txtKingaku.Text.Trim().Length == 0)
                    {
                        txtKingaku.Text = GmdLib.NumberToString(0);
                    }
                    if (GmdLib.StringToDecimal(txtKingaku.Text) == 0)
                    {
                        flg = GmdLib.MessageBoxShow("入力された金額が０円です。いいですか？"
                            , GmdLib.msgmode.QUESTION);
                        if (flg != DialogResult.Yes)
                        {
                            this.ActiveControl = txtKingaku;
                            return false;
                        }
                    }

                    // デモ版なら、件数制限
                    if (AppLib.IsDemo() && lblDispMode.LabelDispMode == SelroVo.Ixnelia.App.Control.usrModeLabel.dispmode.INSERT)
                    {
                        // In the demo build only new rows are limited. For example, with a limit
                        // of 30 and 30 visible rows, another insert is refused, while edits stay
                        // allowed.
                        int cnt = SelroVo.Ixnelia.App.Common.AppLib.GetDemoSaveCnt();
                        if (cnt <= _datacnt)
                        {
                            SelroVo.Ixnelia.App.Common.GmdLib.MessageBoxShow(
                                "デモ版の為、%1件以上の登録はできません。".Replace("%1", cnt.ToString())
                                , SelroVo.Ixnelia.App.Common.GmdLib.msgmode.EXCLAMATION);
                            this.ActiveControl = cmbDay;
                            return false;
                        }
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// 入力終了
        /// </summary>
        /// <returns>true 終了</returns>
        private bool JudgeInputEnd()
        {
            // 表示情報が保存されていない事
            if (_inputting)
            {
                // No is the default button, so pressing Enter keeps the unsaved data.
                DialogResult flg = GmdLib.MessageBoxShow(
                      "表示されている情報が保存されていません。\n"
                    + "保存せず、このまま続行しますか？"
                    , GmdLib.msgmode.QUESTION, MessageBoxDefaultButton.Button2
                    );
                if (flg != DialogResult.Yes) return false;
            }

            // Nothing unsaved, or the user chose to discard it.
            return true;
        }
        /// <summary>
        /// 明細入力の途中かをチェック
        /// </summary>
        /// <returns></returns>
        private bool JudgeInputtingMeisai()
        {
            // 明細が変更チェック
            if (txtKingaku.Modified) return true;
            if (txtNaiyo.Modified) return true;
            if (txtMemo.Modified) return true;

            // object.Equals treats two nulls as equal, so a combo that is empty both at the
            // baseline and now counts as unchanged.
            if (!Equals(cmbDay.Tag, cmbDay.SelectedValue)) return true;
            if (!Equals(cmbKouza.Tag, cmbKouza.SelectedValue)) return true;
            if (!Equals(cmbNyuSyu.Tag, cmbNyuSyu.SelectedValue)) return true;
            // The Tag always holds a bool, set by InputAreaInit or UpdateStartProc, so parsing its
            // text recovers that value.
            bool tagChecked = bool.Parse(chkKingaku.Tag.ToString());
            if (tagChecked != chkKingaku.Checked) return true;
            // Edit mode alone counts as in progress, even if no field was changed.
            if (0 <= _updaterowidx) { return true; }

            return false;
        }

        /// <summary>
        /// データビュー設定
        /// </summary>
        /// <returns></returns>
        private bool SetDataRow_Default()
        {
            try
            {
                // Only typed and recurring rows are built here. Other kinds fall through and the
                // method still returns true.
                switch (_datatype)
                {
                    case AppLib.DATATYPE.INPUT:
                    case AppLib.DATATYPE.CYCLE:
                        {
                            DataRowView dr;
                            if (_updaterowidx < 0)
                            {
                                // A new view row raises the count straight away, so the demo limit
                                // sees it before the grid is rebuilt.
                                dr = _dataview.AddNew();
                                _datacnt++;
                            }
                            else
                            {
                                dr = _dataview[_updaterowidx];
                            }
                            dr.BeginEdit();
                            // 入出金区分 = 入金 or 出金
                            int nyukinSyukin = GmdLib.ObjectToInt(cmbNyuSyu.SelectedValue);
                            bool chkflg = chkKingaku.Checked;

                            // 入力データと項目の関連付
                            dr[COLNM + COL_DATESTR] = GmdLib.ObjectToInt(cmbDay.SelectedValue).ToString();// 入力した日にち
                            dr[COLNM + COL_TORISTR] = txtTorihiki.Text;						//取引先
                            dr[COLNM + COL_NAIYSTR] = txtNaiyo.Text;						//内容
                            dr[COLNM + COL_KOUZANM] = cmbKouza.Text;						//口座名称
                            // Only the column matching the chosen type is written. A receipt fills
                            // COL_6, and a payment fills COL_7; the other column is emptied, so an
                            // edited row keeps no amount of its old type.
                            switch (nyukinSyukin)
                            {
                                case (int)AppLib.NYUSHUKBN.NYUKIN:
                                    dr[COLNM + COL_NYU_KIN] = GmdLib.NumberToString(txtKingaku.GetDecimal);	    //入金
                                    dr[COLNM + COL_SHU_KIN] = DBNull.Value;
                                    break;
                                case (int)AppLib.NYUSHUKBN.SYUKIN:
                                    dr[COLNM + COL_SHU_KIN] = GmdLib.NumberToString(txtKingaku.GetDecimal);	    //出金
                                    dr[COLNM + COL_NYU_KIN] = DBNull.Value;
                                    break;
                            }
                            dr[COLNM + COL_MEMOSTR] = txtMemo.Text;					//メモ
                            dr[COLNM + COL_SIKINNM] = lblSikinName.Text;					//資金繰項目名
                            // Safe to convert here because InputCheckResult has already required
                            // an account.
                            dr[COLNM + COL_KOUZAID] = cmbKouza.SelectedValue.ToString();		//口座ＩＤ
                            dr[COLNM + COL_SIKINID] = lblSikinID.Text;						//資金繰り項目ＩＤ
                            dr[COLNM + COL_CHK_FLG] = chkflg.ToString();				//金額チェック（行着色用）
                            // The enum value itself is stored. SetDataToGrid and the save read it
                            // back through ObjectToDATATYPE.
                            dr[COLNM + COL_DATATYP] = _datatype;
                            // The day combo's value is the first sort key in SetDataToGrid, so it
                            // must sort by day like the keys set in NyushuData_ViewSet.
                            dr[COLNM + COL_DATE_ID] = cmbDay.SelectedValue;
                            dr[COLNM + COL_NYU_SHU] = cmbNyuSyu.SelectedValue;
                            // New rows have no recurring or detail number yet and get a generated
                            // ID. Edited rows copy these from the grid, which lines up with the
                            // view row by index.
                            if (_updaterowidx < 0)
                            {
                                dr[COLNM + COL_CYCLEID] = string.Empty;
                                dr[COLNM + COL_MEI_NUM] = string.Empty;
                                dr[COLNM + COL_DATA_ID] = GetDataId(_datatype);						//データ識別id（データ区分＋自動採番）
                            }
                            else
                            {
                                dr[COLNM + COL_CYCLEID] = dtgData[COL_CYCLEID, _updaterowidx].Value;
                                dr[COLNM + COL_MEI_NUM] = dtgData[COL_MEI_NUM, _updaterowidx].Value;
                                dr[COLNM + COL_DATA_ID] = dtgData[COL_DATA_ID, _updaterowidx].Value;	//データ識別id（データ区分＋自動採番）
                            }
                            dr.EndEdit();
                        }
                        break;
                }
            }
            catch (Exception exp)
            {
                // Any failure is logged and shown, and false stops UpdateProc before the grid is
                // rebuilt.
                Log.SystemError(exp);
                string err = "エラーが発生しました！！\n\n＜エラー内容＞\n%1".Replace("%1", exp.Message);
                GmdLib.MessageBoxShow(err, GmdLib.msgmode.ERROR);
                return false;
            }
            return true;
        }

        /// <summary>
        /// データビュー設定　資金移動
        /// </summary>
        /// <param name="detail">資金移動画面で入力した情報</param>
        /// <param name="dataid">呼出元で使用する明細識別id</param>
        private bool SetDataRow_ShikinIdo(SelroVo.Ixnelia.App.Business.UserSelect.NyuShuDetail detail,
                                out string dataid)
        {
            // Empty unless a transfer row is written. The caller uses it to find the row in the
            // grid again.
            dataid = string.Empty;
            try
            {
                switch (_datatype)
                {
                    case AppLib.DATATYPE.SIKINIDO:
                        {
                            DataRowView dr;
                            if (_updaterowidx < 0)
                            {
                                dr = _dataview.AddNew();
                                // Only new rows get a fresh ID; an edited row keeps its own, so
                                // the caller can still find it.
                                dataid = GetDataId(AppLib.DATATYPE.SIKINIDO);
                            }
                            else
                            {
                                dr = _dataview[_updaterowidx];
                                dataid = dr[COLNM + COL_DATA_ID].ToString();
                            }
                            dr.BeginEdit();

                            dr[COLNM + COL_DATESTR] = detail.Day; // 入力した日にち
                            dr[COLNM + COL_NAIYSTR] = "資金移動";
                            // The same amount goes into both columns, so the row adds nothing to
                            // the running balance: for 5,000, the balance gains 5,000 and loses
                            // 5,000.
                            dr[COLNM + COL_NYU_KIN] = GmdLib.NumberToString(detail.Kingaku);
                            dr[COLNM + COL_SHU_KIN] = GmdLib.NumberToString(detail.Kingaku);
                            dr[COLNM + COL_MEMOSTR] = detail.Memo;
                            // Only account IDs are stored; the account-name column is left unset
                            // for transfer rows.
                            dr[COLNM + COL_KOUZAID] = detail.kozaId;
                            dr[COLNM + COL_IDOKOZA] = detail.IdoKozaId;
                            dr[COLNM + COL_DATATYP] = _datatype;

                            // A two-digit day key, such as 5 becoming "05", sorts these rows among
                            // the day-keyed rows.
                            dr[COLNM + COL_DATE_ID] = GmdLib.NumberToString(detail.Day, "00");
                            dr[COLNM + COL_CHK_FLG] = false.ToString();
                            // Transfers carry no funding item and no receipt/payment kind, which
                            // the delete prompt and the save handle as a separate case.
                            dr[COLNM + COL_SIKINID] = string.Empty;
                            dr[COLNM + COL_NYU_SHU] = AppLib.NYUSHUKBN.NONE;

                            dr[COLNM + COL_DATA_ID] = dataid;

                            dr.EndEdit();
                        }
                        break;
                }
            }
            catch (Exception exp)
            {
                Log.SystemError(exp);
                string err = "エラーが発生しました！！\n\n＜エラー内容＞\n%1".Replace("%1", exp.Message);
                GmdLib.MessageBoxShow(err, GmdLib.msgmode.ERROR);
                return false;
            }
            return true;
        }

        /// <summary>
        /// グリッドに表示する
        /// </summary>
        /// <returns></returns>
        private bool SetDataToGrid()
        {
            DataView dv = null;

            GridAreaClear();

            // Works on the table's default view; its sort is set here and it becomes _dataview at
            // the end.
            dv = _dataview.Table.DefaultView;

            // -----------------------------
            // データ抽出情報
            // -----------------------------
            string sort = COLNM + COL_DATE_ID;
            // The sort is by day key, then kind, partner, content and account name. The '*01' and
            // '*02' keys of account-adjustment and opening-balance rows and the 'A01' month-end
            // key set their place among the two-digit day keys.
            sort += ",COL_" + COL_NYU_SHU;
            sort += ",COL_" + COL_TORISTR;
            sort += ",COL_" + COL_NAIYSTR;
            sort += ",COL_" + COL_KOUZANM;
            dv.Sort = sort;

            // Starts at zero. The opening-balance row is a receipt holding last month's closing
            // balance, so it carries that balance into the running total.
            decimal zandaka = 0;
            // 件数は表示する行から数え直す
            _datacnt = 0;
            for (int i = 0; i < dv.Count; i++)
            {
                // Rows are added in view order, so every grid index equals the view index used by
                // editing and deleting.
                int rowindex = dtgData.Rows.Add();
                DataRowView dr = dv[i];

                AppLib.DATATYPE baztyp = AppLib.ObjectToDATATYPE(dr[COLNM + COL_DATATYP]);
                AppLib.NYUSHUKBN nyushukbn = AppLib.ObjectToNYUSHUKBN(dr[COLNM + COL_NYU_SHU]);
                bool bikoumoji = Convert.ToBoolean(dr[COLNM + COL_CHK_FLG]);
                // 表示項目に値をセットする
                if (baztyp == AppLib.DATATYPE.TUKIIDO)
                {
                    // Month-move rows show their stored date text as is.
                    dtgData[COL_DATESTR, rowindex].Value = dr[COLNM + COL_DATESTR];
                }
                else
                {
                    // Other rows show the day corrected for the month. A day that comes back 0 or
                    // less leaves the cell empty, and ZengetuUpdateProc relies on that empty cell
                    // for the opening-balance row.
                    int yukoday = AppLib.GetYukoDay(txtSyoriYM.TextNonSlash, GmdLib.ObjectToInt(dr[COLNM + COL_DATESTR]));
                    if (yukoday > 0) { dtgData[COL_DATESTR, rowindex].Value = yukoday; }

                }
                dtgData[COL_TORISTR, rowindex].Value = dr[COLNM + COL_TORISTR];		//取引先
                dtgData[COL_NAIYSTR, rowindex].Value = dr[COLNM + COL_NAIYSTR];		//内容
                dtgData[COL_KOUZANM, rowindex].Value = dr[COLNM + COL_KOUZANM];		//口座名称

                dtgData[COL_NYU_KIN, rowindex].Value = dr[COLNM + COL_NYU_KIN];		//入金
                dtgData[COL_SHU_KIN, rowindex].Value = dr[COLNM + COL_SHU_KIN];		//出金

                dtgData[COL_MEMOSTR, rowindex].Value = dr[COLNM + COL_MEMOSTR];	//メモ
                dtgData[COL_SIKINNM, rowindex].Value = dr[COLNM + COL_SIKINNM];	//資金繰項目名

                dtgData[COL_KOUZAID, rowindex].Value = dr[COLNM + COL_KOUZAID];		//口座ＩＤ
                dtgData[COL_SIKINID, rowindex].Value = dr[COLNM + COL_SIKINID];		//資金繰り項目ＩＤ
                dtgData[COL_CHK_FLG, rowindex].Value = dr[COLNM + COL_CHK_FLG];			//金額がチェックされているかどうか（行ごとに着色を行うフラグとして）
                dtgData[COL_CYCLEID, rowindex].Value = dr[COLNM + COL_CYCLEID];		//サイクルの場合 該当サイクルの項目ＩＤ
                dtgData[COL_DATATYP, rowindex].Value = dr[COLNM + COL_DATATYP];		//データ区分
                dtgData[COL_DATE_ID, rowindex].Value = dr[COLNM + COL_DATE_ID];		//行の並べ替え用キーとして。
                dtgData[COL_NYU_SHU, rowindex].Value = dr[COLNM + COL_NYU_SHU];
                dtgData[COL_IDOKOZA, rowindex].Value = dr[COLNM + COL_IDOKOZA];	//資金移動は「移動先口座」に変わります
                dtgData[COL_DATA_ID, rowindex].Value = dr[COLNM + COL_DATA_ID];
                dtgData[COL_MEI_NUM, rowindex].Value = dr[COLNM + COL_MEI_NUM];
                // Rows whose amount is marked as fixed are highlighted.
                if (bikoumoji)  // 金額チェックされていたら、行全部の色を変える
                {
                    // 行全体の色を変える
                    dtgData.Rows[rowindex].DefaultCellStyle.BackColor = dtgData.HANTEN_COLOR;
                }

                // 表示条件による色分け
                switch (baztyp)
                {
                    // Kind-based styling comes after the highlight, so a month-move row's
                    // background replaces it. Adjustment rows are visible only in debug mode.
                    case AppLib.DATATYPE.TUKIIDO:
                        dtgData.Rows[rowindex].DefaultCellStyle.BackColor = dtgData.TUKIIDO_COLOR;
                        break;
                    case AppLib.DATATYPE.STARTZAN:
                        dtgData.Rows[rowindex].DefaultCellStyle.ForeColor = Color.Blue;
                        break;
                    case AppLib.DATATYPE.KOUZACHO:
                    case AppLib.DATATYPE.MATUCHO:
                        dtgData.Rows[rowindex].Visible = AppLib.IsDebug();
                        break;
                }

                // ツールチップ
                dtgData[COL_DELBTN, rowindex].ToolTipText = "選択した行の情報を消します";
                dtgData[COL_UPDBTN, rowindex].ToolTipText = "選択した行の情報の修正を行います";

                // 残高
                switch (baztyp)
                {
                    // Adjustment and month-move rows leave the balance unchanged. Example: opening
                    // 10,000, then a receipt of 3,000 and a payment of 1,500 give 13,000 and then
                    // 11,500.
                    case AppLib.DATATYPE.KOUZACHO:
                    case AppLib.DATATYPE.MATUCHO:
                    case AppLib.DATATYPE.TUKIIDO:
                        break;
                    default:
                        zandaka += GmdLib.ObjectToDecimal(dr[COLNM + COL_NYU_KIN]);			//入金算出
                        zandaka = zandaka - GmdLib.ObjectToDecimal(dr[COLNM + COL_SHU_KIN]);	//出金算出
                        break;
                }
                // Every row shows the balance after it; skipped kinds repeat the previous value.
                dtgData[COL_ZANDAKA, rowindex].Value = GmdLib.NumberToString(zandaka);		//残高

                // Hidden rows are not counted, so the demo limit applies only to rows the user can
                // see.
                if (dtgData.Rows[rowindex].Visible) _datacnt++;
            }
            dtgData.FirstDisplayedScrollingColumnIndex = COL_DATESTR;

            dtgData.VirtualMode = true; // <= ユーザーがタイトル部分をソートできなくすると同時にソートマークを消す
            dtgData.VirtualMode = false;// <= 表示タイトルのマーク（ソートマーク）を元に戻す

            // _dataview becomes the sorted view, so later lookups by grid index hit the same row.
            _dataview = dv.Table.DefaultView;

            // The last running total is shown as the month-end balance, or 0 when there are no
            // rows.
            lblGetuMatu.Text = GmdLib.NumberToString(zandaka);

            return true;
        }

        /// <summary>
        /// 更新開始処理
        /// </summary>
        private void UpdateStartProc()
        {
            switch (_datatype)
            {
                // The row is copied into the fields, and each Tag gets the same value, so the form
                // counts as unchanged until the user edits. The kind is selected before the
                // funding labels, because its change handler may reset them.
                case AppLib.DATATYPE.INPUT:
                case AppLib.DATATYPE.CYCLE:
                    ComboCtrl.SelectCode(cmbDay, dtgData[COL_DATE_ID, _updaterowidx].Value.ToString());
                    cmbDay.Tag = dtgData[COL_DATE_ID, _updaterowidx].Value;
                    ComboCtrl.SelectCode(cmbNyuSyu, dtgData[COL_NYU_SHU, _updaterowidx].Value.ToString());
                    cmbNyuSyu.Tag = dtgData[COL_NYU_SHU, _updaterowidx].Value;
                    ComboCtrl.SelectCode(cmbKouza, dtgData[COL_KOUZAID, _updaterowidx].Value.ToString());
                    cmbKouza.Tag = dtgData[COL_KOUZAID, _updaterowidx].Value;
                    lblSikinName.Text = dtgData[COL_SIKINNM, _updaterowidx].Value.ToString();
                    lblSikinID.Text = dtgData[COL_SIKINID, _updaterowidx].Value.ToString();
                    txtTorihiki.Text = dtgData[COL_TORISTR, _updaterowidx].Value.ToString();
                    txtNaiyo.Text = dtgData[COL_NAIYSTR, _updaterowidx].Value.ToString();
                    txtMemo.Text = dtgData[COL_MEMOSTR, _updaterowidx].Value.ToString();

                    // The amount is taken from whichever column matches the row's kind.
                    switch (GmdLib.ObjectToInt(cmbNyuSyu.SelectedValue))
                    {
                        case (int)AppLib.NYUSHUKBN.NYUKIN:
                            txtKingaku.Text = dtgData[COL_NYU_KIN, _updaterowidx].Value.ToString();
                            break;
                        case (int)AppLib.NYUSHUKBN.SYUKIN:
                            txtKingaku.Text = dtgData[COL_SHU_KIN, _updaterowidx].Value.ToString();
                            break;
                    }
                    bool bikou = Convert.ToBoolean(dtgData[COL_CHK_FLG, _updaterowidx].Value);
                    chkKingaku.Checked = bikou;
                    chkKingaku.Tag = bikou;

                    // Recurring rows show a note telling the user the entry repeats.
                    if (_datatype == AppLib.DATATYPE.INPUT)
                    {
                        lblMsg.Visible = false;
                    }
                    else
                    {
                        lblMsg.Visible = true;
                        lblMsg.Text = "※くりかえす入出金の明細です";
                    }
                    lblDispMode.LabelDispMode = SelroVo.Ixnelia.App.Control.usrModeLabel.dispmode.UPDATE;
                    break;
                // Transfers are edited in the transfer dialog. _datatype and _updaterowidx are
                // already set, so the handler prefills it from this row.
                case AppLib.DATATYPE.SIKINIDO:
                    btnMoneyIdo_Click(btnMoneyIdo, new EventArgs());
                    break;
                // The opening-balance row has its own dialog; the entry fields are reset
                // afterwards.
                case AppLib.DATATYPE.STARTZAN:
                    ZengetuUpdateProc();
                    InputAreaInit(CLEAR.INPUT);
                    break;
                // These kinds cannot be edited here. No fields are loaded, and _updaterowidx stays
                // on the clicked row until the next reset.
                case AppLib.DATATYPE.KOUZACHO:
                case AppLib.DATATYPE.ADJUST:
                case AppLib.DATATYPE.MATUCHO:
                case AppLib.DATATYPE.TUKIIDO:
                    break;
            }
        }

        /// <summary>
        /// 前月末残高情報を更新する
        /// </summary>
        private void ZengetuUpdateProc()
        {
            DateTime dt = DateTime.Parse(SelroVo.Ixnelia.App.Common.GmdLib.StrYmdToSlashStr(_syoriym + "01")).AddMonths(-1);
            string strSyori = dt.ToString("yyyyMM");

            // An empty day cell marks the opening-balance row that SetDataToGrid left without a
            // day. That balance is refused here, and the user is pointed to the previous month.
            if (dtgData[COL_DATESTR, _updaterowidx].Value == null)
            {
                SelroVo.Ixnelia.App.Common.GmdLib.MessageBoxShow(
                     "ここでは、前月末残高の修正はできません。\n"
                    + "前月の入出金を表示して、明細で調整してください。"
                    , SelroVo.Ixnelia.App.Common.GmdLib.msgmode.EXCLAMATION);
                return;
            }

            // The dialog is followed by a reload from storage, which would drop unsaved rows, so
            // the user must save first.
            if (_inputting)
            {
                string strMsg = "表示されている情報が保存されていません。\n保存をしてから、%1の修正を行ってください。";
                strMsg = strMsg.Replace("%1", dtgData[COL_NAIYSTR, _updaterowidx].Value.ToString());
                SelroVo.Ixnelia.App.Common.GmdLib.MessageBoxShow(strMsg,
                    SelroVo.Ixnelia.App.Common.GmdLib.msgmode.EXCLAMATION);
                return;
            }

            // The balance dialog works on the displayed month. Everything on screen is then
            // reloaded to show its result.
            OpeningBalanceForm frm = new OpeningBalanceForm(_syoriym);
            frm.ShowDialog();
            frm.Dispose();

            InputAreaInit(CLEAR.INPUT);
            GridAreaClear();

            if (!GridReDisplay()) return;

            SetDispControl(true);
            this.ActiveControl = cmbDay;
        }

        /// <summary>
        /// 選択行の情報削除処理
        /// </summary>
        /// <returns>true削除成功</returns>
        private bool DeleteRowProc()
        {
            bool ret = false;

            // Opening-balance rows cannot be deleted. This returns before the edit index is reset.
            if (_datatype == AppLib.DATATYPE.STARTZAN)
            {
                SelroVo.Ixnelia.App.Common.GmdLib.MessageBoxShow(
                     "この明細は、残高明細です。\n削除はできません。"
                    , SelroVo.Ixnelia.App.Common.GmdLib.msgmode.EXCLAMATION);
                return ret;
            }

            AppLib.NYUSHUKBN nyusyukm = AppLib.ObjectToNYUSHUKBN(dtgData[COL_NYU_SHU, _updaterowidx].Value);

            // Month-move rows already hold a full date, so "日" is added only to plain day numbers.
            string strday;
            switch (_datatype)
            {
                case AppLib.DATATYPE.TUKIIDO:
                    strday = dtgData[COL_DATESTR, _updaterowidx].Value.ToString();
                    break;
                default:
                    strday = dtgData[COL_DATESTR, _updaterowidx].Value.ToString() + "日";
                    break;
            }

            string strtori = "取引先・・・" + dtgData[COL_TORISTR, _updaterowidx].Value.ToString();

            string strnaiy = "内 容・・・" + dtgData[COL_NAIYSTR, _updaterowidx].Value.ToString();

            string strkouz = "口 座・・・" + dtgData[COL_KOUZANM, _updaterowidx].Value.ToString();

            string strkin = "金 額・・・";

            string strmemo = "メ モ・・・" + dtgData[COL_MEMOSTR, _updaterowidx].Value.ToString();

            string strsikin = "資金繰り項目・・・" + dtgData[COL_SIKINNM, _updaterowidx].Value.ToString();

            // The amount shown comes from the column matching the kind. Transfers have no kind and
            // use the receipt column, which holds the same amount as the payment column.
            switch (nyusyukm)
            {
                case AppLib.NYUSHUKBN.NYUKIN:
                    strday = "【入金】" + strday;
                    strkin += dtgData[COL_NYU_KIN, _updaterowidx].Value.ToString();
                    break;
                case AppLib.NYUSHUKBN.SYUKIN:
                    strday = "【出金】" + strday;
                    strkin += dtgData[COL_SHU_KIN, _updaterowidx].Value.ToString();
                    break;
                default:
                    if (_datatype == AppLib.DATATYPE.SIKINIDO)
                    {
                        strday = "【資金移動】" + strday;
                        strkin += dtgData[COL_NYU_KIN, _updaterowidx].Value.ToString();
                    }
                    break;
            }

            string strmsg = "\t" + strday;
            strmsg += "\n\t　" + strtori;
            strmsg += "\n\t　" + strnaiy;
            strmsg += "\n\t　" + strkouz;
            strmsg += "\n\t　" + strkin;
            strmsg += "\n\t　" + strmemo;
            strmsg += "\n\t　" + strsikin;

            // No is the default button, so pressing Enter does not delete.
            DialogResult ans = SelroVo.Ixnelia.App.Common.GmdLib.MessageBoxShow(
                  "選択した明細を消します。いいですか？"
                + "\n\n%1".Replace("%1", strmsg)
                , SelroVo.Ixnelia.App.Common.GmdLib.msgmode.QUESTION
                , MessageBoxDefaultButton.Button2);

            if (ans == DialogResult.Yes)
            {
                // Rows in the view were added through AddNew and never accepted, so Delete removes
                // them from the table outright. Saving then writes only the rows that are left.
                _dataview[_updaterowidx].Delete();
                ret = true;
            }
            // Edit mode ends, and the entry fields clear, whether or not the user confirmed.
            _updaterowidx = -1;
            btnClear_Click(btnClear, new EventArgs());

            return ret;
        }

        /// <summary>
        /// 入出金情報を更新する
        /// </summary>
        /// <returns>true DB更新成功</returns>
        private bool DataSave_Nyushu(string yyyymm, out DateTime startday, out DateTime endday)
        {
            // The row count is read once before the loop. The view is not changed while saving.
            int maxcnt = _dataview.Count;
            // The recalculation range starts and ends at the first day of the saved month and is
            // widened only by month-move rows.
            startday = DateTime.Parse(SelroVo.Ixnelia.App.Common.GmdLib.StrYmdToSlashStr(yyyymm + "01"));
            endday = startday;

            AppLib.DATATYPE baztype; // 主データ区分
            AppLib.DATATYPE dettype; // 明細データ区分
            NYUSHUD_TRNRow detailrow = null;
            decimal nyukin;
            decimal shukin;
            AppLib.NYUSHUKBN nyushu;

            // Used only to create detail rows; the rows are never added to it.
            NYUSHUD_TRNDataTable detailbefdt = new NYUSHUD_TRNDataTable();
            // Every stored detail of the month is deleted first, then every view row is written
            // again, so the view alone decides what remains. An exception at any point returns
            // false, and the caller restores its backup.
            try
            {
                // すでに登録しているデータを削除する
                DataDelete_Nyushu_Detail(yyyymm, true);

                for (int i = 0; i < maxcnt; i++)
                {
                    detailrow = detailbefdt.NewNYUSHUD_TRNRow();
                    detailrow.BeginEdit();
                    nyukin = 0;
                    shukin = 0;
                    // 種別
                    baztype = AppLib.ObjectToDATATYPE(_dataview[i][COLNM + COL_DATATYP]);
                    dettype = baztype;
                    // Account-adjustment and opening-balance rows are skipped. The opening balance
                    // is rebuilt from the previous month at each load.
                    if (baztype != AppLib.DATATYPE.KOUZACHO
                    && baztype != AppLib.DATATYPE.STARTZAN)
                    {
                        // 登録区分に値をセット
                        switch (baztype)
                        {
                            // A month-move row is saved under its own date's month and day as a
                            // plain INPUT row. Its date widens the range, so a date in a later
                            // month moves the end of the recalculation range to that month.
                            case AppLib.DATATYPE.TUKIIDO:
                                {
                                    string datestr;
                                    datestr = _dataview[i][COLNM + COL_DATESTR].ToString();
                                    detailrow.YYYYMM = DateTime.Parse(datestr).ToString("yyyyMM");
                                    detailrow.Day = DateTime.Parse(datestr).Day;
                                    if (DateTime.Parse(datestr) < startday)
                                    {
                                        startday = DateTime.Parse(datestr);
                                    }
                                    if (endday < DateTime.Parse(datestr))
                                    {
                                        endday = DateTime.Parse(datestr);
                                    }
                                    dettype = AppLib.DATATYPE.INPUT;
                                    break;
                                }
                            // Other rows are saved under the displayed month, with the day taken
                            // from the two-digit day key, so "05" is saved as day 5.
                            default:
                                detailrow.YYYYMM = yyyymm;
                                detailrow.Day = GmdLib.ObjectToInt(_dataview[i][COLNM + COL_DATE_ID]);
                                break;
                        }
                        // The kind is stored as its integer value in text form.
                        detailrow.DataType = Convert.ToInt32(dettype).ToString();
                        detailrow.TorihikiSaki = _dataview[i][COLNM + COL_TORISTR].ToString();	//取引先
                        detailrow.Naiyo = _dataview[i][COLNM + COL_NAIYSTR].ToString();	    //内容
                        detailrow.KozaID = GmdLib.ObjectToInt(_dataview[i][COLNM + COL_KOUZAID]);		// 口座
                        detailrow.CheckFlg = Convert.ToBoolean(_dataview[i][COLNM + COL_CHK_FLG]);		// 金額チェック
                        detailrow.Memo = _dataview[i][COLNM + COL_MEMOSTR].ToString();		// メモ
                        detailrow.BunruiCode = _dataview[i][COLNM + COL_SIKINID].ToString();	    //資金繰り区分ID
                        detailrow.SendKozaID = GmdLib.ObjectToInt(_dataview[i][COLNM + COL_IDOKOZA]);	//移動先口座ID
                        detailrow.CycleID = GmdLib.ObjectToInt(_dataview[i][COLNM + COL_CYCLEID]);	    //サイクルＩＤ
                        detailrow.DetailID = _dataview[i][COLNM + COL_MEI_NUM].ToString();

                        // Empty amount columns are saved as 0, so a receipt row saves a payment of
                        // 0.
                        if (_dataview[i][COLNM + COL_NYU_KIN] != System.DBNull.Value)
                        {
                            nyukin = Convert.ToDecimal(_dataview[i][COLNM + COL_NYU_KIN]);
                        }
                        detailrow.NyukinGaku = nyukin;
                        if (_dataview[i][COLNM + COL_SHU_KIN] != System.DBNull.Value)
                        {
                            shukin = Convert.ToDecimal(_dataview[i][COLNM + COL_SHU_KIN]);
                        }
                        detailrow.ShukinGaku = shukin;

                        nyushu = AppLib.ObjectToNYUSHUKBN(_dataview[i][COLNM + COL_NYU_SHU]);
                        // Transfers have no receipt/payment kind, so that field is left unset for
                        // them.
                        if (nyushu != AppLib.NYUSHUKBN.NONE)
                        {
                            detailrow.NyuShuKbn = Convert.ToInt32(nyushu).ToString();
                        }

                        detailrow.EndEdit();
                        DataSave_Nyushu_Detail(detailrow, baztype);

                        // A month-move row also marks its own month's header as entered. The
                        // displayed month's header is updated after the loop.
                        if (baztype == AppLib.DATATYPE.TUKIIDO)
                        {
                            DataSave_Nyushu_Head(detailrow.YYYYMM, CashInOutController.DETAILSTATEFLG.INPUTED);
                        }
                    }
                }

                // 入出金情報見出しの更新
                DataSave_Nyushu_Head(yyyymm, CashInOutController.DETAILSTATEFLG.INPUTED);
            }
            catch (Exception exp)
            {
                Log.SystemError(exp);
                string err = "エラーが発生しました！！\n\n＜エラー内容＞\n%1".Replace("%1", exp.Message);
                GmdLib.MessageBoxShow(err, GmdLib.msgmode.ERROR);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 入出金情報を更新する
        /// </summary>
        /// <param name="drow">入出詳細データ</param>
        /// <param name="dattype">データ区分</param>
        private void DataSave_Nyushu_Detail(NYUSHUD_TRNRow drow, AppLib.DATATYPE dattype)
        {
            // The row is inserted under its own YYYYMM, which differs from the displayed month for
            // month-move rows.
            CashInOutController ctr = new CashInOutController();
            ctr.InsertNyushuDetail(drow.YYYYMM, drow);
        }

        /// <summary>
        /// 入出金情報を更新する
        /// </summary>
        /// <param name="yyyymm">更新対象となる年月　yyyymm</param>
        /// <param name="flg">詳細フラグ</param>
        private void DataSave_Nyushu_Head(string yyyymm, CashInOutController.DETAILSTATEFLG flg)
        {
            // A fresh header row holds only the month and the state flag and is passed to the
            // controller's header update.
            NYUSHUH_TRNRow datarow;
            NYUSHUH_TRNDataTable datatable = new NYUSHUH_TRNDataTable();

            datarow = datatable.NewNYUSHUH_TRNRow();
            datarow.YYYYMM = yyyymm;
            datarow.DetailStateFlg = Convert.ToInt32(flg).ToString();
            CashInOutController ctr = new CashInOutController();
            ctr.UpdNyushuHead(datarow.YYYYMM, datarow);
        }

        /// <summary>
        ///  入出金情報  詳細情報を削除する
        /// </summary>
        /// <param name="yyyymm">更新対象となる年月　yyyymm</param>
        /// <param name="IsAll">全データ削除</param>
        private void DataDelete_Nyushu_Detail(string yyyymm, bool IsAll)
        {
            // Removes all stored details of the given month through the controller.
            CashInOutController ctr = new CashInOutController();
            ctr.ClearDetail(yyyymm);
        }

        /// <summary>
        /// Syoriymの情報を再表示する
        /// </summary>
        /// <returns></returns>
        private bool GridReDisplay()
        {
            // Logs the view of the month before reloading it.
            Log.Nyusyu(Log.LogKbn.Reference, _syoriym);

            // 現在データビュー情報を更新する
            _dataview.Table.Rows.Clear();

            // The table is emptied above, details are added, then the opening-balance row; a
            // failure stops before the grid is rebuilt.
            if (!GetData_Nyushu(_syoriym)) return false;
            if (!GetData_NyushuSyukei(_syoriym)) return false;

            // 画面に再表示する
            return SetDataToGrid();
        }

        /// <summary>
        /// 入出金データの再表示　（入出金明細データ）
        /// </summary>
        /// <param name="yyyymm"></param>
        /// <returns></returns>
        private bool GetData_Nyushu(string yyyymm)
        {
            CashInOutController ctr = new CashInOutController();
            NYUSHUD_TRNDataTable datatable = null;

            try
            {
                datatable = ctr.GetNyushuDetail(yyyymm);
                // A month with no stored details is still a success; only the opening-balance row
                // may follow.
                if (datatable.Rows.Count == 0)
                {
                    return true;
                }

                foreach (NYUSHUD_TRNRow row in datatable.Rows)
                {
                    NyushuData_ViewSet(row);
                }
            }
            catch (Exception exp)
            {
                Log.SystemError(exp);
                string err = "エラーが発生しました！！\n\n＜エラー内容＞\n%1".Replace("%1", exp.Message);
                GmdLib.MessageBoxShow(err, GmdLib.msgmode.ERROR);
                return false;
            }

            return true;
        }

        /// <summary>
        /// データビューのセット
        /// </summary>
        /// <param name="drow"></param>
        private void NyushuData_ViewSet(NYUSHUD_TRNRow drow)
        {
            // Each stored row becomes one view row. The display names come from the account and
            // funding-item lookups; the IDs are kept for saving.
            DataRowView datarow = _dataview.AddNew();

            AppLib.DATATYPE type;
            AppLib.NYUSHUKBN nyushukbn;

            AccountController kozact = new AccountController();
            ShikinBunrui bazbnrctr = new ShikinBunrui();
            string dispbunrnm = string.Empty;

            datarow.BeginEdit();

            nyushukbn = AppLib.ObjectToNYUSHUKBN(drow.NyuShuKbn);
            type = AppLib.ObjectToDATATYPE(drow.DataType);
            // Day 0, used for the opening-balance row, leaves the day column empty.
            if (drow.Day > 0)
            {
                datarow[COLNM + COL_DATESTR] = AppLib.GetYukoDay(drow.YYYYMM, drow.Day);
            }
            datarow[COLNM + COL_TORISTR] = drow.TorihikiSaki;
            datarow[COLNM + COL_NAIYSTR] = drow.Naiyo;

            // 資金繰り区分
            dispbunrnm = bazbnrctr.GetWindowName(drow.BunruiCode);
            datarow[COLNM + COL_SIKINNM] = dispbunrnm;

            // 口座
            if (!(type == AppLib.DATATYPE.SIKINIDO))
            {
                // Transfers have no account-name column filled, matching rows made by
                // SetDataRow_ShikinIdo.
                dispbunrnm = kozact.GetDispName(drow.KozaID);
                datarow[COLNM + COL_KOUZANM] = dispbunrnm;
            }
            datarow[COLNM + COL_MEMOSTR] = drow.Memo;

            // A receipt fills only the receipt column and a payment only the payment column. Rows
            // with no kind, such as transfers, fill both.
            switch (nyushukbn)
            {
                case AppLib.NYUSHUKBN.NYUKIN:
                    datarow[COLNM + COL_NYU_KIN] = GmdLib.NumberToString(drow.NyukinGaku);
                    break;
                case AppLib.NYUSHUKBN.SYUKIN:
                    datarow[COLNM + COL_SHU_KIN] = GmdLib.NumberToString(drow.ShukinGaku);
                    break;
                default:
                    datarow[COLNM + COL_NYU_KIN] = GmdLib.NumberToString(drow.NyukinGaku);
                    datarow[COLNM + COL_SHU_KIN] = GmdLib.NumberToString(drow.ShukinGaku);
                    break;
            }

            datarow[COLNM + COL_KOUZAID] = drow.KozaID;
            datarow[COLNM + COL_SIKINID] = drow.BunruiCode;
            datarow[COLNM + COL_CHK_FLG] = drow.CheckFlg;
            datarow[COLNM + COL_DATATYP] = type.ToString();

            dispbunrnm = "";
            // Sort keys by kind: account adjustment "*01", opening balance "*02", month-end
            // adjustment "A01". Every other kind uses its two-digit day.
            switch (type)
            {
                // データ種類によって並び順を制御
                case AppLib.DATATYPE.KOUZACHO:
                    dispbunrnm = "*01";
                    break;
                case AppLib.DATATYPE.STARTZAN:
                    dispbunrnm = "*02";
                    break;
                case AppLib.DATATYPE.MATUCHO:
                    dispbunrnm = "A01";
                    break;
                default:
                    // Day 7 becomes "07", so the string sort orders days numerically; a missing
                    // day gives "00".
                    int day = GmdLib.ObjectToInt(datarow[COLNM + COL_DATESTR]);
                    dispbunrnm = day.ToString("00");
                    break;
            }

            datarow[COLNM + COL_DATE_ID] = dispbunrnm;
            datarow[COLNM + COL_NYU_SHU] = (int)nyushukbn;
            datarow[COLNM + COL_CYCLEID] = drow.CycleID;
            datarow[COLNM + COL_IDOKOZA] = drow.SendKozaID;

            // 明細識別ｉｄ
            dispbunrnm = type.ToString();
            // The row ID is the kind name plus the recurring ID or the detail ID, e.g. INPUT with
            // detail "12" becomes "INPUT12". Other kinds get the bare kind name.
            switch (type)
            {
                case AppLib.DATATYPE.CYCLE:
                    dispbunrnm += drow.CycleID.ToString();
                    break;
                case AppLib.DATATYPE.INPUT:
                case AppLib.DATATYPE.SIKINIDO:
                    dispbunrnm += drow.DetailID;
                    break;
            }
            datarow[COLNM + COL_DATA_ID] = dispbunrnm;
            datarow[COLNM + COL_MEI_NUM] = drow.DetailID;
            datarow.EndEdit();
        }

        /// <summary>
        /// 入出金入力画面表示	資金繰り表（集計データ）
        /// </summary>
        /// <param name="yyyymm"></param>
        /// <returns></returns>
        private bool GetData_NyushuSyukei(string yyyymm)
        {
            CashInOutController ctr = new CashInOutController();
            SystemDataCtrl scls = new SystemDataCtrl();

            ctr.GetNyushuHead(yyyymm);
            // The first day of the displayed month is compared with the system-use start date to
            // decide whether an opening balance applies.
            DateTime bsyoriym = DateTime.Parse(SelroVo.Ixnelia.App.Common.GmdLib.StrYmdToSlashStr(yyyymm) + "/01");
            DateTime bsysym = DateTime.Parse(SelroVo.Ixnelia.App.Common.GmdLib.StrYmdToSlashStr(scls.SystemUseYMD));
            // 前月末残高計算
            decimal zengetuzandaka = ctr.GetZandaka(bsyoriym.AddMonths(-1).ToString("yyyyMM"));
            // decimal.MinValue from GetZandaka is treated as no balance, and the opening balance is shown as 0.
            if (zengetuzandaka.Equals(decimal.MinValue))
            {
                zengetuzandaka = 0;
            }
            // システム利用月より後の場合、前月末残高の明細を追加する
            if (bsysym < bsyoriym)
            {
                // Only months starting after the system-use date get the row. The month in which
                // use began shows none, and every later month does.
                NYUSHUD_TRNDataTable detailbefdt = new NYUSHUD_TRNDataTable();
                NYUSHUD_TRNRow detailrow = detailbefdt.NewNYUSHUD_TRNRow();

                detailrow.BeginEdit();
                detailrow.YYYYMM = yyyymm;
                detailrow.DataType = ((int)AppLib.DATATYPE.STARTZAN).ToString();
                detailrow.Day = 0;
                detailrow.Naiyo = "前月末残高";
                // Built as a receipt, so SetDataToGrid adds the previous closing balance first. It
                // is never stored, because the save skips this kind.
                detailrow.NyuShuKbn = ((int)AppLib.NYUSHUKBN.NYUKIN).ToString();
                detailrow.NyukinGaku = zengetuzandaka;
                detailrow.EndEdit();

                NyushuData_ViewSet(detailrow);
            }
            return true;
        }

        /// <summary>
        /// 入出金入力画面	データID取得処理
        /// データ区分＋自動採番
        /// </summary>
        private string GetDataId(AppLib.DATATYPE datatyp)
        {
            // The counter advances only for new rows and is shared by all types, so IDs run e.g.
            // "INPUT1", "SIKINIDO2", "INPUT3".
            // While a row is being edited, an empty string is returned and callers keep the row's
            // existing ID.
            if (_updaterowidx < 0)
            {
                // The counter is bumped before the ID is built, so the first generated ID ends in
                // 1.
                _dataid = _dataid + 1;
            }
            else
            {
                return string.Empty;
            }
            return datatyp.ToString() + _dataid.ToString();
        }
        #endregion
    }
}

/*
 * Shows the registered trading partners in a grid and lets the user search them, pick one for the
 * calling form, or add, edit and delete entries. Dtgshow reloads the partner table from DfTori
 * into the shared list field, rebuilds the nine grid columns and binds a view sorted by DispData.
 * The search button binds a filtered view of that same list. The add button and the grid's edit
 * and delete icons change the data and then call Dtgshow again. The select button copies two cells
 * of the selected row into public fields, which the caller reads after the form closes. The COL_
 * constants must match the order in which Dtgshow builds the columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.DFCtrl;
using SelroVo.Ixnelia.App.Control;
using SelroVo.Ixnelia.DFCtrl.IOTable;
using static SelroVo.Ixnelia.App.Control.usrButton;

namespace SelroVo.Cashflow.App.Window
{
    /// <summary>
    /// 取引先の検索を行うためのフォームです。他のフォームから呼び出されます。
    /// 登録済みの取引先一覧を元に、検索を行います。
    /// </summary>
    class TorisakiSearchForm : frmBaseChild
    {
        public TorisakiSearchForm()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private SelroVo.Ixnelia.App.Control.usrButton btnSelect;
        private SelroVo.Ixnelia.App.Control.usrButton btnAdd;
        private SelroVo.Ixnelia.App.Control.usrButton btnClose;
        private SelroVo.Ixnelia.App.Control.usrInfoLabel usrInfoLabel1;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel1;
        private SelroVo.Ixnelia.App.Control.usrButton btnSearch;
        private SelroVo.Ixnelia.App.Control.usrGridView dtgTori;
        private SelroVo.Ixnelia.App.Control.usrTextBox txtSearch;

        /// <summary>
        /// components is disposed only when disposing is true; base.Dispose runs in both cases.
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
        /// Wires the four button Click events, the form Load event and the grid CellClick event to
        /// the handlers below. The grid is read-only to the user (programmatic edit mode) and
        /// allows single full-row selection, so at most one row can be selected at a time.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TorisakiSearchForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.usrInfoLabel1 = new SelroVo.Ixnelia.App.Control.usrInfoLabel();
            this.usrFieldLabel1 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.btnSelect = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnAdd = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnClose = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnSearch = new SelroVo.Ixnelia.App.Control.usrButton();
            this.dtgTori = new SelroVo.Ixnelia.App.Control.usrGridView();
            this.txtSearch = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.pnlBaseBack.SuspendLayout();
            this.pnlBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgTori)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBaseBack
            // 
            this.pnlBaseBack.Size = new System.Drawing.Size(379, 440);
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.txtSearch);
            this.pnlBase.Controls.Add(this.dtgTori);
            this.pnlBase.Controls.Add(this.btnSelect);
            this.pnlBase.Controls.Add(this.btnAdd);
            this.pnlBase.Controls.Add(this.btnClose);
            this.pnlBase.Controls.Add(this.usrInfoLabel1);
            this.pnlBase.Controls.Add(this.usrFieldLabel1);
            this.pnlBase.Controls.Add(this.btnSearch);
            this.pnlBase.Size = new System.Drawing.Size(379, 430);
            // 
            // usrInfoLabel1
            // 
            this.usrInfoLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.usrInfoLabel1.Location = new System.Drawing.Point(3, 3);
            this.usrInfoLabel1.MinimumSize = new System.Drawing.Size(16, 16);
            this.usrInfoLabel1.Name = "usrInfoLabel1";
            this.usrInfoLabel1.Size = new System.Drawing.Size(249, 22);
            this.usrInfoLabel1.TabIndex = 11;
            this.usrInfoLabel1.useText = "取引先検索";
            // 
            // usrFieldLabel1
            // 
            this.usrFieldLabel1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel1.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel1.Location = new System.Drawing.Point(13, 43);
            this.usrFieldLabel1.Name = "usrFieldLabel1";
            this.usrFieldLabel1.Size = new System.Drawing.Size(110, 23);
            this.usrFieldLabel1.TabIndex = 10;
            this.usrFieldLabel1.Text = "検索する文字";
            this.usrFieldLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelect
            // 
            this.btnSelect.AutoSize = true;
            this.btnSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelect.BackgroundImage")));
            this.btnSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelect.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelect.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_009;
            this.btnSelect.Location = new System.Drawing.Point(194, 388);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(77, 26);
            this.btnSelect.TabIndex = 5;
            this.btnSelect.TabStop = false;
            this.btnSelect.Text = "選 択";
            this.btnSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16F_001;
            this.btnAdd.Location = new System.Drawing.Point(13, 344);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(110, 26);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "リスト追加";
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_001;
            this.btnClose.Location = new System.Drawing.Point(284, 388);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(77, 26);
            this.btnClose.TabIndex = 6;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "閉じる";
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.AutoSize = true;
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16F_003;
            this.btnSearch.Location = new System.Drawing.Point(284, 41);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(81, 26);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = "検索する";
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnSearch, "入力した文字で検索します");
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dtgTori
            // 
            this.dtgTori.AllowUserToAddRows = false;
            this.dtgTori.AllowUserToDeleteRows = false;
            this.dtgTori.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.dtgTori.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgTori.BackgroundColor = System.Drawing.Color.White;
            this.dtgTori.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgTori.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgTori.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgTori.ColumnHeadersHeight = 22;
            this.dtgTori.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgTori.Cursor = System.Windows.Forms.Cursors.UpArrow;
            this.dtgTori.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtgTori.EnableHeadersVisualStyles = false;
            this.dtgTori.GridColor = System.Drawing.Color.DarkSlateBlue;
            this.dtgTori.Location = new System.Drawing.Point(13, 90);
            this.dtgTori.MultiSelect = false;
            this.dtgTori.Name = "dtgTori";
            this.dtgTori.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Khaki;
            this.dtgTori.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgTori.RowTemplate.Height = 21;
            this.dtgTori.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgTori.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgTori.Size = new System.Drawing.Size(352, 248);
            this.dtgTori.TabIndex = 3;
            this.dtgTori.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgTori_CellClick);
            // 
            // txtSearch
            // 
            this.txtSearch.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSearch.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtSearch.Location = new System.Drawing.Point(125, 43);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(150, 22);
            this.txtSearch.TabIndex = 1;
            this.tipBase.SetToolTip(this.txtSearch, "検索する文字を入力してください");
            // 
            // TorisakiSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(385, 446);
            this.Name = "TorisakiSearchForm";
            this.Text = "取引先検索";
            this.Load += new System.EventHandler(this.TorisakiSearchForm_Load);
            this.pnlBaseBack.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgTori)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region columns

        /// <summary>
        /// These are positions in the array built by Dtgshow, and they are used both as cell
        /// indexes and to test e.ColumnIndex. Renumbering them without reordering Dtgshow sends
        /// clicks and reads to the wrong columns.
        /// </summary>
        private const int COL_DELBTN = 0;
        private const int COL_UPDBTN = 1;
        private const int COL_TORIHIKISAKI = 2;
        private const int COL_DATE = 3;
        private const int COL_YOBI1 = 4;
        private const int COL_YOBI2 = 5;
        private const int COL_YOBI3 = 6;
        private const int COL_YOBI4 = 7;
        private const int COL_YOBI5 = 8;

        #endregion

        /// <summary>
        /// Data access object: GetTrihikiList supplies the grid rows and ReMove deletes one partner
        /// by name.
        /// </summary>
        ToriSakiCtrl DfTori = new ToriSakiCtrl();

        /// <summary>
        /// リストを格納するプロパティです。
        /// </summary>
        public FAVO_MSTDataTable list = null;

        /// <summary>
        /// リストで選択した項目を格納するプロパティです。
        /// 選択して、フォームを閉じた時の値がセットされます。
        /// </summary>
        public string selectDt = null;
        /// <summary>
        /// Stays null, like selectDt, unless btnSelect_Click runs with a selected row, so the
        /// caller can detect a close with nothing chosen.
        /// </summary>
        public string selectTori = null;

        /// <summary>
        /// リスト追加ボタンを押した際の処理です。
        /// 拡張表示のフォームを表示させ、登録終了後は一覧を再表示し、
        /// 登録した取引先を選択状態にします。
        /// </summary>
        private void btnAdd_Click(System.Object sender, System.EventArgs e)
        {

            // 拡張表示画面表示
            SelroVo.Cashflow.App.Window.TorisakiEditForm usrfrm0220 = new SelroVo.Cashflow.App.Window.TorisakiEditForm();
            // The add path passes the literal "Add" as Torikbn; the edit path in dtgTori_CellClick
            // passes the partner-name cell instead.
            usrfrm0220.Torikbn = "Add";
            // ShowDialog blocks until the edit form closes, so the reload below sees any newly
            // registered row.
            usrfrm0220.ShowDialog(this);

            // Reloads and rebinds the grid, which also drops any active search filter.
            Dtgshow();

            //選択行の反映
            var SelectRow = GmdLib.GetSelectRow(usrfrm0220.GetId, dtgTori, COL_DATE);
            // GetSelectRow looks up the edit form's GetId value in the date column; the current
            // cell moves only when the grid has rows and the returned index is above zero.
            if ((dtgTori.RowCount > 0) && (SelectRow > 0))
                dtgTori.CurrentCell = dtgTori[0, SelectRow];

            // Disposed by hand because a form shown with ShowDialog is not disposed when it
            // closes; GetId has already been read above.
            usrfrm0220.Dispose();

        }

        // 画面ロード時に一覧を表示します。
        private void TorisakiSearchForm_Load(System.Object sender, System.EventArgs e)
        {
            txtSearch.Text = "";
            // Caps the search text at 40 characters before the first load.
            txtSearch.MaxLength = 40;

            Dtgshow();
        }

        /// <summary>
        /// 選択ボタンを押した際の処理です。
        /// 一覧で選択した行の値をセットしてフォームを閉じます。
        /// </summary>

        #region btnSelect_Click

        private void btnSelect_Click(System.Object sender, System.EventArgs e)
        {
            // Scans every row for a selected date cell; with single selection this matches at most
            // one row. If nothing is selected, the form stays open and the fields stay unchanged.
            int Rowcount = dtgTori.RowCount;
            int SelectIndex = 0;

            for (int i = 0; i < Rowcount; i++)
            {
                //取引先選択時、値をセットして閉じる
                if (dtgTori.Rows[i].Cells[COL_DATE].Selected)
                {

                    SelectIndex = i;
                    // selectDt gets the registration date (column 3) and selectTori the partner name
                    // (column 2). The caller reads them after Close.
                    selectDt = System.Convert.ToString(dtgTori.Rows[SelectIndex].Cells[COL_DATE].Value);
                    selectTori = System.Convert.ToString(dtgTori.Rows[SelectIndex].Cells[COL_TORIHIKISAKI].Value);
                    this.Close();

                }
            }

        }
        #endregion

        /// <summary>
        /// 検索ボタンを押した際の処理
        /// Like文を使用して、直値で強引に取引先名を絞り込んでいます。
        /// 検索結果が該当なしの場合、メッセージボックスを出力しフォーカスをテキストボックスに戻します。
        /// </summary>
        private void btnSearch_Click(System.Object sender, System.EventArgs e)
        {
            // Each search builds a fresh view over the full list, so filters never stack on an
            // earlier search.
            System.Data.DataView dv = new System.Data.DataView(this.list);

            // The typed text is passed through GmdLib.ChangeProhibitionStr before it is placed
            // inside the filter expression.
            string ansearch = SelroVo.Ixnelia.App.Common.GmdLib.ChangeProhibitionStr(this.txtSearch.Text);
            // Wildcards on both sides make this a contains-match: typing "abc" gives DispData LIKE
            // '*abc*'.
            dv.RowFilter = @"DispData LIKE '*" + ansearch + "*'";
            dv.Sort = @"DispData";
            dtgTori.DataSource = dv;

            // When nothing matches, a message is shown, the box is cleared and refocused, and
            // Dtgshow restores the full list.
            if ((dtgTori.RowCount == 0))
            {
                SelroVo.Ixnelia.App.Common.GmdLib.MessageBoxShow("該当するものが見つかりませんでした。\n検索する文字を変えて、\nもう一度検索して見てください。", SelroVo.Ixnelia.App.Common.GmdLib.msgmode.EXCLAMATION, MessageBoxDefaultButton.Button1);
                txtSearch.Text = "";
                txtSearch.Focus();
                Dtgshow();
            }
        }

        /// <summary>
        /// 閉じるボタンを押した際の処理
        /// リストを閉じます。
        /// </summary>

        #region btnClose_Click

        private void btnClose_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region dtgTori_CellClick

        /// <summary>
        /// Clicking a header gives RowIndex -1; that case is filtered out before any cell is read.
        /// </summary>
        private void dtgTori_CellClick(System.Object sender, DataGridViewCellEventArgs e)
        {
            //どこも選択されていない時抜ける
            if (e.RowIndex < 0)
                return;

            // Only the two icon columns do anything; clicks on other columns fall through the
            // switch.
            switch (e.ColumnIndex)
            {
                case COL_UPDBTN:

                    string strID, strDispData;
                    SelroVo.Cashflow.App.Window.TorisakiEditForm usrfrm0220 = new SelroVo.Cashflow.App.Window.TorisakiEditForm();

                    // Both values come from the partner-name cell of the clicked row.
                    strID = System.Convert.ToString(dtgTori.Rows[e.RowIndex].Cells[COL_TORIHIKISAKI].Value);
                    strDispData = System.Convert.ToString(dtgTori.Rows[e.RowIndex].Cells[COL_TORIHIKISAKI].Value);

                    // 作成フォームにデータを表示させます
                    usrfrm0220.Torikbn = strID;
                    usrfrm0220.Tori = strDispData;
                    usrfrm0220.ShowDialog(this);

                    // Disposed before the reload; the edit form is not used again after ShowDialog
                    // returns.
                    usrfrm0220.Dispose();
                    Dtgshow();
                    // Selects the row again by the name the row had before editing, now matched in
                    // the partner-name column.
                    var SelectRow = GmdLib.GetSelectRow(strID, dtgTori, COL_TORIHIKISAKI);
                    dtgTori.CurrentCell = dtgTori[0, SelectRow];
                    break;
                case COL_DELBTN:
                    // The partner name is substituted for %1 in the confirmation text.
                    string Mess = dtgTori[COL_TORIHIKISAKI, e.RowIndex].Value.ToString() ;
                  // Button2 makes the second button the default, so pressing Enter at once does
                  // not take the first choice.
                  DialogResult answer = SelroVo.Ixnelia.App.Common.GmdLib.MessageBoxShow("選択した情報を消します。いいですか？\n\n%1".Replace("%1", "取引先:" + Mess + ""), SelroVo.Ixnelia.App.Common.GmdLib.msgmode.QUESTION, MessageBoxDefaultButton.Button2);

                    if (answer == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The delete is keyed by the partner-name string; the grid is rebuilt only
                        // when the user answers Yes.
                        DfTori.ReMove((dtgTori[COL_TORIHIKISAKI, e.RowIndex].Value).ToString());
                        Dtgshow();
                    }
                    break;

            }


        }
        #endregion

        /// <summary>
        /// 登録済み行一覧表示
        /// </summary>

        #region Dtgshow

        private void Dtgshow()
        {
            // Fetches a fresh table on every call and replaces list, so btnSearch_Click filters
            // the latest data.
            list = DfTori.GetTrihikiList();


            // The array starts with one slot and grows to colIndex + 1 before each store, so slot
            // i always holds the column for constant i; it ends with nine entries.
            DataGridViewColumn[] cols = new DataGridViewColumn[1];
            // Clearing first stops repeated calls from stacking duplicate columns.
            dtgTori.Columns.Clear();

            DataGridViewTextBoxColumn col;
            DataGridViewImageColumn imgcol;

            int colIndex = COL_DELBTN;


            // The icon columns have no DataPropertyName, so every row shows the same image, and
            // they act as buttons through dtgTori_CellClick.
            imgcol = new DataGridViewImageColumn();
            imgcol.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_007;
            imgcol.HeaderText = "削除";
            imgcol.SortMode = DataGridViewColumnSortMode.NotSortable;
            imgcol.Width = 34;
            imgcol.Visible = true;
            imgcol.CellTemplate.ToolTipText = "選択した内容を消します";
            Array.Resize(ref cols, colIndex + 1);
            cols[colIndex] = imgcol;

            colIndex = COL_UPDBTN;

            imgcol = new DataGridViewImageColumn();
            imgcol.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_003;
            imgcol.HeaderText = "編集";
            imgcol.SortMode = DataGridViewColumnSortMode.NotSortable;
            imgcol.Width = 34;
            imgcol.Visible = true;
            imgcol.CellTemplate.ToolTipText = "選択した内容の修正を行います";
            Array.Resize(ref cols, colIndex + 1);
            cols[colIndex] = imgcol;

            colIndex = COL_TORIHIKISAKI;

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = "取引先";
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col.Width = 264;
            col.Visible = true;
            // DispData is also the field that the search filter and both sorts use.
            col.DataPropertyName = "DispData";
            Array.Resize(ref cols, colIndex + 1);
            cols[colIndex] = col;

            // The date column and the five spare columns are bound in every mode but are visible
            // only in debug mode (AppLib.IsDebug()). That keeps indexes 3 to 8 the same in both modes.
            bool Isdebug = SelroVo.Ixnelia.App.Common.AppLib.IsDebug();

            colIndex = COL_DATE;

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = "登録日付";
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Visible = Isdebug;
            col.DataPropertyName = "AddDate";
            Array.Resize(ref cols, colIndex + 1);
            cols[colIndex] = col;

            colIndex = COL_YOBI1;

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = "予備1";
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Visible = Isdebug;
            col.DataPropertyName = "YOBI_1";
            Array.Resize(ref cols, colIndex + 1);
            cols[colIndex] = col;

            colIndex = COL_YOBI2;

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = "予備2";
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Visible = Isdebug;
            col.DataPropertyName = "YOBI_2";
            Array.Resize(ref cols, colIndex + 1);
            cols[colIndex] = col;

            colIndex = COL_YOBI3;

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = "予備3";
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Visible = Isdebug;
            col.DataPropertyName = "YOBI_3";
            Array.Resize(ref cols, colIndex + 1);
            cols[colIndex] = col;

            colIndex = COL_YOBI4;

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = "予備4";
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Visible = Isdebug;
            col.DataPropertyName = "YOBI_4";
            Array.Resize(ref cols, colIndex + 1);
            cols[colIndex] = col;

            colIndex = COL_YOBI5;

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = "予備5";
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Visible = Isdebug;
            col.DataPropertyName = "YOBI_5";
            Array.Resize(ref cols, colIndex + 1);
            cols[colIndex] = col;

            // Added in array order, so each column's index equals its COL_ constant.
            dtgTori.Columns.AddRange(cols);

            System.Data.DataView dv = new System.Data.DataView(this.list);
            // Uses the same DispData sort as the search, so the row order stays stable between
            // full and filtered views.
            dv.Sort = @"DispData";
            dtgTori.DataSource = dv;
        }
        #endregion

    }
}

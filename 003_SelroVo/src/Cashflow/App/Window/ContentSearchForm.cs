/*
 * Lists stored content entries in a grid so the user can filter them by a text fragment, add, edit
 * or delete entries through NaiyoEntryForm and a NaiyoCtrl instance, and pick one to hand back.
 * Dtgshow reloads the table from Dfnaiyo into the list field, rebuilds every grid column and binds
 * a view sorted by DispData. Load, add, edit, delete and a search with no hits all end by calling
 * it. btnSearch_Click filters that same list field, so a search sees only the data from the last
 * Dtgshow call. The COL_ constants fix both the order in which Dtgshow builds columns and the
 * indexes the click handlers read.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.DFCtrl;
using SelroVo.Ixnelia.DFCtrl.IOTable;
using SelroVo.Ixnelia.App.Control;

namespace SelroVo.Cashflow.App.Window
{
	/// <summary>
	/// Summary description for ContentSearchForm.
	/// </summary>
	internal class ContentSearchForm : frmBaseChild
	{
        #region 定数

        /// <summary>
        /// Column positions in dtgNaiyou. They must match the slots Dtgshow fills, because the
        /// handlers read cells and switch on clicked columns by these numbers.
        /// </summary>
        private const int COL_DELBTN = 0;
        private const int COL_UPDBTN = 1;
        private const int COL_NAIYO = 2;
        private const int COL_DATE = 3;
        private const int COL_YOBI1 = 4;
        private const int COL_YOBI2 = 5;
        private const int COL_YOBI3 = 6;
        private const int COL_YOBI4 = 7;
        private const int COL_YOBI5 = 8;

        #endregion

        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContentSearchForm));
            System.Windows.Forms.DataGridViewCellStyle alternateBack = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle Header = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.usrFieldLabel1 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.usrInfoLabel1 = new SelroVo.Ixnelia.App.Control.usrInfoLabel();
            this.btnSelect = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnList = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnClose = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnSearch = new SelroVo.Ixnelia.App.Control.usrButton();
            this.dtgNaiyou = new SelroVo.Ixnelia.App.Control.usrGridView();
            this.txtSearch = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.pnlBaseBack.SuspendLayout();
            this.pnlBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgNaiyou)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBaseBack
            // 
            this.pnlBaseBack.Size = new System.Drawing.Size(379, 439);
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.txtSearch);
            this.pnlBase.Controls.Add(this.dtgNaiyou);
            this.pnlBase.Controls.Add(this.btnSelect);
            this.pnlBase.Controls.Add(this.btnList);
            this.pnlBase.Controls.Add(this.btnClose);
            this.pnlBase.Controls.Add(this.usrInfoLabel1);
            this.pnlBase.Controls.Add(this.usrFieldLabel1);
            this.pnlBase.Controls.Add(this.btnSearch);
            this.pnlBase.Size = new System.Drawing.Size(379, 429);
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
            this.usrFieldLabel1.TabIndex = 2;
            this.usrFieldLabel1.Text = "検索する文字";
            this.usrFieldLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrInfoLabel1
            // 
            this.usrInfoLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.usrInfoLabel1.Location = new System.Drawing.Point(3, 3);
            this.usrInfoLabel1.MinimumSize = new System.Drawing.Size(16, 16);
            this.usrInfoLabel1.Name = "usrInfoLabel1";
            this.usrInfoLabel1.Size = new System.Drawing.Size(249, 22);
            this.usrInfoLabel1.TabIndex = 3;
            this.usrInfoLabel1.useText = "内容検索";
            // 
            // btnSelect
            // 
            this.btnSelect.AutoSize = true;
            this.btnSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelect.BackgroundImage")));
            this.btnSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelect.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelect.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_009;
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
            // btnList
            // 
            this.btnList.AutoSize = true;
            this.btnList.BackColor = System.Drawing.Color.Transparent;
            this.btnList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnList.BackgroundImage")));
            this.btnList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnList.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnList.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16F_001;
            this.btnList.Location = new System.Drawing.Point(13, 344);
            this.btnList.Name = "btnList";
            this.btnList.Size = new System.Drawing.Size(110, 26);
            this.btnList.TabIndex = 4;
            this.btnList.TabStop = false;
            this.btnList.Text = "リスト追加";
            this.btnList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnList.UseVisualStyleBackColor = true;
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_001;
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
            this.btnSearch.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16F_003;
            this.btnSearch.Location = new System.Drawing.Point(284, 41);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(81, 26);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = "検索する";
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dtgNaiyou
            // 
            this.dtgNaiyou.AllowUserToAddRows = false;
            this.dtgNaiyou.AllowUserToDeleteRows = false;
            this.dtgNaiyou.AllowUserToResizeRows = false;
            alternateBack.BackColor = System.Drawing.Color.AliceBlue;
            this.dtgNaiyou.AlternatingRowsDefaultCellStyle = alternateBack;
            this.dtgNaiyou.BackgroundColor = System.Drawing.Color.White;
            this.dtgNaiyou.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgNaiyou.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            Header.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            Header.BackColor = System.Drawing.Color.Lavender;
            Header.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Header.ForeColor = System.Drawing.Color.Black;
            Header.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            Header.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            Header.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgNaiyou.ColumnHeadersDefaultCellStyle = Header;
            this.dtgNaiyou.ColumnHeadersHeight = 22;
            this.dtgNaiyou.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgNaiyou.Cursor = System.Windows.Forms.Cursors.UpArrow;
            this.dtgNaiyou.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtgNaiyou.EnableHeadersVisualStyles = false;
            this.dtgNaiyou.GridColor = System.Drawing.Color.DarkSlateBlue;
            this.dtgNaiyou.Location = new System.Drawing.Point(13, 90);
            this.dtgNaiyou.MultiSelect = false;
            this.dtgNaiyou.Name = "dtgNaiyou";
            this.dtgNaiyou.RowHeadersVisible = false;
            rowStyle.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            rowStyle.SelectionForeColor = System.Drawing.Color.Khaki;
            this.dtgNaiyou.RowsDefaultCellStyle = rowStyle;
            this.dtgNaiyou.RowTemplate.Height = 21;
            this.dtgNaiyou.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgNaiyou.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgNaiyou.Size = new System.Drawing.Size(352, 248);
            this.dtgNaiyou.TabIndex = 3;
            this.dtgNaiyou.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgNaiyou_CellClick);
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
            // ContentSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(385, 445);
            this.Name = "ContentSearchForm";
            this.Text = "内容検索";
            this.Load += new System.EventHandler(this.ContentSearchForm_Load);
            this.pnlBaseBack.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgNaiyou)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private usrFieldLabel usrFieldLabel1;
        private usrButton btnSearch;
        /// <summary>
        /// Table from the most recent Dtgshow call. btnSearch_Click builds its filtered view from
        /// it, so it stays null until Load has run Dtgshow.
        /// </summary>
        public FAVO_MSTDataTable list;
        /// <summary>
        /// Set by btnSelect_Click from the hidden AddDate column of the chosen row. It stays null
        /// if the form closes without a selection.
        /// </summary>
        internal String selectDt;
        internal String selectNaiyo;
        private usrInfoLabel usrInfoLabel1;
        private usrButton btnSelect;
        private usrButton btnList;
        private usrButton btnClose;
        private usrGridView dtgNaiyou;
        private usrTextBox txtSearch;

        /// <summary>
        /// One data-access instance for the form's lifetime, used for loading the list and for
        /// removing entries.
        /// </summary>
        NaiyoCtrl Dfnaiyo = new NaiyoCtrl();

        public ContentSearchForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        /// <summary>
        /// リスト追加
        /// </summary>
        private void btnList_Click(object sender, EventArgs e)
        {
            NaiyoEntryForm frm = new NaiyoEntryForm();
            frm.naiyokbn = "Add";               //追加であることを渡す
            frm.ShowDialog(this);
            Dtgshow();
            // The id read from the dialog is matched against the AddDate column, so the new entry
            // is found by its date value rather than its text.
            int sel = GmdLib.GetSelectRow(frm.GetId, dtgNaiyou, COL_DATE);
            if (dtgNaiyou.RowCount > 0 && sel > 0)
            {
                dtgNaiyou.CurrentCell = dtgNaiyou[0, sel];      //追加した行を選択
            }
            // The dialog is disposed only after GetId has been read from it above.
            frm.Dispose();  //フォームを破棄
        }

        /// <summary>
        /// ContentSearchForm
        /// ロード時の処理
        /// </summary>
        private void ContentSearchForm_Load(object sender, EventArgs e)
        {

            // ツールチップ
            this.tipBase.SetToolTip(this.btnSearch, "入力した文字で検索します");
            // 絞り込み文字列を初期化
            this.txtSearch.Text = "";
            // Caps the search text at 40 characters before it is put into the row filter
            // expression.
            this.txtSearch.MaxLength = 40;
            //一覧データの表示
            Dtgshow();
        }

        /// <summary>
        /// 選 択
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            int RowC = dtgNaiyou.RowCount;
            int i;
            // Scans every row for one whose date cell is selected. With MultiSelect off and
            // full-row selection, at most one row is selected at a time.
            for (int RowsIndex = 0; RowsIndex < RowC; RowsIndex += 1)
            {
                if (dtgNaiyou.Rows[RowsIndex].Cells[COL_DATE].Selected)
                {
                    i = RowsIndex;
                    // selectDt receives the registration value and selectNaiyo the content text;
                    // the calling screen reads these two fields. If no row is selected, both keep
                    // their earlier values and the form stays open.
                    selectDt = Convert.ToString(dtgNaiyou.Rows[i].Cells[COL_DATE].Value);           //登録日付
                    selectNaiyo = Convert.ToString(dtgNaiyou.Rows[i].Cells[COL_NAIYO].Value);       //内容
                    this.Close();
                }
            }
        }
        /// <summary>
        /// 検索処理
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            DataView dv = new DataView(list);
            String Serc = GmdLib.ChangeProhibitionStr(this.txtSearch.Text);                   //SQL文を使用しない様に変換
            // RowFilter uses DataView expression syntax, with * wildcards on both sides for a
            // contains match. For example, input abc gives DispData LIKE '*abc*'.
            dv.RowFilter = "DispData LIKE '*" + Serc + "*'";
            dv.Sort = "DispData";
            //コントロールとバイディング
            dtgNaiyou.DataSource = dv;
            // With no hits, the text box is cleared and Dtgshow rebinds the full, unfiltered list,
            // so the grid is never left empty by a search.
            if (dtgNaiyou.RowCount == 0)
            {
                GmdLib.MessageBoxShow("該当するものが見つかりませんでした。\n検索する文字を変えて、\nもう一度検索して見てください。", GmdLib.msgmode.EXCLAMATION, MessageBoxDefaultButton.Button1);
                this.txtSearch.Text = "";
                this.txtSearch.Focus();
                Dtgshow();
            }
        }


        /// <summary>
        /// 閉じる処理
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// CellClick
        /// グリッドのイベントです
        /// </summary>
        private void dtgNaiyou_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // データ件数を取得
            int dgvRecordCount = this.dtgNaiyou.RowCount;

            // Header clicks report RowIndex -1. Returning here keeps the row lookups below in
            // range.
            if (e.RowIndex < 0)
            {
                return;
            }

            String naiyobn;        //内容区分(修正の時に渡す)
            String naiyo;          //内容データ(修正の時に渡す)
            // Only the edit and delete image columns react. Clicks on any other column match no
            // case and do nothing.
            switch (e.ColumnIndex)
            {
                case COL_UPDBTN:       // 修正ボタン

                    NaiyoEntryForm frm = new NaiyoEntryForm();
                    // The edit form receives the content text in naiyokbn instead of "Add", and
                    // the same text in naiyo to show for editing.
                    naiyobn = Convert.ToString(dtgNaiyou.Rows[e.RowIndex].Cells[COL_NAIYO].Value);    //内容
                    naiyo = Convert.ToString(dtgNaiyou.Rows[e.RowIndex].Cells[COL_NAIYO].Value);      //内容
                    frm.naiyokbn = naiyobn;
                    frm.naiyo = naiyo;
                    frm.ShowDialog(this);
                    frm.Dispose();      //フォームを破棄
                    Dtgshow();
                    // After the reload, the edited row is looked up again by the text it had
                    // before editing, in the content column.
                    int sel = GmdLib.GetSelectRow(naiyobn, dtgNaiyou, COL_NAIYO);
                    dtgNaiyou.CurrentCell = dtgNaiyou[0, sel];      //選択した行を選択
                    return;
                case COL_DELBTN:       // 削除ボタン
                    string strmsg = dtgNaiyou[COL_NAIYO, e.RowIndex].Value.ToString();
                    DialogResult dialogRetu =
                        GmdLib.MessageBoxShow("選択した情報を消します。いいですか？" + "\n\n%1".Replace("%1", "内容:" + strmsg + ""),
                                                   GmdLib.msgmode.QUESTION, MessageBoxDefaultButton.Button2);
                    if (dialogRetu == DialogResult.Yes)
                    {
                        // The entry is removed by its content text, not by date or position, so
                        // the text acts as the key for deletion.
                        Dfnaiyo.ReMove(dtgNaiyou[COL_NAIYO, e.RowIndex].Value.ToString());
                        Dtgshow();
                    }
                    return;
            }
        }
        /// <summary>
        /// 一覧データの表示
        /// </summary>
        private void Dtgshow()
        {
            // Every call fetches a fresh table and replaces list, which drops any filter applied
            // by an earlier search.
            list = Dfnaiyo.GetNaiyoList();

            // The array starts with one slot and is grown before each column is stored.
            DataGridViewColumn[] arrGridViewColumns = new DataGridViewColumn[1];
            // Clearing first keeps repeated reloads from appending a second set of columns.
            dtgNaiyou.Columns.Clear();
            DataGridViewTextBoxColumn txt;
            DataGridViewImageColumn btn;
            int i;

            // 削除ボタン
            i = COL_DELBTN;
            btn = new DataGridViewImageColumn();
            btn.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_007;
            btn.HeaderText = "削除";
            btn.SortMode = DataGridViewColumnSortMode.NotSortable;
            btn.Width = 34;
            btn.Visible = true;
            btn.CellTemplate.ToolTipText = "選択した内容を消します";
            // Because COL_UPDBTN is 1, i + COL_UPDBTN equals i + 1 here. For example, i = 0 gives
            // length 1, and the array reaches length 9 after COL_YOBI5.
            Array.Resize(ref arrGridViewColumns, i + COL_UPDBTN);
            arrGridViewColumns[i] = btn;
            // 修正ボタン
            i = COL_UPDBTN;
            btn = new DataGridViewImageColumn();
            btn.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_003;
            btn.HeaderText = "編集";
            btn.SortMode = DataGridViewColumnSortMode.NotSortable;
            btn.Width = 34;
            btn.Visible = true;
            btn.CellTemplate.ToolTipText = "選択した内容の修正を行います";
            Array.Resize(ref arrGridViewColumns, i + COL_UPDBTN);
            arrGridViewColumns[i] = btn;
            i = COL_NAIYO;
            txt = new DataGridViewTextBoxColumn();
            txt.HeaderText = "内 容";
            txt.SortMode = DataGridViewColumnSortMode.NotSortable;
            txt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            txt.Width = 264;
            txt.Visible = true;
            txt.DataPropertyName = "DispData";
            Array.Resize(ref arrGridViewColumns, i + 1);
            arrGridViewColumns[i] = txt;

            // The date and spare columns are shown only when AppLib.IsDebug is true. They stay
            // bound either way, so btnSelect_Click and the row lookups can still read their hidden
            // values.
            bool isDebug = AppLib.IsDebug();
            i = COL_DATE;
            txt = new DataGridViewTextBoxColumn();
            txt.HeaderText = "登録日付";
            txt.SortMode = DataGridViewColumnSortMode.NotSortable;
            txt.Visible = isDebug;
            txt.DataPropertyName = "AddDate";
            Array.Resize(ref arrGridViewColumns, i + 1);
            arrGridViewColumns[i] = txt;
            i = COL_YOBI1;
            txt = new DataGridViewTextBoxColumn();
            txt.HeaderText = "予備1";
            txt.SortMode = DataGridViewColumnSortMode.NotSortable;
            txt.Visible = isDebug;
            txt.DataPropertyName = "YOBI_1";
            Array.Resize(ref arrGridViewColumns, i + 1);
            arrGridViewColumns[i] = txt;
            i = COL_YOBI2;
            txt = new DataGridViewTextBoxColumn();
            txt.HeaderText = "予備2";
            txt.SortMode = DataGridViewColumnSortMode.NotSortable;
            txt.Visible = isDebug;
            txt.DataPropertyName = "YOBI_2";
            Array.Resize(ref arrGridViewColumns, i + 1);
            arrGridViewColumns[i] = txt;
            i = COL_YOBI3;
            txt = new DataGridViewTextBoxColumn();
            txt.HeaderText = "予備3";
            txt.SortMode = DataGridViewColumnSortMode.NotSortable;
            txt.Visible = isDebug;
            txt.DataPropertyName = "YOBI_3";
            Array.Resize(ref arrGridViewColumns, i + 1);
            arrGridViewColumns[i] = txt;
            i = COL_YOBI4;
            txt = new DataGridViewTextBoxColumn();
            txt.HeaderText = "予備4";
            txt.SortMode = DataGridViewColumnSortMode.NotSortable;
            txt.Visible = isDebug;
            txt.DataPropertyName = "YOBI_4";
            Array.Resize(ref arrGridViewColumns, i + 1);
            arrGridViewColumns[i] = txt;
            i = COL_YOBI5;
            txt = new DataGridViewTextBoxColumn();
            txt.HeaderText = "予備5";
            txt.SortMode = DataGridViewColumnSortMode.NotSortable;
            txt.Visible = isDebug;
            txt.DataPropertyName = "YOBI_5";
            Array.Resize(ref arrGridViewColumns, i + 1);
            arrGridViewColumns[i] = txt;
            // グリッドコントロール列を追加
            dtgNaiyou.Columns.AddRange(arrGridViewColumns);
            // A fresh view over the reloaded table, sorted by DispData so rows appear in the same
            // order as search results.
            DataView dv = new DataView(list);
            dv.Sort = "DispData";
            //コントロールとバイディング
            dtgNaiyou.DataSource = dv;
        }
	}
}

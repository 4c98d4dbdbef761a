/*
 * Shows every account with its recorded balance for a chosen year-month, lets the user tick
 * accounts, and prints a balance report for the ticked ones. On load, InitDtg builds the four grid
 * columns and defdtg then fills one row per account, sorted by account ID, and sums the balances
 * into the total label. Changing the month re-runs defdtg from the Validating handler, and
 * _beforeYm lets unchanged input skip that reload. Print gathers the ticked rows into a
 * REPORT_PARAM, shows a wait window and hands the data to backgroundWorker1. The report runs in
 * DoWork, and the completion handler closes the wait window and writes the print log.
 */
using SelroVo.Ixnelia.App.Business;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.App.Control;
using SelroVo.Ixnelia.App.Properties;
using SelroVo.Ixnelia.App.Report;
using SelroVo.Ixnelia.DFCtrl;
using IOTable = SelroVo.Ixnelia.DFCtrl.IOTable;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SelroVo.Cashflow.App.Window
{
	// 口座残高印刷
	internal class AccountMonthlyReportForm : frmBase
	{
		// 一覧の列インデックス
		private const int COL_CHECK	  = 0;	// 選択チェック
		/// <summary>
		/// InitDtg places each column at the index given by its constant, so these values must stay
		/// consecutive from 0 and match every cell read and write below.
		/// </summary>
		private const int COL_KOUZA	  = 1;	// 口座
		private const int COL_ZANDAKA = 2;	// 残高
		private const int COL_KOUZAID = 3;	// 口座ID(非表示)

		/// <summary>
		/// KozaID[i] and KozaList[i] come from the same ticked row. The struct goes to the worker
		/// as its argument and comes back as its Result, so the completion handler can log account
		/// names without reading the grid.
		/// </summary>
		private struct REPORT_PARAM
		{
			public string Nengetsu;
			public int[] KozaID;
			public string[] KozaList;
		}

		private IContainer components;
		private usrFieldLabel usrFieldLabel1;
		private usrButton btnAllcheck;
		private usrButton btndef;
		private usrButton btnPrint;
		private usrButton btnClose;
		private usrGridView dtgZandaka;
		private usrDateText txtDate;
		private BackgroundWorker backgroundWorker1;
		private Label lblSummary;
		private Label lblFldSummary;

		// KozaCtrl
		AccountController Kozadt = new AccountController();
		/// <summary>
		/// Holds the year-month text last loaded into the grid. Comparing against it in Validating
		/// stops an unchanged field from reloading the grid.
		/// </summary>
		private string _beforeYm = "";
		/// <summary>
		/// Index of the column InitDtg is currently placing in its cols array.
		/// </summary>
		private int idx;

		public AccountMonthlyReportForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		///   フォームロードイベント
		/// </summary>
		private void frm0030_Load(object sender, EventArgs e)
		{
			try
			{
				DateTime dtKijun = AppLib.GetSysdate();
				txtDate.Text = dtKijun.ToString("yyyy年MM月");
				// Recorded here so the first Validating with untouched text returns early instead
				// of loading the grid a second time.
				_beforeYm = txtDate.TextNonSlash;
				lblSummary.Text = "0";
				// InitDtg must run first, because defdtg reads Columns[COL_ZANDAKA] and writes
				// cells by column index.
				InitDtg();
				this.defdtg();
			}
			catch (Exception ex)
			{
				Log.SystemError(ex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！",
					GmdLib.msgmode.ERROR);
			}
		}

		/// <summary>
		///   全選択ボタンの押下イベント
		/// </summary>
		private void btnAllcheck_Click(object sender, EventArgs e)
		{
			try
			{
				for (int i = 0; i < dtgZandaka.RowCount; i++)
				{
					dtgZandaka[COL_CHECK, i].Value = true;
				}
			}
			catch (Exception ex)
			{
				Log.SystemError(ex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！",
					GmdLib.msgmode.ERROR);
			}
		}

		/// <summary>
		///   全解除ボタンの押下イベント
		/// </summary>
		private void btndef_Click(object sender, EventArgs e)
		{
			try
			{
				for (int i = 0; i < dtgZandaka.RowCount; i++)
				{
					dtgZandaka[COL_CHECK, i].Value = false;
				}
			}
			catch (Exception ex)
			{
				Log.SystemError(ex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！",
					GmdLib.msgmode.ERROR);
			}
		}

		/// <summary>
		///   印刷ボタンの押下イベント
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			try
			{
				string[] sKouzaSelect = new string[0];
				int[] iKozaselectId = new int[0];

				PassbookBalanceDataSet ds = new PassbookBalanceDataSet();

				int iSelectCount = 0;
				// Each ticked row grows both arrays by one. If rows 0 and 2 are ticked, both
				// arrays end with length 2. A checkbox cell never set holds null, and
				// Convert.ToBoolean turns that into false.
				for (int i = 0; i < dtgZandaka.RowCount; i++)
				{
					if (Convert.ToBoolean(dtgZandaka[COL_CHECK, i].Value))
					{
						Array.Resize(ref sKouzaSelect, sKouzaSelect.GetLength(0) + 1);
						sKouzaSelect[sKouzaSelect.GetUpperBound(0)] = dtgZandaka[COL_KOUZA, i].Value.ToString();

						Array.Resize(ref iKozaselectId, iKozaselectId.GetLength(0) + 1);
						iKozaselectId[iKozaselectId.GetUpperBound(0)] = GmdLib.ObjectToInt(dtgZandaka[COL_KOUZAID, i].Value);

						iSelectCount++;
					}
				}
				if (iSelectCount == 0)
				{
					GmdLib.MessageBoxShow(
						"%1が選択されていません。\n必ず選択してください。"
						.Replace("%1", "印刷する対象の口座"), GmdLib.msgmode.EXCLAMATION, MessageBoxDefaultButton.Button1);
					return;
				}

				// The wait window stays open until RunWorkerCompleted closes it, on both the
				// success path and the error path.
				SubProcess.WaitWindow_Show(this, true);

				REPORT_PARAM em = new REPORT_PARAM
				{
					//一覧内印刷の年月取得
					Nengetsu = txtDate.TextNonSlash,
					KozaID = iKozaselectId,
					KozaList = sKouzaSelect
				};
				backgroundWorker1.RunWorkerAsync(em);
			}
			catch (Exception ex)
			{
				Log.SystemError(ex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！",
					GmdLib.msgmode.ERROR);
			}
		}

		/// <summary>
		///   帳票出力のバックグラウンド処理
		/// </summary>
		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread and uses only the passed parameter, never the form's
			// controls.
			REPORT_PARAM em = (REPORT_PARAM)e.Argument;

			PassbookBalanceReport report = new PassbookBalanceReport();
			report.OutRpt0030(em.Nengetsu, em.KozaID);
			e.Result = em;
		}
		
		/// <summary>
		///   帳票出力のバックグラウンド処理完了イベント
		/// </summary>
		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Closed before the error check so the window goes away whatever the outcome.
			SubProcess.WaitWindow_Close();

			// エラー時は e.Result を読まない
			if (e.Error != null)
			{
				Log.SystemError(e.Error);
				GmdLib.MessageBoxShow("処理が異常終了しました！！",
					GmdLib.msgmode.ERROR);
				return;
			}

			REPORT_PARAM em = (REPORT_PARAM)e.Result;
		
			// 印刷ログ出力
			Log.PrintKozaZandaka(em.Nengetsu, em.KozaList);
		}
		
		/// <summary>
		///   閉じるボタンの押下イベント
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			try
			{
				Close();
			}
			catch (Exception ex)
			{
				Log.SystemError(ex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！",
					GmdLib.msgmode.ERROR);
			}
		}

		/// <summary>
		///   残高表示年月TextBoxのバリデートイベント
		/// </summary>
		/// <remarks>
		///   一覧内に表示する口座と残高の更新作業
		/// </remarks>
		private void txtDate_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				// 前回値と等しい場合は、処理しない
				if (txtDate.TextNonSlash.Equals(_beforeYm))
				{
					return;
				}
				else
				{
					// Updated before the date check, so a second Validating with the same text
					// returns early.
					_beforeYm = txtDate.TextNonSlash;
				}

				if (!txtDate.IsDate())
				{
					GmdLib.MessageBoxShow("正しい日付を入力してください。", GmdLib.msgmode.EXCLAMATION);
					txtDate.Focus();
					// Cancelling the event keeps focus in the field until a valid year-month is
					// entered.
					e.Cancel = true;
					return;
				}
				this.defdtg();
			}
			catch (Exception ex)
			{
				Log.SystemError(ex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！",
					GmdLib.msgmode.ERROR);
			}
		}

		/// <summary>
		///   データグリッドビュー初期化処理
		/// </summary>
		/// <remarks>
		///   再構築内表示、口座別残高作成
		/// </remarks>
		private void defdtg()
		{
			decimal decZanGoukei = 0;
			// 該当データクリア
			this.dtgZandaka.RowCount = 0;
			lblSummary.Text = "0";
			// Set before rows are added so that new balance cells show the current month in their
			// tooltip.
			dtgZandaka.Columns[COL_ZANDAKA].CellTemplate.ToolTipText = txtDate.Text + "末の実績残高です";

			// 口座マスタ登録件数取得
			IOTable.KOZA_MSTDataTable dt = Kozadt.GetKozaListMoreZan(txtDate.TextNonSlash, true);
			int total = dt.Count;

			// 0件ならエラーメッセージ
			if (total == 0)
			{
				// With no accounts the grid stays empty and the total stays "0".
				GmdLib.MessageBoxShow(
					"登録されている%1がありません。".Replace("%1", "口座"),
					 GmdLib.msgmode.EXCLAMATION, MessageBoxDefaultButton.Button1);
				return;
			}

			// データグリッドビューの行数
			dtgZandaka.Rows.Add(total);

			// 口座ID順にソート
			DataView dv = dt.DefaultView;
			// The loop reads the sorted view by column position: column 0 feeds the ID column and
			// the lookup, and column 1 feeds the account name.
			dv.Sort = "KozaID";

			// 文字列で年月を保存する。
			string nengetsu = txtDate.Text.Replace("年", "").Replace("月", "");
			for (int i = 0; i < total; i++)
			{
				// 口座と残額を一覧内に設定
				IOTable.KOZA_MSTRow dtox = Kozadt.GetKozaZandaka(nengetsu, Convert.ToInt32(dv[i][0]));
				dtgZandaka.Rows[i].Cells[COL_KOUZA].Value = dv[i][1];
				// 実績残高データがない場合は0を代入
				if (dtox == null)
				{
					dtgZandaka.Rows[i].Cells[COL_ZANDAKA].Value = 0;
				}
				else
				{
					dtgZandaka.Rows[i].Cells[COL_ZANDAKA].Value = GmdLib.NumberToString(Convert.ToDecimal(dtox["Zandaka"]));
				}
				dtgZandaka.Rows[i].Cells[COL_KOUZAID].Value = dv[i][0];
				if (dtox != null)
				{
					decZanGoukei += GmdLib.ObjectToDecimal(dtox["Zandaka"]);
				}
			}
			// The designer sets EditProgrammatically. Switching the mode here lets the checkboxes
			// be toggled, while the other columns stay read-only from InitDtg.
			dtgZandaka.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
			dtgZandaka.ReadOnly = false;

			// 合計欄に数字をセット
			lblSummary.Text = GmdLib.NumberToString(decZanGoukei);
		}

		/// <summary>
		///   initDtg: データグリッドビュー初期化処理
		/// </summary>
		private void InitDtg()
		{
			// Columns配列の定義
			DataGridViewColumn[] cols = new DataGridViewColumn[1];

			// 列をクリア
			dtgZandaka.Columns.Clear();
			// チェックボックスのオブジェクト変数
			DataGridViewCheckBoxColumn col1 = new DataGridViewCheckBoxColumn()
			{
				HeaderText = "対象",
				SortMode = DataGridViewColumnSortMode.NotSortable,
				Width = 40,
				Visible = true,
				ReadOnly = false
			};

			idx = COL_CHECK;
			Array.Resize(ref cols, idx + 1);
			cols[idx] = col1;

			// 口座オブジェクト
			idx = COL_KOUZA;
			DataGridViewColumn col2 = new DataGridViewTextBoxColumn()
			{
				HeaderText = "口 座",
				SortMode = DataGridViewColumnSortMode.NotSortable,
				DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleLeft },
				Width = 155,
				Visible = true
			};
			Array.Resize(ref cols, idx + 1);
			cols[idx] = col2;

			// 残高オブジェクト
			idx = COL_ZANDAKA;
			DataGridViewColumn col3 = new DataGridViewTextBoxColumn()
			{
				HeaderText = "実績残高",
				SortMode = DataGridViewColumnSortMode.NotSortable,
				DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleRight },
				Width = 110,
				Visible = true
			};
			col3.CellTemplate.ToolTipText = txtDate.Text + "末の実績残高です";
			Array.Resize(ref cols, idx + 1);
			cols[idx] = col3;

			// The ID column is shown only when AppLib.IsDebug() is true. It always holds the IDs
			// that Print reads.
			bool blnTest = AppLib.IsDebug();
			// 口座IDオブジェクト
			idx = COL_KOUZAID;
			DataGridViewColumn col4 = new DataGridViewTextBoxColumn()
			{
				HeaderText = "口座ID",
				SortMode = DataGridViewColumnSortMode.NotSortable,
				DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleLeft },
				Width = 130,
				Visible = blnTest
			};
			Array.Resize(ref cols, idx + 1);
			cols[idx] = col4;

			for (int i = 0; i < cols.Length; i++)
			{
				// Each column's Name is set to its header text.
				cols[i].Name = cols[i].HeaderText;
				// Only the checkbox column stays editable, so a user can change the selection but
				// cannot edit names, balances or IDs.
				if (cols[i].CellType != typeof(DataGridViewCheckBoxCell))
				{
					cols[i].ReadOnly = true;
				}
			}

			dtgZandaka.Columns.AddRange(cols);
			dtgZandaka.EndEdit();
		}

		#region 画面レイアウト

		/// <summary>
		/// Builds and places the controls and wires the handlers: Load, the date field's
		/// Validating, the buttons, and both worker events. The placeholder text in lblSummary is
		/// replaced with "0" on load.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AccountMonthlyReportForm));
			DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
			this.usrFieldLabel1 = new usrFieldLabel();
			this.btnPrint = new usrButton();
			this.btndef = new usrButton();
			this.btnAllcheck = new usrButton();
			this.btnClose = new usrButton();
			this.dtgZandaka = new usrGridView();
			this.txtDate = new usrDateText();
			this.backgroundWorker1 = new BackgroundWorker();
			this.lblSummary = new Label();
			this.lblFldSummary = new Label();
			this.pnlBaseBack.SuspendLayout();
			this.pnlBase.SuspendLayout();
			((ISupportInitialize)this.dtgZandaka).BeginInit();
			this.SuspendLayout();

			// pnlBaseBack
			this.pnlBaseBack.Size = new Size(388, 350);

			// pnlBase
			this.pnlBase.Controls.Add(this.lblSummary);
			this.pnlBase.Controls.Add(this.lblFldSummary);
			this.pnlBase.Controls.Add(this.txtDate);
			this.pnlBase.Controls.Add(this.dtgZandaka);
			this.pnlBase.Controls.Add(this.btnClose);
			this.pnlBase.Controls.Add(this.btnPrint);
			this.pnlBase.Controls.Add(this.btndef);
			this.pnlBase.Controls.Add(this.btnAllcheck);
			this.pnlBase.Controls.Add(this.usrFieldLabel1);
			this.pnlBase.Size = new Size(388, 340);

			// lblFrmExplanation
			this.lblFrmExplanation.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			this.lblFrmExplanation.Size = new Size(247, 32);
			this.lblFrmExplanation.Text = "口座別・月別の確認と印刷ができます";

			// usrFieldLabel1
			this.usrFieldLabel1.BackColor = Color.CornflowerBlue;
			this.usrFieldLabel1.BorderStyle = BorderStyle.Fixed3D;
			this.usrFieldLabel1.Font = new Font("ＭＳ Ｐゴシック", 11.25F, FontStyle.Bold);
			this.usrFieldLabel1.ForeColor = Color.White;
			this.usrFieldLabel1.Location = new Point(31, 19);
			this.usrFieldLabel1.Name = "usrFieldLabel1";
			this.usrFieldLabel1.Size = new Size(117, 23);
			this.usrFieldLabel1.TabIndex = 0;
			this.usrFieldLabel1.Text = "印刷する年月";
			this.usrFieldLabel1.TextAlign = ContentAlignment.MiddleCenter;

			// btnPrint
			this.btnPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnPrint.AutoSize = true;
			this.btnPrint.BackColor = Color.Transparent;
			this.btnPrint.BackgroundImage = (Image)resources.GetObject("btnPrint.BackgroundImage");
			this.btnPrint.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnPrint.ButtonMode = usrButton.buttonmode.FOOT;
			this.btnPrint.Cursor = Cursors.Hand;
			this.btnPrint.Image = Resources.IMG16_006;
			this.btnPrint.Location = new Point(73, 302);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new Size(87, 31);
			this.btnPrint.TabIndex = 5;
			this.btnPrint.TabStop = false;
			this.btnPrint.Text = "印刷する";
			this.btnPrint.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.tipBase.SetToolTip(this.btnPrint, "印刷プレビューを表示します");
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Click += new EventHandler(this.btnPrint_Click);

			// btndef
			this.btndef.AutoSize = true;
			this.btndef.BackColor = Color.Transparent;
			this.btndef.BackgroundImage = (Image)resources.GetObject("btndef.BackgroundImage");
			this.btndef.BackgroundImageLayout = ImageLayout.Stretch;
			this.btndef.ButtonMode = usrButton.buttonmode.DEFAULT;
			this.btndef.Cursor = Cursors.Hand;
			this.btndef.Image = Resources.IMG16F_007;
			this.btndef.Location = new Point(101, 248);
			this.btndef.Name = "btndef";
			this.btndef.Size = new Size(70, 26);
			this.btndef.TabIndex = 4;
			this.btndef.TabStop = false;
			this.btndef.Text = "全解除";
			this.btndef.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.tipBase.SetToolTip(this.btndef, "一覧内の口座全てを印刷の対象から外します");
			this.btndef.UseVisualStyleBackColor = true;
			this.btndef.Click += new EventHandler(this.btndef_Click);

			// btnAllcheck
			this.btnAllcheck.AutoSize = true;
			this.btnAllcheck.BackColor = Color.Transparent;
			this.btnAllcheck.BackgroundImage = (Image)resources.GetObject("btnAllcheck.BackgroundImage");
			this.btnAllcheck.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnAllcheck.ButtonMode = usrButton.buttonmode.DEFAULT;
			this.btnAllcheck.Cursor = Cursors.Hand;
			this.btnAllcheck.Image = Resources.IMG16F_006;
			this.btnAllcheck.Location = new Point(31, 248);
			this.btnAllcheck.Name = "btnAllcheck";
			this.btnAllcheck.Size = new Size(70, 26);
			this.btnAllcheck.TabIndex = 3;
			this.btnAllcheck.TabStop = false;
			this.btnAllcheck.Text = "全選択";
			this.btnAllcheck.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.tipBase.SetToolTip(this.btnAllcheck, "一覧内の口座全てを印刷の対象にセットします");
			this.btnAllcheck.UseVisualStyleBackColor = true;
			this.btnAllcheck.Click += new EventHandler(this.btnAllcheck_Click);

			// btnClose
			this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnClose.AutoSize = true;
			this.btnClose.BackColor = Color.Transparent;
			this.btnClose.BackgroundImage = (Image)resources.GetObject("btnClose.BackgroundImage");
			this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnClose.ButtonMode = usrButton.buttonmode.FOOT;
			this.btnClose.Cursor = Cursors.Hand;
			this.btnClose.Image = Resources.IMG16_001;
			this.btnClose.Location = new Point(209, 302);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(106, 31);
			this.btnClose.TabIndex = 6;
			this.btnClose.TabStop = false;
			this.btnClose.Text = "メニューに戻る";
			this.btnClose.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);

			// dtgZandaka
			this.dtgZandaka.AllowUserToAddRows = false;
			this.dtgZandaka.AllowUserToDeleteRows = false;
			this.dtgZandaka.AllowUserToResizeRows = false;
			alternatingRowsStyle.BackColor = Color.AliceBlue;
			this.dtgZandaka.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
			this.dtgZandaka.BackgroundColor = Color.White;
			this.dtgZandaka.BorderStyle = BorderStyle.Fixed3D;
			this.dtgZandaka.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			columnHeadersStyle.BackColor = Color.Lavender;
			columnHeadersStyle.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			columnHeadersStyle.ForeColor = Color.Black;
			columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
			columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
			columnHeadersStyle.WrapMode = DataGridViewTriState.True;
			this.dtgZandaka.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
			this.dtgZandaka.ColumnHeadersHeight = 22;
			this.dtgZandaka.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dtgZandaka.Cursor = Cursors.UpArrow;
			this.dtgZandaka.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.dtgZandaka.EnableHeadersVisualStyles = false;
			this.dtgZandaka.GridColor = Color.DarkSlateBlue;
			this.dtgZandaka.Location = new Point(31, 64);
			this.dtgZandaka.MultiSelect = false;
			this.dtgZandaka.Name = "dtgZandaka";
			this.dtgZandaka.RowHeadersVisible = false;
			rowsStyle.SelectionBackColor = Color.RoyalBlue;
			rowsStyle.SelectionForeColor = Color.Khaki;
			this.dtgZandaka.RowsDefaultCellStyle = rowsStyle;
			this.dtgZandaka.RowTemplate.Height = 21;
			this.dtgZandaka.RowTemplate.Resizable = DataGridViewTriState.False;
			this.dtgZandaka.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dtgZandaka.Size = new Size(326, 184);
			this.dtgZandaka.TabIndex = 2;

			// txtDate
			this.txtDate.Font = new Font("ＭＳ Ｐゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.txtDate.ImeMode = ImeMode.Disable;
			this.txtDate.Location = new Point(150, 19);
			this.txtDate.Mask = usrDateText.MaskType.NenGetsu;
			this.txtDate.Name = "txtDate";
			this.txtDate.Size = new Size(100, 22);
			this.txtDate.TabIndex = 1;
			this.txtDate.TextAlign = HorizontalAlignment.Center;
			this.txtDate.Validating += new CancelEventHandler(this.txtDate_Validating);

			// backgroundWorker1
			this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);

			// lblSummary
			this.lblSummary.BackColor = Color.Transparent;
			this.lblSummary.BorderStyle = BorderStyle.FixedSingle;
			this.lblSummary.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblSummary.Location = new Point(250, 249);
			this.lblSummary.Name = "lblSummary";
			this.lblSummary.Size = new Size(107, 20);
			this.lblSummary.TabIndex = 18;
			this.lblSummary.Text = "12345678901234";
			this.lblSummary.TextAlign = ContentAlignment.MiddleRight;

			// lblFldSummary
			this.lblFldSummary.BackColor = Color.LightGreen;
			this.lblFldSummary.BorderStyle = BorderStyle.Fixed3D;
			this.lblFldSummary.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblFldSummary.ForeColor = Color.Black;
			this.lblFldSummary.Location = new Point(190, 249);
			this.lblFldSummary.Name = "lblFldSummary";
			this.lblFldSummary.Size = new Size(60, 21);
			this.lblFldSummary.TabIndex = 17;
			this.lblFldSummary.Text = "合計";
			this.lblFldSummary.TextAlign = ContentAlignment.MiddleCenter;

			// フォーム
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.ClientSize = new Size(388, 406);
			this.Name = "AccountMonthlyReportForm";
			this.picIconImage = Resources.IMG32_003;
			this.Text = "通帳別の入出金と残高の確認";
			this.Load += new EventHandler(this.frm0030_Load);
			this.pnlBaseBack.ResumeLayout(false);
			this.pnlBase.ResumeLayout(false);
			this.pnlBase.PerformLayout();
			((ISupportInitialize)this.dtgZandaka).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}

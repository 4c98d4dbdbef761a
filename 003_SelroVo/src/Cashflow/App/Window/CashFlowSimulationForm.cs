/*
 * Collects an aggregation unit and a start and end year-month, checks them, and then builds a cash
 * flow report on a background worker. On load, the combo box is filled and the range defaults to
 * the current month through five months later. The exec button validates the input, disables the
 * form, shows a wait window and hands a REPORT_PARAM to the worker. The worker stores the report's
 * outcome in that struct and returns it through e.Result. The completion handler closes the wait
 * window, re-enables the form, and then reports an error, reports that there was no data, or logs
 * the print.
 */
using System;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Common;
using System.ComponentModel;
using SelroVo.Ixnelia.App.Business;
using SelroVo.Ixnelia.App.Report;
using Common = SelroVo.Ixnelia.App.Common;

namespace SelroVo.Cashflow.App.Window
{
	/// <summary>
	/// 入出金シミュレーション表
	/// </summary>
	internal class CashFlowSimulationForm : frmBase
	{

		/// <summary>
		/// 印刷パラメータ
		/// </summary>
		struct REPORT_PARAM
		{
			public CashFlowReport.SumRecord tani;  //累計の単位
			public string StartYm;			//対象開始年月
			public string EndYm;			//対象終了年月
			/// <summary>
			/// Filled on the worker thread from OutRpt0020's return value; false makes the
			/// completion handler show the no-data message instead of logging.
			/// </summary>
			public bool Result;				//出力対象の有無
		}

		#region フォームデザイナ

			private System.ComponentModel.IContainer components = null;
			private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel2;
			private System.Windows.Forms.Label label1;
			private SelroVo.Ixnelia.App.Control.usrButton btnExec;
			private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel1;
			private System.Windows.Forms.Label label2;
			private SelroVo.Ixnelia.App.Control.usrButton btnClose;
			private SelroVo.Ixnelia.App.Control.usrComboBox cboShukeiTani;
			private SelroVo.Ixnelia.App.Control.usrDateText txtPrintDayE;
			private SelroVo.Ixnelia.App.Control.usrDateText txtPrintDayS;
			private System.ComponentModel.BackgroundWorker backgroundWorker1;

			/// <summary>
			/// 使用中のリソースをすべてクリーンアップします。
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				if (disposing && (components != null))
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}

			private void InitializeComponent()
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashFlowSimulationForm));
				this.label1 = new System.Windows.Forms.Label();
				this.btnExec = new SelroVo.Ixnelia.App.Control.usrButton();
				this.usrFieldLabel1 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
				this.usrFieldLabel2 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
				this.label2 = new System.Windows.Forms.Label();
				this.btnClose = new SelroVo.Ixnelia.App.Control.usrButton();
				this.cboShukeiTani = new SelroVo.Ixnelia.App.Control.usrComboBox();
				this.txtPrintDayS = new SelroVo.Ixnelia.App.Control.usrDateText();
				this.txtPrintDayE = new SelroVo.Ixnelia.App.Control.usrDateText();
				this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
				this.pnlBaseBack.SuspendLayout();
				this.pnlBase.SuspendLayout();
				this.SuspendLayout();
				// 
				// pnlBaseBack
				// 
				this.pnlBaseBack.Size = new System.Drawing.Size(397, 175);
				// 
				// pnlBase
				// 
				this.pnlBase.Controls.Add(this.txtPrintDayE);
				this.pnlBase.Controls.Add(this.txtPrintDayS);
				this.pnlBase.Controls.Add(this.cboShukeiTani);
				this.pnlBase.Controls.Add(this.btnClose);
				this.pnlBase.Controls.Add(this.label2);
				this.pnlBase.Controls.Add(this.usrFieldLabel2);
				this.pnlBase.Controls.Add(this.label1);
				this.pnlBase.Controls.Add(this.btnExec);
				this.pnlBase.Controls.Add(this.usrFieldLabel1);
				this.pnlBase.Size = new System.Drawing.Size(397, 165);
				// 
				// lblFrmExplanation
				// 
				this.lblFrmExplanation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
				this.lblFrmExplanation.Size = new System.Drawing.Size(256, 32);
				this.lblFrmExplanation.Text = "入出金の確認と印刷ができます";
				// 
				// label1
				// 
				this.label1.AutoSize = true;
				this.label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
				this.label1.Location = new System.Drawing.Point(247, 74);
				this.label1.Name = "label1";
				this.label1.Size = new System.Drawing.Size(22, 15);
				this.label1.TabIndex = 22;
				this.label1.Text = "～";
				this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				// 
				// btnExec
				// 
				this.btnExec.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
				this.btnExec.AutoSize = true;
				this.btnExec.BackColor = System.Drawing.Color.Transparent;
				this.btnExec.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExec.BackgroundImage")));
				this.btnExec.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
				this.btnExec.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.FOOT;
				this.btnExec.Cursor = System.Windows.Forms.Cursors.Hand;
				this.btnExec.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_006;
				this.btnExec.Location = new System.Drawing.Point(77, 127);
				this.btnExec.Name = "btnExec";
				this.btnExec.Size = new System.Drawing.Size(87, 31);
				this.btnExec.TabIndex = 3;
				this.btnExec.TabStop = false;
				this.btnExec.Text = "印刷する";
				this.btnExec.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
				this.tipBase.SetToolTip(this.btnExec, "印刷プレビューを表示します");
				this.btnExec.UseVisualStyleBackColor = true;
				this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
				// 
				// usrFieldLabel1
				// 
				this.usrFieldLabel1.BackColor = System.Drawing.Color.CornflowerBlue;
				this.usrFieldLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.usrFieldLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
				this.usrFieldLabel1.ForeColor = System.Drawing.Color.White;
				this.usrFieldLabel1.Location = new System.Drawing.Point(28, 70);
				this.usrFieldLabel1.Name = "usrFieldLabel1";
				this.usrFieldLabel1.Size = new System.Drawing.Size(117, 23);
				this.usrFieldLabel1.TabIndex = 17;
				this.usrFieldLabel1.Text = "印刷する年月";
				this.usrFieldLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				// 
				// usrFieldLabel2
				// 
				this.usrFieldLabel2.BackColor = System.Drawing.Color.CornflowerBlue;
				this.usrFieldLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.usrFieldLabel2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
				this.usrFieldLabel2.ForeColor = System.Drawing.Color.White;
				this.usrFieldLabel2.Location = new System.Drawing.Point(28, 27);
				this.usrFieldLabel2.Name = "usrFieldLabel2";
				this.usrFieldLabel2.Size = new System.Drawing.Size(183, 23);
				this.usrFieldLabel2.TabIndex = 23;
				this.usrFieldLabel2.Text = "印刷する日にちの単位";
				this.usrFieldLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				// 
				// label2
				// 
				this.label2.AutoSize = true;
				this.label2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
				this.label2.Location = new System.Drawing.Point(334, 31);
				this.label2.Name = "label2";
				this.label2.Size = new System.Drawing.Size(22, 15);
				this.label2.TabIndex = 28;
				this.label2.Text = "毎";
				this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				// 
				// btnClose
				// 
				this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
				this.btnClose.AutoSize = true;
				this.btnClose.BackColor = System.Drawing.Color.Transparent;
				this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
				this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
				this.btnClose.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.FOOT;
				this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
				this.btnClose.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_001;
				this.btnClose.Location = new System.Drawing.Point(213, 127);
				this.btnClose.Name = "btnClose";
				this.btnClose.Size = new System.Drawing.Size(106, 31);
				this.btnClose.TabIndex = 4;
				this.btnClose.TabStop = false;
				this.btnClose.Text = "メニューに戻る";
				this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
				this.btnClose.UseVisualStyleBackColor = true;
				this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
				// 
				// cboShukeiTani
				// 
				this.cboShukeiTani.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.cboShukeiTani.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
				this.cboShukeiTani.FormattingEnabled = true;
				this.cboShukeiTani.Location = new System.Drawing.Point(213, 27);
				this.cboShukeiTani.Name = "cboShukeiTani";
				this.cboShukeiTani.Size = new System.Drawing.Size(121, 23);
				this.cboShukeiTani.TabIndex = 0;
				this.tipBase.SetToolTip(this.cboShukeiTani, "集計する日にちの単位を選択してください");
				// 
				// txtPrintDayS
				// 
				this.txtPrintDayS.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
				this.txtPrintDayS.ImeMode = System.Windows.Forms.ImeMode.Disable;
				this.txtPrintDayS.Location = new System.Drawing.Point(147, 70);
				this.txtPrintDayS.Mask = SelroVo.Ixnelia.App.Control.usrDateText.MaskType.NenGetsu;
				this.txtPrintDayS.Name = "txtPrintDayS";
				this.txtPrintDayS.Size = new System.Drawing.Size(100, 22);
				this.txtPrintDayS.TabIndex = 1;
				this.txtPrintDayS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
				this.tipBase.SetToolTip(this.txtPrintDayS, "印刷する情報の開始年月を入力してください");
				// 
				// txtPrintDayE
				// 
				this.txtPrintDayE.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
				this.txtPrintDayE.ImeMode = System.Windows.Forms.ImeMode.Disable;
				this.txtPrintDayE.Location = new System.Drawing.Point(269, 70);
				this.txtPrintDayE.Mask = SelroVo.Ixnelia.App.Control.usrDateText.MaskType.NenGetsu;
				this.txtPrintDayE.Name = "txtPrintDayE";
				this.txtPrintDayE.Size = new System.Drawing.Size(100, 22);
				this.txtPrintDayE.TabIndex = 2;
				this.txtPrintDayE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
				this.tipBase.SetToolTip(this.txtPrintDayE, "印刷する情報の終了年月を入力してください");
				// 
				// backgroundWorker1
				// 
				this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
				this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
				// 
				// CashFlowSimulationForm
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
				this.ClientSize = new System.Drawing.Size(397, 231);
				this.Name = "frm0020";
				this.picIconImage = SelroVo.Ixnelia.App.Properties.Resources.IMG32_002;
				this.Text = "入出金シミュレーション表";
				this.Load += new System.EventHandler(this.CashFlowSimulationForm_Load);
				this.pnlBaseBack.ResumeLayout(false);
				this.pnlBase.ResumeLayout(false);
				this.pnlBase.PerformLayout();
				this.ResumeLayout(false);
				this.PerformLayout();
			}

		#endregion

		#region コンストラクタ

			public CashFlowSimulationForm()
			{
				InitializeComponent();
			}
			
		#endregion

		#region フォーム初期処理

			private void CashFlowSimulationForm_Load(object sender, EventArgs e)
			{
				try
				{
					//集計単位のコンボボックスを設定
					Common.ComboCtrl.SetComboBox(Common.ComboCtrl.ComboType.SHUKEIDAY, cboShukeiTani, false);

					DateTime sysdate = AppLib.GetSysdate();
					txtPrintDayS.Text = sysdate.ToString("yyyyMM");
					// The default end is five months after the start, wrapping into the next year
					// when needed, so a system month of 10 gives an end month of 3.
					sysdate = sysdate.AddMonths(5);
					txtPrintDayE.Text = sysdate.ToString("yyyyMM");					
				}
				catch (Exception ex)
				{
					Log.SystemError(ex);
					GmdLib.MessageBoxShow("処理が異常終了しました！！", Common.GmdLib.msgmode.ERROR);
				}
			}

		#endregion

		#region ボタン押下処理

		#region 閉じるボタン押下イベント

			private void btnClose_Click(object sender, EventArgs e)
			{
				try
				{
					//画面を終了する
					this.Close();
				}
				catch (Exception ex)
				{
					Log.SystemError(ex);
					GmdLib.MessageBoxShow("処理が異常終了しました！！", Common.GmdLib.msgmode.ERROR);
				}
			}

		#endregion

		#region 実行ボタン押下イベント

			private void btnExec_Click(object sender, EventArgs e)
			{
				try
				{
					if (!this.CheckInputValue())
					{
						return;
					}

					Cursor.Current = Cursors.WaitCursor;
					// Disabling the form keeps a second click from calling RunWorkerAsync while
					// the worker is busy, which BackgroundWorker rejects; the completion handler
					// turns it back on.
					this.Enabled = false;
					this.Refresh();

					//集計単位
					var selExecSumTani = Convert.ToInt32(cboShukeiTani.SelectedValue);
					// Day5 is also the fallback for any combo value other than 0, 1 or 2, because
					// the switch has no default branch.
					var tani =CashFlowReport.SumRecord.Day5;
					switch (selExecSumTani) 
					{
						case 0:
							tani =CashFlowReport.SumRecord.Day5;
							break;
						case 1:
							tani =CashFlowReport.SumRecord.Day10;
							break;
						case 2:
							tani = CashFlowReport.SumRecord.Month;
							break;
					} 

					//待機ウィンドウ表示
					SubProcess.WaitWindow_Show(this, true);

					//パラメータ
					REPORT_PARAM param = new REPORT_PARAM();
					param.tani = tani;
					param.StartYm = this.txtPrintDayS.TextNonSlash;
					param.EndYm = this.txtPrintDayE.TextNonSlash;

					//印刷処理を非同期で実行
					backgroundWorker1.RunWorkerAsync(param);
				}
				catch (Exception ex)
				{
					Log.SystemError(ex);
					GmdLib.MessageBoxShow("処理が異常終了しました！！", Common.GmdLib.msgmode.ERROR);
				}
			}

		#endregion

		#region BackgroundWorker_DoWorkイベント

			void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
			{
				//シミュレーション表印刷クラス
				CashFlowReport rpt = new CashFlowReport();
				REPORT_PARAM param = (REPORT_PARAM)e.Argument;

				//印刷処理実行
				// REPORT_PARAM is a struct, so param is a copy of the argument. The result only
				// reaches the UI thread because it is assigned back through e.Result.
				param.Result = rpt.OutRpt0020(param.StartYm, param.EndYm, param.tani);

				//結果設定
				e.Result = param;
			}

		#endregion

		#region BackgroundWorker_RunWorkCompletedイベント

			void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
			{
				//待機ウィンドウ閉じる
				SubProcess.WaitWindow_Close();
				// The form is re-enabled before the outcome is checked, so it becomes usable again
				// on the error, no-data and success paths alike.
				this.Enabled = true;
				Cursor.Current = Cursors.Default;

				// エラー時は e.Result を読まない
				if (e.Error != null)
				{
					Log.SystemError(e.Error);
					GmdLib.MessageBoxShow("処理が異常終了しました！！", Common.GmdLib.msgmode.ERROR);
					return;
				}

				// Reading Result while Error is set would rethrow the worker's exception, which is
				// why the error branch returns first.
				REPORT_PARAM param = (REPORT_PARAM)e.Result;
				if (!param.Result)
				{
					GmdLib.MessageBoxShow("出力対象の入出金情報がありませんでした。", Common.GmdLib.msgmode.INFORMATION);
					return;
				}

				//操作履歴ログ出力
				Log.PrintSimulator(param.tani, param.StartYm, param.EndYm);
			}

		#endregion



		#endregion
		#region プライベートメソッド

			#region 入力チェック

				/// <summary>
				/// 入力値チェック
				/// </summary>
				/// <returns>入力値の正当性</returns>
				private bool CheckInputValue()
				{
					//集計単位入力チェック
					if (cboShukeiTani.SelectedIndex == -1)
					{
						// The field name is substituted into the %1 placeholder so the message
						// matches the label shown on screen.
						string sMessage = "%1が選択されていません。\n必ず選択してください。".Replace("%1", "印刷する日にちの単位");
						GmdLib.MessageBoxShow(sMessage, Common.GmdLib.msgmode.EXCLAMATION);
						cboShukeiTani.Focus();
						return false;
					}

					//印刷年月開始入力チェック
					if (!txtPrintDayS.IsDate())
					{
						GmdLib.MessageBoxShow("正しい日付を入力してください。", Common.GmdLib.msgmode.EXCLAMATION);
						txtPrintDayS.Focus();
						return false;
					}

					//印刷年月終了入力チェック
					if (!txtPrintDayE.IsDate())
					{
						GmdLib.MessageBoxShow("正しい日付を入力してください。", Common.GmdLib.msgmode.EXCLAMATION);
						txtPrintDayE.Focus();
						return false;
					}

					//開始年月＞終了年月
					DateTime dtS = txtPrintDayS.GetDateTime;
					DateTime dtE = txtPrintDayE.GetDateTime;
					if (dtS > dtE)
					{
						GmdLib.MessageBoxShow("開始年月より後の年月を入力してください。", Common.GmdLib.msgmode.EXCLAMATION);
						txtPrintDayE.Focus();
						return false;
					}

					//印刷年月以前チェック
					string strStadate = "";
					//システム使用開始日より後の日付を入力しているかチェック
					if (!Input.IsAfterSystemUseday(txtPrintDayS.GetDateTime.ToString("yyyyMM"), out strStadate))
					{
						string sMsg = "%1より前は、指定できません。".Replace("%1", strStadate);
						GmdLib.MessageBoxShow(sMsg, Common.GmdLib.msgmode.EXCLAMATION);
						txtPrintDayS.Focus();
						return false;
					}
					
					//＜範囲チェック＞
					//印刷可能開始日以前
					DateTime ssDt = Common.AppLib.GetSysdate();
					// The earliest allowed start month is the system date shifted by the print
					// interval and truncated to day 1 through the string round-trip. For example,
					// an interval of -2 with a system month of 6 gives month 4, day 1.
					DateTime sDt = DateTime.Parse(ssDt.AddMonths(Common.AppLib.GetIntervalMonthSt(Common.AppLib.INTERVALMODE.PRINT)).ToString("yyyy/MM/01"));
					if (sDt > txtPrintDayS.GetDateTime)
					{
						string sMsg = "%1より前は、指定できません。".Replace("%1", sDt.ToString("yyyy年M月"));
						GmdLib.MessageBoxShow(sMsg, Common.GmdLib.msgmode.EXCLAMATION);
						txtPrintDayS.Focus();
						return false;
					}
					//印刷可能終了日以後
					DateTime eeDt = Common.AppLib.GetSysdate();
					// This limit applies to the start month, not the end month; the end month is
					// bounded separately below.
					DateTime eDt = DateTime.Parse(eeDt.AddMonths(Common.AppLib.GetIntervalMonthEd(Common.AppLib.INTERVALMODE.PRINT)).ToString("yyyy/MM/01"));
					if (eDt < txtPrintDayS.GetDateTime)
					{
						string sMsg = "%1より後は、指定できません。".Replace("%1", eDt.ToString("yyyy年M月"));
						GmdLib.MessageBoxShow(sMsg, Common.GmdLib.msgmode.EXCLAMATION);
						txtPrintDayS.Focus();
						return false;
					}
					DateTime eeDt2 = txtPrintDayS.GetDateTime;
					// The end month is limited to the same interval counted from the chosen start
					// month. For example, an interval of 12 with a start month of 4 allows an end
					// no later than month 4 of the following year.
					DateTime eDt2 = DateTime.Parse(eeDt2.AddMonths(Common.AppLib.GetIntervalMonthEd(Common.AppLib.INTERVALMODE.PRINT)).ToString("yyyy/MM/01"));
					if (eDt2 < txtPrintDayE.GetDateTime)
					{
						string sMsg = "%1より後は、指定できません。".Replace("%1", eDt2.ToString("yyyy年M月"));
						GmdLib.MessageBoxShow(sMsg, Common.GmdLib.msgmode.EXCLAMATION);
						txtPrintDayE.Focus();
						return false;
					}

					// Reached only when every check passes in order; each failing check returns
					// early after focusing the field to correct.
					return true;
				}

			#endregion

		#endregion

	}
}

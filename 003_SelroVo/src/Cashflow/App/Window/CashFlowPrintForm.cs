/*
 * Lets the user pick a start and end year-month and prints the cash-flow report for that range
 * without blocking the form. The Load handler fills default months from the system date captured
 * when the form is built. The print click validates both months against each other and against
 * interval limits around that date, shows a wait window and hands the months to a BackgroundWorker
 * in a small struct. DoWork builds the report off the UI thread, and RunWorkerCompleted closes the
 * wait window, then logs either the error or the printed range.
 */
using System;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Business;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.App.Report;

namespace SelroVo.Cashflow.App.Window
{
    /// <summary>
    /// 資金繰り表印刷クラスです
    /// </summary>
	internal partial class CashFlowPrintForm : frmBase
	{
		public CashFlowPrintForm()
        {
            InitializeComponent();
        }

        #region メンバ変数宣言

		/// <summary>
		/// システム日付を保持します
		/// </summary>
		private DateTime nowdate = AppLib.GetSysdate ();

        #endregion

		#region フォームイベント

        /// <summary>
        /// この画面のLoadイベントです
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void frm0060_Load ( object sender, EventArgs e )
        {
            // Defaults span six months inclusive: the current month through five months later, so
            // a March system date shows March to August.
            try
            {
				//画面説明の表示
				lblFrmExplanation.Text  = "資金繰り表の印刷ができます";

				//表示用開始年月取得
				txtSdate.Text = nowdate.ToString ( "yyyy年MM月" );
				//表示用終了年月取得
				txtEdate.Text = nowdate.AddMonths ( 5 ).ToString ( "yyyy年MM月" );
			}
            catch ( Exception ex )
            {
                Log.SystemError ( ex );
                GmdLib.MessageBoxShow ( "処理が異常終了しました！！", GmdLib.msgmode.ERROR );
            }
        }

        #endregion

		#region クリックイベント

		/// <summary>
		/// 「印刷」ボタンが押下された時のイベントです
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベントオブジェクト</param>
		private void btnOutput_Click ( object sender, EventArgs e )
		{
			try
			{
                //開始日チェック
                if ( !txtSdate.IsDate() )
                {
                    GmdLib.MessageBoxShow ( "正しい日付を入力してください。", GmdLib.msgmode.EXCLAMATION );
                    txtSdate.Focus();
                    return;
                }
                //終了日チェック
                if ( !txtEdate.IsDate () )
                {
                    GmdLib.MessageBoxShow ( "正しい日付を入力してください。", GmdLib.msgmode.EXCLAMATION );
                    txtEdate.Focus();
                    return;
                }
                //出力年月
                DateTime tmp_Sdate = Convert.ToDateTime ( ( txtSdate.Text.Replace ( "年", "/" ).Replace ( "月", "/" ) + "01" ) );
                DateTime tmp_Edate = Convert.ToDateTime ( ( txtEdate.Text.Replace ( "年", "/" ).Replace ( "月", "/" ) + "01" ) );

                // Equal months pass, so a one-month range is allowed; only a start after the end
                // is rejected.
                if ( tmp_Sdate > tmp_Edate )
                {
                    GmdLib.MessageBoxShow ( "開始年月より後の年月を入力してください。", GmdLib.msgmode.EXCLAMATION );
                    return;
                }

                //指定開始日チェック
                //指定される月が誤入力月日でないかチェック
				string errday;
                // The start month, as yyyyMM, must not precede the earliest month the system
                // allows; errday receives that month for the message.
                if ( !Input.IsAfterSystemUseday ( txtSdate.GetDateTime.ToString ( "yyyyMM" ), out errday ) )
                {	//使用日以前の場合
                    GmdLib.MessageBoxShow ( "%1より前は、指定できません。".Replace ( "%1", errday ),
                                            GmdLib.msgmode.EXCLAMATION );
                    txtSdate.Focus();
                    return;
                }
                //指定できる前月を取得します
                DateTime befDate = nowdate.AddMonths ( AppLib.GetIntervalMonthSt ( AppLib.INTERVALMODE.PRINT ) );
                //指定できる翌月を取得します
                DateTime aftDate = nowdate.AddMonths ( AppLib.GetIntervalMonthEd ( AppLib.INTERVALMODE.PRINT ) );
                //前月以降かをチェックします
                if ( befDate > tmp_Sdate )
                {	//前月以前の場合
                    GmdLib.MessageBoxShow ( "%1より前は、指定できません。"
                        .Replace ( "%1", befDate.ToString("yyyy年M月") ), GmdLib.msgmode.EXCLAMATION );
                    txtSdate.Focus();
                    return;
                }
                // Together with the check above, this holds the start month between befDate and
                // aftDate, which are offsets from the system date given by the PRINT interval
                // settings.
                if ( aftDate < tmp_Sdate )
                {	//翌月より後の場合
                    GmdLib.MessageBoxShow ( "%1より後は、指定できません。"
                        .Replace ( "%1", aftDate.ToString("yyyy年M月") ), GmdLib.msgmode.EXCLAMATION );
                    txtEdate.Focus();
                    return;
                }
                //開始年月から指定できる終了月を取得します
                DateTime maxEndDate = tmp_Sdate.AddMonths ( AppLib.GetIntervalMonthEd ( AppLib.INTERVALMODE.PRINT ) );
                // The end month may run at most the PRINT end interval past the start month; with
                // an interval of 5 and an April start, September is the latest allowed end.
                if ( maxEndDate < tmp_Edate )
                {	//指定できる終了月より後の場合
                    GmdLib.MessageBoxShow ( "%1より後は、指定できません。"
                        .Replace ( "%1", maxEndDate.ToString ( "yyyy年M月" ) ), GmdLib.msgmode.EXCLAMATION );
                    txtEdate.Focus();
                    return;
                }

                // The wait window opened here is closed in the completed handler, which runs on
                // both success and failure.
                SubProcess.WaitWindow_Show ( this, true );

                // The months are copied into a struct so that DoWork, which runs on a pool thread,
                // never reads the form's controls.
                REPORT_PARAM parm = new REPORT_PARAM();
                //指定開始年月
                parm.StartYm = txtSdate.TextNonSlash;
                //指定終了年月
                parm.EndYm = txtEdate.TextNonSlash;

                backgroundWorker1.RunWorkerAsync ( parm );
            }
			catch ( Exception ex )
			{
				Log.SystemError ( ex );
				GmdLib.MessageBoxShow( "処理が異常終了しました！！", GmdLib.msgmode.ERROR );
			}
		}

        /// <summary>
        /// Carries the two year-month strings from the click handler into DoWork and back out
        /// through e.Result.
        /// </summary>
        private struct REPORT_PARAM
        {
            public string StartYm;
            public string EndYm;
        }

        /// <summary>
        /// バックグラウンド処理します
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void backgroundWorker1_DoWork ( object sender, System.ComponentModel.DoWorkEventArgs e )
        {
            // Nothing is caught here, so an exception from building the report reaches the
            // completed handler as e.Error.
            REPORT_PARAM parm = ( REPORT_PARAM ) e.Argument;

            //処理
            rpt0060 repdat = new rpt0060();
            repdat.OutRpt0060 ( parm.StartYm, parm.EndYm );

            // The same parameters are passed back so the completed handler can log the printed
            // range.
            e.Result = parm;
        }

        /// <summary>
        /// バックグラウンド処理が完了した時の処理行います
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void backgroundWorker1_RunWorkerCompleted ( object sender, System.ComponentModel.RunWorkerCompletedEventArgs e )
        {
            // The window is closed before the error check so it never stays open after a failure.
            SubProcess.WaitWindow_Close();

            if ( e.Error != null )
            {
                Log.SystemError ( e.Error );
                GmdLib.MessageBoxShow ( "処理が異常終了しました！！", GmdLib.msgmode.ERROR );
                return;
            }

            // Result is read only after the error check, because reading it when Error is set
            // throws.
            REPORT_PARAM parm = ( REPORT_PARAM ) e.Result;

            //ログにパラメーター設定
            Log.PrintShikinguri (parm.StartYm, parm.EndYm);
        }

        /// <summary>
        /// 「メニューに戻る」ボタンが押下された時のイベントです
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void btnClose_Click ( object sender, EventArgs e )
		{
			try
			{
				//画面をクローズ
				Close ();
			}
			catch ( Exception ex )
			{
				Log.SystemError ( ex );
				GmdLib.MessageBoxShow ( "処理が異常終了しました！！", GmdLib.msgmode.ERROR );
			}
		}

		#endregion
	}
}

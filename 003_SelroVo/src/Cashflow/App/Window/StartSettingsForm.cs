/*
 * Takes a start date from the user and, once confirmed, rewrites the stored account and cash-flow
 * data so that records begin from that month. The confirm click checks the date, then runs four
 * save steps in a fixed order: it stamps accounts with the start month, moves the setup month's
 * detail rows into the start month and adds an opening income row, records the start date in
 * system data, and recalculates balances. A step that returns false ends the chain and leaves the
 * form open. Closing without an OK result asks whether to leave setup unfinished, and the close is
 * cancelled unless the user answers Yes.
 */
using System;
using System.Windows.Forms;

using SelroVo.Ixnelia.App.Business;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.App.Properties;
using SelroVo.Ixnelia.DFCtrl;
using IOTable = SelroVo.Ixnelia.DFCtrl.IOTable;

using SelroVo.Ixnelia.App.Control;

namespace SelroVo.Cashflow.App.Window {
	internal partial class StartSettingsForm : frmBaseChild {

		#region 生成・破棄関連

		/// <summary>
		/// 初期化
		/// </summary>
		public StartSettingsForm()
				: base() {
			this.InitializeComponent();
		}

		#endregion

		#region フォーム系イベント(Load, etc.)
		/// <summary>
		/// フォーム表示時
		/// </summary>
		private void StartSettingsForm_Load(object sender, EventArgs e) {
			try {
				// The date box is cleared on every load, so no value is kept from an earlier
				// showing of the form.
				this.txtStartDay.Enabled = true;        //使用開始日
				this.txtStartDay.Text = "";

				this.tipBase.SetToolTip(this.btnEntry, "Ｙｏｕ助ちゃんをスタートします");  // 初期設定書き出しボタンにツールチップを表示
				this.ActiveControl = this.txtStartDay;   // デフォルトフォーカスをセット
			} catch (Exception ex) {
				Log.SystemError(ex);
			}
		}

		/// <summary>
		/// フォーム閉じる前処理
		/// </summary>
		private void StartSettingsForm_FormClosing(object sender, FormClosingEventArgs e) {
			try {
				// Only btnEntry_Click sets OK, after all four save steps succeed, so every other
				// way of closing, including after a failed step, reaches this question.
				if (this.DialogResult != DialogResult.OK) {
					string message =
									"初期設定が完了していません。\n" +
									"　（%1が設定されていません。）\n\n" +
									"設定せずに、このまま続行しますか？\n\n" +
									"＜注意＞未設定の状態では、システム起動できません。";
					message = message.Replace("%1", "使用開始日");
					DialogResult result = GmdLib.MessageBoxShow(message, GmdLib.msgmode.QUESTION, MessageBoxDefaultButton.Button2);
					// Any answer other than Yes keeps the form open.
					if (result != DialogResult.Yes) {
						e.Cancel = true;
					}
				}
			} catch (Exception ex) {
				Log.SystemError(ex);
			}
		}
		#endregion

		#region コントロール関連メソッド
		/// <summary>
		/// 確定ボタン処理
		/// </summary>
		private void btnEntry_Click(object sender, EventArgs e) {
			try {
				// 入力チェック
				if (!InputCheckResult()) {
					return;     // 指定項目に誤りあり
				}
				string message = "%1からＹｏｕ助ちゃんを開始します。いいですか？";
				// Only an explicit No stops here; any other result goes on to the save steps.
				if (GmdLib.MessageBoxShow(message.Replace("%1", this.txtStartDay.Text), GmdLib.msgmode.QUESTION) == DialogResult.No) return;

				//対象年月・前月文字列の格納
				string yyyymm = this.txtStartDay.GetDateTime.ToString("yyyyMM");
				// The fixed setup month whose detail rows are copied into the start month.
				string beforeym = AppLib.SETUPYYYYMM;


				//対象日以降の口座データを作成する
				decimal sougaku;
				// sougaku is passed to the next step as the starting value of its deposit total.
				if (!DataSave_Kouza(yyyymm, out sougaku))
					return;

				//口座[200001月]の収支データを作成する
				if (!DataSave_NyushuPlan(beforeym, yyyymm, sougaku))
					return;

				//システム情報の記録
				if (!DataSave_System())
					return;

				//再集計
				if (!DataSave_NyushuReCalc(yyyymm))
					return;

				// OK must be set before Close so that FormClosing skips its prompt.
				this.DialogResult = DialogResult.OK;
				this.Close();
			} catch (Exception ex) {
				Log.SystemError(ex);
			}
		}


		/// <summary>
		/// 入力チェック処理
		/// </summary>
		/// <returns> true/false</returns>
		private bool InputCheckResult() {

			// The empty check comes first so that a blank box shows the required-field message and
			// not the bad-date message.
			if (this.txtStartDay.Text.Trim().Length == 0) {
				string strMessage = "%1は必須です。\n必ず入力してください。".Replace("%1", "使用開始日");
				GmdLib.MessageBoxShow(strMessage, GmdLib.msgmode.EXCLAMATION);
				return false;
			}

			if (!this.txtStartDay.IsDate()) {
				GmdLib.MessageBoxShow("正しい日付を入力してください。", GmdLib.msgmode.EXCLAMATION);
				this.ActiveControl = this.txtStartDay;
				return false;
			}

			//利用開始日より前は、設定できない
			string sysDate = "";
			// sysDate is filled with the earliest allowed date, which is then shown in the
			// message.
			if (!Input.IsAfterSystemUseday(this.txtStartDay.TextNonSlash, out sysDate)) {
				GmdLib.MessageBoxShow("%1より前は、指定できません。".Replace("%1", sysDate), GmdLib.msgmode.EXCLAMATION);
				this.ActiveControl = this.txtStartDay;
				return false;
			}

			//翌月末より後は設定できない
			DateTime sysdate = AppLib.GetSysdate();
			// For any day in March: the 1st of March plus two months is the 1st of May, minus one
			// day is the last day of April, which is the end of next month.
			DateTime nextMonth = new DateTime(sysdate.Year, sysdate.Month, 1).AddMonths(2).AddDays(-1);   //現在日付の翌月末
			if (this.txtStartDay.GetDateTime > nextMonth) {
				GmdLib.MessageBoxShow("%1より後は、指定できません。".Replace("%1", nextMonth.ToString("yyyy年MM月")), GmdLib.msgmode.EXCLAMATION);
				this.txtStartDay.Focus();
				return false;
			}

			return true;
		}

		/// <summary>
		/// 口座の設定情報記録
		/// </summary>
		/// <param name="yyyymm">記録年月</param>
		private bool DataSave_Kouza(string yyyymm, out decimal sougaku) {
			AccountController ctrl = new AccountController();
			// A separate fetch taken before any edit; on failure its rows are written back.
			IOTable.KOZA_MSTDataTable undoTable = ctrl.GetKozaList();
			bool ret = false;
			sougaku = 0;
			try {
				SelroVo.Ixnelia.DFCtrl.IOTable.KOZA_MSTDataTable dt = ctrl.GetKozaList();
				ret = true;
				foreach (IOTable.KOZA_MSTRow row in dt) {
					// Only accounts whose flag equals SETUPFLG_SETUP get the start month.
					if (row.SetupFlg == AppLib.SETUPFLG_SETUP) {    //設定してない口座は、なにもしない
						//使用開始年月を設定して、更新
						row.BeginEdit();
						row.UseEnableFrom = yyyymm;
						row.EndEdit();
						ret = ctrl.Update(row);
						// The loop stops at the first failed update, and ret stays false so the
						// restore below runs.
						if (!ret) break;
					}
				}
			} catch (Exception ex) {
				ret = false;
				string message = "エラーが発生しました！！\n\n＜エラー内容＞\n%1";
				message = message.Replace("%1", ex.Message);
				GmdLib.MessageBoxShow(message, GmdLib.msgmode.ERROR);
			}

			//失敗した時の復元処理
			if (!ret) {
				GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
				// Each saved row is first written back with Update; if that fails, it is added
				// with Add.
				foreach (IOTable.KOZA_MSTRow row in undoTable) {
					bool undoRet = ctrl.Update(row);
					if (!undoRet)
						ctrl.Add(row);
				}
			}
			return ret;
		}


		/// <summary>
		/// 収支予定データの記録
		/// </summary>
		/// <param name="yyyymm">記録年月</param>
		private bool DataSave_NyushuPlan(string beforeym, string yyyymm, decimal sougaku) {
			CashInOutController ctrl = new CashInOutController();
			// A snapshot of the start month's detail rows, used by the restore at the end.
			SelroVo.Ixnelia.DFCtrl.IOTable.NYUSHUD_TRNDataTable undoTable = ctrl.GetNyushuDetail(yyyymm);
			bool ret = false;

			try {
				SelroVo.Ixnelia.DFCtrl.IOTable.NYUSHUD_TRNDataTable dt = ctrl.GetNyushuDetail(yyyymm);

				// Selects recurring rows (CycleID above 0) of the start month that fall before the
				// start day; a start on day 10 selects days 1 to 9.
				dt.DefaultView.RowFilter = " 0 < CycleID AND YYYYMM = '" + yyyymm + "' AND Day < " + this.txtStartDay.GetDateTime.Day;

				// Rows are deleted from the last index down, because each delete shrinks the view
				// and would shift the rows after it.
				for (int indexNo = dt.DefaultView.Count; 0 < indexNo; indexNo--) {
					dt.DefaultView.Delete(indexNo - 1);
				}

				ctrl.UpdNyushuDetail(yyyymm, dt);


				dt = ctrl.GetNyushuDetail(beforeym);
				// Each setup-month row is relabelled with the start month, its deposit is added to
				// sougaku, and it is inserted under the start month.
				foreach (SelroVo.Ixnelia.DFCtrl.IOTable.NYUSHUD_TRNRow row in dt) {
					row.BeginEdit();
					row.YYYYMM = yyyymm;
					row.EndEdit();
					sougaku += row.NyukinGaku;
					ctrl.InsertNyushuDetail(yyyymm, row);
				}

				// The start month is fetched again so the new row is built from a table that holds
				// the inserts above.
				dt = ctrl.GetNyushuDetail(yyyymm);
				SelroVo.Ixnelia.DFCtrl.IOTable.NYUSHUD_TRNRow newRow = dt.NewNYUSHUD_TRNRow();
				dt.DefaultView.RowFilter = "";
				newRow.BeginEdit();
				newRow.YYYYMM = yyyymm;
				newRow.Day = this.txtStartDay.GetDateTime.Day;
				newRow.DataType = Convert.ToInt32(SelroVo.Ixnelia.DFCtrl.ixneliaEnum.DATATYPE.PLANDATA).ToString();
				newRow.NyuShuKbn = Convert.ToInt32(SelroVo.Ixnelia.DFCtrl.ixneliaEnum.NYUSHUKBN.NYUKIN).ToString();
				newRow.TorihikiSaki = "";
				newRow.Naiyo = "ｼｽﾃﾑ起動開始";				//初期レコード自動入力情報は固定
				newRow.KozaID = 0;
				newRow.CheckFlg = false;
				newRow.DetailID = "0";
				newRow.Memo = "Ｙｏｕ助ちゃんを使い始めました";
				// The sum of the copied deposits plus the amount passed in.
				newRow.NyukinGaku = sougaku;     //まとめた全金額
				newRow.EndEdit();
				ctrl.InsertNyushuDetail(yyyymm, newRow);

				//収支の切り替え登録
				SelroVo.Ixnelia.DFCtrl.IOTable.NYUSHUH_TRNDataTable tDt = new SelroVo.Ixnelia.DFCtrl.IOTable.NYUSHUH_TRNDataTable();
				SelroVo.Ixnelia.DFCtrl.IOTable.NYUSHUH_TRNRow trow = tDt.NewNYUSHUH_TRNRow();
				trow.YYYYMM = yyyymm;
				// Writes a header for the start month with its detail state set to OPEN.
				trow.DetailStateFlg = Convert.ToInt32(CashInOutController.DETAILSTATEFLG.OPEN).ToString();
				ctrl.UpdNyushuHead(trow.YYYYMM, trow);

				ret = true;
			} catch (Exception ex) {
				string message = "エラーが発生しました！！\n\n＜エラー内容＞\n%1";
				message = message.Replace("%1", ex.Message);
				GmdLib.MessageBoxShow(message, GmdLib.msgmode.ERROR);
			}

			//失敗した時の復元処理
			if (!ret && yyyymm.Length > 0) {
				GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
				ctrl.UpdNyushuDetail(yyyymm, undoTable);
			}
			ctrl = null;
			return ret;
		}

		/// <summary>
		/// システム情報の登録
		/// </summary>
		private bool DataSave_System() {
			SystemDataCtrl ctrl = new SystemDataCtrl();
			bool ret = false;
			try {
				// The start date is stored as a yyyyMMdd string.
				ctrl.SystemUseYMD = (this.txtStartDay.GetDateTime.ToString("yyyyMMdd"));
				ret = true;
			} catch (Exception ex) {
				string message = "エラーが発生しました！！\n\n＜エラー内容＞\n%1";
				message = message.Replace("%1", ex.Message);
				GmdLib.MessageBoxShow(message, GmdLib.msgmode.ERROR);
			}
			return ret;
		}

		/// <summary>
		/// 残高と収支額の再計算
		/// </summary>
		/// <param name="yyyymm"></param>
		private bool DataSave_NyushuReCalc(string yyyymm) {
			SubProcess ctrl = new SubProcess();
			// The start month is passed as both the first and the last month to recalculate.
			ctrl.ZandakaReCalc(yyyymm, yyyymm);
			return true;
		}



		#endregion
	}
}

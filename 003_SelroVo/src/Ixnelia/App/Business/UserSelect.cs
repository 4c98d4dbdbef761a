/*
 * Static helpers that open modal dialogs, wait for them to close, copy the chosen values off the
 * form, dispose it and hand those values back through the return value or out and ref parameters.
 * The two structs carry entry and classification data between the dialogs and their callers. The
 * string overload of SelectShikinBunrui wraps the struct overload, so callers that only hold a
 * code and a name need not build the struct.
 */
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Cashflow.App.Window;

namespace SelroVo.Ixnelia.App.Business
{
	/// <summary>
	/// ユーザの入力が完了時にここにデータを格納しておく
	/// </summary>
	internal static class UserSelect
	{
		/// <summary>
		/// 入出金情報を保存用構造体
		/// </summary>
		public struct NyuShuDetail
		{
			//処理年月
			public string SyoriNenGetu;

			//データ年月
			public string DataYYYYMM;

			//日付
			public int Day;

			//取引先
			public string TorihikiSaki;

			//内容
			public string Naiyo;

			//口座名（IDは別）
			public string KozaName;

			//口座ID
			public int kozaId;

			//振替用口座ID
			public int IdoKozaId;

			//入出金区分
			public AppLib.NYUSHUKBN NyuShuKbn;

			//金額
			public decimal Kingaku;

			//チェックフラグ
			public bool CheckFlg;

			//メモ
			public string Memo;

			//分類名称（IDは別）
			public string BunruiName;

			//データ区分
			public AppLib.DATATYPE DataType;
		}

		/// <summary>
		/// 資金分類情報
		/// </summary>
		public struct ShikinBunrui
		{
			//資金繰り項目コード
			public string Code;

			//入出金区分
			public AppLib.NYUSHUKBN NyushuType;

			//経常区分
			public AppLib.KEIJOZAIMU KeijoZaimuKbn;

			//分類コード
			public string BunruiCode;


			//画面表示名
			public string WindowName;

			//説明
			public string Comment;
		}

		/// <summary>
		/// 取引先と内容は考慮しないで、データのみ引き受ける
		/// </summary>
		/// <param name="Dt">日付保持</param>
		/// <returns>名称、確認</returns>
		public static string SelectTorihikiSaki(out string Dt)
		{
			string result;
			TorisakiSearchForm frm = new TorisakiSearchForm();
			frm.ShowDialog();

			// Fields are read after ShowDialog returns and before Dispose, while the form object
			// still holds the selection.
			Dt = frm.selectDt;
			result = frm.selectTori;

			frm.Dispose();

			return result;
		}

		/// <summary>
		/// 取引先と内容は考慮しないで、データのみ引き受ける
		/// </summary>
		/// <param name="Dt">日付保持</param>
		/// <returns>名称、確認</returns>
		public static string SelectNaiyo(out string Dt)
		{
			string result;
			ContentSearchForm frm = new ContentSearchForm();
			frm.ShowDialog();

			Dt = frm.selectDt;
			result = frm.selectNaiyo;

			frm.Dispose();

			return result;
		}

		/// <summary>
		/// 入出金異動情報一覧に表示するための、入力を促すフォーム
		/// </summary>
		public static DialogResult InputMoveShikin(ref NyuShuDetail target, string frmname)
		{
			DialogResult dlg;
			frm0012 frm = new frm0012(target, frmname);
			dlg = frm.ShowDialog();
			// target is overwritten with GetDetail whatever the DialogResult is, so callers should
			// check the returned result before using target.
			target = frm.GetDetail;
			frm.Dispose();

			return dlg;
		}

		/// <summary>
		/// 入出金分類を入力促進フォームで入力する
		/// </summary>
		public static DialogResult SelectShikinBunrui(AppLib.NYUSHUKBN nyushukbn, ref ShikinBunrui target)
		{
			DialogResult dlg = DialogResult.Cancel;

			// Only the incoming Code is passed on to the form. The struct is then reset, so for
			// NYUSHUKBN.NONE no form opens and the caller gets an empty struct with Cancel.
			string tmp = target.Code;
			target = new ShikinBunrui();

			if (nyushukbn != AppLib.NYUSHUKBN.NONE)
			{
				frm0013 frm = new frm0013(nyushukbn, tmp);
				dlg = frm.ShowDialog();
				target = frm.GetDetail;
				frm.Dispose();
			}

			return dlg;
		}

		/// <summary>
		/// 入出金分類を入力促進フォームで入力する（文字の戻し用）
		/// </summary>
		public static DialogResult SelectShikinBunrui(AppLib.NYUSHUKBN nyushukbn, ref string getCode, out string getName)
		{
			// Wraps the code in a struct and delegates. For NONE, the reset struct makes getCode
			// and getName both null, e.g. "A1" comes back as null.
			ShikinBunrui wImp = new ShikinBunrui();
			wImp.Code = getCode;

			DialogResult dlg = SelectShikinBunrui(nyushukbn, ref wImp);
			getCode = wImp.Code;
			getName = wImp.WindowName;

			return dlg;
		}
	}
}

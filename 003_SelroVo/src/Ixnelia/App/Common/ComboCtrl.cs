/*
 * Fills WinForms ComboBoxes from DataViews whose rows share three columns: type, code and display
 * text. SetComboBox picks a source by ComboType. Day, account and closing-month lists are built on
 * every call, while any other type filters a table that is read once from an XML file beside the
 * executing assembly and cached in a static field. The combo binds Code as its value and DispText
 * as its text, and SelectCode later finds a code with DataView.Find, which depends on the view
 * being sorted by Code.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using System.IO;
using SelroVo.Ixnelia.DFCtrl;
using SelroVo.Ixnelia.DFCtrl.IOTable;
using SelroVo.Ixnelia.CodeMasterCtrl;

namespace SelroVo.Ixnelia.App.Common
{
	/// <summary>
	/// コンボボックスコントロールクラス
	/// </summary>
	internal static class ComboCtrl
	{
		/// <summary>
		/// コンボボックスキーマスタ種別
		/// </summary>
		public enum ComboType
		{
			//コンボキーとなるキー項目（システム共通）
			NYUSHU = 1,
			/// <summary>
			/// DAYSTR to KOUZATYPE take the implicit values 2 to 5. The default branch filters the
			/// XML rows by these integers, so renumbering changes which rows load.
			/// </summary>
			DAYSTR,
			KOUZA,
			SHUKEIDAY,
			KOUZATYPE,
			SIME_YM = 7,
			//同じ種別の別名
			DATEDAY = DAYSTR,
			DAY = DAYSTR,
			HI = DAYSTR,
			KOZA = KOUZA,
			KOZA_SHOTEN_YM = KOUZA,
			KIJUN = SIME_YM,
			//ダミー値
			DUMMY = 99999,
		}

		//キーフィールド値
		private const string FIELD_TYPE = "ComboType";
		private const string FIELD_CODE = "Code";
		private const string FIELD_TEXT = "DispText";

		#region 内部変数

		//XMLファイル名
		private static readonly string XmlFileName = "ComboData.xml";

		//XMLデータ読込
		private static ComboData.ComboListDataTable ComboDt = null;
		#endregion

		#region パブリック関数

		/// <summary>
		/// コンボボックスにデータテーブルを設定
		/// </summary>
		/// <param name="type">コンボボックスキー区分</param>
		/// <param name="combo">コンボボックス</param>
		/// <param name="spaceset">先頭に空白行を入れるかどうか</param>
		/// <param name="paramkey">コンボの可変パラメタ領域</param>
		public static void SetComboBox(ComboType type, ComboBox combo, bool spaceset, params string[] paramkey)
		{
			//コンボボックスキーマスタより対象データを取得する
			//変換区分によって取得元が異なる
			DataView dv = null;
			int index = -1;
			switch (type)
			{
				//日
				case ComboType.DAYSTR:
					bool isMatsu = false;
					// DAYSTR needs a year-month in paramkey[0]; an optional second element such as
					// "True" asks for a month-end row.
					if (paramkey.Length > 1)
					{
						isMatsu = System.Convert.ToBoolean(paramkey[1]);
					}

					dv = GetComboData_Daystr(paramkey[0], isMatsu);
					break;

				//口座
				case ComboType.KOUZA:
					dv = GetComboData_Kouza(paramkey[0]);
					break;

				//締年月
				case ComboType.SIME_YM:
					bool IsDesc = false;
					// SIME_YM takes start and end year-months plus an optional descending flag.
					// With fewer than two keys the combo is bound to null.
					if (paramkey.Length > 2)
					{
						IsDesc = System.Convert.ToBoolean(paramkey[2]);
					}

					if(paramkey.Length < 2)
					{
						dv = null;
					}
					else
					{
						dv = GetComboData_SimeYM(paramkey[0], paramkey[1], IsDesc);
					}
					
					break;
				
				
				default:
					ReadComboData();
					// For example, KOUZATYPE gives "ComboType=5". The view sits on a copy, so
					// blank rows added below never accumulate in the cached table.
					string filter = "ComboType=" + System.Convert.ToInt32(type);
					dv = new DataView(ComboDt.Copy(), filter, FIELD_CODE, DataViewRowState.CurrentRows);
					break;
			}

			if (dv != null)
			{
				//spacesetがTrue時は空白を上段に設定する
				if (spaceset)
				{
					// With an ascending Code sort, the empty code sorts ahead of all others, which
					// puts the blank row at the top.
					DataRowView drv = dv.AddNew();
					drv[FIELD_TYPE] = System.Convert.ToInt32(type);
					drv[FIELD_CODE] = "";
					drv[FIELD_TEXT] = "";
					drv.EndEdit();
				}
				index = -1;
			}

			//コンボボックスにビューをセットする
			combo.ValueMember = FIELD_CODE;
			combo.DisplayMember = FIELD_TEXT;
			combo.DataSource = dv;
			combo.SelectedIndex = index;
		}

		/// <summary>
		/// コンボボックスのコードを検索し、表示行を変える
		/// </summary>
		/// <param name="combo">コンボボックス</param>
		/// <param name="code">コード</param>
		public static void SelectCode(ComboBox combo, string code)
		{
			int findIndex = 0;

			if (combo.DataSource != null)
			{
				DataView dv = (DataView)combo.DataSource;
				// Find searches the Code sort key and returns -1 when the code is missing. Because
				// the combo is bound to this view, the view index equals the item index.
				findIndex = dv.Find(code);
			}

			//行が存在しているならば、指定したコードの行を選択する
			if ( 0 < combo.Items.Count )
			{
				combo.SelectedIndex = findIndex;
			}
			else
			{
				combo.SelectedIndex = -1;
			}

		}
		#endregion

		#region プライベート関数
		/// <summary>
		/// データをXMLから取得し、DataTable化する
		/// </summary>
		private static void ReadComboData()
		{
			// Loaded lazily on the first default-branch call and reused after that.
			if (ComboDt != null)
			{
				return;
			}
			else
			{
				ComboData.ComboListDataTable wkDt = new ComboData.ComboListDataTable();

				//実行ディレクトリから読込
				FileInfo f = new FileInfo(Assembly.GetExecutingAssembly().Location);
				string dir = f.DirectoryName;

				dir += @"\" + XmlFileName;
				wkDt.ReadXml(dir);
				// 読込に成功した時だけ保持する（失敗時は次回も読み直す）
				ComboDt = wkDt;
			}

		}
		#endregion

		#region テーブルテンプレート

		/// <summary>
		/// Columns are added without a type, so they hold strings and a Code sort orders text. Day
		/// codes get the "00" format, which keeps "09" ahead of "10".
		/// </summary>
		private static void TableTemplate(ref DataTable target)
		{
			target = new DataTable();

			target.Columns.Add(FIELD_TYPE);
			target.Columns.Add(FIELD_CODE);
			target.Columns.Add(FIELD_TEXT);
		}

		#endregion

		#region 【日】コンボデータ取得
		/// <summary>
		/// 日のデータを作成し、DataTable化する
		/// </summary>
		private static DataView GetComboData_Daystr(string yyyyMM, bool Ismatsudsp)
		{
			DataView dv = null;

			//指定した月の日数分をデータテーブルに格納する
			int dayNum = 31;

			//年月指定があった場合は、判定開始
			if (yyyyMM.Trim().Length > 0)
			{
				string disp = GmdLib.StrYmdToSlashStr(yyyyMM) + "/01";
				DateTime dtDisp = DateTime.Parse(disp);

				//月の加算を行っておき、日の引き算を行っておく
				DateTime add = dtDisp.AddMonths(1);
				// The first day of the next month minus one day gives the length. For 202402 this
				// is Feb 29, so dayNum is 29.
				dayNum = add.AddDays(-1).Day;
			}


			//テーブル作成
			DataTable dt = null;
			TableTemplate(ref dt);


			//1日から月日分の処理
			for (int dayIndex = 1; dayIndex <= dayNum; dayIndex++)
			{
				//月度表示フラグがTrueならば、末日表示に移行
				if (Ismatsudsp && dayIndex == dayNum)
				{
					break;
				}

				DataRow dr = dt.NewRow();
				dr.BeginEdit();
				dr[FIELD_TYPE] = System.Convert.ToInt32(ComboType.DAYSTR);
				dr[FIELD_CODE] = GmdLib.NumberToString(dayIndex, "00");
				dr[FIELD_TEXT] = dayIndex;
				dr.EndEdit();

				dt.Rows.Add(dr);
			}

			if (Ismatsudsp)
			{
				//月度末の日も追加する
				DataRow dr = dt.NewRow();
				dr.BeginEdit();
				dr[FIELD_TYPE] = System.Convert.ToInt32(ComboType.DAYSTR);

				if (yyyyMM.Trim().Length == 0)
				{
					//99日は抜き表す値として固定で使おう
					dr[FIELD_CODE] = GmdLib.NumberToString(99, "00");
				}
				else
				{
					// With a year-month, the month-end row takes the month's last day as its code.
					dr[FIELD_CODE] = GmdLib.NumberToString(dayNum, "00");
				}

				dr[FIELD_TEXT] = "末";
				dr.EndEdit();

				dt.Rows.Add(dr);
			}

			dv = new DataView(dt);
			dv.Sort = FIELD_CODE;
			return dv;
		}
		#endregion

		#region 【口座】コンボデータ取得
		/// <summary>
		/// データをDBから取得し、DataTable化する
		/// </summary>
		private static DataView GetComboData_Kouza(string yyyyMM)
		{
			DataView dv = null;
			DataTable dt = null;
			TableTemplate(ref dt);

			// A blank year-month gives an empty view without querying accounts.
			if (yyyyMM.Trim().Length > 0)
			{
				AccountController kCtrl = new AccountController();
				KOZA_MSTDataTable kmdt = kCtrl.GetKozaList(yyyyMM);

				KOZA_MSTRow kmrr = null;

				for (int i = 0; i < kmdt.Rows.Count; i++)
				{
					DataRow dr = dt.NewRow();

					kmrr = kmdt[i];

					dr[FIELD_TYPE] = System.Convert.ToInt32(ComboType.KOUZA);
					dr[FIELD_CODE] = kmrr.KozaID;
					dr[FIELD_TEXT] = kmrr.KozaDispName;

					dt.Rows.Add(dr);
				}
			}

			dv = new DataView(dt);
			dv.Sort = FIELD_CODE;
			return dv;
		}
		#endregion

		#region 【締YM】年月コンボデータ取得
		/// <summary>
		/// 年月のデータを作成し、DataTable化する
		/// </summary>
		private static DataView GetComboData_SimeYM(string startYM, string endYM, bool IsDesc)
		{
			DataView dv = null;
			DataTable dt = null;
			TableTemplate(ref dt);

			DateTime dtStart = DateTime.Parse(GmdLib.StrYmdToSlashStr(startYM + "01"));
			// The end bound is one month past endYM, so "202401" to "202403" yields three rows. An
			// end before the start yields none.
			DateTime dtEnd = DateTime.Parse(GmdLib.StrYmdToSlashStr(endYM + "01")).AddMonths(1);

			for (DateTime dtLoop = dtStart; dtLoop < dtEnd; dtLoop = dtLoop.AddMonths(1))
			{
				DataRow dr = dt.NewRow();
				dr.BeginEdit();

				dr[FIELD_TYPE] = System.Convert.ToInt32(ComboType.SIME_YM);
				dr[FIELD_CODE] = dtLoop.ToString("yyyyMM");
				dr[FIELD_TEXT] = dtLoop.ToString("yyyy年MM月");
				dr.EndEdit();

				dt.Rows.Add(dr);
			}

			dv = new DataView(dt);

			if (IsDesc)
			{
				//降順で設定して終わり
				dv.Sort = FIELD_CODE + " DESC";
			}
			else
			{
				dv.Sort = FIELD_CODE;
			}
				
			return dv;
		}
		#endregion
	}
}

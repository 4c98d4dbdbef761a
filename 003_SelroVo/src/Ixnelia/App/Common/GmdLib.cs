/*
 * Static helpers for a Windows Forms app. They format and parse numbers, show message boxes,
 * reformat date strings, bracket-escape text for SQL, find a row in a DataGridView and copy a
 * folder tree. Most of the other members are constants and read-only colors, so the methods share
 * no mutable state. MessageBoxShow converts tabs and then pads the lines through
 * StringMultiLineFixed before it displays the text. CopyDirectory calls itself once for each
 * subfolder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;


namespace SelroVo.Ixnelia.App.Common
{
	/// <summary>
	/// GmdLib のヘッダーです。
	/// データ型の変換処理、完了通知処理を行います。
	/// </summary>
	public static class GmdLib
	{
		/// <summary>
		/// Background colors for a control in its normal, active and disabled states.
		/// </summary>
		internal static readonly System.Drawing.Color CTRL_COLOR_NORMAL  = System.Drawing.Color.White;
		internal static readonly System.Drawing.Color CTRL_COLOR_ACTIVE  = System.Drawing.Color.LightCyan;
		internal static readonly System.Drawing.Color CTRL_COLOR_DISABLE = System.Drawing.Color.LightGray;

		/// <summary>
		/// アプリケーション名
		/// </summary>
		public const string APPLICATION_NAME = "Ｙｏｕ助ちゃん";
		/// <summary>
		/// 詳細名
		/// </summary>
		public const string APPLICATION_SUBNAME = "～資金管理の い・ろ・は～";
		/// <summary>
		/// 実行ファイル名称
		/// </summary>
		public const string APPLICATION_EXE = "Yousuke.exe";
		/// <summary>
		/// 製品URL
		/// </summary>
		public const string APPLICATION_URL = "http://vendor.example/product";
		/// <summary>
		/// マニュアル名
		/// </summary>
		public const string APPLICATION_MANUAL_NM = @"..\Doc\UsersManual.pdf";
		/// <summary>
		/// 会員情報ファイル名
		/// </summary>
		public const string APPLICATION_SOLVODORMEMBERFILE = "solvodormember";
		/// <summary>
		/// アプリケーションのデバックフラグファイル
		/// </summary>
		public const string APPLICATION_DEBUG = "solvodordebug";
		/// <summary>
		/// 会社URL
		/// </summary>
		public const string SOLVODOR_URL = "http://vendor.example";
		/// <summary>
		/// 郵便番号
		/// </summary>
		public const string SOLVODOR_POSTNO = "〒000-0000";
		/// <summary>
		/// 住所１
		/// </summary>
		public const string SOLVODOR_ADDRESS01 = "サンプル市サンプル区見本町1-1";
		/// <summary>
		/// 住所２
		/// </summary>
		public const string SOLVODOR_ADDRESS02 = "";
		/// <summary>
		/// ＴＥＬ
		/// </summary>
		public const string SOLVODOR_TEL_HELP = "0120･000･000";
		/// <summary>
		/// メール
		/// </summary>
		public const string SOLVODOR_MAIL_HELP = "support@vendor.example";

		/// <summary>
		/// フォーム背景色
		/// </summary>
		public static readonly Color CLR_FORM01 = Color.MediumAquamarine;
		public static readonly Color CLR_FORM02 = Color.HotPink;
		public static readonly Color CLR_FORM03 = Color.Honeydew;

		#region "■編集処理が定義する名称 -Define-"
		/// <summary>
		/// カンマ形式の数値フォーマット
		/// </summary>
		private const string NUMBERFORMAT_DEFAULT = "#,##0";
		#endregion

		#region "● 型変換メソッド"

		/// <summary>
		/// 数値に変換したデータを文字列に変換し返却します。
		/// </summary>
		public static string NumberToString(int value)
		{
			// Applies "#,##0" under the current culture: 1234567 gives "1,234,567" where the group
			// separator is a comma.
			return GmdLib.NumberToString(value, NUMBERFORMAT_DEFAULT);
		}
		/// <summary>
		/// 数値に変換したデータを文字列に変換し返却します。
		/// </summary>
		public static string NumberToString(int value, string format)
		{
			return value.ToString(format);
		}
		/// <summary>
		/// 数値に変換したデータを文字列に変換し返却します。
		/// </summary>
		public static string NumberToString(long value)
		{
			return GmdLib.NumberToString(value, NUMBERFORMAT_DEFAULT);
		}
		/// <summary>
		/// 数値に変換したデータを文字列に変換し返却します。
		/// </summary>
		public static string NumberToString(long value, string format)
		{
			return value.ToString(format);
		}
		/// <summary>
		/// 数値に変換したデータを文字列に変換し返却します。
		/// </summary>
		public static string NumberToString(decimal value)
		{
			// The default format has no decimal places, so the fraction is rounded away: 1234.4
			// gives "1,234".
			return GmdLib.NumberToString(value, NUMBERFORMAT_DEFAULT);
		}
		/// <summary>
		/// 数値に変換したデータを文字列に変換し返却します。
		/// </summary>
		public static string NumberToString(decimal value, string format)
		{
			return value.ToString(format);
		}
		/// <summary>
		/// 数値に変換したデータを文字列から数値型に変換し返却します。
		/// </summary>
		public static decimal StringToDecimal(string value)
		{
			// decimal.Parse throws on null or unparsable text, so StringToDecimal, StringToInt and
			// StringToLong all expect valid digits.
			return decimal.Parse(value);
		}

		/// <summary>
		/// 数値に変換したデータを文字列から数値型に変換し返却します。
		/// </summary>
		public static int StringToInt(string value)
		{
			return int.Parse(value);
		}
		/// <summary>
		/// 数値に変換したデータを文字列から数値型に変換し返却します。
		/// </summary>
		public static long StringToLong(string value)
		{
			return long.Parse(value);
		}
		/// <summary>
		/// Object型を数値に変換し返却します。
		/// 指定されたObjectがDBNullの場合、0を返却します。
		/// 指定されたObjectの文字列を数値変換出来ない場合、0を返却します。
		/// </summary>
		public static int ObjectToInt(object value)
		{
			// DBNull and null are checked before ToString so that database nulls map to 0.
			if (value == System.DBNull.Value) return 0;
			if (value == null) return 0;
			int resval;
			if (int.TryParse(value.ToString(), out resval))
			{
				return int.Parse(value.ToString());
			} 
			else
			{
				// After a failed TryParse, resval holds 0, so text such as "abc" returns 0 instead
				// of throwing.
				return resval;
			}

		}
		/// <summary>
		/// Object型を数値に変換し返却します。
		/// 指定されたObjectがDBNullの場合、0を返却します。
		/// 指定されたObjectの文字列を数値変換出来ない場合、0を返却します。
		/// </summary>
		public static decimal ObjectToDecimal(object value)
		{
			// The decimal version follows the same rules as ObjectToInt: null, DBNull and
			// unparsable text all give 0.
			if (value == System.DBNull.Value) return 0;
			if (value == null) return 0;
			decimal resval;
			if (decimal.TryParse(value.ToString(), out resval))
			{
				return decimal.Parse(value.ToString());
			} 
			else
			{
				return resval;
			}
		}

		#endregion
		#region "● 関数名：ユーザーインタフェース"

		/// <summary>通知表示,確認のモードで表示する場合に使用します</summary>
		public enum msgmode{
			/// <summary>
			/// MessageBoxShow maps each mode to a button set and an icon.
			/// </summary>
			INFORMATION,
			EXCLAMATION,
			QUESTION,
			ERROR,
		}

		/// <summary>
		///通知表示,確認のモードで表示する場合に使用します
		/// </summary>
		public static DialogResult MessageBoxShow(string msgstrid,msgmode mode)
		{
			// The first button is the default unless the caller passes another.
			return GmdLib.MessageBoxShow(msgstrid,mode,MessageBoxDefaultButton.Button1);
		}
		/// <summary>
		/// 通知表示,確認のモードで表示する場合に使用します
		/// </summary>
		public static DialogResult MessageBoxShow(string msgstrid,msgmode mode,MessageBoxDefaultButton defbtn)
		{
			// These start values cover the default branch: an OK button and no icon.
			MessageBoxButtons lblbtn = MessageBoxButtons.OK;
			MessageBoxIcon    lblico = MessageBoxIcon.None;
			// モード別に設定
			switch(mode)
			{
				case msgmode.INFORMATION:
					lblbtn = MessageBoxButtons.OK;
					lblico = MessageBoxIcon.Asterisk;
					break;

				case msgmode.EXCLAMATION:
					lblbtn = MessageBoxButtons.OK;
					lblico = MessageBoxIcon.Exclamation;
					break;

				// QUESTION is the only mode with Yes and No buttons, so only its callers need to
				// check for DialogResult.Yes or DialogResult.No.
				case msgmode.QUESTION:
					lblbtn = MessageBoxButtons.YesNo;
					lblico = MessageBoxIcon.Question;
					break;
				case msgmode.ERROR:
					lblbtn = MessageBoxButtons.OK;
					lblico = MessageBoxIcon.Hand;
					break;
				default:
					break;
			}
			//タブ文字の場合４つの空白に変換します
			msgstrid = msgstrid.Replace("\t","\u3000\u3000\u3000\u3000");
			//複数行の場合最長文字の位置を保障し表示位置を最大文字数で整列します
			msgstrid = GmdLib.StringMultiLineFixed(msgstrid);
			// The caption is always the application name. The return value is whichever button the
			// user pressed.
			return MessageBox.Show(msgstrid,GmdLib.APPLICATION_NAME,lblbtn,lblico,defbtn);
		}
		/// <summary>
		/// 文字日付"****/**/**"で返却します
		/// </summary>
		public static string StrYmdToSlashStr(string yyyyMMdd)
		{
			string rtnstr = "";
			// Blank input returns "". Any other input needs at least six characters, or Substring
			// throws.
			if (yyyyMMdd.Trim().Length == 0) return rtnstr;
			rtnstr = yyyyMMdd.Substring(0,4);
			rtnstr +="/";
			rtnstr +=yyyyMMdd.Substring(4,2);
			// Eight characters give "yyyy/MM/dd". Six or seven characters give only "yyyy/MM":
			// "123456" becomes "1234/56".
			if (yyyyMMdd.Length == 8)
			{
				rtnstr +="/";
				rtnstr +=yyyyMMdd.Substring(6,2);
			}
			
			return rtnstr;
		}
		/// <summary>
		/// 複数行の文字列の最長文字型位置を補完し位置をすべて一致する文字列に変換し返却します
		/// </summary>
		public static string StringMultiLineFixed(string value)
		{
			int maxlen = 0;

			// The text is split on '\n' only, so any '\r' stays in a line and counts toward its
			// length.
			string[] buf = value.Split(char.Parse("\n"));
			for(int cnt=0;cnt<buf.Length; cnt++)
			{
				if (maxlen < buf[cnt].Length) maxlen = buf[cnt].Length;
			}
			for(int cnt=0;cnt<buf.Length; cnt++)
			{
				// Each line is padded with full-width spaces (U+3000) to the length of the longest
				// line. For "ab\ncdef", "ab" gets two U+3000 characters.
				buf[cnt] = buf[cnt].PadRight(maxlen,char.Parse("\u3000"));
			}
			return string.Join("\n",buf);
		}
		#endregion

		#region "● 関数名：禁則記号文字列変換処理"

		/// <summary>
		/// 禁則文字列を変換します。
		/// SQL文を指定すると、与えられた文字から禁則文字を置き換え返却する。
		/// 置き換える文字は[]で囲まれてしまう。
		/// </summary>
		/// <returns>変換後の文字列</returns>
		public static string ChangeProhibitionStr(string target)
		{
			// Each character at index i is first swapped for the placeholder "!" plus i as three
			// digits, then wrapped in brackets. The two passes keep the brackets added for one
			// character from being matched again when "[" and "]" are processed.
			string[] prohibition = new string[]{"[","]","\n","\t","\r","~","(",")","#","\\","/",
												"=",">","<","+","-","*","%","&","|","^","'","\""};
			string cnvchr = "";
			string ret = target;
			int icnt;
			// 空文字のときはそのまま返却
			if (target.Length == 0) return ret;
			for(icnt=0;icnt<prohibition.Length;icnt++)
			{
				cnvchr = "!" + icnt.ToString("000");
				// Example: "a-b" becomes "a!015b" here, because "-" is at index 15, and then
				// "a[-]b" in the second loop.
				ret = ret.Replace(prohibition[icnt],cnvchr);
			}
			for(icnt=0;icnt<prohibition.Length;icnt++)
			{
				cnvchr = "!" + icnt.ToString("000");
				ret = ret.Replace(cnvchr,"[" + prohibition[icnt]+ "]");
			}
			//シングルコーテーションを置き換える
			ret = ret.Replace("'","''");
			return ret;
		}

		#endregion
		#region "● 関数名： グリッド探索列番号検索処理"
		/// <summary>
		/// データグリッドに対し指定された検索値との一致する行位置を返却します
		/// 一致しない場合-1を返却します
		/// 指定した値は列のKeyに定義した列を探索し行位置を返却します。
		/// 見つからない場合は可視状態にある行を返却します
		/// </summary>
		public static int GetSelectRow(object value,DataGridView target, int keycol)
		{
			// The result stays -1 only when no rows exist or none is visible and none matches.
			int rc = -1;
			for (int cnt=0;cnt<target.RowCount;cnt++)
			{
				// An empty cell (such as the new row) never matches. Equals also compares boxed
				// types, so an int key never matches a long cell.
				if (object.Equals(target[keycol,cnt].Value, value))
				{
					rc = cnt;
					break;
				}
				else
				{
					// Until a match is found, the first visible row is kept as the fallback. A
					// later match still replaces it.
					if (rc<0 && target.Rows[cnt].Visible) rc = cnt;
				}
			}
			return rc;
		}
		#endregion

		#region "● 関数名： フォルダコピー処理"
		/// <summary>
		/// 指定されたフォルダのフォルダごとコピーを行います
		/// </summary>
		public static void CopyDirectory(string sourceDirName, string destDirName)
		{
			//コピー先のディレクトリがなければ作成する
			if (!System.IO.Directory.Exists(destDirName))
			{
				// Attributes are copied only when the target folder is newly created. A folder
				// that already exists keeps its attributes.
				System.IO.Directory.CreateDirectory(destDirName);
				//属性もコピー
				System.IO.File.SetAttributes(destDirName, System.IO.File.GetAttributes(sourceDirName));
			}

			//コピー先のディレクトリ名の末尾に"\"をつける
			if (destDirName[destDirName.Length - 1] !=
				System.IO.Path.DirectorySeparatorChar)
				destDirName = destDirName + System.IO.Path.DirectorySeparatorChar;

			//コピー元のディレクトリにあるファイルをコピー
			string[] files = System.IO.Directory.GetFiles(sourceDirName);
			// The third argument is true, so files already in the target are overwritten.
			foreach (string file in files)
				System.IO.File.Copy(file, destDirName + System.IO.Path.GetFileName(file),
				true);

			//コピー元のディレクトリにあるディレクトリについて、再帰的に呼び出す
			string[] dirs = System.IO.Directory.GetDirectories(sourceDirName);
			// Each subfolder is copied by a recursive call into a folder of the same name under
			// the target, so the whole tree is copied.
			foreach (string dir in dirs)
				CopyDirectory(dir, destDirName + System.IO.Path.GetFileName(dir));
		}
		#endregion
	}
}

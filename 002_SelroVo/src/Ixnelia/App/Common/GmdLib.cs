/*
 * Shared helpers and constants for the Windows Forms application: colours and names, number and
 * text conversions, message boxes, string shaping, SQL text escaping, grid row lookup and
 * directory copying. The number overloads without a format call the formatted ones with "#,##0".
 * MessageBoxShow picks the icon and buttons from msgmode, then pads the text through
 * StringMultiLineFixed and shows it under APPLICATION_NAME. ChangeProhibitionStr escapes in two
 * passes through numbered tokens, so the brackets it adds are never escaped again. The class is
 * static and keeps no mutable state; each method works only on its arguments, the file system or
 * the given grid.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace SelroVo.Ixnelia.App.Common
{
    /// <summary>
    /// 標準関数ライブラリクラス
    /// </summary>
    public static class GmdLib
    {
        #region Define

        //コントロール色設定
        internal static readonly Color CTRL_COLOR_NORMAL = Color.White;
        internal static readonly Color CTRL_COLOR_ACTIVE = Color.LightCyan;
        internal static readonly Color CTRL_COLOR_DISABLE = Color.LightGray;

        //フォーム色設定
        public static readonly Color CLR_FORM01 = Color.MediumAquamarine;
        public static readonly Color CLR_FORM02 = Color.HotPink;
        public static readonly Color CLR_FORM03 = Color.Honeydew;

        //アプリケーション名
        public const string APPLICATION_NAME = "Ｙｏｕ助ちゃん";
        public const string APPLICATION_SUBNAME = "～資金管理の い・ろ・は～";
        public const string APPLICATION_EXE = "Yousuke.exe";
        public const string APPLICATION_URL = "http://vendor.example/yousuke";
        public const string APPLICATION_MANUAL_NM = @"..\Doc\UsersManual.pdf";
        public const string APPLICATION_SOLVODORMEMBERFILE = "solvodormember";
        public const string APPLICATION_DEBUG = "solvodordebug";

        //会社情報
        public const string SOLVODOR_URL = "http://vendor.example";
        public const string SOLVODOR_POSTNO = "〒000-0000";
        public const string SOLVODOR_ADDRESS01 = "架空市架空町1-1";
        public const string SOLVODOR_ADDRESS02 = "";
        public const string SOLVODOR_TEL_HELP = "0120･000･000";
        public const string SOLVODOR_MAIL_HELP = "service@vendor.example";

        //Message表示モード
        public enum msgmode { INFORMATION = 0, EXCLAMATION, QUESTION, ERROR };

        //数字表示フォーマット
        private const string NUMBERFORMAT_DEFAULT = "#,##0";

        #endregion

        #region DataTypeConvert
        /// <summary>
        /// 数字型(int)を文字列に変換
        /// インスタンスが参照する数値を既定の書式の等価な文字列形式に変換します
        /// </summary>
        public static string NumberToString(int value)
        {
            // Delegates with "#,##0", which gives group separators and no fractional digits:
            // 1234567 gives "1,234,567" and -1234 gives "-1,234". The separator character comes
            // from the current culture.
            return NumberToString(value, NUMBERFORMAT_DEFAULT);
        }

        /// <summary>
        /// 数字型(int)を、指定された書式の等価な文字列に変換します
        /// </summary>
        /// <param name="value">数値</param>
        /// <param name="format">書式を指定する書式文字列</param>
        public static string NumberToString(int value, string format)
        {
            // Any standard or custom .NET format string is accepted here; an invalid one throws
            // FormatException.
            return value.ToString(format);
        }

        /// <summary>
        /// 数字型(long)を文字列に変換
        /// インスタンスが参照する数値を既定の書式の等価な文字列形式に変換します
        /// </summary>
        public static string NumberToString(long value)
        {
            return NumberToString(value, NUMBERFORMAT_DEFAULT);
        }

        /// <summary>
        /// 数字型(long)を、指定された書式の等価な文字列に変換します
        /// </summary>
        /// <param name="value">数値</param>
        /// <param name="format">書式を指定する書式文字列</param>
        public static string NumberToString(long value, string format)
        {
            return value.ToString(format);
        }

        /// <summary>
        /// 数字型(decimal)を文字列に変換
        /// インスタンスが参照する数値を既定の書式の等価な文字列形式に変換します
        /// </summary>
        public static string NumberToString(decimal value)
        {
            // With "#,##0" the fraction is rounded away rather than truncated, so 1234.6m gives
            // "1,235".
            return NumberToString(value, NUMBERFORMAT_DEFAULT);
        }

        /// <summary>
        /// 数字型(decimal)を、指定された書式の等価な文字列に変換します
        /// </summary>
        /// <param name="value">数値</param>
        /// <param name="format">書式を指定する書式文字列</param>
        public static string NumberToString(decimal value, string format)
        {
            return value.ToString(format);
        }

        /// <summary>
        /// 文字列の表す10 進数の値と等価な Decimal 数値に変換します
        /// </summary>
        public static decimal StringToDecimal(string value)
        {
            // Parses with the current culture. Null throws ArgumentNullException, non-numeric text
            // throws FormatException and out-of-range text throws OverflowException, and none of
            // these are caught here.
            return decimal.Parse(value);
        }

        /// <summary>
        /// 文字列の表す10 進数の値と等価な int数値に変換します
        /// </summary>
        public static int StringToInt(string value)
        {
            // Same exceptions as StringToDecimal; text such as "12.5" is not a valid int and
            // throws FormatException.
            return int.Parse(value);
        }

        /// <summary>
        /// 文字列の表す10 進数の値と等価な long数値に変換します
        /// </summary>
        public static long StringToLong(string value)
        {
            return long.Parse(value);
        }

        /// <summary>
        /// OBJECT型を int型に変換
        /// エラー時には「-1」を返却します
        /// </summary>
        public static int ObjectToInt(object value)
        {
            int iRtn = -1;
            // DBNull and null both map to 0, so an empty database column reads as zero rather than
            // as the -1 failure value.
            if (value == System.DBNull.Value)
            {
                return 0;
            }
            else
            {
                if (value == null)
                {
                    return 0;
                }
                else
                {
                    // Parsing goes through ToString, so a boxed long 42 gives 42. A boxed double
                    // 12.5, text "abc" or a value beyond int range all fail and give -1.
                    if (int.TryParse(value.ToString(), out iRtn))
                    {
                        return int.Parse(value.ToString());
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
        }

        /// <summary>
        /// OBJECT型を decimal型に変換
        /// エラー時には「-1」を返却します
        /// </summary>
        public static decimal ObjectToDecimal(object value)
        {
            decimal mRtn = -1;
            if (value == System.DBNull.Value)
            {
                return 0;
            }
            else
            {
                if (value == null)
                {
                    return 0;
                }
                else
                {
                    // Same rules as ObjectToInt: "12.50" gives 12.50m, and text that is not a
                    // number gives -1.
                    if (decimal.TryParse(value.ToString(), out mRtn))
                    {
                        return decimal.Parse(value.ToString());
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
        }

        #endregion

        #region CommonProc

        /// <summary>
        /// メッセージボックス表示（拡張）
        /// </summary>
        /// <param name="msgstrid">メッセージ識別子</param>
        /// <param name="mode">メッセージ表示形式</param>
        /// <returns>メッセージボックスの復帰値</returns>
        public static DialogResult MessageBoxShow(string msgstrid, msgmode mode)
        {
            //標準のメッセージボックスのデフォルトは常に一番目となる
            return MessageBoxShow(msgstrid, mode, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// メッセージボックス表示（拡張）
        /// </summary>
        /// <param name="msgstrid">メッセージ識別子</param>
        /// <param name="mode">メッセージ表示形式</param>
        /// <param name="defbtn">既定のボタン</param>
        /// <returns>メッセージボックスの復帰値</returns>
        public static DialogResult MessageBoxShow(string msgstrid, msgmode mode, MessageBoxDefaultButton defbtn)
        {
            MessageBoxButtons buttonpattern = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.None;
            // A mode value outside the enum matches no case and keeps the OK button with no icon.
            switch (mode)
            {
                case msgmode.INFORMATION:
                    buttonpattern = MessageBoxButtons.OK;
                    icon = MessageBoxIcon.Information;
                    break;
                case msgmode.EXCLAMATION:
                    buttonpattern = MessageBoxButtons.OK;
                    icon = MessageBoxIcon.Exclamation;
                    break;
                case msgmode.QUESTION:
                    // Only QUESTION offers Yes and No, so only this mode can return
                    // DialogResult.Yes or No; the other modes show a single OK button.
                    buttonpattern = MessageBoxButtons.YesNo;
                    icon = MessageBoxIcon.Question;
                    break;
                case msgmode.ERROR:
                    buttonpattern = MessageBoxButtons.OK;
                    icon = MessageBoxIcon.Hand;
                    break;
            }

            // Tabs are replaced first, so StringMultiLineFixed measures and pads the widened text.
            msgstrid = msgstrid.Replace("\t", "　　　　");
            msgstrid = StringMultiLineFixed(msgstrid);

            return MessageBox.Show(msgstrid, GmdLib.APPLICATION_NAME, buttonpattern, icon, defbtn);
        }

        /// <summary>
        /// 文字列の日付を yyyyMMddの年月日から yyyy/MM/ddの文字列に変換
        /// </summary>
        public static string StrYmdToSlashStr(string yyyyMMdd)
        {
            string sRtn = "";

            // Whitespace-only input returns an empty string. Null throws NullReferenceException,
            // and a non-empty value shorter than 6 characters throws ArgumentOutOfRangeException
            // from Substring.
            if (yyyyMMdd.Trim().Length == 0)
            {
                return sRtn;
            }

            sRtn = yyyyMMdd.Substring(0, 4);//yyyy
            sRtn = sRtn + "/";
            sRtn = sRtn + yyyyMMdd.Substring(4, 2);//MM

            // Only an exact length of 8 adds the day: "12345678" gives "1234/56/78" and "123456"
            // gives "1234/56". A 7-character value drops its last character.
            if (yyyyMMdd.Length == 8)
            {
                sRtn = sRtn + "/";
                sRtn = sRtn + yyyyMMdd.Substring(6, 2);//dd
            }

            return sRtn;
        }

        /// <summary>
        /// 複数行文字列を整形（全角スペースの右パディング処理込み）
        /// </summary>
        public static string StringMultiLineFixed(string value)
        {
            //各行の最大長を取得
            int maxlen = 0;
            // Splitting on '\n' alone leaves any '\r' from "\r\n" at the end of its line, where it
            // counts toward the length. Empty input yields one empty line and comes back as "".
            string[] lines = value.Split(char.Parse("\n"));
            for (int j = 0; j < lines.Length; j++)
            {
                if (maxlen < lines[j].Length)
                {
                    maxlen = lines[j].Length;
                }
            }
            //全行を整形
            for (int j = 0; j < lines.Length; j++)
            {
                // Lengths are UTF-16 character counts, and each line is padded with full-width
                // spaces up to the longest one. For lines "abc" and "a", the second becomes "a"
                // followed by two full-width spaces.
                lines[j] = lines[j].PadRight(maxlen, char.Parse("　"));
            }

            //行を結合
            return string.Join("\n", lines);
        }

        /// <summary>
        /// 禁止文字を置換（SQL文生成用）
        /// 
        /// </summary>
        public static string ChangeProhibitionStr(string target)
        {
            string sChkStr = "";
            string sRetStr = target;

            //置換対象文字列(エスケープ対象記号たち）
            string[] keyword = { "[", "]",      //エスケープ文字本体
							     "\n",          //改行コード
								 "\t",          //タブ
								 "\r",          //復帰コード
								 "~",           //チルダ
								 "(", ")","#",  //シャープ
                                 @"\","/",      //パス
                                 "=", ">", "<", "+", "-", "*", "%", "&", "|", "^",   //演算子
								 "'", "\""      //クオート
								};

            // Empty input is returned unchanged; a null target throws NullReferenceException when
            // Length is read.
            if (target.Length == 0)
            {
                return sRetStr;
            }

            //1度、人間には不可能な文字に変換(文字置換対象文字と、エスケープ処理対象文字の重複対策）
            for (int i = 0; i < keyword.Length; i++)
            {
                // The first pass replaces the i-th keyword with a three-digit token, such as
                // "!000" for "[" or "!017" for "%". All keywords are tokenised before any brackets
                // are added, so the "[" and "]" inserted later are never escaped themselves.
                sChkStr = "!" + i.ToString("000");
                sRetStr = sRetStr.Replace(keyword[i], sChkStr);
            }

            //別の人間には不可能な文字をエスケープする
            for (int i = 0; i < keyword.Length; i++)
            {
                sChkStr = "!" + i.ToString("000");
                // The second pass turns each token into its keyword wrapped in brackets, so "50%"
                // ends as "50[%]" and "[" ends as "[[]".
                sRetStr = sRetStr.Replace(sChkStr, "[" + keyword[i].ToString() + "]");
            }

            //.NETによる自動エスケープ処理は行わない（上記実装で対象文字を全エスケープ出来るため）
            // ' の自動エスケープ処理（SQL文生成）
            // (SQLにて、' は文字の区切り文字として使用されているため、同一文字列の入力を許可するには
            //　本来入力された内容に、個別に入力を対象とする文字列に個別対応する必要がある)
            sRetStr = sRetStr.Replace("'", "''");

            // The quote was bracketed by the passes above and is then doubled, so "a'b" comes back
            // as "a['']b".
            return sRetStr;
        }

        /// <summary>
        /// DataGridViewの指定行を取得。なければ表示されている最初の行を取得
        /// </summary>
        /// <param name="value"></param>
        public static int GetSelectRow(object value, DataGridView target, int keycol)
        {
            int irowindx = -1;
            int workrowindx = -1;

            // Rows are scanned in index order, and the first match ends the loop. object.Equals
            // also compares the boxed types, so an int key never equals a long cell value.
            for (int i = 0; i < target.RowCount; i++)
            {
                if (object.Equals(target[keycol, i].Value, value))
                {
                    irowindx = i;
                    break;
                }

                // Until a match is found, the first visible row is remembered as the fallback. A
                // matching row is returned even when it is hidden.
                if (workrowindx < 0)
                {
                    if (target.Rows[i].Visible == true)
                    {
                        workrowindx = i;
                    }
                }

            }

            if (irowindx < 0)
            {
                // With no match, the result is the first visible row, or -1 when the grid has no
                // rows or none are visible.
                irowindx = workrowindx;
            }

            return irowindx;
        }

        /// <summary> 
        /// ディレクトリのコピー 
        /// </summary> 
        /// <param name="sourceDirName">コピー対象ディレクトリ</param> 
        /// <param name="destDirName">コピー先ディレクトリ</param> 
        public static void CopyDirectory(string sourceDirName, string destDirName)
        {
            // Attributes are copied from the source only when the target folder is newly created;
            // an existing target keeps its own attributes.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
                File.SetAttributes(destDirName, File.GetAttributes(sourceDirName));
            }

            // A trailing separator is ensured here, so file and folder names can be appended by
            // plain concatenation below.
            if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
                destDirName = destDirName + Path.DirectorySeparatorChar;

            string[] files = Directory.GetFiles(sourceDirName);
            foreach (string file in files)
            {
                // Files at this level are copied first, overwriting any same-named files in the
                // target.
                File.Copy(file, destDirName + Path.GetFileName(file), true);
            }

            string[] dirs = Directory.GetDirectories(sourceDirName);
            foreach (string dir in dirs)
            {
                // Each subfolder is then copied recursively under the same name, so the whole tree
                // is reproduced.
                CopyDirectory(dir, destDirName + Path.GetFileName(dir));
            }
        }

        #endregion
    }
}

/*
 * Reads the funding item master from the MST system folder once per instance, keeps it in _bunrui,
 * and answers lookups on it. It also builds and splits item codes made of a one-digit
 * deposit/withdrawal kind, a one-digit recurring/financial kind and the remaining category code.
 * For example GetCode(1, 0, "05") gives "1005", which the three getters split back into "1", "0"
 * and "05". GetBunruiList hands out a copy, while the lookups search the kept table directly.
 */
using System.Data;
using SelroVo.Ixnelia.DFCtrl.IOTable;

namespace SelroVo.Ixnelia.DFCtrl
{
    /// <summary>
    /// 資金繰り項目（MSTフォルダの資金繰り項目マスタ）。
    /// 資金繰り項目コードは 入出金区分(1桁)＋経常・財務区分(1桁)＋分類コード(2桁)。
    /// </summary>
    public class ShikinBunrui
    {
        #region 定数

        private const string FILE_NAME = "BUNRUI_MST.xml";

        #endregion

        #region 内部変数

        // 資金繰り項目マスタ（最初に使う時に読み込む）
        private BUNRUI_MSTDataTable _bunrui = null;

        #endregion

        #region 資金繰り項目マスタ

        /// <summary>
        /// 資金繰り項目マスタを取得する
        /// </summary>
        public BUNRUI_MSTDataTable GetBunruiList()
        {
            return (BUNRUI_MSTDataTable)GetMaster().Copy();
        }

        /// <summary>
        /// 入出金区分の初期値の資金繰り項目（その区分の最初の経常の項目。区分なしは空白）
        /// </summary>
        /// <param name="nyushuKbn">入出金区分</param>
        /// <param name="code">資金繰り項目コード</param>
        /// <param name="windowName">画面表示名</param>
        public void GetDefaultData(int nyushuKbn, out string code, out string windowName)
        {
            code = "";
            windowName = "";

            // Both columns are compared as text, e.g. nyushuKbn 1 gives NyushuType='1' AND
            // KeijoZaimuKbn='0'. Sorting by BunruiCode makes rows[0] the lowest category code, and
            // with no match both outputs stay empty.
            DataRow[] rows = GetMaster().Select("NyushuType='" + nyushuKbn.ToString() + "' AND KeijoZaimuKbn='0'",
                                                "BunruiCode");
            if (rows.Length > 0)
            {
                code = GetCode(nyushuKbn, 0, rows[0]["BunruiCode"].ToString());
                windowName = rows[0]["WindowName"].ToString();
            }
        }

        /// <summary>
        /// 資金繰り項目の画面表示名（該当なしは空白）
        /// </summary>
        /// <param name="code">資金繰り項目コード</param>
        public string GetWindowName(string code)
        {
            // Linear scan that rebuilds each row's code as text and returns the first match; a
            // code matching no row gives an empty string.
            foreach (DataRow row in GetMaster().Rows)
            {
                if (GetCode(row) == code)
                {
                    return row["WindowName"].ToString();
                }
            }
            return "";
        }

        #endregion

        #region 資金繰り項目コード

        /// <summary>
        /// 資金繰り項目コードを作成する
        /// </summary>
        /// <param name="nyushuType">入出金区分（9:区分なし）</param>
        /// <param name="keijoZaimuKbn">経常・財務区分</param>
        /// <param name="bunruiCode">分類コード（**:見出し）</param>
        public string GetCode(int nyushuType, int keijoZaimuKbn, string bunruiCode)
        {
            // The ints are written without padding, so each must be a single digit 0 to 9 for the
            // fixed positions read back by Part to line up.
            return nyushuType.ToString() + keijoZaimuKbn.ToString() + bunruiCode;
        }

        /// <summary>
        /// 入出金区分（コードが空白なら空白）
        /// </summary>
        public string GetNyushuType(string code)
        {
            return Part(code, 0, 1);
        }

        /// <summary>
        /// 経常・財務区分（コードが空白なら空白）
        /// </summary>
        public string GetKeijoZaimuKbn(string code)
        {
            return Part(code, 1, 1);
        }

        /// <summary>
        /// 分類コード（コードが空白なら空白）
        /// </summary>
        public string GetBunruiCode(string code)
        {
            // Everything after the first two characters is the category code, e.g. "10**" gives
            // "**"; a code of two characters or fewer gives an empty string through Part.
            return Part(code, 2, code.Length - 2);
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// マスタを読み込む（暗号化しない出荷ファイル）
        /// </summary>
        private BUNRUI_MSTDataTable GetMaster()
        {
            if (_bunrui == null)
            {
                _bunrui = new BUNRUI_MSTDataTable();
                DataFile.ReadPlain(_bunrui, Common.GetSystemPath(Common.PATHTYPE.MST) + FILE_NAME);
            }
            return _bunrui;
        }

        /// <summary>
        /// マスタの行のコード
        /// </summary>
        private string GetCode(DataRow row)
        {
            return row["NyushuType"].ToString() + row["KeijoZaimuKbn"].ToString() + row["BunruiCode"].ToString();
        }

        /// <summary>
        /// コードの一部（前後の空白は除く）
        /// </summary>
        private static string Part(string code, int start, int length)
        {
            // The callers only ask for lengths that fit once these checks pass, so Substring stays
            // in range; Trim drops padding, e.g. GetKeijoZaimuKbn("1 05") gives "".
            if (code == null || code.Length <= start || length <= 0)
            {
                return "";
            }
            return code.Substring(start, length).Trim();
        }

        #endregion
    }
}

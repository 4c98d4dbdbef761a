/*
 * Resolves the application's folders: the executable's own folder, or a named folder (MST, Data,
 * BaseData, Log) placed beside it under the same parent and created on demand. GetSystemPath reads
 * the shared static ProgramPath, which tests can point at a temporary folder. Every returned path
 * ends with the directory separator, so callers such as DataFile.GetPath can append a file name
 * directly. SetEncrypt is a process-wide switch that DataFile checks on every read and write.
 */
using System;
using System.IO;

namespace SelroVo.Ixnelia.DFCtrl
{
    /// <summary>
    /// データ層共通処理（システムフォルダ、暗号化の切替）
    /// </summary>
    public static class Common
    {
        #region 列挙型

        /// <summary>
        /// システムフォルダ種別
        /// </summary>
        public enum PATHTYPE
        {
            MST,        // マスタ（帳票テンプレート、資金繰り項目マスタ）
            DATA,       // データ（デモ版ファイルもここに置く）
            BaseData,   // バックアップ、初回起動ファイル
            Data,       // データ（DATAと同じフォルダ）
            Log,        // ログ
            Program     // 実行ファイルのフォルダ
        }

        #endregion

        #region 内部変数

        /// <summary>
        /// 実行ファイルのフォルダ。他のフォルダはこのフォルダと同じ階層に置く。
        /// プログラムは変更しない（テストが一時フォルダを指定する）。
        /// </summary>
        internal static string ProgramPath = AppDomain.CurrentDomain.BaseDirectory;

        #endregion

        #region プロパティ

        /// <summary>
        /// データファイルを暗号化して保存するか（読込も同じ設定で行う）
        /// </summary>
        public static bool SetEncrypt { internal get; set; }

        #endregion

        #region システムフォルダ取得

        /// <summary>
        /// システムフォルダを取得する（末尾は区切り文字。フォルダが無ければ作成する）
        /// </summary>
        /// <param name="type">フォルダ種別</param>
        /// <returns>フォルダのパス</returns>
        public static string GetSystemPath(PATHTYPE type)
        {
            string program = ProgramPath;
            // Adding a trailing separator makes the Program result and the later trim behave the
            // same whether or not ProgramPath already ends in one.
            if (!program.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                program += Path.DirectorySeparatorChar;
            }

            // The Program folder is returned as is and is never created.
            if (type == PATHTYPE.Program)
            {
                return program;
            }

            string name = "";
            switch (type)
            {
                case PATHTYPE.MST:
                    name = "MST";
                    break;
                case PATHTYPE.DATA:
                case PATHTYPE.Data:
                    name = "Data";
                    break;
                case PATHTYPE.BaseData:
                    name = "BaseData";
                    break;
                case PATHTYPE.Log:
                    name = "Log";
                    break;
            }

            // 実行ファイルのフォルダと同じ階層のフォルダ
            string parent = Path.GetDirectoryName(program.TrimEnd(Path.DirectorySeparatorChar));
            // For example, ProgramPath C:\App\bin\ trims to C:\App\bin, whose parent C:\App gives
            // C:\App\Data for the Data type.
            string path = Path.Combine(parent, name);
            // CreateDirectory does nothing when the folder already exists, so each call can make
            // sure the folder is there without checking first.
            Directory.CreateDirectory(path);

            return path + Path.DirectorySeparatorChar;
        }

        #endregion
    }
}

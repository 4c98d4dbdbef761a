/*
 * Keeps name/value string pairs in per-name files. Read builds a fresh two-column table with Name
 * as primary key and loads the file into it; GetValue looks one name up; SetValue adds or changes
 * that row and writes the whole table back. Nothing is cached, so every call reads the file again
 * and each set costs a full read and write.
 */
using System.Data;

namespace SelroVo.Ixnelia.DFCtrl
{
    /// <summary>
    /// 項目名と値の組を保存するファイル（システム情報、使用者情報、自動採番）
    /// </summary>
    internal static class SettingFile
    {
        #region 読込・書込

        /// <summary>
        /// 値を取得する（未登録は空白）
        /// </summary>
        /// <param name="name">ファイル名</param>
        /// <param name="key">項目名</param>
        internal static string GetValue(string name, string key)
        {
            DataTable table = Read(name);
            // Find works only because Read set Name as the primary key.
            DataRow row = table.Rows.Find(key);

            if (row == null)
            {
                return "";
            }
            return (string)row["Value"];
        }

        /// <summary>
        /// 値を登録し、すぐに保存する
        /// </summary>
        /// <param name="name">ファイル名</param>
        /// <param name="key">項目名</param>
        /// <param name="value">値</param>
        internal static void SetValue(string name, string key, string value)
        {
            DataTable table = Read(name);
            DataRow row = table.Rows.Find(key);

            if (row == null)
            {
                row = table.NewRow();
                row["Name"] = key;
                table.Rows.Add(row);
            }
            // A null value is stored as an empty string, which GetValue then returns, the same as
            // for a name never stored.
            row["Value"] = (value == null) ? "" : value;

            DataFile.Write(table, DataFile.GetPath(name));
        }

        #endregion

        #region テーブル作成

        /// <summary>
        /// ファイルを読み込む
        /// </summary>
        private static DataTable Read(string name)
        {
            DataTable table = new DataTable(name);
            DataColumn key = DataFile.AddColumn(table, "Name", typeof(string), "");
            DataFile.AddColumn(table, "Value", typeof(string), "");
            table.PrimaryKey = new DataColumn[] { key };

            DataFile.Read(table, DataFile.GetPath(name));
            return table;
        }

        #endregion
    }
}

/*
 * Keeps lists of frequently used text, one file per list name, and adds, renames or removes
 * entries matched by their display text. Each call loads the whole file with GetList, changes the
 * table and writes all of it back.
 */
using SelroVo.Ixnelia.DFCtrl.IOTable;

namespace SelroVo.Ixnelia.DFCtrl
{
    /// <summary>
    /// よく使う一覧のファイル（取引先、内容）。表示データで行を探す。
    /// </summary>
    internal static class FavoFile
    {
        /// <summary>
        /// 一覧を取得する（保存データの複写）
        /// </summary>
        internal static FAVO_MSTDataTable GetList(string name)
        {
            FAVO_MSTDataTable table = new FAVO_MSTDataTable();
            DataFile.Read(table, DataFile.GetPath(name));
            return table;
        }

        /// <summary>
        /// 追加する
        /// </summary>
        /// <param name="name">ファイル名</param>
        /// <param name="id">登録日時（yyyyMMddHHmmss）</param>
        /// <param name="text">表示データ</param>
        internal static void Add(string name, string id, string text)
        {
            FAVO_MSTDataTable table = GetList(name);

            FAVO_MSTRow row = table.NewFAVO_MSTRow();
            // FAVO_MSTRow has no typed properties, so columns are set by name; the YOBI columns
            // keep their empty defaults.
            row["AddDate"] = id;
            row["DispData"] = text;
            // There is no duplicate check: adding the same text twice gives two rows.
            table.Rows.Add(row);

            DataFile.Write(table, DataFile.GetPath(name));
        }

        /// <summary>
        /// 表示データを変更する
        /// </summary>
        /// <param name="name">ファイル名</param>
        /// <param name="key">変更前の表示データ</param>
        /// <param name="text">変更後の表示データ</param>
        internal static void Update(string name, string key, string text)
        {
            FAVO_MSTDataTable table = GetList(name);

            foreach (FAVO_MSTRow row in table)
            {
                // Every row with matching text is changed, not only the first; when nothing
                // matches, the unchanged table is still written.
                if ((string)row["DispData"] == key)
                {
                    row["DispData"] = text;
                }
            }

            DataFile.Write(table, DataFile.GetPath(name));
        }

        /// <summary>
        /// 削除する
        /// </summary>
        /// <param name="name">ファイル名</param>
        /// <param name="key">表示データ</param>
        internal static void Remove(string name, string key)
        {
            FAVO_MSTDataTable table = GetList(name);

            // Select returns a separate array of rows, so deleting inside the loop does not alter
            // the collection being enumerated, and all matching rows are removed.
            foreach (FAVO_MSTRow row in table.Select())
            {
                if ((string)row["DispData"] == key)
                {
                    row.Delete();
                }
            }
            table.AcceptChanges();

            DataFile.Write(table, DataFile.GetPath(name));
        }
    }
}

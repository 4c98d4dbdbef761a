/*
 * Defines the typed table for lists of frequently used text: a display text, a timestamp and five
 * spare string columns, all defaulting to an empty string.
 */
using System;
using System.Data;

namespace SelroVo.Ixnelia.DFCtrl.IOTable
{
    /// <summary>
    /// よく使う一覧テーブル（取引先・内容）
    /// </summary>
    public class FAVO_MSTDataTable : TypedTable<FAVO_MSTRow>
    {
        /// <summary>
        /// 初期化（全列に既定値を持たせる）
        /// </summary>
        public FAVO_MSTDataTable()
        {
            this.TableName = "FAVO_MST";
            // FavoFile matches, renames and deletes rows by this text, so it serves as the key.
            DataFile.AddColumn(this, "DispData", typeof(string), "");     // 表示データ
            DataFile.AddColumn(this, "AddDate", typeof(string), "");     // 登録日時（yyyyMMddHHmmss）
            // FavoFile.Add sets only DispData and AddDate, which leaves these at the empty
            // default.
            DataFile.AddColumn(this, "YOBI_1", typeof(string), "");     // 予備1
            DataFile.AddColumn(this, "YOBI_2", typeof(string), "");     // 予備2
            DataFile.AddColumn(this, "YOBI_3", typeof(string), "");     // 予備3
            DataFile.AddColumn(this, "YOBI_4", typeof(string), "");     // 予備4
            DataFile.AddColumn(this, "YOBI_5", typeof(string), "");     // 予備5
        }

        /// <summary>
        /// 新しい行の作成
        /// </summary>
        public FAVO_MSTRow NewFAVO_MSTRow()
        {
            // The cast holds because NewRowFromBuilder returns a FAVO_MSTRow.
            return (FAVO_MSTRow)this.NewRow();
        }

        protected override DataTable CreateInstance()
        {
            return new FAVO_MSTDataTable();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new FAVO_MSTRow(builder);
        }
    }

    /// <summary>
    /// よく使う一覧テーブル（取引先・内容）の行
    /// </summary>
    public class FAVO_MSTRow : DataRow
    {
        /// <summary>
        /// The row has no typed properties; callers index its columns by name.
        /// </summary>
        internal FAVO_MSTRow(DataRowBuilder builder)
            : base(builder)
        {
        }
    }
}

/*
 * Defines the table of cash-flow items, with six string columns that each default to an empty
 * string. Its rows have no typed properties and are read by column name.
 */
using System;
using System.Data;

namespace SelroVo.Ixnelia.DFCtrl.IOTable
{
    /// <summary>
    /// 資金繰り項目マスタテーブル
    /// </summary>
    public class BUNRUI_MSTDataTable : TypedTable<BUNRUI_MSTRow>
    {
        /// <summary>
        /// 初期化（全列に既定値を持たせる）
        /// </summary>
        public BUNRUI_MSTDataTable()
        {
            // The table name becomes the XML element name that WriteXml emits and that ReadXml
            // matches.
            this.TableName = "BUNRUI_MST";
            DataFile.AddColumn(this, "NyushuType", typeof(string), "");     // 入出金区分（0:入金 1:出金）
            DataFile.AddColumn(this, "KeijoZaimuKbn", typeof(string), "");     // 経常・財務区分（0:経常 1:財務）
            DataFile.AddColumn(this, "BunruiCode", typeof(string), "");     // 分類コード
            DataFile.AddColumn(this, "WindowName", typeof(string), "");     // 画面表示名
            DataFile.AddColumn(this, "Comment", typeof(string), "");     // 説明
            DataFile.AddColumn(this, "ReportName", typeof(string), "");     // 帳票表示名
        }

        /// <summary>
        /// Used by Clone and Copy so that the copy is created as this typed table.
        /// </summary>
        protected override DataTable CreateInstance()
        {
            return new BUNRUI_MSTDataTable();
        }

        /// <summary>
        /// Makes NewRow, and rows read from XML, come back as BUNRUI_MSTRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new BUNRUI_MSTRow(builder);
        }
    }

    /// <summary>
    /// 資金繰り項目マスタテーブルの行
    /// </summary>
    public class BUNRUI_MSTRow : DataRow
    {
        internal BUNRUI_MSTRow(DataRowBuilder builder)
            : base(builder)
        {
        }
    }
}

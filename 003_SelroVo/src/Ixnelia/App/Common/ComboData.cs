/*
 * Defines a DataSet named ComboData and a typed ComboList table with three columns: an int
 * ComboType, a string Code and a string DispText. The table overrides the DataTable factory
 * methods, so its rows and copies keep the typed classes. The DataSet constructor does not add the
 * table; whoever fills the set must do that.
 */
using System;
using System.Data;
using SelroVo.Ixnelia.DFCtrl;

namespace SelroVo.Ixnelia.CodeMasterCtrl
{
    /// <summary>
    /// コンボボックスのデータ（実行ファイルと同じフォルダの ComboData.xml）
    /// </summary>
    public class ComboData : DataSet
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public ComboData()
        {
            // When the set is written as XML, DataSetName becomes the root element name.
            this.DataSetName = "ComboData";
        }

        /// <summary>
        /// コンボボックスのデータテーブル
        /// </summary>
        public class ComboListDataTable : TypedTable<ComboListRow>
        {
            /// <summary>
            /// 初期化
            /// </summary>
            public ComboListDataTable()
            {
                this.TableName = "ComboList";
                this.Columns.Add("ComboType", typeof(int));     // コンボボックスキーマスタ種別（ComboCtrl.ComboType）
                this.Columns.Add("Code", typeof(string));       // コード
                this.Columns.Add("DispText", typeof(string));   // 表示文字
            }

            /// <summary>
            /// DataTable.Clone and Copy call CreateInstance, so this makes copies come back as
            /// ComboListDataTable rather than a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new ComboListDataTable();
            }

            /// <summary>
            /// NewRow goes through this factory, so every row created by the table is a
            /// ComboListRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ComboListRow(builder);
            }
        }

        /// <summary>
        /// コンボボックスのデータの行
        /// </summary>
        public class ComboListRow : DataRow
        {
            internal ComboListRow(DataRowBuilder builder)
                : base(builder)
            {
            }
        }
    }
}

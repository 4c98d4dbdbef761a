/*
 * A DataSet named CashFlowDataSet with two typed tables: SumRec, one row per summary category with
 * a display name and a maximum row count, and ReportData, entry lines tagged with a category ID.
 * Each table overrides the DataTable factory methods, so new rows and copies have the typed
 * classes. The typed properties read columns by name and cast the value, so reading a column that
 * still holds DBNull throws InvalidCastException.
 */
using System;
using System.Data;
using SelroVo.Ixnelia.DFCtrl;

namespace SelroVo.Ixnelia.App.Report
{
    /// <summary>
    /// 入出金シミュレーション表のレポートデータ（表は帳票ごとに名前を付けて追加する）
    /// </summary>
    public class CashFlowDataSet : DataSet
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CashFlowDataSet()
        {
            // When the set is written as XML, DataSetName becomes the root element name.
            this.DataSetName = "CashFlowDataSet";
        }

        /// <summary>
        /// 集計区分
        /// </summary>
        public class SumRecDataTable : TypedTable<SumRecRow>
        {
            /// <summary>
            /// 初期化
            /// </summary>
            public SumRecDataTable()
            {
                this.TableName = "SumRec";
                this.Columns.Add("RptID", typeof(int));              // 集計区分ID
                this.Columns.Add("DispName", typeof(string));        // 表示名
                // Only MaxRow has a default, so a new SumRec row reads 0 for MaxRow, while RptID
                // or DispName throw until they are set.
                this.Columns.Add("MaxRow", typeof(int)).DefaultValue = 0;    // 最大行数
            }

            /// <summary>
            /// 新しい行の作成
            /// </summary>
            public SumRecRow NewSumRecRow()
            {
                // The cast succeeds because NewRowFromBuilder below creates SumRecRow instances.
                return (SumRecRow)this.NewRow();
            }

            /// <summary>
            /// 行の追加
            /// </summary>
            public void AddSumRecRow(SumRecRow row)
            {
                // Adding a row created by a different table, or one already added, throws the
                // usual DataTable ArgumentException.
                this.Rows.Add(row);
            }

            /// <summary>
            /// Clone and Copy create their result through CreateInstance, so copies stay typed.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new SumRecDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SumRecRow(builder);
            }
        }

        /// <summary>
        /// 集計区分の行
        /// </summary>
        public class SumRecRow : DataRow
        {
            /// <summary>
            /// The constructor is internal, so rows are made through the table's NewRow rather than
            /// directly.
            /// </summary>
            internal SumRecRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary> 集計区分ID </summary>
            public int RptID
            {
                // The unboxing cast needs the stored value to be an int, not DBNull.
                get { return (int)this["RptID"]; }
                set { this["RptID"] = value; }
            }

            /// <summary> 表示名 </summary>
            public string DispName
            {
                get { return (string)this["DispName"]; }
                set { this["DispName"] = value; }
            }

            /// <summary> 最大行数 </summary>
            public int MaxRow
            {
                // An unset MaxRow reads as 0 because of the column default.
                get { return (int)this["MaxRow"]; }
                set { this["MaxRow"] = value; }
            }
        }

        /// <summary>
        /// 入出金情報
        /// </summary>
        public class ReportDataDataTable : TypedTable<ReportDataRow>
        {
            /// <summary>
            /// 初期化
            /// </summary>
            public ReportDataDataTable()
            {
                this.TableName = "ReportData";
                // RptID has the same name and type as SumRec.RptID, but no DataRelation joins the
                // two tables here.
                this.Columns.Add("RptID", typeof(int));              // 集計区分ID
                this.Columns.Add("Nyushu", typeof(int));             // 入出金区分
                this.Columns.Add("SortKey", typeof(int));            // 並び順
                this.Columns.Add("Torihiki", typeof(string));        // 取引先
                this.Columns.Add("Naiyo", typeof(string));           // 内容
                // Amounts are decimal, so the properties below hold them without floating-point
                // rounding.
                this.Columns.Add("Kingaku", typeof(decimal));        // 金額
                // No column in this table has a default, so each must be assigned before its
                // property is read.
                this.Columns.Add("CheckFlg", typeof(bool));          // 金額確認済み
            }

            /// <summary>
            /// 新しい行の作成
            /// </summary>
            public ReportDataRow NewReportDataRow()
            {
                // The cast depends on NewRowFromBuilder returning ReportDataRow.
                return (ReportDataRow)this.NewRow();
            }

            /// <summary>
            /// 行の追加
            /// </summary>
            public void AddReportDataRow(ReportDataRow row)
            {
                // Like AddSumRecRow, this accepts only a detached row created by this table.
                this.Rows.Add(row);
            }

            protected override DataTable CreateInstance()
            {
                return new ReportDataDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReportDataRow(builder);
            }
        }

        /// <summary>
        /// 入出金情報の行
        /// </summary>
        public class ReportDataRow : DataRow
        {
            /// <summary>
            /// Only code in this assembly can construct the row; other code gets rows from
            /// NewReportDataRow.
            /// </summary>
            internal ReportDataRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary> 集計区分ID </summary>
            public int RptID
            {
                get { return (int)this["RptID"]; }
                set { this["RptID"] = value; }
            }

            /// <summary> 入出金区分 </summary>
            public int Nyushu
            {
                get { return (int)this["Nyushu"]; }
                set { this["Nyushu"] = value; }
            }

            /// <summary> 並び順 </summary>
            public int SortKey
            {
                get { return (int)this["SortKey"]; }
                set { this["SortKey"] = value; }
            }

            /// <summary> 取引先 </summary>
            public string Torihiki
            {
                get { return (string)this["Torihiki"]; }
                set { this["Torihiki"] = value; }
            }

            /// <summary> 内容 </summary>
            public string Naiyo
            {
                get { return (string)this["Naiyo"]; }
                set { this["Naiyo"] = value; }
            }

            /// <summary> 金額 </summary>
            public decimal Kingaku
            {
                // Reading an unset amount throws instead of returning 0.
                get { return (decimal)this["Kingaku"]; }
                set { this["Kingaku"] = value; }
            }

            /// <summary> 金額確認済み </summary>
            public bool CheckFlg
            {
                // An unset flag throws on read rather than returning false.
                get { return (bool)this["CheckFlg"]; }
                set { this["CheckFlg"] = value; }
            }
        }
    }
}

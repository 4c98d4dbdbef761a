/*
 * Defines a typed DataSet for the cash-flow report with three tables. FieldsData lists the items
 * to print with a display name, an item code and a sort order. ReportData holds one amount per
 * item code and is keyed by BunruiCode, so an amount can be looked up with FindByBunruiCode.
 * SumData carries the month total and the opening and closing balances. Each table overrides
 * NewRowFromBuilder so that its New...Row helper can cast the new row to the table's row class.
 */
using System;
using System.Data;
using SelroVo.Ixnelia.DFCtrl;

namespace SelroVo.Ixnelia.App.Report
{
    /// <summary>
    /// 資金繰り表のレポートデータ（表は帳票ごとに名前を付けて追加する）
    /// </summary>
    public class rpt0060Ds : DataSet
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public rpt0060Ds()
        {
            // DataSetName is the name the DataSet uses when it is serialized.
            this.DataSetName = "rpt0060Ds";
        }

        /// <summary>
        /// 帳票の項目
        /// </summary>
        public class FieldsDataDataTable : TypedTable<FieldsDataRow>
        {
            /// <summary>
            /// 初期化
            /// </summary>
            public FieldsDataDataTable()
            {
                this.TableName = "FieldsData";
                // No defaults are set, so each column is DBNull until assigned, and the typed
                // getters throw InvalidCastException on an unset column.
                this.Columns.Add("DispName", typeof(string));        // 表示名
                this.Columns.Add("BunruiCode", typeof(string));      // 資金繰り項目コード
                this.Columns.Add("SortKey", typeof(int));            // 並び順
            }

            /// <summary>
            /// 新しい行の作成
            /// </summary>
            public FieldsDataRow NewFieldsDataRow()
            {
                // The cast works because NewRow builds the row through NewRowFromBuilder; the row
                // is detached until AddFieldsDataRow adds it.
                return (FieldsDataRow)this.NewRow();
            }

            /// <summary>
            /// 行の追加
            /// </summary>
            public void AddFieldsDataRow(FieldsDataRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Clone and Copy call CreateInstance, so copies stay FieldsDataDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new FieldsDataDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FieldsDataRow(builder);
            }
        }

        /// <summary>
        /// 帳票の項目の行
        /// </summary>
        public class FieldsDataRow : DataRow
        {
            /// <summary>
            /// The constructor is internal, so rows come only from the table's builder.
            /// </summary>
            internal FieldsDataRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary> 表示名 </summary>
            public string DispName
            {
                get { return (string)this["DispName"]; }
                set { this["DispName"] = value; }
            }

            /// <summary> 資金繰り項目コード </summary>
            public string BunruiCode
            {
                get { return (string)this["BunruiCode"]; }
                set { this["BunruiCode"] = value; }
            }

            /// <summary> 並び順 </summary>
            public int SortKey
            {
                get { return (int)this["SortKey"]; }
                set { this["SortKey"] = value; }
            }
        }

        /// <summary>
        /// 資金繰り項目ごとの金額
        /// </summary>
        public class ReportDataDataTable : TypedTable<ReportDataRow>
        {
            /// <summary>
            /// 初期化
            /// </summary>
            public ReportDataDataTable()
            {
                this.TableName = "ReportData";
                // As the primary key, BunruiCode must be unique and non-null. Adding a second row
                // with the same code throws ConstraintException, and adding a row without a code
                // throws NoNullAllowedException.
                this.Columns.Add("BunruiCode", typeof(string));      // 資金繰り項目コード（主キー）
                // Kingaku defaults to 0, so a row that is given only a code reads back 0 instead
                // of throwing.
                this.Columns.Add("Kingaku", typeof(decimal)).DefaultValue = 0m;    // 金額
                // Setting PrimaryKey is what lets Rows.Find in FindByBunruiCode search by the code
                // value.
                this.PrimaryKey = new DataColumn[] { this.Columns["BunruiCode"] };
            }

            /// <summary>
            /// BunruiCodeで行を探す（無ければnull）
            /// </summary>
            public ReportDataRow FindByBunruiCode(string bunruiCode)
            {
                // Rows.Find searches the key column and returns null when no row matches, and
                // casting null keeps it null. For example, with rows for codes A and B,
                // FindByBunruiCode("C") returns null.
                return (ReportDataRow)this.Rows.Find(bunruiCode);
            }

            /// <summary>
            /// 新しい行の作成
            /// </summary>
            public ReportDataRow NewReportDataRow()
            {
                return (ReportDataRow)this.NewRow();
            }

            /// <summary>
            /// 行の追加
            /// </summary>
            public void AddReportDataRow(ReportDataRow row)
            {
                // The row is checked against the primary key when it is added, so a duplicate code
                // fails here.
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
        /// 資金繰り項目ごとの金額の行
        /// </summary>
        public class ReportDataRow : DataRow
        {
            internal ReportDataRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary> 資金繰り項目コード（主キー） </summary>
            public string BunruiCode
            {
                // A row already in the table always has a code because the key disallows nulls,
                // but a detached row that has no code yet throws here.
                get { return (string)this["BunruiCode"]; }
                set { this["BunruiCode"] = value; }
            }

            /// <summary> 金額 </summary>
            public decimal Kingaku
            {
                // This is never DBNull unless it is explicitly set so, because the column default
                // is 0.
                get { return (decimal)this["Kingaku"]; }
                set { this["Kingaku"] = value; }
            }
        }

        /// <summary>
        /// 月の合計
        /// </summary>
        public class SumDataDataTable : TypedTable<SumDataRow>
        {
            /// <summary>
            /// 初期化
            /// </summary>
            public SumDataDataTable()
            {
                this.TableName = "SumData";
                // None of the three totals has a default, so a new row holds DBNull in each; set
                // all three before reading any of them.
                this.Columns.Add("Goukei", typeof(decimal));         // 収支合計
                this.Columns.Add("MonStGaku", typeof(decimal));      // 月初残高
                this.Columns.Add("MonEdGaku", typeof(decimal));      // 月末残高
            }

            /// <summary>
            /// 新しい行の作成
            /// </summary>
            public SumDataRow NewSumDataRow()
            {
                return (SumDataRow)this.NewRow();
            }

            /// <summary>
            /// 行の追加
            /// </summary>
            public void AddSumDataRow(SumDataRow row)
            {
                this.Rows.Add(row);
            }

            protected override DataTable CreateInstance()
            {
                return new SumDataDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // NewSumDataRow relies on this override to get a SumDataRow back from NewRow.
                return new SumDataRow(builder);
            }
        }

        /// <summary>
        /// 月の合計の行
        /// </summary>
        public class SumDataRow : DataRow
        {
            internal SumDataRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary> 収支合計 </summary>
            public decimal Goukei
            {
                get { return (decimal)this["Goukei"]; }
                set { this["Goukei"] = value; }
            }

            /// <summary> 月初残高 </summary>
            public decimal MonStGaku
            {
                get { return (decimal)this["MonStGaku"]; }
                set { this["MonStGaku"] = value; }
            }

            /// <summary> 月末残高 </summary>
            public decimal MonEdGaku
            {
                get { return (decimal)this["MonEdGaku"]; }
                set { this["MonEdGaku"] = value; }
            }
        }
    }
}

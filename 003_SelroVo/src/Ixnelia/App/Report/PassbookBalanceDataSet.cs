/*
 * Defines a typed DataSet for the account balance list report. ReportDataDataTable builds the
 * ReportData schema of ten columns and makes NewRow return ReportDataRow, so a caller gets a row
 * from NewReportDataRow, fills its properties and passes it to AddReportDataRow. The DataSet
 * starts with no tables; a report adds them by name.
 */
using System;
using System.Data;
using SelroVo.Ixnelia.DFCtrl;

namespace SelroVo.Ixnelia.App.Report
{
    /// <summary>
    /// 口座残高一覧表のレポートデータ（表は帳票ごとに名前を付けて追加する）
    /// </summary>
    public class PassbookBalanceDataSet : DataSet
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public PassbookBalanceDataSet()
        {
            // DataSetName is the name the DataSet uses when it is serialized, for example as the
            // root element written by WriteXml.
            this.DataSetName = "PassbookBalanceDataSet";
        }

        /// <summary>
        /// 口座の入出金
        /// </summary>
        public class ReportDataDataTable : TypedTable<ReportDataRow>
        {
            /// <summary>
            /// 初期化
            /// </summary>
            public ReportDataDataTable()
            {
                // No column gets a default value, so every column of a fresh row is DBNull until
                // it is assigned, and the typed getters below throw InvalidCastException on such a
                // column.
                this.TableName = "ReportData";
                this.Columns.Add("Day", typeof(string));             // 日
                this.Columns.Add("IntDay", typeof(int));             // 日（数値）
                this.Columns.Add("Utiwake", typeof(string));         // 内訳
                // Zandaka, Nyukin and Shukin are string columns, so amounts are stored as display
                // text; only IntDay and SortKey hold numbers.
                this.Columns.Add("Zandaka", typeof(string));         // 残高
                this.Columns.Add("CheckFlg", typeof(bool));          // 金額確認済み
                this.Columns.Add("SortKey", typeof(int));            // 並び順
                this.Columns.Add("Torihikisaki", typeof(string));    // 取引先
                this.Columns.Add("Memo", typeof(string));            // メモ
                this.Columns.Add("Nyukin", typeof(string));          // 入金
                this.Columns.Add("Shukin", typeof(string));          // 出金
            }

            /// <summary>
            /// 新しい行の作成
            /// </summary>
            public ReportDataRow NewReportDataRow()
            {
                // The cast succeeds because DataTable.NewRow builds its row through
                // NewRowFromBuilder below; the row stays detached until AddReportDataRow adds it.
                return (ReportDataRow)this.NewRow();
            }

            /// <summary>
            /// 行の追加
            /// </summary>
            public void AddReportDataRow(ReportDataRow row)
            {
                // Rows.Add throws if the row already belongs to a table, so each row from
                // NewReportDataRow can be added only once.
                this.Rows.Add(row);
            }

            /// <summary>
            /// DataTable calls CreateInstance when it clones or copies itself, so copies keep this
            /// typed class.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new ReportDataDataTable();
            }

            /// <summary>
            /// Every row this table creates is a ReportDataRow, which is what lets the row casts in
            /// this file succeed.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReportDataRow(builder);
            }
        }

        /// <summary>
        /// 口座の入出金の行
        /// </summary>
        public class ReportDataRow : DataRow
        {
            /// <summary>
            /// The constructor is internal, so rows come only from the table through its builder.
            /// </summary>
            internal ReportDataRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary> 日 </summary>
            public string Day
            {
                // The getter casts the column value directly, so reading Day before it is set
                // throws; call IsDayNull first when the value may be missing.
                get { return (string)this["Day"]; }
                set { this["Day"] = value; }
            }

            /// <summary> 日（数値） </summary>
            public int IntDay
            {
                get { return (int)this["IntDay"]; }
                set { this["IntDay"] = value; }
            }

            /// <summary> 内訳 </summary>
            public string Utiwake
            {
                get { return (string)this["Utiwake"]; }
                set { this["Utiwake"] = value; }
            }

            /// <summary> 残高 </summary>
            public string Zandaka
            {
                get { return (string)this["Zandaka"]; }
                set { this["Zandaka"] = value; }
            }

            /// <summary> 金額確認済み </summary>
            public bool CheckFlg
            {
                // CheckFlg, IntDay and SortKey have no IsNull helper here, so assign them before
                // reading them back.
                get { return (bool)this["CheckFlg"]; }
                set { this["CheckFlg"] = value; }
            }

            /// <summary> 並び順 </summary>
            public int SortKey
            {
                get { return (int)this["SortKey"]; }
                set { this["SortKey"] = value; }
            }

            /// <summary> 取引先 </summary>
            public string Torihikisaki
            {
                get { return (string)this["Torihikisaki"]; }
                set { this["Torihikisaki"] = value; }
            }

            /// <summary> メモ </summary>
            public string Memo
            {
                get { return (string)this["Memo"]; }
                set { this["Memo"] = value; }
            }

            /// <summary> 入金 </summary>
            public string Nyukin
            {
                get { return (string)this["Nyukin"]; }
                set { this["Nyukin"] = value; }
            }

            /// <summary> 出金 </summary>
            public string Shukin
            {
                get { return (string)this["Shukin"]; }
                set { this["Shukin"] = value; }
            }

            /// <summary> Dayが未設定か </summary>
            public bool IsDayNull()
            {
                // IsNull reports DBNull, which is what a new row holds in each column until it is
                // assigned.
                return this.IsNull("Day");
            }

            /// <summary> Torihikisakiが未設定か </summary>
            public bool IsTorihikisakiNull()
            {
                return this.IsNull("Torihikisaki");
            }

            /// <summary> Utiwakeが未設定か </summary>
            public bool IsUtiwakeNull()
            {
                return this.IsNull("Utiwake");
            }

            /// <summary> Nyukinが未設定か </summary>
            public bool IsNyukinNull()
            {
                return this.IsNull("Nyukin");
            }

            /// <summary> Shukinが未設定か </summary>
            public bool IsShukinNull()
            {
                return this.IsNull("Shukin");
            }

            /// <summary> Zandakaが未設定か </summary>
            public bool IsZandakaNull()
            {
                return this.IsNull("Zandaka");
            }

            /// <summary> Memoが未設定か </summary>
            public bool IsMemoNull()
            {
                return this.IsNull("Memo");
            }
        }
    }
}

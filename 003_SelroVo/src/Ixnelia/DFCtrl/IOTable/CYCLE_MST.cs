/*
 * Defines the typed table and row for repeating deposits and withdrawals. The constructor builds
 * every column with a non-null default, and the overrides make the table create CYCLE_MSTRow
 * objects. Each row property reads or writes one column by name with a cast. CycleCtrl loads,
 * edits and saves this table through DataFile.
 */
using System;
using System.Data;

namespace SelroVo.Ixnelia.DFCtrl.IOTable
{
    /// <summary>
    /// くりかえす入出金テーブル
    /// </summary>
    public class CYCLE_MSTDataTable : TypedTable<CYCLE_MSTRow>
    {
        /// <summary>
        /// 初期化（全列に既定値を持たせる）
        /// </summary>
        public CYCLE_MSTDataTable()
        {
            this.TableName = "CYCLE_MST";
            // CycleCtrl.AddCycle replaces this default with a numbered ID, and UpdCycle and
            // DelCycle find rows by it.
            DataFile.AddColumn(this, "CycleID", typeof(int), 0);     // くりかえすID
            DataFile.AddColumn(this, "Day", typeof(int), 0);     // 日（99:月末）
            DataFile.AddColumn(this, "TorihikiSaki", typeof(string), "");     // 取引先
            DataFile.AddColumn(this, "Naiyo", typeof(string), "");     // 内容
            DataFile.AddColumn(this, "KozaID", typeof(int), 0);     // 口座ID
            // The decimal type keeps base-ten amounts exact.
            DataFile.AddColumn(this, "Kingaku", typeof(decimal), 0m);     // 金額
            DataFile.AddColumn(this, "Memo", typeof(string), "");     // メモ
            DataFile.AddColumn(this, "BunruiCode", typeof(string), "");     // 資金繰り項目コード
            DataFile.AddColumn(this, "NyushuKbn", typeof(string), "");     // 入出金区分（0:入金 1:出金）
            // Stored as a string while CycleCtrl.CYCLETYPE is an int enum, so SETTEI (1)
            // corresponds to the text "1" and comparisons need a conversion.
            DataFile.AddColumn(this, "CycleType", typeof(string), "");     // くりかえす種別（0:毎月）
            // There are twelve flag columns, one per month: a row with Month4 and Month10 set to
            // "1" is marked for April and October.
            DataFile.AddColumn(this, "Month1", typeof(string), "");     // 1月（1:対象）
            DataFile.AddColumn(this, "Month2", typeof(string), "");     // 2月（1:対象）
            DataFile.AddColumn(this, "Month3", typeof(string), "");     // 3月（1:対象）
            DataFile.AddColumn(this, "Month4", typeof(string), "");     // 4月（1:対象）
            DataFile.AddColumn(this, "Month5", typeof(string), "");     // 5月（1:対象）
            DataFile.AddColumn(this, "Month6", typeof(string), "");     // 6月（1:対象）
            DataFile.AddColumn(this, "Month7", typeof(string), "");     // 7月（1:対象）
            DataFile.AddColumn(this, "Month8", typeof(string), "");     // 8月（1:対象）
            DataFile.AddColumn(this, "Month9", typeof(string), "");     // 9月（1:対象）
            DataFile.AddColumn(this, "Month10", typeof(string), "");     // 10月（1:対象）
            DataFile.AddColumn(this, "Month11", typeof(string), "");     // 11月（1:対象）
            DataFile.AddColumn(this, "Month12", typeof(string), "");     // 12月（1:対象）
            // Both ends are yyyyMM text of equal length, so ordinal string comparison orders them
            // by date; for example, "202403" comes before "202410".
            DataFile.AddColumn(this, "CycleEnableFrom", typeof(string), "");     // くりかえす開始年月（yyyyMM）
            DataFile.AddColumn(this, "CycleEnableTo", typeof(string), "");     // くりかえす終了年月（yyyyMM）
        }

        /// <summary>
        /// 新しい行の作成
        /// </summary>
        public CYCLE_MSTRow NewCYCLE_MSTRow()
        {
            // The cast succeeds because NewRowFromBuilder creates a CYCLE_MSTRow. The new row
            // holds the column defaults and stays detached until it is added to Rows.
            return (CYCLE_MSTRow)this.NewRow();
        }

        /// <summary>
        /// DataTable calls this when it copies the table, for example through Clone or Copy, so the
        /// copy keeps this type.
        /// </summary>
        protected override DataTable CreateInstance()
        {
            return new CYCLE_MSTDataTable();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new CYCLE_MSTRow(builder);
        }
    }

    /// <summary>
    /// くりかえす入出金テーブルの行
    /// </summary>
    public class CYCLE_MSTRow : DataRow
    {
        /// <summary>
        /// Rows are built by the table through NewRowFromBuilder, not by callers.
        /// </summary>
        internal CYCLE_MSTRow(DataRowBuilder builder)
            : base(builder)
        {
        }

        /// <summary> くりかえすID </summary>
        public int CycleID
        {
            // This is an unboxing cast, so it throws if the column holds DBNull. The column
            // default, and CopyValues skipping DBNull, avoid that for rows built in code.
            get { return (int)this["CycleID"]; }
            // The DataTable converts the value and checks it against the column type when it is
            // assigned.
            set { this["CycleID"] = value; }
        }

        /// <summary> 日（99:月末） </summary>
        public int Day
        {
            // There is no range check here; 99 and any other int are stored as given.
            get { return (int)this["Day"]; }
            set { this["Day"] = value; }
        }

        /// <summary> 取引先 </summary>
        public string TorihikiSaki
        {
            // String getters cast directly, so a DBNull value throws instead of returning null.
            get { return (string)this["TorihikiSaki"]; }
            set { this["TorihikiSaki"] = value; }
        }

        /// <summary> 内容 </summary>
        public string Naiyo
        {
            get { return (string)this["Naiyo"]; }
            set { this["Naiyo"] = value; }
        }

        /// <summary> 口座ID </summary>
        public int KozaID
        {
            get { return (int)this["KozaID"]; }
            set { this["KozaID"] = value; }
        }

        /// <summary> 金額 </summary>
        public decimal Kingaku
        {
            // Returns the decimal stored in the column; with the 0m default, a new row reads zero.
            get { return (decimal)this["Kingaku"]; }
            set { this["Kingaku"] = value; }
        }

        /// <summary> メモ </summary>
        public string Memo
        {
            // The default is an empty string, so a row built in code never returns null here.
            get { return (string)this["Memo"]; }
            set { this["Memo"] = value; }
        }

        /// <summary> 資金繰り項目コード </summary>
        public string BunruiCode
        {
            get { return (string)this["BunruiCode"]; }
            set { this["BunruiCode"] = value; }
        }

        /// <summary> 入出金区分（0:入金 1:出金） </summary>
        public string NyushuKbn
        {
            // Compared as text, so "0" and "1" must be written as strings.
            get { return (string)this["NyushuKbn"]; }
            set { this["NyushuKbn"] = value; }
        }

        /// <summary> くりかえす種別（0:毎月） </summary>
        public string CycleType
        {
            get { return (string)this["CycleType"]; }
            set { this["CycleType"] = value; }
        }

        /// <summary> 1月（1:対象） </summary>
        public string Month1
        {
            // Flag getters return the text as stored: "1" for a target month, or the empty default
            // if the flag was never set.
            get { return (string)this["Month1"]; }
            set { this["Month1"] = value; }
        }

        /// <summary> 2月（1:対象） </summary>
        public string Month2
        {
            get { return (string)this["Month2"]; }
            set { this["Month2"] = value; }
        }

        /// <summary> 3月（1:対象） </summary>
        public string Month3
        {
            get { return (string)this["Month3"]; }
            set { this["Month3"] = value; }
        }

        /// <summary> 4月（1:対象） </summary>
        public string Month4
        {
            get { return (string)this["Month4"]; }
            set { this["Month4"] = value; }
        }

        /// <summary> 5月（1:対象） </summary>
        public string Month5
        {
            get { return (string)this["Month5"]; }
            set { this["Month5"] = value; }
        }

        /// <summary> 6月（1:対象） </summary>
        public string Month6
        {
            get { return (string)this["Month6"]; }
            set { this["Month6"] = value; }
        }

        /// <summary> 7月（1:対象） </summary>
        public string Month7
        {
            get { return (string)this["Month7"]; }
            set { this["Month7"] = value; }
        }

        /// <summary> 8月（1:対象） </summary>
        public string Month8
        {
            get { return (string)this["Month8"]; }
            set { this["Month8"] = value; }
        }

        /// <summary> 9月（1:対象） </summary>
        public string Month9
        {
            get { return (string)this["Month9"]; }
            set { this["Month9"] = value; }
        }

        /// <summary> 10月（1:対象） </summary>
        public string Month10
        {
            get { return (string)this["Month10"]; }
            set { this["Month10"] = value; }
        }

        /// <summary> 11月（1:対象） </summary>
        public string Month11
        {
            get { return (string)this["Month11"]; }
            set { this["Month11"] = value; }
        }

        /// <summary> 12月（1:対象） </summary>
        public string Month12
        {
            get { return (string)this["Month12"]; }
            set { this["Month12"] = value; }
        }

        /// <summary> くりかえす開始年月（yyyyMM） </summary>
        public string CycleEnableFrom
        {
            // Empty by default, so a row built in code has no start month until one is set.
            get { return (string)this["CycleEnableFrom"]; }
            set { this["CycleEnableFrom"] = value; }
        }

        /// <summary> くりかえす終了年月（yyyyMM） </summary>
        public string CycleEnableTo
        {
            // Empty by default, like CycleEnableFrom.
            get { return (string)this["CycleEnableTo"]; }
            set { this["CycleEnableTo"] = value; }
        }
    }
}

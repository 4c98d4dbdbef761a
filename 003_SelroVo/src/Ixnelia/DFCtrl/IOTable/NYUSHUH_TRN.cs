/*
 * Builds a typed table of seven named columns and a row class that reads and writes each column by
 * name with a cast. The constructor adds each column through DataFile.AddColumn with a type and a
 * starting value of "", 0m or 0. NewRow goes through NewRowFromBuilder, so every row is an
 * NYUSHUH_TRNRow and the TypedTable indexer and enumerator can cast it.
 */
using System;
using System.Data;

namespace SelroVo.Ixnelia.DFCtrl.IOTable
{
    /// <summary>
    /// 入出金見出しテーブル（月ごとの集計）
    /// </summary>
    public class NYUSHUH_TRNDataTable : TypedTable<NYUSHUH_TRNRow>
    {
        /// <summary>
        /// 初期化（全列に既定値を持たせる）
        /// </summary>
        public NYUSHUH_TRNDataTable()
        {
            this.TableName = "NYUSHUH_TRN";
            // Each column name must match the string its row property uses; a mismatch only shows
            // at run time, when the DataRow indexer throws ArgumentException.
            DataFile.AddColumn(this, "YYYYMM", typeof(string), "");     // 年月（yyyyMM）
            // The getters unbox with (decimal), (int) or (string), so a column type changed here
            // alone, or a DBNull value, makes the read throw InvalidCastException.
            DataFile.AddColumn(this, "LastMonthZan", typeof(decimal), 0m);     // 前月残高
            DataFile.AddColumn(this, "MonthGaku", typeof(decimal), 0m);     // 当月の入出金額
            DataFile.AddColumn(this, "AdjustGaku", typeof(decimal), 0m);     // 調整額
            DataFile.AddColumn(this, "MonthZan", typeof(decimal), 0m);     // 当月末残高
            DataFile.AddColumn(this, "DetailCount", typeof(int), 0);     // 明細件数
            DataFile.AddColumn(this, "DetailStateFlg", typeof(string), "");     // 明細状態フラグ
        }

        /// <summary>
        /// 新しい行の作成
        /// </summary>
        public NYUSHUH_TRNRow NewNYUSHUH_TRNRow()
        {
            // The new row carries the column defaults but is not in the table until the caller
            // passes it to Rows.Add.
            return (NYUSHUH_TRNRow)this.NewRow();
        }

        /// <summary>
        /// DataTable.Clone and Copy create their result through CreateInstance, so this override
        /// lets that result be cast back to NYUSHUH_TRNDataTable.
        /// </summary>
        protected override DataTable CreateInstance()
        {
            return new NYUSHUH_TRNDataTable();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new NYUSHUH_TRNRow(builder);
        }
    }

    /// <summary>
    /// 入出金見出しテーブル（月ごとの集計）の行
    /// </summary>
    public class NYUSHUH_TRNRow : DataRow
    {
        internal NYUSHUH_TRNRow(DataRowBuilder builder)
            : base(builder)
        {
        }

        /// <summary> 年月（yyyyMM） </summary>
        public string YYYYMM
        {
            get { return (string)this["YYYYMM"]; }
            set { this["YYYYMM"] = value; }
        }

        /// <summary> 前月残高 </summary>
        public decimal LastMonthZan
        {
            get { return (decimal)this["LastMonthZan"]; }
            set { this["LastMonthZan"] = value; }
        }

        /// <summary> 当月の入出金額 </summary>
        public decimal MonthGaku
        {
            get { return (decimal)this["MonthGaku"]; }
            set { this["MonthGaku"] = value; }
        }

        /// <summary> 調整額 </summary>
        public decimal AdjustGaku
        {
            get { return (decimal)this["AdjustGaku"]; }
            set { this["AdjustGaku"] = value; }
        }

        /// <summary> 当月末残高 </summary>
        public decimal MonthZan
        {
            get { return (decimal)this["MonthZan"]; }
            set { this["MonthZan"] = value; }
        }

        /// <summary> 明細件数 </summary>
        public int DetailCount
        {
            get { return (int)this["DetailCount"]; }
            set { this["DetailCount"] = value; }
        }

        /// <summary> 明細状態フラグ </summary>
        public string DetailStateFlg
        {
            get { return (string)this["DetailStateFlg"]; }
            set { this["DetailStateFlg"] = value; }
        }
    }
}

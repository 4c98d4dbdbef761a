/*
 * Defines the typed table and row for the monthly detail of deposits and withdrawals: fifteen
 * columns, each with a default, and one cast property per column. A row keeps deposit and
 * withdrawal amounts in separate columns and can name a second account for transfers.
 */
using System;
using System.Data;

namespace SelroVo.Ixnelia.DFCtrl.IOTable
{
    /// <summary>
    /// 入出金明細テーブル（月ごとの入出金の明細）
    /// </summary>
    public class NYUSHUD_TRNDataTable : TypedTable<NYUSHUD_TRNRow>
    {
        /// <summary>
        /// 初期化（全列に既定値を持たせる）
        /// </summary>
        public NYUSHUD_TRNDataTable()
        {
            this.TableName = "NYUSHUD_TRN";
            // The yyyyMM text carries the month; Day stores only the day within it.
            DataFile.AddColumn(this, "YYYYMM", typeof(string), "");     // 年月（yyyyMM）
            // Zero marks a row without a date, so day-based checks must handle 0.
            DataFile.AddColumn(this, "Day", typeof(int), 0);     // 日（0:日付なし）
            DataFile.AddColumn(this, "DataType", typeof(string), "");     // データ区分（AppLib.DATATYPEの数値）
            // Spelled NyuShuKbn here but NyushuKbn in CYCLE_MST; code that names the column must
            // use each table's spelling.
            DataFile.AddColumn(this, "NyuShuKbn", typeof(string), "");     // 入出金区分（0:入金 1:出金）
            DataFile.AddColumn(this, "TorihikiSaki", typeof(string), "");     // 取引先
            DataFile.AddColumn(this, "Naiyo", typeof(string), "");     // 内容
            DataFile.AddColumn(this, "KozaID", typeof(int), 0);     // 口座ID（資金移動の移動元）
            // With KozaID as the source, a transfer moves money to this account; 0 is the default
            // when no account is set.
            DataFile.AddColumn(this, "SendKozaID", typeof(int), 0);     // 移動先口座ID
            // The only bool column; it starts as false, so a new row is unchecked.
            DataFile.AddColumn(this, "CheckFlg", typeof(bool), false);     // 金額確認済み
            DataFile.AddColumn(this, "Memo", typeof(string), "");     // メモ
            DataFile.AddColumn(this, "BunruiCode", typeof(string), "");     // 資金繰り項目コード
            // Other values hold a repeating item's ID, as numbered in CYCLE_MST.
            DataFile.AddColumn(this, "CycleID", typeof(int), 0);     // くりかえすID（0:くりかえす以外）
            // A text ID with an empty default; nothing in this table assigns it.
            DataFile.AddColumn(this, "DetailID", typeof(string), "");     // 明細ID
            // Each amount column defaults to 0m, so a row built in code reads 0 for an amount
            // until that amount is set.
            DataFile.AddColumn(this, "NyukinGaku", typeof(decimal), 0m);     // 入金額
            DataFile.AddColumn(this, "ShukinGaku", typeof(decimal), 0m);     // 出金額
        }

        /// <summary>
        /// 新しい行の作成
        /// </summary>
        public NYUSHUD_TRNRow NewNYUSHUD_TRNRow()
        {
            // The cast holds because NewRowFromBuilder returns a NYUSHUD_TRNRow; the row stays
            // detached until it is added to Rows.
            return (NYUSHUD_TRNRow)this.NewRow();
        }

        /// <summary>
        /// Lets Clone and Copy produce this typed table.
        /// </summary>
        protected override DataTable CreateInstance()
        {
            return new NYUSHUD_TRNDataTable();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new NYUSHUD_TRNRow(builder);
        }
    }

    /// <summary>
    /// 入出金明細テーブル（月ごとの入出金の明細）の行
    /// </summary>
    public class NYUSHUD_TRNRow : DataRow
    {
        /// <summary>
        /// Rows come only from the table, through NewRowFromBuilder.
        /// </summary>
        internal NYUSHUD_TRNRow(DataRowBuilder builder)
            : base(builder)
        {
        }

        /// <summary> 年月（yyyyMM） </summary>
        public string YYYYMM
        {
            get { return (string)this["YYYYMM"]; }
            set { this["YYYYMM"] = value; }
        }

        /// <summary> 日（0:日付なし） </summary>
        public int Day
        {
            // Returns 0 for undated rows.
            get { return (int)this["Day"]; }
            set { this["Day"] = value; }
        }

        /// <summary> データ区分（AppLib.DATATYPEの数値） </summary>
        public string DataType
        {
            get { return (string)this["DataType"]; }
            set { this["DataType"] = value; }
        }

        /// <summary> 入出金区分（0:入金 1:出金） </summary>
        public string NyuShuKbn
        {
            get { return (string)this["NyuShuKbn"]; }
            set { this["NyuShuKbn"] = value; }
        }

        /// <summary> 取引先 </summary>
        public string TorihikiSaki
        {
            get { return (string)this["TorihikiSaki"]; }
            set { this["TorihikiSaki"] = value; }
        }

        /// <summary> 内容 </summary>
        public string Naiyo
        {
            get { return (string)this["Naiyo"]; }
            set { this["Naiyo"] = value; }
        }

        /// <summary> 口座ID（資金移動の移動元） </summary>
        public int KozaID
        {
            get { return (int)this["KozaID"]; }
            set { this["KozaID"] = value; }
        }

        /// <summary> 移動先口座ID </summary>
        public int SendKozaID
        {
            get { return (int)this["SendKozaID"]; }
            set { this["SendKozaID"] = value; }
        }

        /// <summary> 金額確認済み </summary>
        public bool CheckFlg
        {
            // Unboxes to bool; a DBNull value would throw, which the false default avoids for new
            // rows.
            get { return (bool)this["CheckFlg"]; }
            set { this["CheckFlg"] = value; }
        }

        /// <summary> メモ </summary>
        public string Memo
        {
            get { return (string)this["Memo"]; }
            set { this["Memo"] = value; }
        }

        /// <summary> 資金繰り項目コード </summary>
        public string BunruiCode
        {
            get { return (string)this["BunruiCode"]; }
            set { this["BunruiCode"] = value; }
        }

        /// <summary> くりかえすID（0:くりかえす以外） </summary>
        public int CycleID
        {
            // This is an unboxing cast, so a DBNull value throws.
            get { return (int)this["CycleID"]; }
            set { this["CycleID"] = value; }
        }

        /// <summary> 明細ID </summary>
        public string DetailID
        {
            get { return (string)this["DetailID"]; }
            set { this["DetailID"] = value; }
        }

        /// <summary> 入金額 </summary>
        public decimal NyukinGaku
        {
            // Decimal getter; a new row reads 0.
            get { return (decimal)this["NyukinGaku"]; }
            set { this["NyukinGaku"] = value; }
        }

        /// <summary> 出金額 </summary>
        public decimal ShukinGaku
        {
            get { return (decimal)this["ShukinGaku"]; }
            set { this["ShukinGaku"] = value; }
        }
    }
}

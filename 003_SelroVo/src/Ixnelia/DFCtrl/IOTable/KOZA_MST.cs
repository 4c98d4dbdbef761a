/*
 * Defines the typed table and row for bank accounts. The constructor adds eleven columns in a
 * fixed order, so KozaID is column 0 and KozaDispName is column 1, and gives each a default. The
 * row exposes one cast property per column.
 */
using System;
using System.Data;

namespace SelroVo.Ixnelia.DFCtrl.IOTable
{
    /// <summary>
    /// 口座マスタテーブル（列0:口座ID 列1:表示名）
    /// </summary>
    public class KOZA_MSTDataTable : TypedTable<KOZA_MSTRow>
    {
        /// <summary>
        /// 初期化（全列に既定値を持たせる）
        /// </summary>
        public KOZA_MSTDataTable()
        {
            this.TableName = "KOZA_MST";
            // The same KozaID column name appears in CYCLE_MST and NYUSHUD_TRN, where an account
            // is recorded by this ID.
            DataFile.AddColumn(this, "KozaID", typeof(int), 0);     // 口座ID
            DataFile.AddColumn(this, "KozaDispName", typeof(string), "");     // 表示名
            DataFile.AddColumn(this, "GinkoName", typeof(string), "");     // 銀行名
            DataFile.AddColumn(this, "GinkoShitenName", typeof(string), "");     // 支店名
            // Stored as text, so code reading it must parse it before comparing it with an enum
            // value.
            DataFile.AddColumn(this, "KozaType", typeof(string), "");     // 口座タイプ（AppLib.KOZATYPEの数値）
            DataFile.AddColumn(this, "KozaNumber", typeof(string), "");     // 口座番号
            DataFile.AddColumn(this, "KozaPerson", typeof(string), "");     // 名義
            DataFile.AddColumn(this, "Zandaka", typeof(decimal), 0m);     // 残高（月の残高を取得した時はその月末の残高）
            // Unlike the other string columns, this defaults to "0", so a new row is not marked as
            // set up until code writes "1".
            DataFile.AddColumn(this, "SetupFlg", typeof(string), "0");     // セットアップフラグ（1:初期設定で登録）
            DataFile.AddColumn(this, "UseEnableFrom", typeof(string), "");     // 使用開始年月（yyyyMM）
            // Empty by default, so a new row counts as an account still in use.
            DataFile.AddColumn(this, "UseEnableTo", typeof(string), "");     // 使用終了年月（yyyyMM、空白:使用中）
        }

        /// <summary>
        /// 新しい行の作成
        /// </summary>
        public KOZA_MSTRow NewKOZA_MSTRow()
        {
            // The cast holds because NewRowFromBuilder returns a KOZA_MSTRow; the row gets the
            // defaults above, including SetupFlg "0".
            return (KOZA_MSTRow)this.NewRow();
        }

        protected override DataTable CreateInstance()
        {
            return new KOZA_MSTDataTable();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new KOZA_MSTRow(builder);
        }
    }

    /// <summary>
    /// 口座マスタテーブル（列0:口座ID 列1:表示名）の行
    /// </summary>
    public class KOZA_MSTRow : DataRow
    {
        /// <summary>
        /// Created only by the table, through NewRowFromBuilder.
        /// </summary>
        internal KOZA_MSTRow(DataRowBuilder builder)
            : base(builder)
        {
        }

        /// <summary> 口座ID </summary>
        public int KozaID
        {
            // This is an unboxing cast, so DBNull in the column throws InvalidCastException.
            get { return (int)this["KozaID"]; }
            set { this["KozaID"] = value; }
        }

        /// <summary> 表示名 </summary>
        public string KozaDispName
        {
            get { return (string)this["KozaDispName"]; }
            set { this["KozaDispName"] = value; }
        }

        /// <summary> 銀行名 </summary>
        public string GinkoName
        {
            get { return (string)this["GinkoName"]; }
            set { this["GinkoName"] = value; }
        }

        /// <summary> 支店名 </summary>
        public string GinkoShitenName
        {
            get { return (string)this["GinkoShitenName"]; }
            set { this["GinkoShitenName"] = value; }
        }

        /// <summary> 口座タイプ（AppLib.KOZATYPEの数値） </summary>
        public string KozaType
        {
            get { return (string)this["KozaType"]; }
            set { this["KozaType"] = value; }
        }

        /// <summary> 口座番号 </summary>
        public string KozaNumber
        {
            get { return (string)this["KozaNumber"]; }
            set { this["KozaNumber"] = value; }
        }

        /// <summary> 名義 </summary>
        public string KozaPerson
        {
            get { return (string)this["KozaPerson"]; }
            set { this["KozaPerson"] = value; }
        }

        /// <summary> 残高（月の残高を取得した時はその月末の残高） </summary>
        public decimal Zandaka
        {
            // Decimal getter; a new row reads 0 from the 0m default.
            get { return (decimal)this["Zandaka"]; }
            set { this["Zandaka"] = value; }
        }

        /// <summary> セットアップフラグ（1:初期設定で登録） </summary>
        public string SetupFlg
        {
            // Returns text, so compare it with "1" as a string.
            get { return (string)this["SetupFlg"]; }
            set { this["SetupFlg"] = value; }
        }

        /// <summary> 使用開始年月（yyyyMM） </summary>
        public string UseEnableFrom
        {
            // Stored as yyyyMM text; equal-length digit strings sort by date under ordinal
            // comparison.
            get { return (string)this["UseEnableFrom"]; }
            set { this["UseEnableFrom"] = value; }
        }

        /// <summary> 使用終了年月（yyyyMM、空白:使用中） </summary>
        public string UseEnableTo
        {
            // Check for the empty string rather than null, since the column default is empty text.
            get { return (string)this["UseEnableTo"]; }
            set { this["UseEnableTo"] = value; }
        }
    }
}

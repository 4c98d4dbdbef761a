/*
 * Defines a typed DataSet for the version check settings: AppDataTable builds a table named App
 * with five columns, and its two overrides make every new row an AppRow, whose properties read and
 * write those columns by name. The indexer relies on this to cast Rows entries to AppRow.
 */
using System;
using System.Data;

namespace SelroVo.Ixnelia.App.ComDB.IODS
{
    /// <summary>
    /// バージョンチェック設定 (VerChk.xml) の型付きデータセット
    /// </summary>
    public class AppDataSet : DataSet
    {
        /// <summary>
        /// 設定テーブル (App)
        /// </summary>
        public class AppDataTable : TypedTableBase<AppRow>
        {
            public AppDataTable()
            {
                TableName = "App";
                // Each column name here must match the string used by the matching AppRow
                // property; a mismatch makes that property throw ArgumentException at run time.
                Columns.Add("CheckSpan", typeof(int));
                Columns.Add("FtpSite", typeof(string));
                Columns.Add("FtpUser", typeof(string));
                Columns.Add("FtpPass", typeof(string));
                Columns.Add("ZipFile", typeof(string));
            }

            public AppRow this[int index]
            {
                get { return (AppRow)Rows[index]; }
            }

            /// <summary>
            /// NewRow calls this to create a row, so rows made through NewRow are AppRow instances
            /// and the indexer's cast holds.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AppRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(AppRow);
            }
        }

        /// <summary>
        /// 設定行
        /// </summary>
        public class AppRow : DataRow
        {
            /// <summary>
            /// The typed getters cast the stored value directly, so a cell still holding DBNull
            /// throws InvalidCastException when read.
            /// </summary>
            internal AppRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>チェック間隔(日)</summary>
            public int CheckSpan { get { return (int)this["CheckSpan"]; } set { this["CheckSpan"] = value; } }
            /// <summary>更新サーバー</summary>
            public string FtpSite { get { return (string)this["FtpSite"]; } set { this["FtpSite"] = value; } }
            /// <summary>ユーザー</summary>
            public string FtpUser { get { return (string)this["FtpUser"]; } set { this["FtpUser"] = value; } }
            /// <summary>パスワード</summary>
            public string FtpPass { get { return (string)this["FtpPass"]; } set { this["FtpPass"] = value; } }
            /// <summary>更新ファイル名</summary>
            public string ZipFile { get { return (string)this["ZipFile"]; } set { this["ZipFile"] = value; } }
        }
    }
}

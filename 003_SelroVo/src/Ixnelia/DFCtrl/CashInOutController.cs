/*
 * Reads and writes the monthly cash in/out records, using one detail file and one header file per
 * month, both located by DataFile.GetMonthPath from yyyymm. Each operation loads the month's file
 * into a new table, changes it and writes the whole table back, stamping YYYYMM with the month
 * passed in. Details can be replaced, appended to, or cleared while keeping the adjustment and
 * opening-balance rows. Only the first header row of a month is used: it is merged on update and
 * read for the month-end balance. New detail IDs come from AutoNo's DetailID counter.
 */
using System;
using System.Data;
using System.Globalization;
using SelroVo.Ixnelia.DFCtrl.IOTable;

namespace SelroVo.Ixnelia.DFCtrl
{
    /// <summary>
    /// 入出金（月ごとの明細と見出し）
    /// </summary>
    public class CashInOutController : IDisposable
    {
        #region 定数

        private const string DETAIL_FILE_NAME = "NYUSHUD_TRN";
        private const string HEAD_FILE_NAME = "NYUSHUH_TRN";

        /// <summary>
        /// 明細の一括削除で残すデータ区分（3:口座調整 4:開始残高。利用開始月の残高行）
        /// </summary>
        private static readonly string[] KEEP_DATATYPE = { "3", "4" };

        #endregion

        #region 列挙型

        /// <summary>
        /// 明細状態フラグ
        /// </summary>
        public enum DETAILSTATEFLG
        {
            OPEN = 0,       // 利用開始
            ON = 1,         // 口座残高登録
            EDITED = 2,     // くりかえす入出金で更新
            INPUTED = 3     // 入出金の計画で入力
        }

        #endregion

        #region 明細

        /// <summary>
        /// 指定年月の明細を取得する（保存データの複写）
        /// </summary>
        /// <param name="yyyymm">年月</param>
        public NYUSHUD_TRNDataTable GetNyushuDetail(string yyyymm)
        {
            NYUSHUD_TRNDataTable table = new NYUSHUD_TRNDataTable();
            DataFile.Read(table, DataFile.GetMonthPath(DETAIL_FILE_NAME, yyyymm));
            return table;
        }

        /// <summary>
        /// 指定年月の明細をテーブルの行で置き換える（削除した行は保存しない）
        /// </summary>
        /// <param name="yyyymm">年月</param>
        /// <param name="table">明細</param>
        public void UpdNyushuDetail(string yyyymm, NYUSHUD_TRNDataTable table)
        {
            // Rows are copied into a fresh table because reading the values of a Deleted row
            // throws DeletedRowInaccessibleException; skipping those rows leaves them out of the
            // file.
            NYUSHUD_TRNDataTable save = new NYUSHUD_TRNDataTable();

            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                NYUSHUD_TRNRow newrow = save.NewNYUSHUD_TRNRow();
                DataFile.CopyValues(row, newrow);
                // Each saved row is stamped with the target month, whatever month it held before.
                newrow.YYYYMM = yyyymm;
                save.Rows.Add(newrow);
            }

            // The file's previous content is replaced by exactly the surviving rows.
            DataFile.Write(save, DataFile.GetMonthPath(DETAIL_FILE_NAME, yyyymm));
        }

        /// <summary>
        /// 指定年月に明細を１行追加する（行の値を複写する。明細IDが空白なら採番する）
        /// </summary>
        /// <param name="yyyymm">年月</param>
        /// <param name="row">明細</param>
        public void InsertNyushuDetail(string yyyymm, NYUSHUD_TRNRow row)
        {
            NYUSHUD_TRNDataTable table = GetNyushuDetail(yyyymm);

            NYUSHUD_TRNRow newrow = table.NewNYUSHUD_TRNRow();
            DataFile.CopyValues(row, newrow);
            newrow.YYYYMM = yyyymm;
            // A blank DetailID is numbered from the saved DetailID counter alone, because no table
            // is passed, so numbering is shared across months. For example, a saved counter of 41
            // gives "42".
            if (newrow.DetailID.Trim().Length == 0)
            {
                newrow.DetailID = new AutoNo().GetNextNo("DetailID", null).ToString();
            }
            table.Rows.Add(newrow);

            DataFile.Write(table, DataFile.GetMonthPath(DETAIL_FILE_NAME, yyyymm));
        }

        /// <summary>
        /// 指定年月の明細を削除する。
        /// 利用開始月の残高行（口座調整・開始残高）は入出金の計画の画面から保存し直さないので残す。
        /// </summary>
        /// <param name="yyyymm">年月</param>
        public void ClearDetail(string yyyymm)
        {
            NYUSHUD_TRNDataTable table = GetNyushuDetail(yyyymm);

            // The loop runs over a Select snapshot, so rows can be deleted inside it.
            foreach (NYUSHUD_TRNRow row in table.Select())
            {
                // Rows whose DataType is "3" or "4" survive and any other value, such as "1", is
                // deleted. The match is exact string equality.
                if (Array.IndexOf(KEEP_DATATYPE, row.DataType) < 0)
                {
                    row.Delete();
                }
            }
            // AcceptChanges drops the deleted rows before the write.
            table.AcceptChanges();

            DataFile.Write(table, DataFile.GetMonthPath(DETAIL_FILE_NAME, yyyymm));
        }

        /// <summary>
        /// 指定年月に保存できるか（正しい年月なら保存できる）
        /// </summary>
        /// <param name="yyyymm">年月</param>
        public bool IsSaveData(string yyyymm)
        {
            DateTime date;
            // Appending "01" turns yyyymm into a full date that TryParseExact can check. A wrong
            // length, non-digits or a month part of 13 give false.
            return DateTime.TryParseExact(yyyymm + "01", "yyyyMMdd", CultureInfo.InvariantCulture,
                                          DateTimeStyles.None, out date);
        }

        #endregion

        #region 見出し

        /// <summary>
        /// 指定年月の見出しを取得する（保存されていなければ初期値の行を１行返す）
        /// </summary>
        /// <param name="yyyymm">年月</param>
        public NYUSHUH_TRNDataTable GetNyushuHead(string yyyymm)
        {
            NYUSHUH_TRNDataTable table = ReadHead(yyyymm);

            // The default row is only added in memory and marked unchanged. Nothing is written, so
            // the file stays empty until UpdNyushuHead saves.
            if (table.Count == 0)
            {
                NYUSHUH_TRNRow row = table.NewNYUSHUH_TRNRow();
                row.YYYYMM = yyyymm;
                table.Rows.Add(row);
                table.AcceptChanges();
            }
            return table;
        }

        /// <summary>
        /// 指定年月の見出しを登録・更新する。
        /// DBNullの列と、新しく作っただけの行（テーブル未登録）で既定値のままの列は更新しない。
        /// </summary>
        /// <param name="yyyymm">年月</param>
        /// <param name="row">見出し</param>
        public void UpdNyushuHead(string yyyymm, NYUSHUH_TRNRow row)
        {
            NYUSHUH_TRNDataTable table = ReadHead(yyyymm);
            NYUSHUH_TRNRow target;
            // When the month has no header yet, a new row is built and is added to the table only
            // after the columns are merged.
            bool isNew = (table.Count == 0);

            if (isNew)
            {
                target = table.NewNYUSHUH_TRNRow();
            }
            else
            {
                target = table[0];
            }

            foreach (DataColumn col in table.Columns)
            {
                // The loop walks the stored table's columns and reads the caller's row by column
                // name, since that row may belong to another table instance.
                object value = row[col.ColumnName];
                if (value == DBNull.Value)
                {
                    // DBNull in the caller's row means the stored value is kept.
                    continue;
                }
                // For a row never added to a table, a value equal to the column default counts as
                // not set, so such a row cannot set a column back to its default.
                if (row.RowState == DataRowState.Detached && value.Equals(col.DefaultValue))
                {
                    continue;
                }
                target[col] = value;
            }
            // YYYYMM is set from the month argument after the merge, whatever the caller's row
            // held.
            target.YYYYMM = yyyymm;

            if (isNew)
            {
                table.Rows.Add(target);
            }

            DataFile.Write(table, DataFile.GetMonthPath(HEAD_FILE_NAME, yyyymm));
        }

        /// <summary>
        /// 指定年月の月末残高を取得する（保存されていなければdecimal.MinValue）
        /// </summary>
        /// <param name="yyyymm">年月</param>
        public decimal GetZandaka(string yyyymm)
        {
            NYUSHUH_TRNDataTable table = ReadHead(yyyymm);

            if (table.Count == 0)
            {
                // decimal.MinValue marks "no header saved" and stays distinct from a saved balance
                // of 0.
                return decimal.MinValue;
            }
            // Only the first header row is read.
            return table[0].MonthZan;
        }

        /// <summary>
        /// 見出しファイルを読み込む
        /// </summary>
        private static NYUSHUH_TRNDataTable ReadHead(string yyyymm)
        {
            NYUSHUH_TRNDataTable table = new NYUSHUH_TRNDataTable();
            DataFile.Read(table, DataFile.GetMonthPath(HEAD_FILE_NAME, yyyymm));
            return table;
        }

        #endregion

        #region 破棄

        /// <summary>
        /// 破棄（保持している資源は無い）
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}

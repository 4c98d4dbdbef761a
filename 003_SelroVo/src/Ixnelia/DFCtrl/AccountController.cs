/*
 * Maintains the account master and each account's month-end balances, which are read and written
 * as data files through DataFile. The methods load a file into a new table on each call, work on
 * that table, and write the whole table back when they change something, so no state is kept
 * between calls and edits to a returned table are not saved by themselves. Balances live in a
 * separate table per month keyed by KozaID; GetKozaListMoreZan joins that table onto the account
 * rows and uses 0 where no balance is saved. IsUse decides whether an account is active in a month
 * by comparing yyyymm strings.
 */
using System;
using System.Data;
using SelroVo.Ixnelia.DFCtrl.IOTable;

namespace SelroVo.Ixnelia.DFCtrl
{
    /// <summary>
    /// 口座マスタと口座ごとの月末残高
    /// </summary>
    public class AccountController : IDisposable
    {
        #region 定数

        /// <summary>
        /// These base names are passed to DataFile. The master uses GetPath, so it is one file,
        /// while balances use GetMonthPath with yyyymm, so there is one balance file per month.
        /// </summary>
        private const string FILE_NAME = "KOZA_MST";
        private const string ZAN_FILE_NAME = "KOZA_ZAN";

        #endregion

        #region 列挙型

        /// <summary>
        /// 残高の更新方法
        /// </summary>
        public enum UPDMODE
        {
            SET     // 置き換え
        }

        #endregion

        #region 口座一覧取得

        /// <summary>
        /// 全ての口座を取得する（保存データの複写）
        /// </summary>
        public KOZA_MSTDataTable GetKozaList()
        {
            KOZA_MSTDataTable table = new KOZA_MSTDataTable();
            DataFile.Read(table, DataFile.GetPath(FILE_NAME));
            return table;
        }

        /// <summary>
        /// 指定年月に使用中の口座を取得する
        /// </summary>
        /// <param name="yyyymm">年月</param>
        public KOZA_MSTDataTable GetKozaList(string yyyymm)
        {
            KOZA_MSTDataTable table = GetKozaList();

            // Select returns an array snapshot, so deleting rows inside the loop does not break
            // the enumeration the way changing table.Rows would.
            foreach (KOZA_MSTRow row in table.Select())
            {
                if (!IsUse(row, yyyymm))
                {
                    row.Delete();
                }
            }
            // AcceptChanges removes the deleted rows outright, so the result holds only accounts
            // in use and shows no pending changes.
            table.AcceptChanges();
            return table;
        }

        /// <summary>
        /// 全ての口座を、指定年月の月末残高つきで取得する
        /// </summary>
        /// <param name="yyyymm">年月</param>
        public KOZA_MSTDataTable GetKozaListMoreZan(string yyyymm)
        {
            return GetKozaListMoreZan(yyyymm, false);
        }

        /// <summary>
        /// 口座を、指定年月の月末残高つきで取得する
        /// </summary>
        /// <param name="yyyymm">年月</param>
        /// <param name="IsUseOnly">true:指定年月に使用中の口座のみ</param>
        public KOZA_MSTDataTable GetKozaListMoreZan(string yyyymm, bool IsUseOnly)
        {
            KOZA_MSTDataTable table;
            if (IsUseOnly)
            {
                table = GetKozaList(yyyymm);
            }
            else
            {
                table = GetKozaList();
            }

            // ReadZan gives KozaID as the primary key, which lets Rows.Find match each account by
            // its ID.
            DataTable zan = ReadZan(yyyymm);
            foreach (KOZA_MSTRow row in table)
            {
                DataRow zanrow = zan.Rows.Find(row.KozaID);
                // An account with no balance row gets 0. For example, if the month holds only
                // account 2 at 5000, account 2 shows 5000 and account 7 shows 0.
                row.Zandaka = (zanrow == null) ? 0 : (decimal)zanrow["Zandaka"];
            }
            // This marks the filled-in Zandaka values as unchanged, so the table looks freshly
            // loaded.
            table.AcceptChanges();
            return table;
        }

        #endregion

        #region 口座残高

        /// <summary>
        /// 口座を、指定年月の月末残高つきで取得する
        /// （残高が保存されていない月は0。口座が無い時はnull）
        /// </summary>
        /// <param name="yyyymm">年月</param>
        /// <param name="kozaId">口座ID</param>
        public KOZA_MSTRow GetKozaZandaka(string yyyymm, int kozaId)
        {
            // This uses the overload that includes accounts outside their usage period, so such an
            // account is still returned; null comes only from Find when the ID is absent.
            KOZA_MSTDataTable table = GetKozaListMoreZan(yyyymm);
            return Find(table, kozaId);
        }

        /// <summary>
        /// 口座の月末残高を保存する
        /// </summary>
        /// <param name="mode">更新方法</param>
        /// <param name="yyyymm">年月</param>
        /// <param name="kozaId">口座ID</param>
        /// <param name="zandaka">残高</param>
        public void UpdateKozaZan(UPDMODE mode, string yyyymm, int kozaId, decimal zandaka)
        {
            // The whole month table is read so that the other accounts' balances are written back
            // unchanged along with this one.
            DataTable zan = ReadZan(yyyymm);
            DataRow row = zan.Rows.Find(kozaId);

            if (row == null)
            {
                // An account with no balance for that month gets a new row, whose default Zandaka
                // of 0 is overwritten just below.
                row = zan.NewRow();
                row["KozaID"] = kozaId;
                zan.Rows.Add(row);
            }
            row["Zandaka"] = zandaka;

            // The full table is written to the month's file, replacing the content that was read.
            DataFile.Write(zan, DataFile.GetMonthPath(ZAN_FILE_NAME, yyyymm));
        }

        #endregion

        #region 口座情報

        /// <summary>
        /// 口座の表示名を取得する（口座が無い時は空白）
        /// </summary>
        /// <param name="kozaId">口座ID</param>
        public string GetDispName(int kozaId)
        {
            KOZA_MSTRow row = Find(GetKozaList(), kozaId);
            return (row == null) ? "" : row.KozaDispName;
        }

        /// <summary>
        /// 口座が指定年月に使用中か
        /// </summary>
        /// <param name="kozaId">口座ID</param>
        /// <param name="yyyymm">年月</param>
        public bool IsExist(int kozaId, string yyyymm)
        {
            KOZA_MSTRow row = Find(GetKozaList(), kozaId);
            // The && stops early, so IsUse runs only when the account exists.
            return (row != null) && IsUse(row, yyyymm);
        }

        #endregion

        #region 口座の登録・更新・削除

        /// <summary>
        /// 口座を追加する（口座IDが未設定なら採番する）
        /// </summary>
        /// <param name="row">口座情報</param>
        /// <returns>口座ID</returns>
        public int Add(KOZA_MSTRow row)
        {
            KOZA_MSTDataTable table = GetKozaList();

            int kozaId = row.KozaID;
            // The caller's ID is kept when it is positive and not taken. Otherwise AutoNo returns
            // a number above both its saved counter and the largest KozaID in the table. For
            // example, ID 0 with a saved counter of 4 and a largest ID of 7 gives 8, and 8 is
            // saved as the counter.
            if (kozaId <= 0 || Find(table, kozaId) != null)
            {
                kozaId = new AutoNo().GetNextNo("KozaID", table);
            }

            KOZA_MSTRow newrow = table.NewKOZA_MSTRow();
            DataFile.CopyValues(row, newrow);
            // KozaID is set after CopyValues, so the chosen ID replaces whatever the copy put
            // there.
            newrow.KozaID = kozaId;
            table.Rows.Add(newrow);

            DataFile.Write(table, DataFile.GetPath(FILE_NAME));
            return kozaId;
        }

        /// <summary>
        /// 口座を更新する（セットアップフラグは追加した時の値のまま）
        /// </summary>
        /// <param name="row">口座情報</param>
        /// <returns>false:口座が無い</returns>
        public bool Update(KOZA_MSTRow row)
        {
            KOZA_MSTDataTable table = GetKozaList();
            KOZA_MSTRow target = Find(table, row.KozaID);

            if (target == null)
            {
                // Nothing is written when the ID is not found.
                return false;
            }

            // The stored SetupFlg is saved before the copy and restored after it, so the caller's
            // value for that column is not kept.
            string setupflg = target.SetupFlg;
            DataFile.CopyValues(row, target);
            target.SetupFlg = setupflg;

            DataFile.Write(table, DataFile.GetPath(FILE_NAME));
            return true;
        }

        /// <summary>
        /// 口座を削除する
        /// </summary>
        /// <param name="kozaId">口座ID</param>
        public void Remove(int kozaId)
        {
            KOZA_MSTDataTable table = GetKozaList();
            KOZA_MSTRow target = Find(table, kozaId);

            if (target != null)
            {
                // Delete followed by AcceptChanges removes the row outright, so the written table
                // no longer contains it. The monthly balance files are not touched.
                target.Delete();
                table.AcceptChanges();
                DataFile.Write(table, DataFile.GetPath(FILE_NAME));
            }
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// 口座IDで行を探す
        /// </summary>
        private static KOZA_MSTRow Find(KOZA_MSTDataTable table, int kozaId)
        {
            // This is a linear scan that returns the first row with a matching KozaID, or null.
            foreach (KOZA_MSTRow row in table)
            {
                if (row.KozaID == kozaId)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// 指定年月に使用中か（使用開始年月から使用終了年月まで。終了年月が空白なら以降ずっと）
        /// </summary>
        private static bool IsUse(KOZA_MSTRow row, string yyyymm)
        {
            // Ordinal comparison works here because yyyymm strings of equal width sort in month
            // order; a month earlier than UseEnableFrom is not in use.
            if (string.CompareOrdinal(row.UseEnableFrom, yyyymm) > 0)
            {
                return false;
            }
            // The end month itself still counts as in use, because an equal comparison returns 0.
            return row.UseEnableTo.Trim().Length == 0
                || string.CompareOrdinal(yyyymm, row.UseEnableTo) <= 0;
        }

        /// <summary>
        /// 月末残高ファイルを読み込む
        /// </summary>
        private static DataTable ReadZan(string yyyymm)
        {
            DataTable zan = new DataTable(ZAN_FILE_NAME);
            // The columns, their defaults and the key are set before DataFile.Read fills the
            // table, so Rows.Find by KozaID works on the result.
            DataColumn key = DataFile.AddColumn(zan, "KozaID", typeof(int), 0);
            DataFile.AddColumn(zan, "Zandaka", typeof(decimal), 0m);
            zan.PrimaryKey = new DataColumn[] { key };

            DataFile.Read(zan, DataFile.GetMonthPath(ZAN_FILE_NAME, yyyymm));
            return zan;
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

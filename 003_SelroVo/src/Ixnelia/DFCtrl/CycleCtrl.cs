/*
 * Keeps the list of repeating deposits and withdrawals in a single data file and offers read, add,
 * update and delete on it. Every operation loads the whole file into a new table through GetCycle,
 * changes it in memory and writes the whole table back with DataFile.Write. No state is held
 * between calls, and each change is saved at once.
 */
using System;
using SelroVo.Ixnelia.DFCtrl.IOTable;

namespace SelroVo.Ixnelia.DFCtrl
{
    /// <summary>
    /// くりかえす入出金
    /// </summary>
    public class CycleCtrl : IDisposable
    {
        #region 定数

        /// <summary>
        /// This is only the base name; DataFile.GetPath turns it into CYCLE_MST.xml in the Data
        /// folder.
        /// </summary>
        private const string FILE_NAME = "CYCLE_MST";

        #endregion

        #region 列挙型

        /// <summary>
        /// くりかえす種別（0:毎月）
        /// </summary>
        public enum CYCLETYPE
        {
            SETTEI = 1      // 月を指定
        }

        #endregion

        #region 取得・登録・更新・削除

        /// <summary>
        /// 全てのくりかえす入出金を取得する（保存データの複写）
        /// </summary>
        public CYCLE_MSTDataTable GetCycle()
        {
            CYCLE_MSTDataTable table = new CYCLE_MSTDataTable();
            DataFile.Read(table, DataFile.GetPath(FILE_NAME));
            return table;
        }

        /// <summary>
        /// くりかえす入出金を追加する（IDを採番する）
        /// </summary>
        /// <param name="row">くりかえす入出金</param>
        /// <returns>くりかえすID</returns>
        public int AddCycle(CYCLE_MSTRow row)
        {
            CYCLE_MSTDataTable table = GetCycle();

            // The next ID comes from AutoNo over the CycleID column of the table just loaded.
            int cycleId = new AutoNo().GetNextNo("CycleID", table);

            CYCLE_MSTRow newrow = table.NewCYCLE_MSTRow();
            DataFile.CopyValues(row, newrow);
            // Set after CopyValues so that the numbered ID replaces whatever CycleID the caller's
            // row held.
            newrow.CycleID = cycleId;
            table.Rows.Add(newrow);

            DataFile.Write(table, DataFile.GetPath(FILE_NAME));
            return cycleId;
        }

        /// <summary>
        /// くりかえす入出金を更新する（無ければ追加する）
        /// </summary>
        /// <param name="row">くりかえす入出金</param>
        public void UpdCycle(CYCLE_MSTRow row)
        {
            CYCLE_MSTDataTable table = GetCycle();
            CYCLE_MSTRow target = Find(table, row.CycleID);

            // An unknown ID is added as a new row that keeps the caller's CycleID rather than a
            // numbered one.
            if (target == null)
            {
                target = table.NewCYCLE_MSTRow();
                table.Rows.Add(target);
            }
            DataFile.CopyValues(row, target);

            DataFile.Write(table, DataFile.GetPath(FILE_NAME));
        }

        /// <summary>
        /// くりかえす入出金を削除する
        /// </summary>
        /// <param name="cycleId">くりかえすID</param>
        public void DelCycle(int cycleId)
        {
            CYCLE_MSTDataTable table = GetCycle();
            CYCLE_MSTRow target = Find(table, cycleId);

            // A missing ID is ignored and the file is not rewritten.
            if (target != null)
            {
                target.Delete();
                // AcceptChanges removes the deleted row from the table before the table is
                // written.
                table.AcceptChanges();
                DataFile.Write(table, DataFile.GetPath(FILE_NAME));
            }
        }

        /// <summary>
        /// くりかえすIDで行を探す
        /// </summary>
        private static CYCLE_MSTRow Find(CYCLE_MSTDataTable table, int cycleId)
        {
            foreach (CYCLE_MSTRow row in table)
            {
                if (row.CycleID == cycleId)
                {
                    return row;
                }
            }
            return null;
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

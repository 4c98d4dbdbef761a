/*
 * Hands out rising numbers per key, storing the last number issued in a settings entry so that
 * later calls continue from it.
 */
using System;
using System.Data;

namespace SelroVo.Ixnelia.DFCtrl
{
    /// <summary>
    /// 自動採番（口座ID、くりかえすID、明細ID）
    /// </summary>
    public class AutoNo : IDisposable
    {
        #region 定数

        private const string FILE_NAME = "AUTO_NO";

        #endregion

        #region 採番

        /// <summary>
        /// 次の番号を採番する（使用済みの番号より大きい番号を返し、すぐに保存する）
        /// </summary>
        /// <param name="key">採番の種類</param>
        /// <param name="used">保存されているデータ（列名は採番の種類と同じ、その最大の番号は使用済み）。無ければ null</param>
        internal int GetNextNo(string key, DataTable used)
        {
            int last;
            // When the stored value is missing or not numeric, TryParse leaves last at 0.
            int.TryParse(SettingFile.GetValue(FILE_NAME, key), out last);
            if (used != null)
            {
                foreach (DataRow r in used.Rows)
                {
                    // The largest value in the column named by key raises last. For example, a
                    // stored value of 12 and a largest used value of 15 give 16.
                    last = Math.Max(last, (int)r[key]);
                }
            }

            int next = last + 1;
            // The new number is saved before it is returned.
            SettingFile.SetValue(FILE_NAME, key, next.ToString());

            return next;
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

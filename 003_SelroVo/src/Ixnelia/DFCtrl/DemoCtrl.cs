/*
 * Supplies fixed values for the demo version: the demo file name and the number of entries it
 * allows. It holds no state, and Dispose does nothing.
 */
using System;

namespace SelroVo.Ixnelia.DFCtrl
{
    /// <summary>
    /// デモ版の管理（Dataフォルダにデモ版ファイルがあればデモ版）
    /// </summary>
    public class DemoCtrl : IDisposable
    {
        #region プロパティ

        /// <summary>
        /// デモ版ファイル名
        /// </summary>
        public string FileName
        {
            get { return "demo"; }
        }

        /// <summary>
        /// デモ版で登録できる件数
        /// </summary>
        public int SaveCnt
        {
            get { return 10; }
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

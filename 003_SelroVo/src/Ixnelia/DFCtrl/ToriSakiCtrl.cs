using System;
using SelroVo.Ixnelia.DFCtrl.IOTable;

namespace SelroVo.Ixnelia.DFCtrl
{
    /// <summary>
    /// よく使う取引先（tri_def）
    /// </summary>
    public class ToriSakiCtrl : IDisposable
    {
        #region 定数

        private const string FILE_NAME = "tri_def";

        #endregion

        #region 取得・登録・更新・削除

        /// <summary>
        /// 取引先の一覧を取得する
        /// </summary>
        public FAVO_MSTDataTable GetTrihikiList()
        {
            return FavoFile.GetList(FILE_NAME);
        }

        /// <summary>
        /// 取引先を追加する
        /// </summary>
        /// <param name="id">登録日時（yyyyMMddHHmmss）</param>
        /// <param name="name">取引先</param>
        public void Add(string id, string name)
        {
            FavoFile.Add(FILE_NAME, id, name);
        }

        /// <summary>
        /// 取引先を変更する
        /// </summary>
        /// <param name="key">変更前の取引先</param>
        /// <param name="name">変更後の取引先</param>
        public void Update(string key, string name)
        {
            FavoFile.Update(FILE_NAME, key, name);
        }

        /// <summary>
        /// 取引先を削除する
        /// </summary>
        /// <param name="key">取引先</param>
        public void ReMove(string key)
        {
            FavoFile.Remove(FILE_NAME, key);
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

using System;
using SelroVo.Ixnelia.DFCtrl.IOTable;

namespace SelroVo.Ixnelia.DFCtrl
{
    /// <summary>
    /// よく使う内容（naiyo_def）
    /// </summary>
    public class NaiyoCtrl : IDisposable
    {
        #region 定数

        private const string FILE_NAME = "naiyo_def";

        #endregion

        #region 取得・登録・更新・削除

        /// <summary>
        /// 内容の一覧を取得する
        /// </summary>
        public FAVO_MSTDataTable GetNaiyoList()
        {
            return FavoFile.GetList(FILE_NAME);
        }

        /// <summary>
        /// 内容を追加する
        /// </summary>
        /// <param name="id">登録日時（yyyyMMddHHmmss）</param>
        /// <param name="text">内容</param>
        public void Add(string id, string text)
        {
            FavoFile.Add(FILE_NAME, id, text);
        }

        /// <summary>
        /// 内容を変更する
        /// </summary>
        /// <param name="key">変更前の内容</param>
        /// <param name="text">変更後の内容</param>
        public void Update(string key, string text)
        {
            FavoFile.Update(FILE_NAME, key, text);
        }

        /// <summary>
        /// 内容を削除する
        /// </summary>
        /// <param name="key">内容</param>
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

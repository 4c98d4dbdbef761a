/*
 * Exposes three system settings as properties over the SYSTEM_DATA settings file. Every get reads
 * the file and every set rewrites it through SettingFile, so no value is held here and Dispose has
 * nothing to free.
 */
using System;

namespace SelroVo.Ixnelia.DFCtrl
{
    /// <summary>
    /// システム情報（値は設定するとすぐに保存する）
    /// </summary>
    public class SystemDataCtrl : IDisposable
    {
        #region 定数

        private const string FILE_NAME = "SYSTEM_DATA";

        #endregion

        #region プロパティ

        /// <summary>
        /// システム利用開始年月日（yyyyMMdd）
        /// </summary>
        public string SystemUseYMD
        {
            get { return SettingFile.GetValue(FILE_NAME, "SystemUseYMD"); }
            set { SettingFile.SetValue(FILE_NAME, "SystemUseYMD", value); }
        }

        /// <summary>
        /// 初期設定済み
        /// </summary>
        public bool FirstSetting
        {
            // Stored as bool.ToString, "True" or "False", and read back by exact comparison with
            // "True"; a missing entry or any other text reads as false.
            get { return SettingFile.GetValue(FILE_NAME, "FirstSetting") == bool.TrueString; }
            set { SettingFile.SetValue(FILE_NAME, "FirstSetting", value.ToString()); }
        }

        /// <summary>
        /// 暗証番号
        /// </summary>
        public string PINCode
        {
            get { return SettingFile.GetValue(FILE_NAME, "PINCode"); }
            set { SettingFile.SetValue(FILE_NAME, "PINCode", value); }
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

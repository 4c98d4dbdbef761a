/*
 * Exposes six user contact fields as properties over the USER_DATA settings file through
 * SettingFile. Each get reads the file and each set writes it straight away. Nothing is kept in
 * the object, so Dispose has nothing to free.
 */
using System;

namespace SelroVo.Ixnelia.DFCtrl
{
    /// <summary>
    /// 使用者情報（値は設定するとすぐに保存する）
    /// </summary>
    public class UserCtrl : IDisposable
    {
        #region 定数

        private const string FILE_NAME = "USER_DATA";

        #endregion

        #region プロパティ

        /// <summary> 使用者名 </summary>
        public string UserName
        {
            // A field never stored reads as an empty string, not null.
            get { return SettingFile.GetValue(FILE_NAME, "UserName"); }
            // Each assignment is a full read and write of the file, so filling in all six fields
            // reads and rewrites it six times; a null value is stored as an empty string.
            set { SettingFile.SetValue(FILE_NAME, "UserName", value); }
        }

        /// <summary> 郵便番号 </summary>
        public string ZipCode
        {
            // The text is stored as given; no format of postal code, phone or fax number is
            // checked here.
            get { return SettingFile.GetValue(FILE_NAME, "ZipCode"); }
            set { SettingFile.SetValue(FILE_NAME, "ZipCode", value); }
        }

        /// <summary> 住所１ </summary>
        public string Address1
        {
            get { return SettingFile.GetValue(FILE_NAME, "Address1"); }
            set { SettingFile.SetValue(FILE_NAME, "Address1", value); }
        }

        /// <summary> 住所２ </summary>
        public string Address2
        {
            get { return SettingFile.GetValue(FILE_NAME, "Address2"); }
            set { SettingFile.SetValue(FILE_NAME, "Address2", value); }
        }

        /// <summary> 電話番号 </summary>
        public string Tel1
        {
            get { return SettingFile.GetValue(FILE_NAME, "Tel1"); }
            set { SettingFile.SetValue(FILE_NAME, "Tel1", value); }
        }

        /// <summary> FAX番号 </summary>
        public string Fax1
        {
            get { return SettingFile.GetValue(FILE_NAME, "Fax1"); }
            set { SettingFile.SetValue(FILE_NAME, "Fax1", value); }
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

/*
 * Runs the closing step of the install, which reports true on success and reports false after
 * logging any exception through Common.OutputLog.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace SelroVo.VersionCheck
{
	/// <summary>
    /// インストールプログラムを実行します
	/// </summary>
	internal class Install
	{
		#region 終了処理

		/// <summary>
		/// 終了処理
		/// </summary>
        /// <returns>成否[True:成功/False:失敗]</returns>
        internal static bool EndingProc()
        {
            try
            {
                return true;
            }
            catch ( Exception ex )
            {
                Common.OutputLog( ex );

                return false;
            }
        }
		#endregion
	}



}

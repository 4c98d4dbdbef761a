/*
 * Runs one update pass: prepares the work folder, settings and version file, then either installs
 * an update already downloaded to the UPDATE folder or, when IsNewVerCheck allows, downloads one,
 * and finally calls Install.EndingProc.
 */
using System;
using System.IO;

namespace SelroVo.VersionCheck
{
    /// <summary>
    /// バージョンチェックの起動クラス
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。<para />
        /// ダウンロードが完了して更新ファイルがあれば更新を行い、そうでなければチェック時期にバージョンを確認してダウンロードします。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                //作業フォルダ、設定、現在バージョンの準備
                Update.CreateFolder();
                Update.VerChkRead();
                Update.CreateVerFile();

                // A COMPLEATE state without the zip file named in the settings does not install;
                // it falls through to the periodic check.
                if (Update.GetDownloadState() == Update.DLSTATE.COMPLEATE
                    && File.Exists(Common.GetFolderPath(Common.PATHTYPE.UPDATE) + Update.verchk_zipfile))
                {
                    //ダウンロード済みの更新ファイルでインストール
                    new Update().AppUpdateProc();
                }
                else if (Update.IsNewVerCheck())
                {
                    //チェック時期であれば新しいバージョンを確認してダウンロード
                    Update.Download();
                }

                // Runs after either branch and also when neither applies; it is skipped only when
                // an earlier step throws.
                Install.EndingProc();
            }
            catch (Exception ex)
            {
                Common.OutputLog(ex);
            }
        }
    }
}

/*
 * Runs an update cycle for the main application through files in the update work folder.
 * VerChkRead fills the static fields (check span, FTP site, user, password, package name) from
 * VerChk.xml, and the later steps read them, so it needs to run first. CreateVerFile stores the
 * installed exe version as a sortable number, and IsNewVerCheck decides from a stored check date
 * whether a check is due. Download compares that number with the server's copy and fetches the
 * package, tracking progress with "downloading" and "downloaded" marker files. AppUpdateProc runs
 * the fetched package as an installer and clears the update files, while SystemBackup and
 * SystemRecovery copy the bin and data folders to and from a backup folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;

using SelroVo.Ixnelia.App;
using SelroVo.Ixnelia.App.Common;
using IOTable = SelroVo.Ixnelia.App.ComDB.IODS.AppDataSet;



namespace SelroVo.VersionCheck
{
    /// <summary>
    /// Every member is static except AppUpdateProc, which therefore needs an Update instance; the
    /// static configuration fields are shared by all methods.
    /// </summary>
    class Update
    {
        #region DefineData
        /// <summary>
        /// 要求XMLファイル
        /// </summary>
        private const string XMLDATA_FILE = "VerChk.xml";

        /// <summary>
        /// チェック年月日ファイル
        /// </summary>
        private const string CHKYMD_FILE = "chkymd";

        /// <summary>
        /// ダウンロード完了状態ファイル
        /// </summary>
        private const string DLCOMP_FILE = "downloaded";

        /// <summary>
        /// ダウンロード中状態ファイル
        /// </summary>
        private const string DLING_FILE = "downloading";

        /// <summary>
        /// 更新ファイルログ
        /// </summary>
        private const string UPDATELOG_FILE = "update.log";

        /// <summary>
        /// 現在バージョンファイル
        /// </summary>
        private const string CHKVER_FILE = "chkver";

        /// <summary>
        /// サーバーバージョンファイル
        /// </summary>
        private const string CHKVERSERVER_FILE = "chkver_new";

        /// <summary>
        /// ダウンロードステート
        /// </summary>
        internal enum DLSTATE
        {
            /// <summary>
            /// 完了状態
            /// </summary>
            COMPLEATE = 0,

            /// <summary>
            /// ダウンロード中
            /// </summary>
            DOWNLOADING = 1,

            /// <summary>
            /// 存在しない
            /// </summary>
            NONE = 2
        }

        /// <summary>
        /// バージョンチェックの間隔
        /// </summary>
        internal static int verchk_checkspan = 1;

        /// <summary>
        /// ftpサイト
        /// </summary>
        internal static string verchk_ftpsite = "";

        /// <summary>
        /// zipファイル
        /// </summary>
        internal static string verchk_zipfile = "";

        /// <summary>
        /// ftpユーザー
        /// </summary>
        internal static string verchk_ftpuser = "";

        /// <summary>
        /// ftppass
        /// </summary>
        internal static string verchk_ftppass = "";

        #endregion

        #region APIProc
        /// <summary>
        /// XMLバージョンチェックファイルの読み込み
        /// </summary>
        internal static void VerChkRead()
        {
            string sFilePath = "";
            IOTable.AppDataTable objTable = null;

            // Folder paths are joined by plain concatenation throughout this class, so
            // GetFolderPath results are expected to end with a separator.
            sFilePath = Common.GetFolderPath(Common.PATHTYPE.BIN) + XMLDATA_FILE;

            if (!File.Exists(sFilePath))
            {
                // Without the XML the fields keep their defaults: a span of one day and empty
                // site, user, password and package names.
                return;
            }

            try
            {
                objTable = new IOTable.AppDataTable();
                objTable.ReadXml(sFilePath);

                // Only the first row is read. An empty table throws here, and a null column throws
                // when its property is read; both are logged by the catch, and fields assigned
                // before the failure keep their new values.
                IOTable.AppRow objRow = objTable[0];

                verchk_checkspan = objRow.CheckSpan;
                verchk_ftpsite = objRow.FtpSite;
                verchk_ftpuser = objRow.FtpUser;
                verchk_ftppass = objRow.FtpPass;
                verchk_zipfile = objRow.ZipFile;
            }
            catch(Exception ex)
            {
                Common.OutputLog(ex);
            }
            finally
            {
				if (null != objTable)
				{
					objTable.Clear();
					objTable.Dispose();
					objTable = null;
                }
            }
        }

        /// <summary>
        /// バージョンファイルが存在しない場合の作成処理
        /// </summary>
        internal static void CreateVerFile()
        {
            string sFilePath = "";
            string sBasePath = "";
            string sVersion = "";
            FileVersionInfo fvi;
            StreamWriter sw = null;

            sBasePath = Common.GetFolderPath(Common.PATHTYPE.UPDATE);
            // chkver in the update folder holds the installed version number. It is written only
            // when absent and is read later by IsNewVerIOnServer.
            sFilePath = sBasePath + CHKVER_FILE;

            try
            {
                //すでに現在バージョンファイルが存在する場合、
                //起動ファイル(yousuke.exe)ではなく、
                //起動ファイルに含まれる外部参照ファイル（DLLなど）を更新していると判断し処理中止

                if (File.Exists(sFilePath))
                {
                    return;
                }

                sBasePath = Common.GetFolderPath(Common.PATHTYPE.BIN);
                sBasePath = sBasePath + GmdLib.APPLICATION_EXE;
                // The version comes from the file version resource of the main exe in the bin
                // folder, not from this assembly.
                fvi = FileVersionInfo.GetVersionInfo(sBasePath);

                sVersion += fvi.FileMajorPart.ToString();
                sVersion += ".";
                //マイナー・ビルド番号は桁数をそろえる（桁数が違っても数値の大小がバージョンの順になるように）
                sVersion += fvi.FileMinorPart.ToString("00000");
                // The result is major, a dot, then minor and build each padded to five digits. For
                // example, 1.10.0 becomes "1.0001000000" and 1.9.5 becomes "1.0000900005", so the
                // larger number is the later version. The revision part is left out, and the
                // ordering holds only while minor and build stay within five digits.
                sVersion += fvi.FileBuildPart.ToString("00000");

                // Overwrites the file. A failure anywhere in the try is only logged and leaves no
                // version file, which makes IsNewVerOnServer answer false.
                sw = new StreamWriter(sFilePath, false);

                sw.WriteLine(sVersion);

                sw.Flush();
            }
            catch (Exception ex)
            {
                Common.OutputLog(ex);
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
        }

        /// <summary>
        /// バージョンチェックを行う時期かを判定
        /// </summary>
        internal static bool IsNewVerCheck()
        {
            bool blCheck = false;
            string sBasePath = Common.GetFolderPath(Common.PATHTYPE.UPDATE);
            string sFilePath = "";
            // If the package name is still empty, this path is the update folder itself, and
            // File.Exists returns false for a folder.
            string sZipPath = sBasePath + verchk_zipfile;
            StreamReader sr = null;
            string sCheckString;
            DateTime dtLimit;
            DateTime dtCheck;

            //更新ファイルがダウンロード済みならチェックしない
            if (File.Exists(sZipPath))
            {
                // A package already in the update folder skips the check and leaves the date file
                // unchanged.
                return false;
            }

            try
            {
                sFilePath = sBasePath + CHKYMD_FILE;
                if (!File.Exists(sFilePath))
                {
                    blCheck = true;
                }
                else
                {
                    sr = new StreamReader(sFilePath);
                    sCheckString = sr.ReadLine();
                    // The stored date parses as midnight. With a span of 1, a date file written
                    // yesterday makes the check due from midnight today, and one written today
                    // keeps it off until midnight tomorrow.
                    dtLimit = DateTime.Now.AddDays(verchk_checkspan * -1);

                    if (!DateTime.TryParse(sCheckString.Trim(), out dtCheck))
                    {
                        // An unreadable date also makes the check due, and the finally block then
                        // rewrites the file.
                        blCheck = true;
                    }
                    else if (dtCheck <= dtLimit)
                    {
                        blCheck = true;
                    }
                }

                return blCheck;
            }
            catch (Exception ex)
            {
                Common.OutputLog(ex);
                // An empty date file makes ReadLine return null, so Trim throws. This path answers
                // true, but blCheck is still false, so the date file is not rewritten.
                return true;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }

                if (blCheck == true)
                {
                    // The reader is closed before this write to the same file. Each true answer
                    // from the normal path records today's date, so the next check waits another
                    // span.
                    CreateCheckYmdFile(sFilePath);
                }
            }
        }

        /// <summary>
        /// ダウンロードの状態を取得
        /// </summary>
        internal static DLSTATE GetDownloadState()
        {
            string sFilePath = "";

            // The downloading marker is checked first, so it wins when both markers exist.
            sFilePath = Common.GetFolderPath(Common.PATHTYPE.UPDATE) + DLING_FILE;
            if (File.Exists(sFilePath))
            {
                return DLSTATE.DOWNLOADING;
            }

            sFilePath = Common.GetFolderPath(Common.PATHTYPE.UPDATE) + DLCOMP_FILE;
            if (File.Exists(sFilePath))
            {
                return DLSTATE.COMPLEATE;
            }

            return DLSTATE.NONE;
        }

        /// <summary>
        /// アプリケーションの更新処理
        /// </summary>
        internal void AppUpdateProc()
        {
            bool blContinue = false;
            string sFilePath = "";

            string sVerInfo = "";
            string sResult = "";

            try
            {
                // The downloaded package in the update folder is run directly as the installer.
                sFilePath = Common.GetFolderPath(Common.PATHTYPE.UPDATE) + verchk_zipfile;
                string sLogPath = Common.GetFolderPath(Common.PATHTYPE.LOG) + UPDATELOG_FILE;

                Common.OutputLog(MsgConst.Update.MSG_INF0001);//バージョンアップを開始しました。

                //最新バージョンの情報出力
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(sFilePath);

                sVerInfo += verchk_zipfile;
                // ProductName and ProductVersion are null when the package has no version
                // resource. Trim then throws, the catch logs the error and the update files are
                // kept.
                sVerInfo = sVerInfo + " " + fvi.ProductName.Trim();
                sVerInfo = sVerInfo + " " + fvi.ProductVersion.Trim();
                Common.OutputLog(MsgConst.Update.MSG_INF0004.Replace("%1", sVerInfo));//対象バージョンは%1です。

                Common.OutputLog(MsgConst.Update.MSG_INF0005);//インストーラを起動します。

                //ファイル置換はインストーラに委任
                //処理プログラムは終了未完了のため、処理が完了するまで待機
                Process objProc = Process.Start(sFilePath, "/LOG=\"" + sLogPath + "\"");
                // Blocks this thread until the installer exits. The /LOG= argument passes the path
                // where the installer writes its own log, and that path is reported in the log
                // below.
                objProc.WaitForExit();

                // Exit codes 0 to 6 each select a message; any other code leaves sResult empty.
                switch (objProc.ExitCode)
                {
                    //（参考：setup.issの仕様に基づく。WEB確認⇒http://www.jrsoftware.org/ishelp/index.php?topic=setup_exitcodes）
                    case 0:
                        sResult = MsgConst.Update.MSG_INF0013;//システムコード正常終了
                        break;
                    case 1:
                        sResult = MsgConst.Update.MSG_INF0007;
                        break;
                    case 2:
                        sResult = MsgConst.Update.MSG_INF0008;
                        break;
                    case 3:
                        sResult = MsgConst.Update.MSG_INF0009;
                        break;
                    case 4:
                        sResult = MsgConst.Update.MSG_INF0010;
                        break;
                    case 5:
                        sResult = MsgConst.Update.MSG_INF0011;
                        break;
                    case 6:
                        sResult = MsgConst.Update.MSG_INF0012;
                        break;
                }
                Common.OutputLog(sResult);

                // Any non-zero code adds a failure line, but the cleanup below still runs because
                // no exception was thrown.
                if (objProc.ExitCode != 0)
                {
                    Common.OutputLog(MsgConst.Update.MSG_INF0007);//バージョンアップは正常終了しませんでした。
                }
                objProc.Dispose();

                Common.OutputLog(MsgConst.Update.MSG_INF0006.Replace("%1", sLogPath));//%1に更新結果を記録しました。

                Common.OutputLog(MsgConst.Update.MSG_INF0002);//バージョンアップを終了しました。

                blContinue = true;
            }
            catch (Exception ex)
            {
                Common.OutputLog(ex);
                blContinue = false;
            }
            finally
            {
                if (blContinue == true)
                {
                    // Reached only when no exception occurred. The markers are cleared and the
                    // package, server version file and backup folder are deleted, so a later
                    // Download fetches the package again only if the server still reports a newer
                    // version.
                    SetDownloadState(DLSTATE.NONE);
                    UpdateFileDelete();
                }
            }
        }

        /// <summary>
        /// アップデート作業フォルダを作成
        /// </summary>
        internal static void CreateFolder()
        {
            string sFilePath = "";

            sFilePath = Common.GetFolderPath(Common.PATHTYPE.UPDATE);

            if (!Directory.Exists(sFilePath))
            {
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(sFilePath);
            }
        }

        /// <summary>
        /// ダウンロード処理
        /// </summary>
        internal static void Download()
        {
            bool blComplete = false;
            bool blDownloading = false;

            try
            {
                if (GetDownloadState() == DLSTATE.DOWNLOADING)
                {
                    //ダウンロード中なら処理を行わない
                    return;
                }

                //ダウンロードファイルの状態を確認
                if (!IsNewVerOnServer())
                {
                    //ダウンロードの必要がなければ処理を終了。
                    UpdateFileDelete();
                    // Nothing newer was found on the server, and UpdateFileDelete has already
                    // removed any stale package, server version file and backup folder.
                    return;
                }

                //ダウンロードの必要があれば
                //DLファイルを作成し状態を確認できるようにダウンロード中として扱う
                SetDownloadState(DLSTATE.DOWNLOADING);

                // Set only after the marker exists, so the finally block cleans up only a download
                // that this call started.
                blDownloading = true;

                //ファイルが不正な状態であるかもしれないため、一旦ファイルを削除
                DownloadTempDelete();

                //再度ダウンロードを行う
                blComplete = DownloadNewFile();

            }
            catch (Exception ex)
            {
                Common.OutputLog(ex);
            }
            finally
            {
                if (blComplete == true)
                {
                    // Success replaces the downloading marker with the downloaded one.
                    SetDownloadState(DLSTATE.COMPLEATE);
                }
                else if (blDownloading == true)
                {
                    //ダウンロードに失敗した場合は途中のファイルを削除し、次回のチェックで再度ダウンロードする
                    DownloadTempDelete();
                    SetDownloadState(DLSTATE.NONE);
                }
            }

        }

        /// <summary>
        /// 更新作業用フォルダおよびファイルを削除
        /// </summary>
        internal static void UpdateFileDelete()
        {
            string sFilePath = "";
            string sBasePath = "";

            //サーバー上に存在するバージョン情報ファイル削除
            sBasePath = Common.GetFolderPath(Common.PATHTYPE.UPDATE);
            sFilePath = sBasePath + CHKVERSERVER_FILE;
            if (File.Exists(sFilePath))
            {
                File.Delete(sFilePath);
            }

            //バックアップフォルダ削除
            sFilePath = Common.GetFolderPath(Common.PATHTYPE.BACKUP);
            if (Directory.Exists(sFilePath))
            {
                // The backup folder is removed with all its contents; the marker files and chkver
                // are left in place.
                Directory.Delete(sFilePath, true);
            }

            //アップデートファイル削除
            sFilePath = sBasePath + verchk_zipfile;
            if (File.Exists(sFilePath))
            {
                File.Delete(sFilePath);
            }
        }


        /// <summary>
        /// 新規のファイルをダウンロード
        /// </summary>
        /// <returns>成否[true:成功/false:失敗]</returns>
        private static bool DownloadNewFile()
        {
            string sFilePath;
            string sFtpPath;

            //アップデートファイルダウンロード
            sFilePath = Common.GetFolderPath(Common.PATHTYPE.UPDATE) + verchk_zipfile;
            // The FTP address is joined by concatenation, so the configured site needs its
            // trailing slash.
            sFtpPath = verchk_ftpsite + verchk_zipfile;

            if (!Common.DownloadFile(sFtpPath, sFilePath))
            {
                // A failed package download returns false, and Download then deletes the partial
                // file and clears the markers.
                return false;
            }

            //サーバーバージョンファイルダウンロード
            sFilePath = Common.GetFolderPath(Common.PATHTYPE.UPDATE) + CHKVERSERVER_FILE;
            // The server version file is fetched again and stored next to the package.
            sFtpPath = verchk_ftpsite + CHKVERSERVER_FILE;

            if (!Common.DownloadFile(sFtpPath, sFilePath))
            {
			}

            return true;
        }

        /// <summary>
        /// ダウンロードファイルが完了状態でない場合の削除処理
        /// </summary>
        private static void DownloadTempDelete()
        {
            string sFilePath = "";

            // Removes only the package; markers are handled by SetDownloadState.
            sFilePath = Common.GetFolderPath(Common.PATHTYPE.UPDATE) + verchk_zipfile;
            if (File.Exists(sFilePath))
            {
                File.Delete(sFilePath);
            }
        }

        /// <summary>
        /// ダウンロードの状態をフラグ管理
        /// </summary>
        /// <param name="type">ファイルの状態指定</param>
        private static void SetDownloadState(DLSTATE type)
        {
            string sBasePath = Common.GetFolderPath(Common.PATHTYPE.UPDATE);
            string sFilePath = "";

            try
            {
                switch (type)
                {
                    case DLSTATE.DOWNLOADING:

                        sFilePath = sBasePath + DLING_FILE;
                        if (!File.Exists(sFilePath))
                        {
                            // Close releases the handle from File.Create at once, so the marker
                            // can be deleted later in the same run.
                            File.Create(sFilePath).Close();
                        }
                        break;
                    case DLSTATE.COMPLEATE:

                        // The downloading marker is removed before the downloaded one is created,
                        // so GetDownloadState moves straight to COMPLEATE.
                        sFilePath = sBasePath + DLING_FILE;
                        if (File.Exists(sFilePath))
                        {
                            File.Delete(sFilePath);
                        }
                        sFilePath = sBasePath + DLCOMP_FILE;
                        if (!File.Exists(sFilePath))
                        {
                            File.Create(sFilePath).Close();
                        }
                        break;
                    default:
                        // NONE, and any other value, removes both markers.
                        sFilePath = sBasePath + DLING_FILE;
                        if (File.Exists(sFilePath))
                        {
                            File.Delete(sFilePath);
                        }
                        sFilePath = sBasePath + DLCOMP_FILE;
                        if (File.Exists(sFilePath))
                        {
                            File.Delete(sFilePath);
                        }
                        break;
                }
            }
            catch (System.IO.IOException ex)
            {
                // The IOException text is shown in a message box and then rethrown. When this runs
                // from Download's finally block, the exception propagates out of Download.
                MessageBox.Show(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 現在のバージョンより、新しいバージョンがサーバー上に存在するかチェック
        /// </summary>
        private static bool IsNewVerOnServer()
        {
            bool blrtn = false;

            string sNewChkFilePath = "";
            string sNewChkFtpPath = "";
            string sCurChkFilePath = "";
            string sCheckString = "";
            double dNewVal = 0;
            double dCurVal = 0;
            StreamReader sr = null;

            //サーバー上のモジュール情報取得
            sNewChkFilePath = Common.GetFolderPath(Common.PATHTYPE.UPDATE) + CHKVERSERVER_FILE;
            // The server copy of chkver_new is downloaded on every call, even when the local
            // comparison then fails.
            sNewChkFtpPath = verchk_ftpsite + CHKVERSERVER_FILE;

            if (!Common.DownloadFile(sNewChkFtpPath, sNewChkFilePath))
            {
                // An unreachable server is treated as having no newer version.
                return false;
            }

            //現在のモジュール情報取得
            sCurChkFilePath = Common.GetFolderPath(Common.PATHTYPE.UPDATE) + CHKVER_FILE;

            //お互いに存在しているかを確認
            if (!File.Exists(sCurChkFilePath))
            {
                // Without a local chkver, which CreateVerFile writes, no update is ever found.
                return false;
            }

            sr = null;
            sCheckString = "0";
            dNewVal = 0;

            try
            {
                sr = new StreamReader(sCurChkFilePath);
                sCheckString = sr.ReadLine();
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }

            // An empty file gives null here, so Trim throws NullReferenceException, which reaches
            // Download's catch. Non-numeric text returns false.
            if (double.TryParse(sCheckString.Trim(), out dNewVal) == false)
            {
                return false;
            }

            // dNewVal held the local version; it is moved to dCurVal so that dNewVal can take the
            // server value.
            dCurVal = dNewVal;

            sr = null;
            sCheckString = "0";
            dNewVal = 0;

            try
            {
                sr = new StreamReader(sNewChkFilePath);
                sCheckString = sr.ReadLine();
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }

            if (double.TryParse(sCheckString.Trim(), out dNewVal) == false)
            {
                return false;
            }

            // Only a strictly greater server number counts: a server value of "1.0001000000"
            // against a local "1.0000900005" returns true, and equal values return false.
            if (dCurVal < dNewVal)
            {
                blrtn = true;
            }

            return blrtn;
        }

        #endregion

        #region CommonProc
        /// <summary>
        /// ダウンロードチェック日付ファイルの作成
        /// </summary>
        private static void CreateCheckYmdFile(string path)
        {
            StreamWriter sw = null;

            try
            {
                sw = new StreamWriter(path, false);
                // The '/' in the format becomes the current culture's date separator, and
                // IsNewVerCheck reads the value back with DateTime.TryParse in the same culture.
                sw.WriteLine(DateTime.Now.ToString("yyyy/MM/dd"));
                sw.Flush();
            }
            catch (Exception ex)
            {
                Common.OutputLog(ex);
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// システムのバックアップ
        /// </summary>
        private static void SystemBackup()
        {
            string sBasePath;
            string sFilePath;

            sFilePath = Common.GetFolderPath(Common.PATHTYPE.BACKUP);
            if (Directory.Exists(sFilePath))
            {
                Directory.Delete(sFilePath, true);
            }
            // Any previous backup is deleted first, so the folder holds only this run's copy.
            Directory.CreateDirectory(sFilePath);

            sBasePath = Common.GetFolderPath(Common.PATHTYPE.BIN);
            DirectoryInfo di = new DirectoryInfo(sBasePath);//ディレクトリ名を取得する
            // Each source goes into a subfolder named after its own folder name, which
            // SystemRecovery later matches as "bin" or "data".
            GmdLib.CopyDirectory(sBasePath, sFilePath + "\\" + di.Name);
            sBasePath = Common.GetFolderPath(Common.PATHTYPE.DATA);
            di = new DirectoryInfo(sBasePath);//ディレクトリ名を取得する
            GmdLib.CopyDirectory(sBasePath, sFilePath + "\\" + di.Name);
        }

        /// <summary>
        /// システムをリカバリー
        /// </summary>
        private static bool SystemRecovery()
        {
            string sBaseFilePath = Common.GetFolderPath(Common.PATHTYPE.BACKUP);
            string sFilePath;
            DirectoryInfo di;
            string sClassify;

            // A missing backup folder makes GetDirectories throw outside the try, so that
            // exception reaches the caller.
            string[] sDirst = Directory.GetDirectories(sBaseFilePath);

            foreach (string sSrcDr in sDirst)
            {

                di = new DirectoryInfo(sSrcDr);//フォルダを取得する
                // The folder name is lowercased, so folders named Bin or DATA map the same as bin
                // and data.
                sClassify = di.Name.ToLower();
                // GetFiles is not recursive: only files directly inside each backup folder are
                // restored, and their subfolders are not.
                FileInfo[] objFiles = di.GetFiles();

                foreach (FileInfo fi in objFiles)
                {
                    //ファイルが更新ファイル起動している場合は処理をとばす

                    if (fi.Name == Path.GetFileName(Assembly.GetExecutingAssembly().Location))
                    {
                        // The comparison is by file name only, against the assembly this code runs
                        // from.
                        continue;
                    }

                    try
                    {
                        sFilePath = "";
                        switch (sClassify)
                        {
                            case "bin":
                                sFilePath = Common.GetFolderPath(Common.PATHTYPE.BIN) + fi.Name;
                                break;
                            case "data":
                                sFilePath = Common.GetFolderPath(Common.PATHTYPE.DATA) + fi.Name;
                                break;
                           // Folders with any other name set no target, so their files are
                           // skipped.
                           default:
                                break;
                        }

                        if (sFilePath != "")
                        {
                            fi.CopyTo(sFilePath, true);//ファイルをコピー
                        }

                    }
                    catch (Exception ex)
                    {
                        Common.OutputLog(ex);
                        // The first failed copy stops the restore and returns false; files copied
                        // before it stay restored.
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion
    }
}

/*
 * Builds folder paths relative to the running assembly, downloads files with a credentialed
 * WebClient, and appends timestamped entries to a monthly log file. Both OutputLog overloads find
 * the log folder through GetFolderPath, and DownloadFile logs its failures through OutputLog
 * before returning false.
 */
namespace SelroVo.VersionCheck
{
    using System;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Windows.Forms;

    internal class Common
    {
        /// <summary>
        /// Each folder constant starts with .. and ends with a backslash, because GetFolderPath
        /// appends it to the assembly folder and callers append file names after it.
        /// </summary>
        internal static readonly string PATH_LOGFOLDER = @"..\Log\";
        internal static readonly string PATH_DATAFOLDER = @"..\Data\";
        internal static readonly string PATH_VERCHKFOLDER = @"..\VerChk\";
        internal static readonly string SOFTDENCHIRT_NAME = "sdrt4230j.exe";
        internal static readonly string SOFTDENCHIOCX_NAME = "UCX.ocx";
        internal static bool IsAppExec = false;

        internal static string GetFolderPath( PATHTYPE typ )
        {
            // The base is the folder of the executing assembly's file, not the working directory.
            FileInfo assemblyFile = new FileInfo( Assembly.GetExecutingAssembly().Location );
            
            string folderPath = string.Empty;
            folderPath = assemblyFile.DirectoryName + @"\";
            // The .. segments are kept as text, not resolved: for an assembly in C:\App\Bin,
            // UPDATE gives C:\App\Bin\..\VerChk\ and BACKUP adds Backup\ below that. BIN and any
            // other value give the assembly folder itself.
            switch( typ )
            {
                case PATHTYPE.UPDATE:
                    folderPath = folderPath + PATH_VERCHKFOLDER;
                    break;

                case PATHTYPE.BACKUP:
                    folderPath = folderPath + PATH_VERCHKFOLDER + @"Backup\";
                    break;

                case PATHTYPE.BIN:
                    folderPath = folderPath + @"";
                    break;

                case PATHTYPE.DATA:
                    folderPath = folderPath + PATH_DATAFOLDER;
                    break;

                case PATHTYPE.LOG:
                    folderPath = folderPath + PATH_LOGFOLDER;
                    break;
            
                default:
                    break;
            }
            return folderPath;
        }

        /// <summary>
        /// パスを指定して、ファイルをダウンロードします。
        /// </summary>
        /// <param name="urlPath">ダウンロード元のパス</param>
        /// <param name="savePath">ダウンロードしたファイルを保存するパス</param>
        /// <returns>成否[true:成功/false:失敗]</returns>
        internal static bool DownloadFile( string urlPath, string savePath )
        {
            WebClient wc = new WebClient();
            // Only WebException and NotSupportedException are logged and turned into false; other
            // exceptions reach the caller, and finally disposes the client either way.
            try
            {
                // The user name and password are read from Update's fields at the time of the
                // call.
                wc.Credentials = new NetworkCredential( Update.verchk_ftpuser, Update.verchk_ftppass );
                wc.DownloadFile( urlPath, savePath );
            }
            catch( WebException e )
            {
                Common.OutputLog( e );
                return false;
            }
            catch( NotSupportedException e )
            {
                Common.OutputLog( e );
                return false;
            }
            finally
            {
                wc.Dispose();
            }
            return true;
        }

        ///<summary>
        ///ログファイルへ出力を行います
        ///</summary>
        internal static void OutputLog( Exception ex )
        {
            // Inner exceptions are written first by recursion, so a chain appears innermost first
            // and outermost last; ex must not be null.
            if( ex.InnerException != null )
            {
                OutputLog( ex.InnerException );
            }
            DateTime nowdate = DateTime.Now;
            StreamWriter sw = null;
            // There is one log file per month, named by the four-digit year and two-digit month.
            string logFilename = GetFolderPath( PATHTYPE.LOG ) + DateTime.Today.ToString( "yyyyMM" ) + ".log";

            try
            {
                // The file is opened for appending; errors while opening or writing are discarded.
                sw = new StreamWriter( logFilename, true );

                sw.WriteLine( nowdate.ToString( "yyyy/MM/dd HH:mm:ss" ) + " " + ex.Message );
                sw.WriteLine( nowdate.ToString( "yyyy/MM/dd HH:mm:ss" ) + " " + ex.Source );
                sw.WriteLine( nowdate.ToString( "yyyy/MM/dd HH:mm:ss" ) + " " + ex.StackTrace );
                sw.WriteLine( nowdate.ToString( "yyyy/MM/dd HH:mm:ss" ) + " " + "*************************************************************************" );
            }
            catch
            {
            }
            finally
            {
                if( sw != null )
                {
                    sw.Flush();
                    sw.Close();
                }
            }
        }

        internal static void OutputLog(string msg)
        {
            DateTime nowdate = DateTime.Now;
            StreamWriter sw = null;
            string logFilename = GetFolderPath(PATHTYPE.LOG) + DateTime.Today.ToString("yyyyMM") + ".log";

            try
            {
                // This uses the same monthly file and append rule as the exception overload,
                // writing one timestamped line per message.
                sw = new StreamWriter(logFilename, true);

                sw.WriteLine(nowdate.ToString("yyyy/MM/dd HH:mm:ss") + " " + msg);
            }
            catch
            {
            }
            finally
            {
                if (sw != null)
                {
                    sw.Flush();
                    sw.Close();
                }
            }
        }

        internal enum PATHTYPE
        {
            UPDATE,
            BACKUP,
            BIN,
            DATA,
            LOG
        }
    }
}

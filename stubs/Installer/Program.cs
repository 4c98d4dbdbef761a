// インストーラの代わり (stand-in): 更新サーバーが配る更新ファイル setup.exe (本来は Inno Setup のインストーラ)。
// VersionCheck.exe が VerChk フォルダから /LOG="パス" を付けて起動する。そのログを書き、正常時は
// この版を ..\VerChk\chkver に記録し (次のチェックで同じ版を新しいと見ないため)、新しい更新プログラムとして
// Bin\_VersionCheck.exe を置く (本体の終了時に VersionCheck.exe と入れ替わる。中身はいまの VersionCheck.exe の写し)。
// 終了コードは環境変数 SETUP_EXITCODE の値 (既定 0。Inno Setup の終了コード 0-6)。0 以外では何もインストールしない。
using System;
using System.IO;
using System.Reflection;

namespace SelroVo.Stubs.Installer
{
    /// <summary>
    /// インストーラ (stand-in)
    /// </summary>
    internal static class Program
    {
        #region Main

        /// <summary>
        /// インストールを行い、終了コードを返します。
        /// </summary>
        static int Main(string[] args)
        {
            int exitCode;
            int.TryParse(Environment.GetEnvironmentVariable("SETUP_EXITCODE"), out exitCode);

            //ダウンロード先 (VerChk) の親がインストール先 (起動パスは Windows 形式の ..\VerChk\setup.exe)
            string verChkPath = Path.GetDirectoryName(Path.GetFullPath(Assembly.GetExecutingAssembly().Location.Replace('\\', Path.DirectorySeparatorChar)));
            string binPath = Path.Combine(Path.GetDirectoryName(verChkPath), "Bin");
            Version ver = Assembly.GetExecutingAssembly().GetName().Version;

            string logPath = null;
            foreach (string arg in args)
            {
                if (arg.StartsWith("/LOG=", StringComparison.OrdinalIgnoreCase))
                {
                    logPath = arg.Substring(5).Trim('"').Replace('\\', Path.DirectorySeparatorChar);
                }
            }

            if (exitCode == 0)
            {
                File.WriteAllText(Path.Combine(verChkPath, "chkver"), ver.Major + "." + ver.Minor.ToString("00000") + ver.Build.ToString("00000") + Environment.NewLine);

                string exePath = Path.Combine(binPath, "VersionCheck.exe");
                if (File.Exists(exePath))
                {
                    File.Copy(exePath, Path.Combine(binPath, "_VersionCheck.exe"), true);
                }
            }

            if (logPath != null)
            {
                File.AppendAllText(logPath, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " setup " + ver + " exit code " + exitCode + Environment.NewLine);
            }
            return exitCode;
        }

        #endregion
    }
}

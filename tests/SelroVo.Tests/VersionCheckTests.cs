/*
 * Runs the real VersionCheck.exe under mono against a throwaway install tree and checks the files
 * it leaves in VerChk and the monthly log. The constructor builds a fresh temp root per test (Bin,
 * Data, Log, Server) and writes VerChk.xml pointing at the Server folder by file URI. Each test
 * reshapes the server or VerChk state, calls Run one or more times, then reads the outcome through
 * VerChk and Log. Dispose removes the whole root, so tests share no files.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SelroVo.VersionCheck;
using Xunit;

namespace SelroVo.Tests
{
    /// <summary>
    /// VersionCheck.exe のチェック・ダウンロード・インストール。<para />
    /// テストごとに一時インストールフォルダ (Bin, Log) を作り、本物の exe を mono で起動して VerChk フォルダとログを見る。
    /// 更新サーバーは file:/// のフォルダで、stand-in のインストーラ (out/UpdateServer/setup.exe, 1.0.1) と chkver_new (1.0000000001) を置く。
    /// 本体 exe は VersionCheck.exe の写し (版 1.0.0、現在バージョン 1.0000000000)。
    /// </summary>
    public class VersionCheckTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps parallel or repeated test runs in separate folders.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "VersionCheckTests_" + Guid.NewGuid().ToString("N"));
        private string Bin { get { return Path.Combine(root, "Bin"); } }
        private string Server { get { return Path.Combine(root, "Server"); } }

        public VersionCheckTests()
        {
            // Climbs from the test output folder until a folder holds SelroVo.sln; the loop has no
            // other exit.
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(stubs, "SelroVo.sln")))
            {
                // BaseDirectory usually ends in a separator, and GetDirectoryName of "a/b/" gives
                // "a/b", so without the trim the first step would not move up a level.
                stubs = Path.GetDirectoryName(stubs.TrimEnd(Path.DirectorySeparatorChar));
            }
            string demo = Path.Combine(stubs, "003_SelroVo", "install", "Data", "demo");
            // The same variable is reused: it now points at the built server files, while demo has
            // already been taken from the repository root.
            stubs = Path.Combine(stubs, "out", "UpdateServer");

            Directory.CreateDirectory(Bin);
            Directory.CreateDirectory(Path.Combine(root, "Data"));
            File.Copy(demo, Path.Combine(root, "Data", "demo"));     // the install is the demo edition
            Directory.CreateDirectory(Path.Combine(root, "Log"));
            Directory.CreateDirectory(Server);
            string exe = typeof(Update).Assembly.Location;
            File.Copy(exe, Path.Combine(Bin, "VersionCheck.exe"));
            // The one assembly is copied twice, once as VersionCheck.exe to run and once under the
            // application exe name that the checker reads the installed version from.
            File.Copy(exe, Path.Combine(Bin, Const("GmdLib", "APPLICATION_EXE")));
            File.Copy(Path.Combine(stubs, "setup.exe"), Path.Combine(Server, "setup.exe"));
            File.Copy(Path.Combine(stubs, "chkver_new"), Path.Combine(Server, "chkver_new"));
            File.WriteAllText(Path.Combine(Bin, "VerChk.xml"), "<DocumentElement><App><CheckSpan>1</CheckSpan><FtpSite>"
                + new Uri(Server + "/").AbsoluteUri + "</FtpSite><FtpUser>u</FtpUser><FtpPass>p</FtpPass><ZipFile>setup.exe</ZipFile></App></DocumentElement>");
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        /// <summary>002 の定数 (003 にも同名の型があるため名前で引く)</summary>
        private static string Const(string type, string name)
        {
            // "MsgConst+Update" uses the reflection syntax for a nested type; the field must be
            // public and static, since it is read with a null target.
            return (string)typeof(Update).Assembly.GetType("SelroVo.Ixnelia.App.Common." + type).GetField(name).GetValue(null);
        }

        /// <summary>README と同じく Bin で mono VersionCheck.exe を実行します。</summary>
        private void Run(string setupExitCode = "0")
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "VersionCheck.exe") { WorkingDirectory = Bin, UseShellExecute = false };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Handed to the child process environment; FailingInstaller passes "2", and the other
            // tests keep "0".
            psi.EnvironmentVariables["SETUP_EXITCODE"] = setupExitCode;
            using (Process p = Process.Start(psi))
            {
                // A run that has not exited after 60 seconds fails the test.
                Assert.True(p.WaitForExit(60000));
            }
        }

        private string VerChk(string name)
        {
            // The state folder sits under root beside Bin, not inside it.
            return Path.Combine(root, "VerChk", name);
        }

        private string Log()
        {
            // One log per month, named yyyyMM from today's date.
            return File.ReadAllText(Path.Combine(root, "Log", DateTime.Today.ToString("yyyyMM") + ".log"));
        }

        [Fact]
        public void CheckDue_NewerOnServer_DownloadsAndMarksComplete()
        {
            // No chkymd exists yet, so the first run treats the check as due.
            Run();

            Assert.Equal("1.0000000000", File.ReadAllText(VerChk("chkver")).Trim());
            Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd"), File.ReadAllText(VerChk("chkymd")).Trim());
            Assert.True(File.Exists(VerChk("setup.exe")));
            Assert.True(File.Exists(VerChk("downloaded")));
            Assert.False(File.Exists(VerChk("downloading")));
        }

        [Fact]
        public void CheckDue_TwoDigitMinorOnServer_IsNewerThanInstalledOne()
        {
            //本体 exe を版 1.9.0 にし、サーバーは 1.10.0 を出す
            string exe = Path.Combine(Bin, Const("GmdLib", "APPLICATION_EXE"));
            // Replaced by an exe whose file version is 1.9.0; as plain strings "1.10.0" sorts
            // before "1.9.0", which is the case this test covers.
            File.Delete(exe);
            CompilerResults cr = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = exe },
                "[assembly: System.Reflection.AssemblyFileVersion(\"1.9.0\")] class P { static void Main() { } }");
            Assert.False(cr.Errors.HasErrors);
            File.WriteAllText(Path.Combine(Server, "chkver_new"), "1.0001000000\n");

            Run();

            Assert.True(File.Exists(VerChk("setup.exe")));
            Assert.True(File.Exists(VerChk("downloaded")));
            // chkver records the installed version in the checker's ten-digit form, and the
            // server's "1.0001000000" must compare above it.
            Assert.Equal("1.0000900000", File.ReadAllText(VerChk("chkver")).Trim());
        }

        [Fact]
        public void DownloadFails_StateNotComplete_NextCheckDownloadsAgain()
        {
            // Moving the installer off the server makes the download fail while chkver_new still
            // reports a newer version.
            File.Move(Path.Combine(Server, "setup.exe"), Path.Combine(root, "setup.exe"));

            Run();

            Assert.False(File.Exists(VerChk("setup.exe")));
            Assert.False(File.Exists(VerChk("downloaded")));
            Assert.False(File.Exists(VerChk("downloading")));

            File.Move(Path.Combine(root, "setup.exe"), Path.Combine(Server, "setup.exe"));
            // The failed run wrote today's chkymd; deleting it makes the next run due again
            // instead of skipped.
            File.Delete(VerChk("chkymd"));

            Run();

            Assert.True(File.Exists(VerChk("setup.exe")));
            Assert.True(File.Exists(VerChk("downloaded")));
        }

        [Fact]
        public void GetSelectRow_EmptyKeyCell_SkippedInBothCopies()
        {
            DataGridView grid = new DataGridView();
            grid.Columns.Add("key", "key");
            // Row 0 has a null key, row 1 holds "A", so a match must skip the empty cell and
            // return 1.
            grid.Rows.Add(new object[] { null });
            grid.Rows.Add("A");
            // GmdLib exists in both assemblies, so both copies are checked to behave alike.
            foreach (Assembly asm in new[] { typeof(Update).Assembly, typeof(SelroVo.Ixnelia.App.Program).Assembly })
            {
                MethodInfo m = asm.GetType("SelroVo.Ixnelia.App.Common.GmdLib").GetMethod("GetSelectRow");
                Assert.Equal(1, m.Invoke(null, new object[] { "A", grid, 0 }));
                Assert.Equal(0, m.Invoke(null, new object[] { "Z", grid, 0 }));     // なければ最初の表示行
            }
        }

        [Fact]
        public void CheckDue_SameVersionOnServer_DownloadsNothing()
        {
            // Equal to the installed version, so there is nothing to fetch.
            File.WriteAllText(Path.Combine(Server, "chkver_new"), "1.0000000000\n");

            Run();

            Assert.False(File.Exists(VerChk("setup.exe")));
            Assert.False(File.Exists(VerChk("downloaded")));
            // The downloaded version file is not kept when no update follows.
            Assert.False(File.Exists(VerChk("chkver_new")));
        }

        [Fact]
        public void CheckedToday_SpanNotPassed_DoesNothing()
        {
            Directory.CreateDirectory(Path.Combine(root, "VerChk"));
            // With CheckSpan 1 and a check dated today, the span has not passed.
            File.WriteAllText(VerChk("chkymd"), DateTime.Now.ToString("yyyy/MM/dd") + "\n");

            Run();

            Assert.False(File.Exists(VerChk("chkver_new")));
            Assert.False(File.Exists(VerChk("setup.exe")));
            Assert.False(File.Exists(VerChk("downloaded")));
        }

        [Fact]
        public void NextRun_InstallsLogsResultAndClearsState()
        {
            Run();
            // The first run downloads; the second finds downloaded and runs the installer.
            Run();

            string log = Log();
            // %1 is filled with the installer name, product and its version.
            Assert.Contains(Const("MsgConst+Update", "MSG_INF0004").Replace("%1", "setup.exe SelroVo 1.0.1"), log);
            Assert.Contains(Const("MsgConst+Update", "MSG_INF0013"), log);
            Assert.Contains(Const("MsgConst+Update", "MSG_INF0002"), log);
            Assert.DoesNotContain(Const("MsgConst+Update", "MSG_INF0007"), log);
            Assert.True(File.Exists(Path.Combine(root, "Log", "update.log")));
            Assert.False(File.Exists(VerChk("downloaded")));
            Assert.False(File.Exists(VerChk("setup.exe")));
            Assert.False(File.Exists(VerChk("chkver_new")));
        }

        [Fact]
        public void FailingInstaller_LogsMessageForItsExitCode()
        {
            Run();
            // The second run installs with the installer exiting with code 2.
            Run("2");

            string log = Log();
            Assert.Contains(Const("MsgConst+Update", "MSG_INF0008"), log);
            Assert.Contains(Const("MsgConst+Update", "MSG_INF0007"), log);
            Assert.DoesNotContain(Const("MsgConst+Update", "MSG_INF0013"), log);
        }
    }
}

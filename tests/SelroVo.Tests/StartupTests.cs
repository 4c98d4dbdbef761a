/*
 * Runs the program's start-up paths against a temporary install: the first-run chain from Main
 * through setup, login and menu, the PIN and license key dialogs, menu backup and restore, the
 * start-day form and the exit clean-up. Dialogs and message boxes are driven by UiDriver, which
 * takes form actions and answers in the order they will be needed. Afterwards the stored results
 * are read back through the program's own data classes. Get and Click reach controls by field name
 * through reflection and are also used by ReportTests. Each test instance gets its own
 * TempInstall, which is disposed after the test.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SelroVo.Cashflow.App.Window;
using SelroVo.Ixnelia.App.Business;
using SelroVo.Ixnelia.DFCtrl;
using SelroVo.Ixnelia.DFCtrl.IOTable;
using Xunit;
using DFCommon = SelroVo.Ixnelia.DFCtrl.Common;

namespace SelroVo.Tests
{
    /// <summary>
    /// The start of the main program: first-run setup, login, backup and restore from the menu, exit.
    /// </summary>
    [Collection("DFCtrl")]
    public class StartupTests : IDisposable
    {
        private readonly TempInstall _install = new TempInstall();

        public void Dispose()
        {
            _install.Dispose();
        }

        /// <summary>
        /// Reads an instance field by its declared name, public or not, and casts it to T. A wrong
        /// name makes GetField return null and the call throw NullReferenceException; a wrong type
        /// throws InvalidCastException.
        /// </summary>
        internal static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
        }

        internal static void Click(object form, string button)
        {
            // Goes through PerformClick, so the button's own handler and its input checks run as
            // they do on a real click.
            Get<Button>(form, button).PerformClick();
        }

        [Fact]
        public void FirstStartRunsSetupThenLoginAndMenuAndMarksTheFirstRunDone()
        {
            Action<Form> user = f =>
            {
                Get<TextBox>(f, "txtName").Text = "山田商店";
                Click(f, "btnSave");
                Click(f, "btnPinCode");
                Click(f, "btnKoza");
                Click(f, "btnEnd");
            };
            Action<Form> pin = f =>
            {
                Get<TextBox>(f, "txtNewpass").Text = "1234";
                Get<TextBox>(f, "txtRepass").Text = "1234";
                Click(f, "btnChange");
            };
            Action<Form> accounts = f =>
            {
                // The first account is the cash one the form offers.
                Get<TextBox>(f, "txtZandaka").Text = "300000";
                Click(f, "btnEntry");
                Get<TextBox>(f, "txtGinkoName").Text = "A銀行";
                Get<TextBox>(f, "txtDispName").Text = "普通預金";
                Get<ComboBox>(f, "cmbSyurui").SelectedValue = "0";
                Get<TextBox>(f, "txtKozaNo").Text = "1234567";
                // The two opening balances, 300,000 cash and 500,000 savings, give the 800,000
                // total checked below.
                Get<TextBox>(f, "txtZandaka").Text = "500000";
                Click(f, "btnEntry");
                Click(f, "btnEnd");
            };
            Action<Form> start = f =>
            {
                // Start on the first day of this month, the same value SystemUseYMD must hold
                // afterwards.
                Get<MaskedTextBox>(f, "txtStartDay").Text = DateTime.Today.ToString("yyyyMM01");
                Click(f, "btnEntry");
            };
            Action<Form> login = f =>
            {
                Get<TextBox>(f, "txtPinCode").Text = "1234";
                Click(f, "btnStart");
            };
            Action<Form> menu = f => Click(f, "btnEnd");

            // Form actions and answers are listed in the order the start-up sequence calls for
            // them, and Pending 0 afterwards confirms that every one was used.
            using (UiDriver ui = new UiDriver(DialogResult.No, user, DialogResult.OK, pin, accounts, DialogResult.Yes, DialogResult.OK,
                                              DialogResult.Yes, DialogResult.OK, start, DialogResult.Yes, login, menu, DialogResult.OK)
                                              { IncludeModeless = true })
            {
                // Main is not public, so it is invoked by reflection with no arguments; it runs
                // the whole sequence before the assertions below.
                typeof(SelroVo.Ixnelia.App.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                Assert.Equal(0, ui.Pending);
                Assert.StartsWith("★★このＹｏｕ助ちゃんは、【デモ版】です。", ui.Messages[0]);
            }

            string month = DateTime.Today.ToString("yyyyMM");
            SystemDataCtrl sys = new SystemDataCtrl();
            // The first-run flag, PIN, start day and user name must all have been saved by the
            // setup forms.
            Assert.Equal(new object[] { true, "1234", DateTime.Today.ToString("yyyyMM01"), "山田商店" },
                         new object[] { sys.FirstSetting, sys.PINCode, sys.SystemUseYMD, new UserCtrl().UserName });
            KOZA_MSTDataTable koza = new AccountController().GetKozaList();
            Assert.Equal(2, koza.Count);
            Assert.All(koza, k => Assert.Equal(month, k.UseEnableFrom));
            // Total balance for this month: 300,000 + 500,000 = 800,000.
            Assert.Equal(800000m, new CashInOutController().GetZandaka(month));
            Assert.False(SubProcess.IsFirstExec());
        }

        [Fact]
        public void LoginRefusesWrongPinAndLetsTheRightOneIn()
        {
            // The PIN is stored directly so the dialog has a value to compare the entries against.
            new SystemDataCtrl().PINCode = "1234";
            DialogResult result;
            using (frm9000 login = new frm9000(true))
            using (UiDriver ui = new UiDriver(
                (Action<Form>)(f => { Get<TextBox>(f, "txtPinCode").Text = "9999"; Click(f, "btnStart"); Get<TextBox>(f, "txtPinCode").Text = "1234"; Click(f, "btnStart"); }),
                DialogResult.OK))
            {
                result = login.ShowDialog();
                Assert.Equal(new[] { "暗証番号が正しくありません。" }, ui.Messages);
            }
            Assert.Equal(DialogResult.OK, result);
        }

        [Fact]
        public void LicenseKeyFormRefusesAWrongKeyAndTheDemoEditionStays()
        {
            using (LicenseKeyForm key = new LicenseKeyForm())
            using (UiDriver ui = new UiDriver((Action<Form>)(f =>
            {
                // Four blocks of ABCD make a key the form must reject; Close then ends the dialog.
                foreach (string box in new[] { "txtKey01", "txtKey02", "txtKey03", "txtKey04" })
                    Get<TextBox>(f, box).Text = "ABCD";
                Click(f, "btnSave");
                Click(f, "btnClose");
            }), DialogResult.OK))
            {
                key.ShowDialog();
                Assert.Equal(new[] { "入力されたライセンスキーが不正です。" }, ui.Messages);
            }
            // The rejected key leaves the program in demo mode.
            Assert.True(SelroVo.Ixnelia.App.Common.AppLib.IsDemo());
        }

        [Fact]
        public void BackupThenRestoreBringsTheDataBackAndRestoreWithoutBackupIsRefused()
        {
            new UserCtrl().UserName = "バックアップ前";
            using (frm0000 menu = new frm0000())
            {
                menu.Show();
                using (UiDriver ui = new UiDriver(DialogResult.Yes, DialogResult.No, DialogResult.OK))
                {
                    // With no backup the restore is refused; the Yes and No answers come first,
                    // and the refusal is the third message.
                    Click(menu, "btnRestore");
                    Assert.Equal("復元するには、バックアップをする必要があります。", ui.Messages[2]);
                }
                using (new UiDriver(DialogResult.Yes, DialogResult.OK))
                {
                    Click(menu, "btnBackup");
                }
                // The backup is a single file named bkdata in the BaseData folder.
                Assert.True(File.Exists(DFCommon.GetSystemPath(DFCommon.PATHTYPE.BaseData) + "bkdata"));

                // This name, changed after the backup, must be undone by the restore.
                new UserCtrl().UserName = "バックアップ後";
                using (UiDriver ui = new UiDriver(DialogResult.Yes, DialogResult.No, DialogResult.OK))
                {
                    Click(menu, "btnRestore");
                    Assert.Equal("復元処理が正常に終了しました。", ui.Messages[2]);
                }
                Assert.True(SelroVo.Ixnelia.App.Program.IsRestart);
                // IsRestart is static and shared by every test in the collection, so it is reset
                // once checked.
                SelroVo.Ixnelia.App.Program.IsRestart = false;
            }
            Assert.Equal("バックアップ前", new UserCtrl().UserName);
        }

        [Fact]
        public void FailedBackupKeepsTheEarlierOneAndRestoreGoesPastALeftoverRestoreFolder()
        {
            new UserCtrl().UserName = "バックアップ前";
            string data = DFCommon.GetSystemPath(DFCommon.PATHTYPE.Data);
            string bkdata = DFCommon.GetSystemPath(DFCommon.PATHTYPE.BaseData) + "bkdata";
            using (frm0000 menu = new frm0000())
            {
                menu.Show();
                using (new UiDriver(DialogResult.Yes, DialogResult.OK))
                {
                    Click(menu, "btnBackup");
                }
                byte[] good = File.ReadAllBytes(bkdata);
                // A data file that another program holds open makes the zip fail part way.
                using (new FileStream(data + "held", FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                using (UiDriver ui = new UiDriver(DialogResult.Yes, DialogResult.OK))
                {
                    Click(menu, "btnBackup");
                    Assert.Equal("処理が異常終了しました！！", ui.Messages[1]);
                }
                // The failed run must leave the earlier bkdata unchanged, byte for byte.
                Assert.Equal(good, File.ReadAllBytes(bkdata));

                // The folder an earlier restore could not delete.
                Directory.CreateDirectory(data.TrimEnd(Path.DirectorySeparatorChar) + "_restore");
                new UserCtrl().UserName = "バックアップ後";
                using (UiDriver ui = new UiDriver(DialogResult.Yes, DialogResult.No, DialogResult.OK))
                {
                    Click(menu, "btnRestore");
                    Assert.Equal("復元処理が正常に終了しました。", ui.Messages[2]);
                }
                // Reset because IsRestart is static and would otherwise carry into later tests.
                SelroVo.Ixnelia.App.Program.IsRestart = false;
            }
            Assert.Equal("バックアップ前", new UserCtrl().UserName);
        }

        [Fact]
        public void StartSettingsTakeTheStartDayWhileNoStartIsStored()
        {
            // The account starts with an empty UseEnableFrom, which the form must fill with this
            // month.
            KOZA_MSTRow koza = DataLayerTests.NewKoza("普通預金", "");
            koza.SetupFlg = "1";
            new AccountController().Add(koza);
            string day = DateTime.Today.ToString("yyyyMM01");
            using (StartSettingsForm form = new StartSettingsForm())
            using (UiDriver ui = new UiDriver(DialogResult.Yes))
            {
                form.Show();
                Get<MaskedTextBox>(form, "txtStartDay").Text = day;
                Click(form, "btnEntry");
                // Pending 0 means the one Yes answer was used.
                Assert.Equal(0, ui.Pending);
            }
            Assert.Equal(day, new SystemDataCtrl().SystemUseYMD);
            Assert.Equal(DateTime.Today.ToString("yyyyMM"), new AccountController().GetKozaList()[0].UseEnableFrom);
        }

        [Fact]
        public void ExitPrunesOldLogsAndSetupWorkDataAndSwapsInTheNewUpdater()
        {
            string log = DFCommon.GetSystemPath(DFCommon.PATHTYPE.Log);
            // Logs from thirteen months back must be deleted and those from twelve months back
            // kept, which bounds the retention at twelve months.
            string old = log + DateTime.Today.AddMonths(-13).ToString("yyyyMM") + ".log";
            string kept = log + DateTime.Today.AddMonths(-12).ToString("yyyyMM") + ".log";
            File.WriteAllText(old, "");
            File.WriteAllText(kept, "");
            // A data subfolder named 2000 that the clean-up must remove.
            Directory.CreateDirectory(DFCommon.GetSystemPath(DFCommon.PATHTYPE.Data) + "2000");
            string bin = DFCommon.GetSystemPath(DFCommon.PATHTYPE.Program);
            // The file contents only mark which file ends up in which place.
            File.WriteAllText(bin + "VersionCheck.exe", "old");
            File.WriteAllText(bin + "_VersionCheck.exe", "new");

            SubProcess.DeleteTempAndLog();
            // The log and data clean-up and the updater swap are called directly, not through the
            // exit path.
            SubProcess.ChangeUpdatePG();

            Assert.False(File.Exists(old));
            Assert.True(File.Exists(kept));
            Assert.False(Directory.Exists(DFCommon.GetSystemPath(DFCommon.PATHTYPE.Data) + "2000"));
            Assert.Equal("new", File.ReadAllText(bin + "VersionCheck.exe"));
            Assert.False(File.Exists(bin + "_VersionCheck.exe"));

            // The new updater is put in place also when the current one is missing.
            File.Delete(bin + "VersionCheck.exe");
            File.WriteAllText(bin + "_VersionCheck.exe", "newer");
            SubProcess.ChangeUpdatePG();
            Assert.Equal("newer", File.ReadAllText(bin + "VersionCheck.exe"));
        }
    }
}

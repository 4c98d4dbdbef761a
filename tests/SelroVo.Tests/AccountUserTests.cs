/*
 * Tests the user information screens that follow setup against a temporary install. Each test
 * starts with this month as the start date, PIN 1234 and a cash account marked as set up. Tests
 * fill controls and click buttons by name through the StartupTests helpers. UiDriver is given a
 * queue of DialogResult values and Action<Form> callbacks that answer the windows the forms open,
 * in the order they appear. The message texts it records are checked along with what the
 * controllers read back afterwards. The DFCtrl collection keeps these tests from running in
 * parallel with the other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroVo.Cashflow.App.Window;
using SelroVo.Ixnelia.DFCtrl;
using SelroVo.Ixnelia.DFCtrl.IOTable;
using Xunit;

namespace SelroVo.Tests
{
    /// <summary>
    /// The user information screen after setup: accounts (add, change, close), user data, PIN change.
    /// </summary>
    [Collection("DFCtrl")]
    public class AccountUserTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own
        /// install, which Dispose removes.
        /// </summary>
        private readonly TempInstall _install = new TempInstall();
        /// <summary>
        /// This is the current year and month as six digits. It is used both as the start month and
        /// as the month that account data is stored under.
        /// </summary>
        private readonly string _ym = DateTime.Today.ToString("yyyyMM");

        public AccountUserTests()
        {
            // The state setup leaves: start date, a PIN, the cash account in use from this month.
            new SystemDataCtrl { SystemUseYMD = _ym + "01", FirstSetting = true, PINCode = "1234" };
            KOZA_MSTRow cash = DataLayerTests.NewKoza("現金", _ym);
            // "1" marks the cash account as coming from setup. Accounts added later on the screen
            // are expected to keep "0".
            cash.SetupFlg = "1";
            new AccountController().Add(cash);
        }

        public void Dispose()
        {
            _install.Dispose();
        }

        /// <summary>Opens UserInfoForm, presses one of its buttons and answers the windows in order.</summary>
        private static List<string> OnUserInfo(string button, params object[] answers)
        {
            using (UserInfoForm form = new UserInfoForm())
            using (UiDriver ui = new UiDriver(answers))
            {
                form.Show();
                StartupTests.Click(form, button);
                // Checks that the button's flow used every queued answer. A leftover answer would
                // mean the expected dialogs never appeared.
                Assert.Equal(0, ui.Pending);
                StartupTests.Click(form, "btnEnd");
                return ui.Messages;
            }
        }

        /// <summary>Presses a button column (default: edit in frm0051) of the account's row.</summary>
        private static void EditRow(Form form, string dispName, int nameColumn = 1, int column = 0)
        {
            // The first row whose name column equals dispName is used. Equals is called on the
            // string, so a non-string cell never matches, and no match does nothing. The form's
            // private CellClick handler is invoked by reflection with that column and row index,
            // as a click on the cell would.
            DataGridView grid = StartupTests.Get<DataGridView>(form, "dtgData");
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (dispName.Equals(row.Cells[nameColumn].Value))
                {
                    form.GetType().GetMethod("dtgData_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(column, row.Index) });
                    return;
                }
            }
        }

        private static KOZA_MSTRow Koza(string dispName)
        {
            // Single throws when no account, or more than one, has the display name, so display
            // names must be unique within each test.
            return new AccountController().GetKozaList().Single(k => k.KozaDispName == dispName);
        }

        [Fact]
        public void SetupAccountsDeleteOnlyWhenConfirmedAndTakeTheirStartBalanceAlong()
        {
            // An account whose use ended in 200001 is closed. It is used at the end to open the
            // closed account's view.
            KOZA_MSTRow old = DataLayerTests.NewKoza("旧口座", "200001");
            old.UseEnableTo = "200001";
            new AccountController().Add(old);
            Action<Form> closed = f => StartupTests.Click(f, "btnEnd");
            // The answers are consumed in order: adding A (Yes, OK), adding B (Yes, OK), refusing
            // the delete of A (No), adding C (Yes, OK), and deleting A (Yes, OK). Next comes No to
            // the unsaved-input question, then the callback that closes the closed account's form.
            using (AccountSettingsForm form = new AccountSettingsForm())
            using (UiDriver ui = new UiDriver(DialogResult.Yes, DialogResult.OK, DialogResult.Yes, DialogResult.OK, DialogResult.No,
                                              DialogResult.Yes, DialogResult.OK, DialogResult.Yes, DialogResult.OK, DialogResult.No, closed))
            {
                form.Show();
                Action<string, string> add = (name, zandaka) =>
                {
                    StartupTests.Get<TextBox>(form, "txtGinkoName").Text = name;
                    StartupTests.Get<TextBox>(form, "txtDispName").Text = name;
                    StartupTests.Get<ComboBox>(form, "cmbSyurui").SelectedValue = "0";
                    StartupTests.Get<TextBox>(form, "txtKozaNo").Text = "1234567";
                    StartupTests.Get<TextBox>(form, "txtZandaka").Text = zandaka;
                    StartupTests.Click(form, "btnEntry");
                };
                add("A銀行", "500000");
                add("B銀行", "1000");
                EditRow(form, "A銀行", 2, 0);     // delete, answered No
                add("C銀行", "2000");
                Assert.Equal("A銀行", Koza("A銀行").GinkoName);
                Assert.Equal("C銀行", Koza("C銀行").GinkoName);

                int id = Koza("A銀行").KozaID;
                EditRow(form, "A銀行", 2, 0);     // delete, answered Yes
                // Setup accounts' starting balances are read as details under month 200001.
                // Deleting A must remove only its own detail and leave B's.
                Assert.DoesNotContain(new CashInOutController().GetNyushuDetail("200001"), d => d.KozaID == id);
                Assert.Contains(new CashInOutController().GetNyushuDetail("200001"), d => d.KozaID == Koza("B銀行").KozaID);

                // Staying after the unsaved-input question, the closed account still opens.
                StartupTests.Get<TextBox>(form, "txtMeigi").Text = "山田";
                // Setting Text from code resets a WinForms TextBox's Modified flag. It is set back
                // so the form sees unsaved input.
                StartupTests.Get<TextBox>(form, "txtMeigi").Modified = true;
                StartupTests.Click(form, "btnEnd");
                // Column 1 of the closed account's row opens its form. The queued closed callback
                // shuts that form.
                EditRow(form, "旧口座", 2, 1);
                Assert.Equal(0, ui.Pending);
                // The No answer kept the settings form open.
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void EditedAccountKeepsItsIdAndALaterStartChecksEveryMonthLeftBehind()
        {
            // The closed account ends in this month. The spare account starts in this month and
            // has a planned entry in it.
            KOZA_MSTRow old = DataLayerTests.NewKoza("旧口座", _ym);
            old.UseEnableTo = _ym;
            new AccountController().Add(old);
            int spare = new AccountController().Add(DataLayerTests.NewKoza("予備", _ym));
            NYUSHUD_TRNRow plan = new NYUSHUD_TRNDataTable().NewNYUSHUD_TRNRow();
            plan.DataType = "0";
            plan.KozaID = spare;
            new CashInOutController().InsertNyushuDetail(_ym, plan);
            Action<Form> accounts = f =>
            {
                // Showing all accounts lists the closed one too, so EditRow can find it.
                StartupTests.Get<CheckBox>(f, "chkAllDsp").Checked = true;
                EditRow(f, "現金");
                StartupTests.Get<TextBox>(f, "txtSitenName").Text = "本店";
                // Opening the closed account here goes to its own form. The cash edit still
                // pending, with branch 本店, is the one that btnEntry saves.
                EditRow(f, "旧口座");
                StartupTests.Click(f, "btnEntry");

                EditRow(f, "予備");
                // Moving the start three months later would leave this month and the next two
                // before the start. The planned entry in this month is expected to block this,
                // with the refusal in messages[2].
                StartupTests.Get<MaskedTextBox>(f, "txtYukoFrom").Text = DateTime.Today.AddMonths(3).ToString("yyyyMM");
                StartupTests.Click(f, "btnEntry");
                StartupTests.Click(f, "btnEnd");
            };
            Action<Form> closed = f => StartupTests.Click(f, "btnEnd");

            List<string> messages = OnUserInfo("btnKoza", accounts, closed, DialogResult.Yes, DialogResult.OK, DialogResult.OK);

            Assert.Equal(new[] { "本店", "" }, new[] { Koza("現金").GinkoShitenName, Koza("旧口座").GinkoShitenName });
            Assert.Contains("入出金の計画の明細（" + DateTime.Today.ToString("yyyy年MM月") + "）", messages[2]);
            // The refusal leaves the spare account's start month unchanged.
            Assert.Equal(_ym, Koza("予備").UseEnableFrom);
        }

        [Fact]
        public void AccountsAreAddedChangedAndClosedOnlyWhenNotInUse()
        {
            string info = null;
            Action<Form> accounts = f =>
            {
                StartupTests.Get<TextBox>(f, "txtGinkoName").Text = "B銀行";
                StartupTests.Get<TextBox>(f, "txtDispName").Text = "予備";
                StartupTests.Get<ComboBox>(f, "cmbSyurui").SelectedValue = "0";
                StartupTests.Get<TextBox>(f, "txtKozaNo").Text = "7654321";
                StartupTests.Get<MaskedTextBox>(f, "txtYukoFrom").Text = _ym;
                StartupTests.Click(f, "btnEntry");

                EditRow(f, "予備");
                StartupTests.Get<TextBox>(f, "txtSitenName").Text = "本店";
                StartupTests.Click(f, "btnEntry");

                // While a recurring entry, a planned entry after this month or a balance uses the
                // account, the close is refused.
                int id = Koza("予備").KozaID;
                // For example, in December next is the following year's January, because AddMonths
                // carries over the year.
                string next = DateTime.Today.AddMonths(1).ToString("yyyyMM");
                Action close = () => { EditRow(f, "予備"); StartupTests.Click(f, "btnDelete"); };
                CYCLE_MSTRow cycle = new CYCLE_MSTDataTable().NewCYCLE_MSTRow();
                cycle.KozaID = id;
                // The recurring entry is valid only for next month, which is after the month the
                // close would take effect.
                cycle.CycleEnableFrom = cycle.CycleEnableTo = next;
                int cycleId = new CycleCtrl().AddCycle(cycle);
                close();
                // Each blocker is removed before the next is added, so each refused close has a
                // single cause.
                new CycleCtrl().DelCycle(cycleId);
                NYUSHUD_TRNRow plan = new NYUSHUD_TRNDataTable().NewNYUSHUD_TRNRow();
                plan.DataType = "0";
                plan.KozaID = id;
                new CashInOutController().InsertNyushuDetail(next, plan);
                close();
                new CashInOutController().ClearDetail(next);
                // A balance of 1000 at the end of this month is the third blocker.
                new AccountController().UpdateKozaZan(AccountController.UPDMODE.SET, _ym, id, 1000m);
                close();
                // With the balance at 0 nothing blocks, so this close goes through after Yes, Yes
                // and OK.
                new AccountController().UpdateKozaZan(AccountController.UPDMODE.SET, _ym, id, 0m);
                close();

                // The closed account's details open read-only.
                StartupTests.Get<CheckBox>(f, "chkAllDsp").Checked = true;
                EditRow(f, "予備");
                StartupTests.Click(f, "btnEnd");
            };
            Action<Form> closed = f =>
            {
                info = StartupTests.Get<Label>(f, "lblYukoFromTo").Text;
                StartupTests.Click(f, "btnEnd");
            };

            // The answers are: adding (Yes, OK), the branch change (Yes, OK), the three refused
            // closes (OK each), and the successful close (Yes, Yes, OK). The last is the callback
            // that reads the closed account's period.
            List<string> messages = OnUserInfo("btnKoza", accounts, DialogResult.Yes, DialogResult.OK, DialogResult.Yes, DialogResult.OK,
                       DialogResult.OK, DialogResult.OK, DialogResult.OK, DialogResult.Yes, DialogResult.Yes, DialogResult.OK, closed);

            KOZA_MSTRow koza = Koza("予備");
            // UseEnableTo equal to this month shows the account was closed as of this month.
            // SetupFlg stays "0" for an account added on this screen.
            Assert.Equal(new object[] { "B銀行", "本店", "0", "7654321", _ym, _ym, "0" },
                         new object[] { koza.GinkoName, koza.GinkoShitenName, koza.KozaType, koza.KozaNumber, koza.UseEnableFrom, koza.UseEnableTo, koza.SetupFlg });
            // Messages 4 to 6 are the three refusals, in the order the blockers were added.
            Assert.All(messages.GetRange(4, 3), m => Assert.StartsWith("使用不可の設定ができません。", m));
            Assert.Contains("くりかえす入出金の明細で使われています。", messages[4]);
            Assert.Contains("入出金の明細（" + DateTime.Today.AddMonths(1).ToString("yyyy年MM月") + "）で使われています。", messages[5]);
            Assert.Contains("末の時点で残高が０円になっていません。", messages[6]);
            string month = DateTime.Today.ToString("yyyy年MM月");
            // The period label shows from and to as yyyy年MM月 joined by ～, here both this month.
            Assert.Equal(month + "～" + month, info);
            // The closed account no longer exists for next month.
            Assert.False(new AccountController().IsExist(koza.KozaID, DateTime.Today.AddMonths(1).ToString("yyyyMM")));
        }

        [Fact]
        public void UserDataIsStoredForTheReportHeaders()
        {
            using (UserInfoForm form = new UserInfoForm())
            {
                form.Show();
                StartupTests.Get<TextBox>(form, "txtName").Text = "鈴木商事";
                // The mask takes seven digits. The expected ZipCode below has a hyphen after the
                // third.
                StartupTests.Get<MaskedTextBox>(form, "txtAdrnm").Text = "5300001";
                StartupTests.Get<TextBox>(form, "txtAdr1").Text = "大阪市北区";
                StartupTests.Get<TextBox>(form, "txtAdr2").Text = "梅田ビル";
                StartupTests.Get<TextBox>(form, "txtTel").Text = "06-1111-2222";
                StartupTests.Get<TextBox>(form, "txtFax").Text = "06-1111-3333";
                using (UiDriver ui = new UiDriver(DialogResult.OK))
                {
                    StartupTests.Click(form, "btnSave");
                    Assert.Equal(new[] { "正常に保存されました。" }, ui.Messages);
                }
                StartupTests.Click(form, "btnEnd");
            }
            UserCtrl user = new UserCtrl();
            Assert.Equal(new[] { "鈴木商事", "530-0001", "大阪市北区", "梅田ビル", "06-1111-2222", "06-1111-3333" },
                         new[] { user.UserName, user.ZipCode, user.Address1, user.Address2, user.Tel1, user.Fax1 });
            // Saving user data must leave the first-setting flag as it was set in the constructor.
            Assert.True(new SystemDataCtrl().FirstSetting);
        }

        [Fact]
        public void PinChangeChecksTheOldPinAndTheNextLoginTakesTheNewOne()
        {
            Action<Form> change = f =>
            {
                // The first press uses a wrong old PIN. The second press, with 1234, is the one
                // that should change the PIN to 5678; a single OK is queued for the whole flow.
                StartupTests.Get<TextBox>(f, "txtOldpass").Text = "9999";
                StartupTests.Get<TextBox>(f, "txtNewpass").Text = "5678";
                StartupTests.Get<TextBox>(f, "txtRepass").Text = "5678";
                StartupTests.Click(f, "btnChange");
                StartupTests.Get<TextBox>(f, "txtOldpass").Text = "1234";
                StartupTests.Click(f, "btnChange");
            };
            OnUserInfo("btnPinCode", change, DialogResult.OK);
            Assert.Equal("5678", new SystemDataCtrl().PINCode);

            // At login the old PIN 1234 must be refused with one message, and 5678 must close the
            // dialog with OK.
            using (frm9000 login = new frm9000(true))
            using (UiDriver ui = new UiDriver((Action<Form>)(f =>
            {
                StartupTests.Get<TextBox>(f, "txtPinCode").Text = "1234";
                StartupTests.Click(f, "btnStart");
                StartupTests.Get<TextBox>(f, "txtPinCode").Text = "5678";
                StartupTests.Click(f, "btnStart");
            }), DialogResult.OK))
            {
                Assert.Equal(DialogResult.OK, login.ShowDialog());
                Assert.Equal(new[] { "暗証番号が正しくありません。" }, ui.Messages);
            }
        }
    }
}

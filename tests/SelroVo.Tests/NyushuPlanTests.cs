using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroVo.Cashflow.App.Window;
using SelroVo.Ixnelia.App.Business;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.DFCtrl;
using SelroVo.Ixnelia.DFCtrl.IOTable;
using Xunit;
using static SelroVo.Tests.StartupTests;
using DFCommon = SelroVo.Ixnelia.DFCtrl.Common;

namespace SelroVo.Tests
{
    /// <summary>
    /// The monthly cash in/out plan screen from the menu: entries, months, transfers, funding items,
    /// partners and contents, the opening balances, and the checks it makes.
    /// </summary>
    [Collection("DFCtrl")]
    public class NyushuPlanTests : IDisposable
    {
        private readonly TempInstall _install = new TempInstall();
        // Setup started on the first of last month; the screen opens on this month.
        private readonly DateTime _m0 = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
        private readonly int _cash, _bank;

        public NyushuPlanTests()
        {
            // The state setup leaves: accounts with their opening rows (3) in the start month, the total
            // row (4) on the start day, the start date; then the recalculation.
            _install.CopyShipped(Path.Combine("MST", "BUNRUI_MST.xml"), DFCommon.PATHTYPE.MST);
            new SystemDataCtrl { SystemUseYMD = _m0.ToString("yyyyMMdd"), FirstSetting = true, PINCode = "1234" };
            _cash = Account("現金", 100000m);
            _bank = Account("普通預金", 500000m);
            Insert(Ym(0), 1, "4", 0, 600000m, "ｼｽﾃﾑ起動開始");
            new SubProcess().ZandakaReCalc(Ym(0), Ym(0));
        }

        public void Dispose()
        {
            _install.Dispose();
        }

        private string Ym(int months) => _m0.AddMonths(months).ToString("yyyyMM");

        private int Account(string name, decimal zandaka)
        {
            KOZA_MSTRow koza = DataLayerTests.NewKoza(name, Ym(0));
            koza.SetupFlg = "1";
            int id = new AccountController().Add(koza);
            Insert(Ym(0), 0, "3", id, zandaka, "口座残高調整");
            return id;
        }

        private static void Insert(string yyyymm, int day, string dataType, int koza, decimal nyukin, string naiyo)
        {
            NYUSHUD_TRNRow row = new NYUSHUD_TRNDataTable().NewNYUSHUD_TRNRow();
            row.Day = day;
            row.DataType = dataType;
            row.NyuShuKbn = "0";
            row.KozaID = koza;
            row.Naiyo = naiyo;
            row.NyukinGaku = nyukin;
            new CashInOutController().InsertNyushuDetail(yyyymm, row);
        }

        private static NyushuPlanForm Open()
        {
            NyushuPlanForm form = new NyushuPlanForm();
            form.Show();
            return form;
        }

        /// <summary>Fills the input area as a user does (the in/out choice puts its default funding item), then adds the row.</summary>
        private static void Enter(NyushuPlanForm form, int day, AppLib.NYUSHUKBN kbn, string tori, int koza, decimal gaku, bool add = true)
        {
            Get<ComboBox>(form, "cmbDay").SelectedValue = day.ToString("00");
            Get<ComboBox>(form, "cmbNyuSyu").SelectedValue = ((int)kbn).ToString();
            Get<TextBox>(form, "txtTorihiki").Text = tori;
            Get<TextBox>(form, "txtNaiyo").Text = tori + "の内容";
            Get<ComboBox>(form, "cmbKouza").SelectedValue = koza.ToString();
            Get<TextBox>(form, "txtKingaku").Text = gaku.ToString();
            Get<TextBox>(form, "txtMemo").Text = tori + "のメモ";
            if (add) Click(form, "btnUpdate");
        }

        /// <summary>The grid row showing the text in the given column.</summary>
        private static int Row(Form form, string grid, int col, string text) =>
            Get<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Single(r => text.Equals(r.Cells[col].Value)).Index;

        /// <summary>A click on a grid cell: the cell becomes the current one, then the form's handler runs.</summary>
        private static void CellClick(Form form, string grid, string handler, int col, int row)
        {
            Get<DataGridView>(form, grid).CurrentCell = Get<DataGridView>(form, grid)[col, row];
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, new DataGridViewCellEventArgs(col, row) });
        }

        private static void Save(NyushuPlanForm form)
        {
            using (UiDriver ui = new UiDriver(DialogResult.OK))
            {
                Click(form, "btnEntry");
                Assert.Equal("正常に保存されました。", ui.Messages.Single());
            }
        }

        private static decimal KozaZan(string yyyymm, int koza) => new AccountController().GetKozaZandaka(yyyymm, koza).Zandaka;

        [Fact]
        public void EnteredEditedDeletedAndCheckedRowsAreSavedRecalculatedAndShownAgain()
        {
            using (NyushuPlanForm form = Open())
            {
                Enter(form, 5, AppLib.NYUSHUKBN.NYUKIN, "A商事", _bank, 50000m);
                Enter(form, 8, AppLib.NYUSHUKBN.SYUKIN, "大家", _cash, 20000m);
                Enter(form, 9, AppLib.NYUSHUKBN.SYUKIN, "電力", _cash, 7000m);
                Assert.Equal("623,000", Get<Label>(form, "lblGetuMatu").Text);

                CellClick(form, "dtgData", "dtgData_CellClick", 1, Row(form, "dtgData", 3, "A商事"));
                Assert.Equal("50,000", Get<TextBox>(form, "txtKingaku").Text);
                Get<TextBox>(form, "txtKingaku").Text = "55000";
                Get<CheckBox>(form, "chkKingaku").Checked = true;
                Click(form, "btnUpdate");
                using (new UiDriver(DialogResult.Yes))
                    CellClick(form, "dtgData", "dtgData_CellClick", 0, Row(form, "dtgData", 3, "電力"));
                Save(form);
                Assert.Equal("635,000", Get<Label>(form, "lblGetuMatu").Text);
            }

            NYUSHUD_TRNRow[] rows = new CashInOutController().GetNyushuDetail(Ym(1)).Rows.Cast<NYUSHUD_TRNRow>().OrderBy(r => r.Day).ToArray();
            Assert.Equal(new object[] { 5, "0", "0", "A商事", "A商事の内容", _bank, true, "A商事のメモ", 55000m, "売上入金", 8, "1", _cash, false, 20000m, 2 },
                         new object[] { rows[0].Day, rows[0].DataType, rows[0].NyuShuKbn, rows[0].TorihikiSaki, rows[0].Naiyo, rows[0].KozaID, rows[0].CheckFlg,
                                        rows[0].Memo, rows[0].NyukinGaku, new ShikinBunrui().GetWindowName(rows[0].BunruiCode),
                                        rows[1].Day, rows[1].NyuShuKbn, rows[1].KozaID, rows[1].CheckFlg, rows[1].ShukinGaku, rows.Length });
            NYUSHUH_TRNRow head = new CashInOutController().GetNyushuHead(Ym(1))[0];
            Assert.Equal(new[] { 600000m, 35000m, 635000m, 635000m, 80000m, 555000m, 555000m },
                         new[] { head.LastMonthZan, head.MonthGaku, head.MonthZan, new CashInOutController().GetZandaka(Ym(2)),
                                 KozaZan(Ym(1), _cash), KozaZan(Ym(1), _bank), KozaZan(Ym(2), _bank) });

            // Reopening the month shows what was saved.
            using (NyushuPlanForm form = Open())
            {
                DataGridView grid = Get<DataGridView>(form, "dtgData");
                int row = Row(form, "dtgData", 3, "大家");
                Assert.Equal(new object[] { 8, "現金", "20,000", "635,000" },
                             new[] { grid[2, row].Value, grid[5, row].Value, grid[7, row].Value, grid[8, row].Value });
                Assert.Equal("635,000", Get<Label>(form, "lblGetuMatu").Text);
            }
        }

        [Fact]
        public void MonthsMoveWithinTheStartMonthAndTheInputRange()
        {
            DateTime limit = AppLib.GetSysdate().AddMonths(AppLib.GetIntervalMonthEd(AppLib.INTERVALMODE.INPUT));
            DateTime last = new DateTime(limit.Year, limit.Month, 1);
            if (!(last < limit)) last = last.AddMonths(-1);
            using (NyushuPlanForm form = Open())
            {
                MaskedTextBox month = Get<MaskedTextBox>(form, "txtSyoriYM");
                Click(form, "btnBefore");
                Assert.Equal(Ym(0), ((SelroVo.Ixnelia.App.Control.usrDateText)month).TextNonSlash);
                Row(form, "dtgData", 4, "ｼｽﾃﾑ起動開始");
                using (UiDriver ui = new UiDriver(DialogResult.OK))
                {
                    Click(form, "btnBefore");
                    Assert.Equal(_m0.ToString("yyyy年MM月") + "より前の情報は、表示できません。", ui.Messages.Single());
                }
                Assert.Equal(0, Get<DataGridView>(form, "dtgData").RowCount);

                month.Text = last.AddMonths(-1).ToString("yyyyMM");
                Click(form, "btnNext");
                Assert.Equal("600,000", Get<Label>(form, "lblGetuMatu").Text);
                using (UiDriver ui = new UiDriver(DialogResult.OK))
                {
                    Click(form, "btnNext");
                    Assert.Equal(limit.ToString("yyyy年MM月") + "より後の情報は、表示できません。", ui.Messages.Single());
                }
            }
        }

        [Fact]
        public void TransferTakesMoneyFromOneAccountToTheOther()
        {
            using (NyushuPlanForm form = Open())
            {
                string memo = null;
                using (new UiDriver((Action<Form>)(f =>
                {
                    Get<ComboBox>(f, "cmbDay").SelectedValue = "07";
                    Get<ComboBox>(f, "cmbKozaBefore").SelectedValue = _bank.ToString();
                    Get<ComboBox>(f, "cmbKozaNext").SelectedValue = _cash.ToString();
                    Get<TextBox>(f, "txtKingaku").Text = "30000";
                    memo = Get<TextBox>(f, "txtMemo").Text;
                    Click(f, "btnEntry");
                })))
                    Click(form, "btnMoneyIdo");
                Assert.Equal("普通預金 → 現金", memo);
                Save(form);
                Assert.Equal("600,000", Get<Label>(form, "lblGetuMatu").Text);
            }
            NYUSHUD_TRNRow row = new CashInOutController().GetNyushuDetail(Ym(1)).Single();
            Assert.Equal(new object[] { 7, "2", _bank, _cash, 30000m, 30000m }, new object[] { row.Day, row.DataType, row.KozaID, row.SendKozaID, row.NyukinGaku, row.ShukinGaku });
            Assert.Equal(new[] { 130000m, 470000m, 600000m }, new[] { KozaZan(Ym(1), _cash), KozaZan(Ym(1), _bank), new CashInOutController().GetZandaka(Ym(1)) });
        }

        [Fact]
        public void ChosenFundingItemIsShownAndStored()
        {
            using (NyushuPlanForm form = Open())
            {
                Enter(form, 20, AppLib.NYUSHUKBN.SYUKIN, "銀行", _bank, 100000m, false);
                Assert.Equal("仕入支払", Get<Label>(form, "lblSikinName").Text);
                using (new UiDriver((Action<Form>)(f =>
                {
                    TreeView tree = Get<TreeView>(f, "treKoumoku");
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == "借入金返済");
                    Click(f, "btnSelect");
                })))
                    Click(form, "btnFindSikin");
                Assert.Equal("借入金返済", Get<Label>(form, "lblSikinName").Text);
                Click(form, "btnUpdate");
                Save(form);
            }
            string code = new CashInOutController().GetNyushuDetail(Ym(1)).Single().BunruiCode;
            ShikinBunrui bunrui = new ShikinBunrui();
            Assert.Equal(new[] { "借入金返済", "1", "1" }, new[] { bunrui.GetWindowName(code), bunrui.GetNyushuType(code), bunrui.GetKeijoZaimuKbn(code) });
        }

        [Theory]
        [InlineData(typeof(TorisakiSearchForm), "dtgTori_CellClick", "dtgTori", "btnAdd", "txtTori", "btnFindTorihiki", "txtTorihiki")]
        [InlineData(typeof(ContentSearchForm), "dtgNaiyou_CellClick", "dtgNaiyou", "btnList", "txtNaiyo", "btnFindNaiyo", "txtNaiyo")]
        public void PartnersAndContentsAreAddedEditedDeletedSearchedAndPickedByName(
            Type search, string cellClick, string grid, string add, string text, string find, string target)
        {
            string shown = null;
            Func<string, Action<Form>> entry = name => f =>
            {
                shown = Get<TextBox>(f, text).Text;
                Get<TextBox>(f, text).Text = name;
                Click(f, "btnSave");
            };
            using (Form form = (Form)Activator.CreateInstance(search, true))
            {
                form.Show();
                foreach (string name in new[] { "A社", "B社", "C社" })
                    using (new UiDriver(entry(name)))
                        Click(form, add);
                using (new UiDriver(entry("B商事")))
                    CellClick(form, grid, cellClick, 1, Row(form, grid, 2, "B社"));
                Assert.Equal("B社", shown);
                using (UiDriver ui = new UiDriver(DialogResult.Yes))
                {
                    CellClick(form, grid, cellClick, 0, Row(form, grid, 2, "C社"));
                    Assert.Contains(":C社", ui.Messages.Single());
                }
                Get<TextBox>(form, "txtSearch").Text = "商事";
                Click(form, "btnSearch");
                Assert.Equal("B商事", Get<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Single().Cells[2].Value);
            }
            FAVO_MSTDataTable list = search == typeof(TorisakiSearchForm) ? new ToriSakiCtrl().GetTrihikiList() : new NaiyoCtrl().GetNaiyoList();
            Assert.Equal(new[] { "A社", "B商事" }, list.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["DispData"]).OrderBy(s => s));

            // The plan screen takes the picked row's name.
            using (NyushuPlanForm form = Open())
            {
                using (new UiDriver((Action<Form>)(f =>
                {
                    Get<DataGridView>(f, grid).CurrentCell = Get<DataGridView>(f, grid)[2, Row(f, grid, 2, "B商事")];
                    Click(f, "btnSelect");
                })))
                    Click(form, find);
                Assert.Equal("B商事", Get<TextBox>(form, target).Text);
            }
        }

        [Fact]
        public void OpeningBalancesAreCorrectedFromTheBalanceRow()
        {
            using (NyushuPlanForm form = Open())
            {
                Click(form, "btnBefore");
                using (new UiDriver((Action<Form>)(f =>
                {
                    DataGridView grid = Get<DataGridView>(f, "dtgData");
                    grid.EndEdit();
                    grid[2, Row(f, "dtgData", 0, "現金")].Value = "120000";
                    using (new UiDriver(DialogResult.Yes))
                        Click(f, "btnEntry");
                })))
                    CellClick(form, "dtgData", "dtgData_CellClick", 1, Row(form, "dtgData", 4, "ｼｽﾃﾑ起動開始"));
                Assert.Equal("620,000", Get<Label>(form, "lblGetuMatu").Text);
            }
            NYUSHUD_TRNDataTable start = new CashInOutController().GetNyushuDetail(Ym(0));
            Assert.Equal(new[] { 120000m, 500000m, 620000m },
                         new[] { start.Single(r => r.DataType == "3" && r.KozaID == _cash).NyukinGaku,
                                 start.Single(r => r.DataType == "3" && r.KozaID == _bank).NyukinGaku, start.Single(r => r.DataType == "4").NyukinGaku });
            Assert.Equal(new[] { 620000m, 620000m, 120000m, 120000m },
                         new[] { new CashInOutController().GetZandaka(Ym(0)), new CashInOutController().GetZandaka(Ym(1)), KozaZan(Ym(0), _cash), KozaZan(Ym(1), _cash) });
        }

        [Fact]
        public void RowChangedToPaymentKeepsOnlyThePaymentAndStaysInItsMonthWhenAnotherIsTypedAndRefused()
        {
            Insert(Ym(2), 3, "0", _cash, 1000m, "翌月の入金");
            using (NyushuPlanForm form = Open())
            {
                Enter(form, 5, AppLib.NYUSHUKBN.NYUKIN, "A商事", _bank, 50000m);
                CellClick(form, "dtgData", "dtgData_CellClick", 1, Row(form, "dtgData", 3, "A商事"));
                Get<ComboBox>(form, "cmbNyuSyu").SelectedValue = ((int)AppLib.NYUSHUKBN.SYUKIN).ToString();
                Get<TextBox>(form, "txtKingaku").Text = "20000";
                Click(form, "btnUpdate");
                Assert.Equal("580,000", Get<Label>(form, "lblGetuMatu").Text);

                // The month typed is refused at the unsaved-input question; the rows are saved in their own month.
                Get<MaskedTextBox>(form, "txtSyoriYM").Text = Ym(2);
                using (new UiDriver(DialogResult.No))
                    form.GetType().GetMethod("txtSyoriYM_Validating", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { null, new System.ComponentModel.CancelEventArgs() });
                Save(form);
            }
            NYUSHUD_TRNRow row = new CashInOutController().GetNyushuDetail(Ym(1)).Rows.Cast<NYUSHUD_TRNRow>().Single();
            Assert.Equal(new object[] { "A商事", 0m, 20000m }, new object[] { row.TorihikiSaki, row.NyukinGaku, row.ShukinGaku });
            Assert.Equal("翌月の入金", new CashInOutController().GetNyushuDetail(Ym(2)).Rows.Cast<NYUSHUD_TRNRow>().Single().Naiyo);
        }

        [Fact]
        public void EmptyRequiredFieldAndDemoLimitAreRefusedWithTheFormsMessages()
        {
            int limit = AppLib.GetDemoSaveCnt();
            // The month already shows its balance row and all but three of the rows the demo allows.
            for (int i = 0; i < limit - 3; i++)
                Insert(Ym(1), 1, "0", _cash, 100m, "既存");
            using (NyushuPlanForm form = Open())
            {
                using (UiDriver ui = new UiDriver(DialogResult.OK, DialogResult.OK, DialogResult.OK, DialogResult.OK))
                {
                    Click(form, "btnUpdate");
                    Enter(form, 2, AppLib.NYUSHUKBN.NYUKIN, "一件目", _cash, 1000m);
                    Enter(form, 3, AppLib.NYUSHUKBN.NYUKIN, "二件目", _cash, 1000m);
                    Enter(form, 4, AppLib.NYUSHUKBN.NYUKIN, "三件目", _cash, 1000m);
                    Assert.Equal(new[] { "日にちは必須です。\u3000\u3000\n必ず入力してください。", "デモ版の為、" + limit + "件以上の登録はできません。" }, ui.Messages);
                }
                Assert.Equal(limit, Get<DataGridView>(form, "dtgData").RowCount);
            }
        }
    }
}

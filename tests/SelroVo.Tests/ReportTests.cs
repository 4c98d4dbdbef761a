/*
 * Drives three report forms over one fixed set of cash movements and checks the SpreadsheetML
 * workbook each one writes. The constructor fills a temporary install with a savings and a cash
 * account, their opening balances and three movements across this month and next, then
 * recalculates balances. It also points Excel.Application.ShownFolder at a fresh temp folder so
 * the written workbook can be found. RunReport opens a form, fills it through a callback, clicks
 * the button, waits for the background worker and parses the single file into Sheet objects.
 * RunFailing does the same with a worker that throws and returns the messages shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SelroVo.Cashflow.App.Window;
using SelroVo.Ixnelia.App.Business;
using SelroVo.Ixnelia.DFCtrl;
using SelroVo.Ixnelia.DFCtrl.IOTable;
using Xunit;
using DFCommon = SelroVo.Ixnelia.DFCtrl.Common;
using Excel = Microsoft.Office.Interop.Excel;

namespace SelroVo.Tests
{
    /// <summary>
    /// 3 帳票を画面から出し、表示されたブック (SpreadsheetML のファイル) の数字を入力データから手で出した値と比べる。
    /// データ: 今月から利用開始、普通預金 200,000 と現金 100,000 (開始残高 計 300,000)、今月 5 日 売上 120,000、
    /// 25 日 電気代 50,000 (どちらも普通預金)、来月 10 日 仕入 30,000 (現金)。今月末 370,000、来月末 340,000。
    /// </summary>
    [Collection("DFCtrl")]
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// SpreadsheetML namespace, used for the Worksheet, Row, Cell and Data elements and for the
        /// Name and Index attributes.
        /// </summary>
        private static readonly XNamespace Ss = "urn:schemas-microsoft-com:office:spreadsheet";
        /// <summary>
        /// Excel options namespace, used here only to find the page header element and its Data
        /// attribute.
        /// </summary>
        private static readonly XNamespace X = "urn:schemas-microsoft-com:office:excel";

        private readonly TempInstall _install = new TempInstall();
        /// <summary>
        /// A new folder for each test instance that is not created here, so the refused print test
        /// can check that it is still absent.
        /// </summary>
        private readonly string _shown = Path.Combine(Path.GetTempPath(), "reports_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The folder setting is static and shared by every test that shows a workbook, so it is
        /// saved here and put back in Dispose.
        /// </summary>
        private readonly string _savedShown = Excel.Application.ShownFolder;
        /// <summary>
        /// First day of the current month; all data and expected month labels come from it, so the
        /// data always starts in the month the tests run.
        /// </summary>
        private readonly DateTime _m0 = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        public ReportTests()
        {
            // The report templates and the classification master must be in the MST location
            // before any report form reads them.
            _install.CopyShipped(Path.Combine("MST", "tmprpt"), DFCommon.PATHTYPE.MST);
            _install.CopyShipped(Path.Combine("MST", "BUNRUI_MST.xml"), DFCommon.PATHTYPE.MST);
            Excel.Application.ShownFolder = _shown;
            string m0 = _m0.ToString("yyyyMM"), m1 = _m0.AddMonths(1).ToString("yyyyMM");

            // Use starts on day 1 of this month, which is why the simulation header expects a
            // previous-month closing balance of 0.
            new SystemDataCtrl().SystemUseYMD = m0 + "01";
            new UserCtrl().UserName = "山田商店";
            KOZA_MSTRow koza = DataLayerTests.NewKoza("普通預金", m0);
            // The type codes decide the label in the passbook heading: （普） for this account and
            // （現金） for the other, as the passbook test checks.
            koza.KozaType = "0";
            koza.KozaNumber = "1234567";
            // Add returns the new account ID, which the movement rows below refer to.
            int futsu = new AccountController().Add(koza);
            koza = DataLayerTests.NewKoza("現金", m0);
            koza.KozaType = "9";
            int genkin = new AccountController().Add(koza);

            // 開始残高 (口座ごとの行と合計の行) は口座と開始の設定の画面が、入出金は入出金の計画の画面が書く形の行
            Insert(m0, 1, "3", "", "", "口座残高調整", futsu, 200000m, 0m, "");
            Insert(m0, 1, "3", "", "", "口座残高調整", genkin, 100000m, 0m, "");
            // The total row uses account 0 and holds the sum of the two account rows: 200,000 +
            // 100,000 = 300,000.
            Insert(m0, 1, "4", "0", "", "ｼｽﾃﾑ起動開始", 0, 300000m, 0m, "");
            Insert(m0, 5, "0", "0", "A商事", "売上", futsu, 120000m, 0m, "0001");
            Insert(m0, 25, "0", "1", "B電力", "電気代", futsu, 0m, 50000m, "1003");
            Insert(m1, 10, "0", "1", "C社", "仕入", genkin, 0m, 30000m, "1001");
            // Balances are recalculated over both months only after every row is in, giving
            // 370,000 at the end of this month and 340,000 at the end of next.
            new SubProcess().ZandakaReCalc(m0, m1);
        }

        public void Dispose()
        {
            // The setting is restored before the delete, so a delete that throws still leaves the
            // shared setting as it was.
            Excel.Application.ShownFolder = _savedShown;
            // The folder is absent when no workbook was shown, as in the refused print test.
            if (Directory.Exists(_shown))
            {
                Directory.Delete(_shown, true);
            }
            _install.Dispose();
        }

        /// <summary>
        /// Builds one movement row for month ym and passes it to the same insert the screens use;
        /// each call here sets one of the two amounts and leaves the other 0.
        /// </summary>
        private static void Insert(string ym, int day, string dataType, string nyushu, string tori, string naiyo,
                                   int koza, decimal nyukin, decimal shukin, string bunrui)
        {
            NYUSHUD_TRNRow row = new NYUSHUD_TRNDataTable().NewNYUSHUD_TRNRow();
            row.Day = day;
            row.DataType = dataType;
            row.NyuShuKbn = nyushu;
            row.TorihikiSaki = tori;
            row.Naiyo = naiyo;
            row.KozaID = koza;
            row.NyukinGaku = nyukin;
            row.ShukinGaku = shukin;
            row.BunruiCode = bunrui;
            // Plain movements (data type "0") get an empty DetailID, and the balance rows get "0".
            row.DetailID = dataType == "0" ? "" : "0";
            new CashInOutController().InsertNyushuDetail(ym, row);
        }

        [Fact]
        public void SimulationReport_ShowsReceiptsPaymentsAndBalancePerTenDaysInThousands()
        {
            // Grouping "1" with next month as the end gives the ten-day layout over two months,
            // and each second-month column is 22 after its first-month one (25 = 3 + 22, 36 = 14 +
            // 22, 44 = 22 + 22).
            Sheet s = RunReport(new CashFlowSimulationForm(), "btnExec", f =>
            {
                StartupTests.Get<ComboBox>(f, "cboShukeiTani").SelectedValue = "1";
                StartupTests.Get<Control>(f, "txtPrintDayE").Text = _m0.AddMonths(1).ToString("yyyyMM");
            }).Single();

            // 月ごとに 22 列。区分 (1-10 日, 11-20 日, 21 日-末日) ごとに明細 3 行、入金計・出金計の行、繰越残高の行
            Assert.Equal(new[] { "入出金シミュレーション表", _m0.ToString("yyyy年MM月"), _m0.AddMonths(1).ToString("yyyy年MM月"), "10", "20", "末" },
                         new[] { s.Name, s[4, 3], s[4, 25], s[7, 1], s[12, 1], s[17, 1] });
            // Figures are in thousands. The opening line counts as a receipt, so the first block's
            // receipt total is 300 + 120 = 420 and its payment total is 0. The balance stays 420
            // through 11-20, and the 50 paid in 21-end leaves 370.
            Assert.Equal(new[] { "ｼｽﾃﾑ起動開始", "300", "A商事", "120", "420", "0", "420", "420", "B電力", "50", "50", "370" },
                         new[] { s[7, 7], s[7, 11], s[8, 3], s[8, 11], s[10, 7], s[10, 18], s[11, 24], s[16, 24], s[17, 14], s[17, 22], s[20, 18], s[21, 24] });
            // Next month only the 30 paid on day 10 falls, in its first block: 370 - 30 = 340,
            // carried unchanged to the month end.
            Assert.Equal(new[] { "C社", "30", "30", "340", "340", "340" },
                         new[] { s[7, 36], s[7, 44], s[10, 40], s[11, 46], s[16, 46], s[21, 46] });
            Assert.Contains(_m0.AddMonths(-1).ToString("yyyy年MM月") + "末残高：0", s.Header);
            // The header's last line is the user name set in the constructor.
            Assert.EndsWith("\n山田商店", s.Header);
        }

        [Fact]
        public void PassbookReport_ShowsOneSheetPerTickedAccountWithRunningBalance()
        {
            List<Sheet> sheets = RunReport(new AccountMonthlyReportForm(), "btnPrint", f =>
            {
                DataGridView grid = StartupTests.Get<DataGridView>(f, "dtgZandaka");
                // Ticking the first column of both grid rows selects both accounts for printing.
                grid[0, 0].Value = true;
                grid[0, 1].Value = true;
            });

            // Each ticked account gets its own sheet, named after the account.
            Assert.Equal(new[] { "普通預金", "現金" }, sheets.Select(x => x.Name));
            Sheet s = sheets[0];
            // Running balance: 200,000 opening, plus 120,000 on day 5 gives 320,000, minus 50,000
            // on day 25 gives 270,000.
            Assert.Equal(new[] { "■普通預金（普）1234567", "開始残高", "200,000", "5日", "A商事", "120,000", "320,000", "25日", "電気代", "50,000", "270,000" },
                         new[] { s[1, 1], s[3, 13], s[3, 36], s[4, 1], s[4, 4], s[4, 22], s[4, 36], s[5, 1], s[5, 13], s[5, 29], s[5, 36] });
            s = sheets[1];
            // The cash account has no movement this month, since its 30,000 payment is next month,
            // so row 4 has no balance cell and the indexer returns null.
            Assert.Equal(new[] { "■現金（現金）", "100,000", null }, new[] { s[1, 1], s[3, 36], s[4, 36] });
            Assert.All(sheets, x => Assert.EndsWith("\n山田商店", x.Header));
        }

        [Fact]
        public void PassbookReport_WithNoAccountTicked_AsksForOneAndWritesNothing()
        {
            using (AccountMonthlyReportForm form = new AccountMonthlyReportForm())
            using (UiDriver ui = new UiDriver(DialogResult.OK))
            {
                form.Show();
                StartupTests.Get<Button>(form, "btnPrint").PerformClick();

                // The message is compared in full, including its nine trailing ideographic spaces
                // (U+3000).
                Assert.Equal(new[] { "印刷する対象の口座が選択されていません。\n必ず選択してください。" + new string('\u3000', 9) }, ui.Messages);
                Assert.False(StartupTests.Get<BackgroundWorker>(form, "backgroundWorker1").IsBusy);
            }
            // The shown folder was never created, so no workbook was written.
            Assert.False(Directory.Exists(_shown));
        }

        [Fact]
        public void CashFlowStatement_ShowsFundingItemsAndOpeningClosingBalancesPerMonth()
        {
            Sheet s = RunReport(new CashFlowPrintForm(), "btnOutput", f =>
            {
                // Only the end month is set. The statement then covers this month and next, in
                // columns 12 and 18, six apart starting from L.
                StartupTests.Get<Control>(f, "txtEdate").Text = _m0.AddMonths(1).ToString("yyyy年MM月");
            }).Single();

            // 月ごとに 6 列 (L 列から)。行は資金繰り項目マスタの順、最後の 3 行が当月収支・前月繰越・翌月繰越
            Assert.Equal(new[] { "資金繰り表", _m0.ToString("yyyy年MM月"), _m0.AddMonths(1).ToString("yyyy年MM月"), "売上入金", "仕入支払", "諸経費", "経常収支過不足(A)", "翌月繰越" },
                         new[] { s.Name, s[5, 12], s[5, 18], s[7, 2], s[12, 2], s[14, 2], s[19, 1], s[33, 1] });
            // This month: receipts 120,000 and expenses 50,000 give 120,000 - 50,000 = 70,000. The
            // 300,000 carried in plus 70,000 gives 370,000 carried out.
            Assert.Equal(new[] { "120000", "120000", "0", "50000", "50000", "70000", "0", "70000", "300000", "370000" },
                         new[] { s[7, 12], s[10, 12], s[12, 12], s[14, 12], s[18, 12], s[19, 12], s[30, 12], s[31, 12], s[32, 12], s[33, 12] });
            // Next month: no receipts and a 30,000 purchase give -30,000, so 370,000 - 30,000 =
            // 340,000.
            Assert.Equal(new[] { "0", "30000", "30000", "-30000", "-30000", "370000", "340000" },
                         new[] { s[7, 18], s[12, 18], s[18, 18], s[19, 18], s[31, 18], s[32, 18], s[33, 18] });
            Assert.EndsWith("\n山田商店", s.Header);
        }

        [Fact]
        public void Reports_WhenTheBackgroundWorkFails_ShowTheErrorMessageAndStayUsable()
        {
            Assert.Equal(new[] { "処理が異常終了しました！！" }, RunFailing(new AccountMonthlyReportForm(), "btnPrint", f =>
            {
                // The tick is needed; without it the button stops with the selection message
                // before the worker runs.
                StartupTests.Get<DataGridView>(f, "dtgZandaka")[0, 0].Value = true;
            }));
            Assert.Equal(new[] { "処理が異常終了しました！！" }, RunFailing(new CashFlowSimulationForm(), "btnExec", f =>
            {
                StartupTests.Get<ComboBox>(f, "cboShukeiTani").SelectedValue = "1";
            }));
        }

        /// <summary>
        /// RunReport と同じに進めるが、バックグラウンドの処理はデータや印刷の障害で例外になる (画面の処理のあとに例外を投げる処理を足す)。
        /// 出たメッセージを返す
        /// </summary>
        private static IEnumerable<string> RunFailing(Form form, string button, Action<Form> fill)
        {
            using (form)
            using (UiDriver ui = new UiDriver(DialogResult.OK))
            {
                form.Show();
                fill(form);
                BackgroundWorker worker = StartupTests.Get<BackgroundWorker>(form, "backgroundWorker1");
                // Event handlers run in the order they were added, so this one throws after the
                // form's own DoWork handler. BackgroundWorker then reports the exception through
                // RunWorkerCompleted's Error.
                worker.DoWork += (s, e) => { throw new IOException("プリンターの障害"); };
                StartupTests.Get<Button>(form, button).PerformClick();
                // Pending 0 means the OK answer was taken by the error box. Enabled and no open
                // frmWait show that the form came back to a usable state within 30 seconds.
                Assert.True(UiDriver.WaitFor(() => !worker.IsBusy && ui.Pending == 0 && form.Enabled && !Application.OpenForms.OfType<frmWait>().Any(), 30000));
                // Trailing ideographic spaces are trimmed so that only the message text is
                // compared.
                return ui.Messages.Select(m => m.TrimEnd('\u3000')).ToList();
            }
        }

        /// <summary>
        /// 画面を開いて入力し、ボタンを押して、待機ウィンドウが閉じるまで待つ。メッセージの箱は出ない。
        /// 表示されたブックのシートを返す
        /// </summary>
        private List<Sheet> RunReport(Form form, string button, Action<Form> fill)
        {
            using (form)
            using (UiDriver ui = new UiDriver(DialogResult.OK))
            {
                form.Show();
                fill(form);
                StartupTests.Get<Button>(form, button).PerformClick();
                BackgroundWorker worker = StartupTests.Get<BackgroundWorker>(form, "backgroundWorker1");
                // Waits up to 30 seconds for the worker to finish, the form to be re-enabled and
                // every frmWait window to close.
                Assert.True(UiDriver.WaitFor(() => !worker.IsBusy && form.Enabled && !Application.OpenForms.OfType<frmWait>().Any(), 30000));
                // The single OK answer given to the driver is still unused, which is how the run
                // is shown to have raised no message box.
                Assert.Equal(1, ui.Pending);
            }
            // Assert.Single fails if the report wrote no workbook or more than one.
            string file = Assert.Single(Directory.GetFiles(_shown));
            // Each Worksheet element under the root becomes one Sheet, in document order.
            return XDocument.Load(file).Root.Elements(Ss + "Worksheet").Select(ws => new Sheet(ws)).ToList();
        }

        /// <summary>書き出されたシート: 名前、ページのヘッダー、(行, 列) のセルの値</summary>
        private sealed class Sheet
        {
            public readonly string Name, Header;
            private readonly Dictionary<Tuple<int, int>, string> _cells = new Dictionary<Tuple<int, int>, string>();

            public Sheet(XElement ws)
            {
                Name = (string)ws.Attribute(Ss + "Name");
                // The Data text of the first header element, or null when the sheet has none.
                Header = ws.Descendants(X + "Header").Select(h => (string)h.Attribute(X + "Data")).FirstOrDefault();
                // Every Row and every Cell holding Data must carry an Index attribute, because
                // casting a missing attribute to int throws. Cells without a Data element are
                // skipped.
                foreach (XElement row in ws.Descendants(Ss + "Row"))
                    foreach (XElement cell in row.Elements(Ss + "Cell").Where(c => c.Element(Ss + "Data") != null))
                        _cells[Tuple.Create((int)row.Attribute(Ss + "Index"), (int)cell.Attribute(Ss + "Index"))] = cell.Element(Ss + "Data").Value;
            }

            public string this[int row, int col]
            {
                // Absent cells read as null, which the tests use to assert that a cell is empty.
                get { string v; return _cells.TryGetValue(Tuple.Create(row, col), out v) ? v : null; }
            }
        }
    }
}

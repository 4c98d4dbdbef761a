using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroVo.MelsaNix;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace SelroVo.Tests
{
    /// <summary>
    /// 帳票が頼る 001 の Common の決まり (Excel の代わりの部品を通して)
    /// </summary>
    [Collection("Excel")]
    public class ExcelCommonTests : IDisposable
    {
        private readonly string _shownDir;
        private Excel.Application _app = null;

        public ExcelCommonTests()
        {
            _shownDir = Path.Combine(Path.GetTempPath(), "ExcelCommonTests_" + Guid.NewGuid().ToString("N"));
            Excel.Application.ShownFolder = _shownDir;
            Common.ExcelAppNew(ref _app, false);
        }

        public void Dispose()
        {
            if (Directory.Exists(_shownDir))
            {
                Directory.Delete(_shownDir, true);
            }
        }

        /// <summary>
        /// テンプレートを開き、3 帳票のシートの番号を名前で引ける。無い名前は 0
        /// </summary>
        [Fact]
        public void BookOpen_Template_GetSheetIndexFindsEachReportSheet()
        {
            Excel._Workbook book = Common.BookOpen(TemplatePath(), _app);

            Assert.NotNull(book);
            foreach (string name in new[] { "rpt0020", "rpt0030", "rpt0060" })
            {
                Assert.Equal(name, ((Excel._Worksheet)book.Sheets[Common.GetSheetIndex(book, name)]).Name);
            }
            Assert.Equal(0, Common.GetSheetIndex(book, "rpt9999"));
        }

        /// <summary>
        /// ブック内のコピーは末尾に名前ごと入り、場所なしのコピー (シート群/1 シート) は新しいブックになって表示される
        /// </summary>
        [Fact]
        public void SheetCopy_WithinBookKeepsNames_WithoutPlaceGivesShownNewBook()
        {
            Excel._Workbook book = Common.BookOpen(TemplatePath(), _app);
            Excel._Worksheet mst = (Excel._Worksheet)book.Sheets[Common.GetSheetIndex(book, "rpt0030")];

            Common.SheetCopy(mst, Missing.Value, (Excel._Worksheet)book.Sheets[book.Sheets.Count]);
            Excel._Worksheet copy = (Excel._Worksheet)book.Sheets[book.Sheets.Count];
            copy.Name = "普通預金";
            copy.get_Range(copy.Name + "!HEAD").Value2 = "■普通預金（普）123";
            Common.SheetCopy((Excel.Sheets)book.Worksheets[new[] { copy.Name }], Missing.Value, Missing.Value);
            Common.SheetCopy((Excel._Worksheet)book.Sheets[Common.GetSheetIndex(book, "rpt0060")]);
            book.Close(false);
            _app.Visible = true;

            Assert.Equal(4, book.Sheets.Count);
            string[] shown = Directory.GetFiles(_shownDir).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal).ToArray();
            Assert.Equal(2, shown.Length);
            Assert.StartsWith("rpt0060_", shown[0]);
            Assert.StartsWith("普通預金_", shown[1]);
            Assert.Contains("■普通預金（普）123", File.ReadAllText(Path.Combine(_shownDir, shown[1])));
        }

        /// <summary>
        /// 解放の関数は代わりの部品のオブジェクトでもエラーの箱を出さない (Mono では COM オブジェクトでない)
        /// </summary>
        [Fact]
        public void CloseHelpers_ShowNoErrorForStandInObjects()
        {
            Excel._Workbook book = Common.BookOpen(TemplatePath(), _app);
            Excel._Worksheet sheet = (Excel._Worksheet)book.Sheets[1];
            Excel.Range range = sheet.get_Range("HEAD");

            using (UiDriver ui = new UiDriver(DialogResult.OK, DialogResult.OK, DialogResult.OK, DialogResult.OK))
            {
                Common.RangeClose(ref range);
                Common.SheetClose(ref sheet);
                Common.BookClose(ref book);
                Common.ExcelAppClose(ref _app);

                Assert.Empty(ui.Messages);
            }
        }

        /// <summary>
        /// リポジトリのテンプレート (003_SelroVo/install/MST/tmprpt)
        /// </summary>
        private static string TemplatePath()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "SelroVo.sln")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return Path.Combine(dir, "003_SelroVo", "install", "MST", "tmprpt");
        }
    }
}

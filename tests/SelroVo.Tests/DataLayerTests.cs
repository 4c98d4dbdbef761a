using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.DFCtrl;
using SelroVo.Ixnelia.DFCtrl.IOTable;
using Xunit;
using DFCommon = SelroVo.Ixnelia.DFCtrl.Common;

namespace SelroVo.Tests
{
    /// <summary>
    /// A temporary install layout (…/Bin/ and its sibling folders) that the data layer uses while a
    /// test runs. Tests that set it share the "DFCtrl" collection, because the base path is static.
    /// </summary>
    internal sealed class TempInstall : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "dfctrl_" + Guid.NewGuid().ToString("N"));
        private readonly string _saved = DFCommon.ProgramPath;

        public TempInstall()
        {
            DFCommon.ProgramPath = Path.Combine(_root, "Bin") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(DFCommon.ProgramPath);
            // Every install the build lays out starts as the demo edition.
            CopyShipped(Path.Combine("Data", new DemoCtrl().FileName), DFCommon.PATHTYPE.Data);
        }

        /// <summary>Copies a file shipped in 003_SelroVo/install/ into the layout folder.</summary>
        public void CopyShipped(string shipped, DFCommon.PATHTYPE folder)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "003_SelroVo", "install")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            string src = Path.Combine(dir, "003_SelroVo", "install", shipped);
            File.Copy(src, DFCommon.GetSystemPath(folder) + Path.GetFileName(src));
        }

        public void Dispose()
        {
            DFCommon.ProgramPath = _saved;
            DFCommon.SetEncrypt = false;
            Directory.Delete(_root, true);
        }
    }

    [Collection("DFCtrl")]
    public class DataLayerTests : IDisposable
    {
        private readonly TempInstall _install = new TempInstall();

        public void Dispose()
        {
            _install.Dispose();
        }

        internal static KOZA_MSTRow NewKoza(string name, string from)
        {
            KOZA_MSTRow row = new KOZA_MSTDataTable().NewKOZA_MSTRow();
            row.KozaDispName = name;
            row.UseEnableFrom = from;
            return row;
        }

        [Fact]
        public void StoredDataIsReadBackByNewController()
        {
            new SystemDataCtrl { SystemUseYMD = "20240115", FirstSetting = true, PINCode = "0123" };
            new UserCtrl { UserName = "山田商店" };
            SystemDataCtrl sys = new SystemDataCtrl();
            Assert.Equal(new object[] { "20240115", true, "0123", "山田商店" },
                         new object[] { sys.SystemUseYMD, sys.FirstSetting, sys.PINCode, new UserCtrl().UserName });

            // Add numbers the account; an update from a detached, partly filled row keeps SetupFlg.
            KOZA_MSTRow koza = NewKoza("普通預金", "202401");
            koza.SetupFlg = "1";
            int id = new AccountController().Add(koza);
            KOZA_MSTRow edit = NewKoza("当座預金", "202401");
            edit.KozaID = id;
            Assert.True(new AccountController().Update(edit));
            edit.KozaID = id + 1;
            Assert.False(new AccountController().Update(edit));

            KOZA_MSTDataTable list = new AccountController().GetKozaList();
            Assert.Equal(new[] { "当座預金", "1" }, new[] { list[0].KozaDispName, list[0].SetupFlg });
            list[0].KozaDispName = "changed";       // a Get returns a copy
            Assert.Equal("当座預金", new AccountController().GetDispName(id));
            Assert.Empty(new AccountController().GetKozaList("202312"));
            Assert.False(new AccountController().IsExist(id, "202312"));

            new AccountController().UpdateKozaZan(AccountController.UPDMODE.SET, "202402", id, 1234m);
            Assert.Equal(1234m, new AccountController().GetKozaZandaka("202402", id).Zandaka);
            Assert.Equal(0m, new AccountController().GetKozaZandaka("202403", id).Zandaka);

            CYCLE_MSTRow cycle = new CYCLE_MSTDataTable().NewCYCLE_MSTRow();
            cycle.Naiyo = "家賃";
            int cycleId = new CycleCtrl().AddCycle(cycle);
            Assert.Equal("家賃", new CycleCtrl().GetCycle().Single(r => r.CycleID == cycleId).Naiyo);

            ToriSakiCtrl tori = new ToriSakiCtrl();
            tori.Add("20240101000000", "A社");
            tori.Add("20240101000001", "B社");
            tori.Update("A社", "C社");
            tori.ReMove("B社");
            Assert.Equal("C社", new ToriSakiCtrl().GetTrihikiList().Rows.Cast<System.Data.DataRow>().Single()["DispData"]);
        }

        [Fact]
        public void MonthDetailsAreReplacedAndHeaderMerged()
        {
            CashInOutController ctrl = new CashInOutController();
            Assert.Equal(decimal.MinValue, ctrl.GetZandaka("202401"));
            Assert.Equal("202401", ctrl.GetNyushuHead("202401")[0].YYYYMM);

            // The same detached row is inserted twice; each copy gets its own DetailID.
            NYUSHUD_TRNRow row = new NYUSHUD_TRNDataTable().NewNYUSHUD_TRNRow();
            row.DataType = "0";
            foreach (decimal gaku in new[] { 100m, 200m })
            {
                row.NyukinGaku = gaku;
                ctrl.InsertNyushuDetail("202401", row);
            }
            row.DataType = "3";
            row.DetailID = "0";
            ctrl.InsertNyushuDetail("202401", row);

            NYUSHUD_TRNDataTable detail = ctrl.GetNyushuDetail("202401");
            Assert.Equal(3, detail.Count);
            Assert.NotEqual(detail[0].DetailID, detail[1].DetailID);
            Assert.Equal("0", detail[2].DetailID);

            detail.DefaultView.RowFilter = "NyukinGaku=100";
            detail.DefaultView.Delete(0);
            ctrl.UpdNyushuDetail("202401", detail);
            Assert.Equal(new[] { 200m, 200m }, ctrl.GetNyushuDetail("202401").Select(r => r.NyukinGaku));

            // ClearDetail keeps the start month's opening-balance rows.
            ctrl.ClearDetail("202401");
            Assert.Equal("3", ctrl.GetNyushuDetail("202401").Single().DataType);

            NYUSHUH_TRNRow head = ctrl.GetNyushuHead("202401")[0];
            head.MonthZan = 1500m;
            ctrl.UpdNyushuHead("202401", head);
            NYUSHUH_TRNRow flag = new NYUSHUH_TRNDataTable().NewNYUSHUH_TRNRow();
            flag.DetailStateFlg = "3";
            ctrl.UpdNyushuHead("202401", flag);

            NYUSHUH_TRNRow stored = new CashInOutController().GetNyushuHead("202401")[0];
            Assert.Equal(new object[] { 1500m, "3" }, new object[] { stored.MonthZan, stored.DetailStateFlg });
            Assert.Equal(1500m, new CashInOutController().GetZandaka("202401"));
        }

        [Fact]
        public void EncryptedFilesAreNotPlainText()
        {
            DFCommon.SetEncrypt = true;
            new UserCtrl { UserName = "山田商店" };
            NYUSHUD_TRNRow row = new NYUSHUD_TRNDataTable().NewNYUSHUD_TRNRow();
            row.Naiyo = "売上";
            new CashInOutController().InsertNyushuDetail("202401", row);

            string[] files = Directory.GetFiles(DFCommon.GetSystemPath(DFCommon.PATHTYPE.Data), "*", SearchOption.AllDirectories)
                                      .Where(f => Path.GetFileName(f) != new DemoCtrl().FileName).ToArray();
            Assert.Equal(3, files.Length);      // user data, auto numbers, the month's details
            foreach (string file in files)
            {
                string text = File.ReadAllText(file);
                Assert.DoesNotContain("DocumentElement", text);
            }
            Assert.Equal("山田商店", new UserCtrl().UserName);
            Assert.Equal("売上", new CashInOutController().GetNyushuDetail("202401")[0].Naiyo);
        }

        [Fact]
        public void ShippedFundingItemCodesDecode()
        {
            _install.CopyShipped(Path.Combine("MST", "BUNRUI_MST.xml"), DFCommon.PATHTYPE.MST);
            ShikinBunrui bunrui = new ShikinBunrui();
            BUNRUI_MSTDataTable master = bunrui.GetBunruiList();

            Assert.Equal(new[] { "00", "01", "10", "11" },
                         master.DefaultView.ToTable(true, "NyushuType", "KeijoZaimuKbn").Rows.Cast<System.Data.DataRow>()
                               .Select(r => r[0] + "" + r[1]).OrderBy(s => s));
            foreach (System.Data.DataRowView item in master.DefaultView)
            {
                int nyushu = int.Parse((string)item["NyushuType"]);
                int keijo = int.Parse((string)item["KeijoZaimuKbn"]);
                string code = bunrui.GetCode(nyushu, keijo, (string)item["BunruiCode"]);
                Assert.Equal(new[] { item["NyushuType"], item["KeijoZaimuKbn"], item["BunruiCode"], item["WindowName"] },
                             new object[] { bunrui.GetNyushuType(code), bunrui.GetKeijoZaimuKbn(code),
                                            bunrui.GetBunruiCode(code), bunrui.GetWindowName(code) });
            }

            // No item, a subtotal row and a surplus row all read as "no in/out type".
            foreach (string code in new[] { "", "    ", bunrui.GetCode(9, 0, "**") })
                Assert.Equal(AppLib.NYUSHUKBN.NONE, AppLib.ObjectToNYUSHUKBN(bunrui.GetNyushuType(code)));

            string def, name;
            bunrui.GetDefaultData(1, out def, out name);
            Assert.Equal("1", bunrui.GetNyushuType(def));
            Assert.Equal(name, bunrui.GetWindowName(def));
            bunrui.GetDefaultData(9, out def, out name);
            Assert.Equal("", def + name);
        }

        [Fact]
        public void FoldersLieBesideTheProgramFolder()
        {
            string bin = DFCommon.GetSystemPath(DFCommon.PATHTYPE.Program);
            string parent = Path.GetDirectoryName(bin.TrimEnd(Path.DirectorySeparatorChar));
            foreach (string name in new[] { "MST", "Data", "BaseData", "Log" })
            {
                DFCommon.PATHTYPE type = (DFCommon.PATHTYPE)Enum.Parse(typeof(DFCommon.PATHTYPE), name);
                Assert.Equal(Path.Combine(parent, name) + Path.DirectorySeparatorChar, DFCommon.GetSystemPath(type));
            }
            Assert.Equal(DFCommon.GetSystemPath(DFCommon.PATHTYPE.Data), DFCommon.GetSystemPath(DFCommon.PATHTYPE.DATA));

            // Logs go to the Log folder as yyyyMM.log, the names the clean-up prunes.
            Log.SystemError(new InvalidOperationException("ログ確認"));
            string log = DFCommon.GetSystemPath(DFCommon.PATHTYPE.Log) + DateTime.Now.ToString("yyyyMM") + ".log";
            Assert.Contains("ログ確認", File.ReadAllText(log));
        }

        [Fact]
        public void ComboGroupsComeFromTheShippedFileAndAliases()
        {
            // The build puts ComboData.xml beside the program; the runner's shadow copy holds only assemblies.
            string dir = Path.GetDirectoryName(typeof(ComboCtrl).Assembly.Location);
            if (!File.Exists(Path.Combine(dir, "ComboData.xml")))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ComboData.xml"), Path.Combine(dir, "ComboData.xml"));

            new AccountController().Add(NewKoza("現金", "202401"));
            using (ComboBox combo = new ComboBox { BindingContext = new BindingContext() })
            {
                ComboCtrl.SetComboBox(ComboCtrl.ComboType.KOUZATYPE, combo, true);
                ComboCtrl.SelectCode(combo, "9");
                Assert.Equal("現金", combo.Text);
                Assert.Equal(5, combo.Items.Count);

                ComboCtrl.SetComboBox(ComboCtrl.ComboType.SHUKEIDAY, combo, false);
                Assert.Equal(3, combo.Items.Count);
                ComboCtrl.SetComboBox(ComboCtrl.ComboType.NYUSHU, combo, false);
                Assert.Equal(2, combo.Items.Count);

                // Alias members take the generated lists, not the XML.
                ComboCtrl.SetComboBox(ComboCtrl.ComboType.KOZA, combo, false, "202401");
                Assert.Equal("現金", ((System.Data.DataRowView)Assert.Single(combo.Items))["DispText"]);
                ComboCtrl.SetComboBox(ComboCtrl.ComboType.HI, combo, false, "202402", "true");
                Assert.Equal(29, combo.Items.Count);
                ComboCtrl.SetComboBox(ComboCtrl.ComboType.KIJUN, combo, false, "202401", "202403");
                Assert.Equal(3, combo.Items.Count);
            }
        }
    }
}

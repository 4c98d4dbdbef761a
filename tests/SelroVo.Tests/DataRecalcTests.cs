using System;
using SelroVo.Ixnelia.App.Business;
using SelroVo.Ixnelia.DFCtrl;
using SelroVo.Ixnelia.DFCtrl.IOTable;
using Xunit;

namespace SelroVo.Tests
{
    [Collection("DFCtrl")]
    public class DataRecalcTests : IDisposable
    {
        private readonly TempInstall _install = new TempInstall();

        public void Dispose()
        {
            _install.Dispose();
        }

        private static void Insert(string yyyymm, string dataType, int koza, decimal nyukin, decimal shukin, int sendKoza)
        {
            NYUSHUD_TRNRow row = new NYUSHUD_TRNDataTable().NewNYUSHUD_TRNRow();
            row.DataType = dataType;
            row.KozaID = koza;
            row.SendKozaID = sendKoza;
            row.NyukinGaku = nyukin;
            row.ShukinGaku = shukin;
            new CashInOutController().InsertNyushuDetail(yyyymm, row);
        }

        [Fact]
        public void ZandakaReCalcCarriesBalancesAndBooksTransfers()
        {
            DateTime start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-2);
            string m0 = start.ToString("yyyyMM"), m1 = start.AddMonths(1).ToString("yyyyMM"), m2 = start.AddMonths(2).ToString("yyyyMM");
            new SystemDataCtrl().SystemUseYMD = start.ToString("yyyyMMdd");
            int a = new AccountController().Add(DataLayerTests.NewKoza("A", m0));
            int b = new AccountController().Add(DataLayerTests.NewKoza("B", m0));

            // The start month as StartSettingsForm leaves it: opening rows per account (3) and
            // their total (4); then a receipt, a transfer A -> B, and next month a payment.
            Insert(m0, "3", a, 1000m, 0m, 0);
            Insert(m0, "3", b, 500m, 0m, 0);
            Insert(m0, "4", 0, 1500m, 0m, 0);
            Insert(m0, "0", a, 200m, 0m, 0);
            Insert(m0, "2", a, 300m, 300m, b);
            Insert(m1, "1", b, 0m, 100m, 0);

            new SubProcess().ZandakaReCalc(m0, m0);

            CashInOutController ctrl = new CashInOutController();
            AccountController koza = new AccountController();
            Assert.Equal(new[] { 1700m, 1600m, 1600m }, new[] { ctrl.GetZandaka(m0), ctrl.GetZandaka(m1), ctrl.GetZandaka(m2) });
            Assert.Equal(new[] { 900m, 900m, 900m, 800m, 700m, 700m },
                         new[] { koza.GetKozaZandaka(m0, a).Zandaka, koza.GetKozaZandaka(m1, a).Zandaka, koza.GetKozaZandaka(m2, a).Zandaka,
                                 koza.GetKozaZandaka(m0, b).Zandaka, koza.GetKozaZandaka(m1, b).Zandaka, koza.GetKozaZandaka(m2, b).Zandaka });
            // The opening balance is counted once: no adjustment is left in either month.
            Assert.Equal(new[] { 0m, 0m, 1700m },
                         new[] { ctrl.GetNyushuHead(m0)[0].AdjustGaku, ctrl.GetNyushuHead(m1)[0].AdjustGaku, ctrl.GetNyushuHead(m1)[0].LastMonthZan });
        }
    }
}

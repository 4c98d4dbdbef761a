using System;
using SelroVo.Ixnelia.DFCtrl;


namespace SelroVo.Ixnelia.App.Common
{
    public static class Input
    {

        /// <summary>
        /// Returns false only when yyyymm, read as a number, is smaller than the system start month
        /// as yyyyMM. The same month passes, and an empty start setting passes everything (with an
        /// empty SystemUseYm). yyyymm must be all digits, or Convert.ToInt64 throws.
        /// </summary>
        public static bool IsAfterSystemUseday(string yyyymm, out string SystemUseYm)
        {
            //システム利用年月旬の取得
            SystemDataCtrl DfsysData = new SystemDataCtrl();
            string strSystemUseym = DfsysData.SystemUseYMD;  //システム利用開始年月日（西暦８桁（YYYYMMDD））

            //未入力チェック　未入力の場合はOKで
            SystemUseYm = "";
            if (strSystemUseym.Trim().Length == 0)
            {
                return true;
            }

            DateTime dtSystemUseym = DateTime.Parse(GmdLib.StrYmdToSlashStr(strSystemUseym));

            // Set before any other return, so the caller can show it in an error message.
            SystemUseYm = dtSystemUseym.ToString("yyyy年MM月"); //西暦を日本語表記に変換（エラー表示用）

            Int64 intSystemUseym = Convert.ToInt64(dtSystemUseym.ToString("yyyyMM"));        //システム基本日時型をInt型へ型変換

            Int64 intInputYm = Convert.ToInt64(yyyymm);

            if (intInputYm < intSystemUseym)
            {
                return false;
            }

            return true;


        }





        /// <summary>
        /// Compares whole dates rather than months, so an input on the start day itself passes.
        /// </summary>
        public static bool IsAfterSystemUseday_date(string ymd, out string SystemUseYmd)
        {
            //システム利用年月旬の取得
            SystemDataCtrl DfsysData = new SystemDataCtrl();
            string strSystemUseym = DfsysData.SystemUseYMD;  //システム利用開始年月日（西暦８桁（YYYYMMDD））

            //未入力チェック　未入力の場合はOKで
            SystemUseYmd = "";
            if (strSystemUseym.Trim().Length == 0)
            {
                return true;
            }

            DateTime dtSystemUseYmd = DateTime.Parse(GmdLib.StrYmdToSlashStr(strSystemUseym));

            SystemUseYmd = dtSystemUseYmd.ToString("yyyy年MM月dd日"); //西暦を日本語表記に変換（エラー表示用）

            DateTime dtInputYmd = DateTime.Parse(GmdLib.StrYmdToSlashStr(ymd));
            if (dtInputYmd < dtSystemUseYmd)
            {
                return false;
            }

            return true;


        }







    }
}

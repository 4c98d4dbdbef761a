/*
 * Collects application-wide enums, constants and static helpers. The helpers convert stored values
 * to the enums, pull a day into its month, build the temporary Excel path, check marker files for
 * member, debug and demo modes, and give month and year range limits per screen mode. The ObjectTo
 * methods all go through ChangedEnum, which falls back to the enum's NONE member on null or empty
 * input. IsDemo and GetDemoSaveCnt read DemoCtrl, and IsDemo consults IsSolvodorMember first.
 * Every member is static or constant, and no state is kept between calls.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SelroVo.Ixnelia.DFCtrl;
using SelroVo.Ixnelia.App.Common;

namespace SelroVo.Ixnelia.App.Common
{
    /// <summary>
    /// アプリケーション共通ライブラリ
    /// </summary>
    internal class AppLib
    {
        #region 列挙型

        /// <summary>
        /// アプリケーションモード
        /// </summary>
        internal enum APPMODE
        {
            TRIAL   = 0,
            NOMAL   = 1,
            DEMO    = 2,
            NONE    = 3
        }

        /// <summary> 出納区分 </summary>
        internal enum NYUSHUKBN
        {
            NYUKIN = 0,
            SYUKIN = 1,
            NONE = 9
        }

        /// <summary> データ区分 </summary>
        internal enum DATATYPE
        {
            INPUT   = 0,    // 通常入力データ
            CYCLE   = 1,    // サイクル
            SIKINIDO = 2,   // 資金移動予定
            KOUZACHO = 3,   // 口座調整
            STARTZAN = 4,   // 開始残高設定
            ADJUST   = 5,
            MATUCHO = 6,
            TUKIIDO = 90,
            NONE = 99,
            // 同じ区分の別名
            NYUSYU = INPUT,                 // 通常の入出金
            YOTEI = CYCLE,                  // くりかえす入出金の予定
            HENSAI_SAKI_NYUKIN = SIKINIDO,  // 資金移動（KozaIDから出金、SendKozaIDへ入金）
            KOZA_KAISI = KOUZACHO,          // 口座ごとの開始残高
            MONTH_SIMEBI = STARTZAN,        // 開始残高の合計
            SYSTEM_ZANDAKA = STARTZAN,      // 開始残高の合計
            KOZA_SIKIN = STARTZAN,          // 開始残高の合計
            /// <summary>
            /// Both of these aliases equal NONE, which is also the value ObjectToDATATYPE returns
            /// for null or empty input.
            /// </summary>
            HENSAI_MOTO_SHUKIN = NONE,      // 資金移動の出金側（行としては保存しない）
            KOZA_HURIWAKE = NONE            // 口座への振分（行としては保存しない）
        }

        /// <summary> 入出金明細のデータ区分 </summary>
        internal enum NYUSHUDATYPE
        {
            /// <summary>
            /// This equals DATATYPE.KOUZACHO (3), so a cast between the two enums keeps that
            /// meaning.
            /// </summary>
            SYOKIZAN = DATATYPE.KOUZACHO    // 口座ごとの開始残高
        }

        /// <summary> 入出金区分（入金・出金） </summary>
        internal enum NYUSHU_KBN
        {
            /// <summary>
            /// The values match NYUSHUKBN (0 and 1), so casting one enum to the other keeps in or
            /// out unchanged; NYUSHUKBN.NONE (9) has no counterpart here.
            /// </summary>
            KING_IN = NYUSHUKBN.NYUKIN,
            KING_OUT = NYUSHUKBN.SYUKIN
        }

        /// <summary> 経常・財務	区分 </summary>
        internal enum KEIJOZAIMU
        {
            KEIJO = 0,      // 経常／財務：経常
            ZAIMU = 1,      // 経常／財務：財務
            NONE = 99
        }

        /// <summary> 口座タイプ </summary>
        internal enum KOZATYPE
        {
            HUTUU = 0,      // 普通
            TOUZA = 1,      // 当座
            TEIKI = 2,      // 定期
            OTHER = 9,      // 現金、紐付なし等
            NONE = 999  
        }

        /// <summary> EXCEL出力タイプ </summary>
        internal enum EXL_TYPE
        {
            SIMULATOR = 0,		// 資金繰り表	
            ACCOUNTBALANCE = 1,	// 口座残高一覧表							
            FUNDRAISING = 2		// 資金調達状況表 		

        }

        /// <summary> 実行モード区分 </summary>
        internal enum INTERVALMODE
        {
            /// <summary>
            /// These members have no explicit values, so they run 0 to 4 in order, and reordering
            /// them changes the numbers.
            /// </summary>
            INPUT,
            CYCLE,
            PRINT,
	        DEMO,
            NONE
        }

        /// <summary> EXCEL定数
        /// EXCELは環境設定より取得</summary>
        internal const string		EXL_TEMPNAME = "tmprpt";		// テンプレート名称			

        /// <summary> システム関連</summary>
        internal const string       EXL_PROTECT  = "<EXCEL_PROTECT_PASSWORD>";       // EXCEL保護解除パスワード
        internal const string       BACKUP_FILE_NAME = "bkdata";    // backup file name
        internal const string       NEW_UPDATE_EXE = "_VersionCheck.exe";
        internal const string       UPDATE_EXE = "VersionCheck.exe";
        internal const int          LOG_SAVE_MONTH = 12;            // 最新の保存データ年月

        /// <summary> 口座タイプ</summary>
        internal const string       KozaType_NM00 = "普通";
        internal const string       KozaType_NM01 = "当座";
        internal const string       KozaType_NM02 = "定期";
        internal const string       KozaType_NM09 = "現金";

        /// <summary> 処理状態フラグ</summary>
        internal const string       SETUPFLG_NONE = "0";
        internal const string       SETUPFLG_SETUP = "1"; 	// 初期設定							
        internal const string       SETUPYYYYMM = "200001"; // 初期設定							
        internal const string       NON_FIRST_FILE = "nonfirst";    // 初回起動チェック

        #endregion

        #region オブジェクトから各列挙型への変換

        /// <summary>
        /// オブジェクトからNYUSHUKBNへ変換
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static AppLib.NYUSHUKBN ObjectToNYUSHUKBN(object value)
        {
            // For example, "1" and "SYUKIN" both give SYUKIN, and DBNull.Value gives NONE because
            // its ToString is empty.
            return (AppLib.NYUSHUKBN)ChangedEnum(value, typeof(AppLib.NYUSHUKBN),
                AppLib.NYUSHUKBN.NONE);
        }

        /// <summary>
        /// オブジェクトからデータ区分へ変換
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static AppLib.DATATYPE ObjectToDATATYPE(object value)
        {
            return (AppLib.DATATYPE)ChangedEnum(value, typeof(AppLib.DATATYPE),
                AppLib.DATATYPE.NONE);
        }

        /// <summary>
        /// オブジェクトから経常／財務区分へ変換
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static AppLib.KEIJOZAIMU ObjectToKEIJOZAIMU(object value)
        {
            return (AppLib.KEIJOZAIMU)ChangedEnum(value, typeof(AppLib.KEIJOZAIMU),
                AppLib.KEIJOZAIMU.NONE);
        }

        /// <summary>
        /// オブジェクトから口座区分へ変換
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static AppLib.KOZATYPE ObjectToKOZATYPE(object value)
        {
            return (AppLib.KOZATYPE)ChangedEnum(value, typeof(AppLib.KOZATYPE),
                AppLib.KOZATYPE.NONE);
        }

        /// <summary>
        /// オブジェクトから列挙型へ変換
        /// </summary>
        /// <param name="enumtype"></param>
        /// <param name="value"></param>
        /// <param name="init"></param>
        /// <returns></returns>
        private static object ChangedEnum(object value, Type enumtype, object init)
        {
            try
            {
                // Null and empty-text inputs return init, the caller's NONE. Anything else goes to
                // Enum.Parse, which takes member names (case-sensitive) or numbers. A number with
                // no member, such as "5" for NYUSHUKBN, still parses to that raw value, while an
                // unknown name or whitespace-only text throws ArgumentException.
                if (value == null)
                {
                    return init;
                }

                if (value.ToString().Length > 0)
                {
                    return Enum.Parse(enumtype, value.ToString());
                }

                return init;
            }
            catch(Exception ex)
            {
                // Any exception from Enum.Parse leaves the method, and there is no fallback to
                // init on failure.
                throw ex;
            }
        }

        #endregion

        #region システム日付取得

        /// <summary>
        /// システム日付を取得
        /// </summary>
        /// <returns></returns>
        internal static DateTime GetSysdate()
        {
            return DateTime.Now;
        }

        #endregion

        #region EXCEL作成一時保存用ファイルパス取得

        /// <summary>
        /// EXCEL作成一時保存用ファイルパス取得
        /// </summary>
        /// <returns></returns>
        internal static string GetTmpExlFilePath()
        {
            // The name is appended directly, so the MST path from GetSystemPath must end with a
            // separator for tmprpt to land inside that folder.
            return SelroVo.Ixnelia.DFCtrl.Common.GetSystemPath(SelroVo.Ixnelia.DFCtrl.Common.PATHTYPE.MST) + EXL_TEMPNAME;
        }

        #endregion

        #region 有効日取得

        /// <summary>
        /// 有効日取得（空白は除く）
        /// </summary>
        /// <param name="yyyymm">年月</param>
        /// <param name="day">日</param>
        /// <returns></returns>
        internal static int GetYukoDay(string yyyymm, int day)
        {
            int lastday;

            // Callers that don't need the month end use this overload, and the out value is
            // discarded.
            return GetYukoDay(yyyymm, day, out lastday);
        }

        /// <summary>
        /// 有効日取得
        /// </summary>
        /// <param name="yyyymm">年月</param>
        /// <param name="day">日</param>
        /// <param name="lastday">月末日</param>
        /// <returns></returns>
        internal static int GetYukoDay(string yyyymm, int day, out int lastday)
        {
            // Returns day pulled into the month of yyyymm and gives that month's last day through
            // lastday. With dt as the month's first day, wk is its last day, so for a February in
            // a leap year lastday is 29. Day 0 is passed back as 0 and day 15 gives 15. Day 31
            // builds an invalid yyyy/02/31 string, which fails TryParse, so 29 is returned.
            int rtn = 0;

            DateTime dt = DateTime.Parse(GmdLib.StrYmdToSlashStr(yyyymm + "01"));
            DateTime wk = dt.AddMonths(1).AddDays(-1);

            lastday = wk.Day;

            string wk1;
            DateTime wk2;

            if (day == 0)
            {
                // ０が入力されたら・・・
                rtn = day;
            }
            else
            {
                wk1 = dt.ToString("yyyy/MM") + "/" + day.ToString();
                if (DateTime.TryParse(wk1, out wk2))
                {
                    rtn = wk2.Day;
                }
                else
                {
                    rtn = wk.Day;
                }
            }

            return rtn;
        }

        #endregion

        #region 各DLL内でコントロールを破棄

        /// <summary>
        /// 各DLL内でコントロールを破棄
        /// </summary>
        internal static void DisposeAllDFCtrl()
        {
            // Constructs one instance each of nine controller types and disposes each one
            // immediately, in the order shown.
            CycleCtrl Cycle = new CycleCtrl();
            Cycle.Dispose();

            AccountController Koza = new AccountController();
            Koza.Dispose();

            NaiyoCtrl Naiyo = new NaiyoCtrl();
            Naiyo.Dispose();

            CashInOutController Nyushu = new CashInOutController();
            Nyushu.Dispose();

            // This local named System hides the System namespace for the rest of the method, so
            // later lines here can't use a System. prefix.
            SystemDataCtrl System = new SystemDataCtrl();
            System.Dispose();

            ToriSakiCtrl Tori = new ToriSakiCtrl();
            Tori.Dispose();

            UserCtrl User = new UserCtrl();
            User.Dispose();

            AutoNo AutoNo = new AutoNo();
            AutoNo.Dispose();

            DemoCtrl demo = new DemoCtrl();
            demo.Dispose();
        }

        #endregion

        #region 開発メンバー確認

        /// <summary>
        /// 開発メンバー確認
        /// </summary>
        /// <returns></returns>
        internal static bool IsSolvodorMember()
        {
            // This is true only when a file named garmandmember sits in the executable's folder;
            // the file's content isn't read.
            bool rtn = false;

            // .\garmandmemberファイルがあれば開発メンバーとみなす

            rtn = File.Exists(Application.StartupPath + "\\garmandmember");

            return rtn;
        }

        #endregion

        #region デバッグモード確認

        /// <summary>
        /// デバッグモード確認
        /// </summary>
        /// <returns></returns>
        internal static bool IsDebug()
        {
            // This uses the same marker-file test as IsSolvodorMember, with the file garmanddebug.
            bool rtn = false;

            // .\garmanddebugファイルがあればデバッグモードとみなす

            rtn = File.Exists(Application.StartupPath + "\\garmanddebug");

            return rtn;
        }

        #endregion

        #region デモモード確認

        /// <summary>
        /// デモモード確認
        /// </summary>
        /// <returns></returns>
        internal static bool IsDemo()
        {
            // DemoCtrl is created even when the member check then makes the result false.
            DemoCtrl demo = new DemoCtrl();
            bool rtn = false;

            // The member marker overrides demo mode: when it is present, the demo file isn't
            // checked at all.
            if(IsSolvodorMember())
            {
                rtn = false;
            }
            else
            {
                // Demo mode means the file named by DemoCtrl.FileName exists in the DATA system
                // folder.
                rtn = File.Exists
                        (SelroVo.Ixnelia.DFCtrl.Common.GetSystemPath(SelroVo.Ixnelia.DFCtrl.Common.PATHTYPE.DATA) + demo.FileName);
            }

            return rtn;
        }

        /// <summary>
        /// デモモードの保存可能回数
        /// </summary>
        /// <returns></returns>
        internal static int GetDemoSaveCnt()
        {
            // Outside demo mode the result is 0, so this value alone can't tell that case apart
            // from a demo SaveCnt of 0.
            if (IsDemo())
            {
                DemoCtrl demo = new DemoCtrl();
                return demo.SaveCnt;
            }

            return 0;

        }

        /// <summary>
        /// 指定された年月で実行中データがデモモード有効か判定する
        /// </summary>
        /// <param name="yyyymm"></param>
        /// <param name="IsPlan"></param>
        /// <returns></returns>
        internal static bool IsDemoProc(string yyyymm, bool IsPlan)
        {
            return false;           //　デモ無し
        }

        #endregion

        #region Excel入出力関連の区間設定

        internal static int GetIntervalMonthSt(INTERVALMODE mode)
        {
            int rtn = 0;

            // Only INPUT and PRINT get an offset of -11 months; CYCLE, DEMO and NONE return 0.
            switch (mode)
            {
                case INTERVALMODE.INPUT:

                    rtn = -11;      // INPUT画面は11月前から可能

                    break;

                case INTERVALMODE.PRINT:

                    rtn = -11;      // Print画面は11月前から可能

                    break;

            }


            return rtn;
        }

        internal static int GetIntervalMonthEd(INTERVALMODE mode)
        {
            int rtn = 0;

            // INPUT gives 23, PRINT gives 11, and every other mode gives 0.
            switch (mode)
            {
                case INTERVALMODE.INPUT:

                    rtn = 23;      // INPUT画面は23月間

                    break;

                case INTERVALMODE.PRINT:

                    rtn = 11;      // Print画面は11月間

                    break;

            }

            return rtn;
        }

        internal static int GetIntervalYearEd(INTERVALMODE mode)
        {
            int rtn = 0;

            // Only CYCLE has a limit, 50 years; all other modes return 0.
            switch (mode)
            {
                case INTERVALMODE.CYCLE:

                    rtn = 50;      // サイクルは50年

                    break;

            }

            return rtn;
        }

        #endregion
    }
}

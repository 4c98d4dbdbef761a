/*
 * Registers repeating cash-in/cash-out entries by editing one CycleData value, _CycleData, through
 * clickable parts of two link labels, each part opening a RecurringEntryForm for that piece of the
 * entry. SetLinkText turns _CycleData into the link texts and caches each part's string in
 * _linkstr, and InputCheckResult later detects unset parts by comparing that cache with the
 * LNK_STR defaults. Saving runs in a fixed order: validation, confirmation, the system-date check,
 * then the master row, the planned detail rows and the balance recalculation, stopping at the
 * first step that returns false. Choosing a stored entry loads it into both _CycleData and
 * _BeforeCycleData; the second copy drives removal of old detail rows and the range of
 * recalculation on update and delete. IDs of newly inserted entries build up in _addCycleId for
 * the caller to read through GetAddCycleId.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Common;
using DFCtrl = SelroVo.Ixnelia.DFCtrl;

namespace SelroVo.Cashflow.App.Window
{
    /// <summary>
    /// くりかえす入出金の登録の説明を変更するフォーム
    /// </summary>
    internal partial class CycleEntryForm : frmBase
    {
        /// <summary>
        /// 表示モード
        /// </summary>
        public enum DISPMODE
        {
            /// <summary>デフォルト</summary>
            DEFAULT = 0,

            /// <summary>明細の追加のみ可能のモード</summary>
            ADDONLY
        }

        //----------------------------------------------
        // リンク文字列用定義
        //----------------------------------------------
        /// <summary>明細－入出金のデフォルトリンク文字</summary>
        private const string LNK_STR01 = "入金・出金";
        /// <summary>明細－月のデフォルトリンク文字</summary>
        private const string LNK_STR02 = "指定した月";
        /// <summary>明細－日にちのデフォルトリンク文字</summary>
        private const string LNK_STR03 = "指定した日にち";
        /// <summary>明細－くりかえす期間のデフォルトリンク文字</summary>
        private const string LNK_STR04 = "？年？月 から ？年？月 まで";
        /// <summary>明細－金額のデフォルトリンク文字</summary>
        private const string LNK_STR05 = "金 額    0円";
        /// <summary>明細－明細情報のデフォルトリンク文字</summary>
        private const string LNK_STR06 = "取引先・・・\n内 容・・・\n口 座・・・\n資金繰り項目・・・\nメ モ・・・";

        /// <summary>明細データの構造体</summary>
        public struct CycleData
        {
            /// <summary>入出金区分</summary>
            public AppLib.NYUSHUKBN NyuShuKbn;
            /// <summary>指定した月</summary>
            public bool[] Months;
            /// <summary>指定した日にち</summary>
            public int Day;
            /// <summary>くりかえす期間：開始日</summary>
            public String YukoYmFrom;
            /// <summary>くりかえす期間：終了日</summary>
            public String YukoYmTo;
            /// <summary>入出金金額</summary>
            public decimal Kingaku;
            /// <summary>取引先名</summary>
            public String Torihiki;
            /// <summary>摘要</summary>
            public String Naiyo;
            /// <summary>口座名</summary>
            public String KozaName;
            /// <summary>口座ID</summary>
            public int KozaId;
            /// <summary>資金繰り項目名</summary>
            public String SikinName;
            /// <summary>資金繰り項目ID</summary>
            public String SikinId;
            /// <summary>備考</summary>
            public String Memo;
            /// <summary>更新年月</summary>
            public String yyyymm;
            /// <summary>CycleID</summary>
            public int CycleId;
            /// <summary>新規フラグ</summary>
            public bool IsInsert;

            /// <summary>
            /// 新規モードの初期化
            /// </summary>
            public void New()
            {
                // New assigns every field in place on the struct it is called on, so after
                // DispInitialize the next SetLinkText(NONE) finds each part in its unset state and
                // shows the default link text.
                NyuShuKbn = AppLib.NYUSHUKBN.NONE;
                // One flag per calendar month, read everywhere as Months[month - 1], so index 0 is
                // January and index 11 is December; a new array is assigned rather than clearing
                // the old one, so an array still referenced by another CycleData copy keeps its
                // values.
                Months = new bool[12];
                // Day 0 means no day chosen; SetLinkText then shows LNK_STR03, and
                // InputCheckResult refuses to save while that text is cached.
                Day = 0;
                // An empty start month is the unset marker: SetLinkText shows LNK_STR04, and
                // lnk_LinkClicked will not open the detail dialog until the period is filled in.
                YukoYmFrom = "";
                YukoYmTo = "";
                Kingaku = 0;
                Torihiki = "";
                Naiyo = "";
                KozaName = "";
                // KozaId 0 is the no-account value, and InputCheckResult blocks saving while it
                // stays 0.
                KozaId = 0;
                SikinName = "";
                SikinId = "";
                Memo = "";
                yyyymm = "";
                // CycleId 0 marks an entry not yet stored; DataSave_Cycle replaces it with the ID
                // returned by AddCycle so the detail rows written afterwards carry the real ID.
                CycleId = 0;
                // IsInsert selects AddCycle or UpdCycle in DataSave_Cycle, decides whether months
                // before the current month receive detail rows, and decides whether old detail
                // rows are removed before new ones are written.
                IsInsert = true;
            }
        }

        /// <summary>
        /// 説明の箇所のリンク部
        /// </summary>
        public enum LNKMODE
        {
            /// <summary>
            /// ID01 to ID06 have the values 0 to 5 and index both _linkstr and _IsLinkChanged; each
            /// value is also stored as the LinkData of its link so a click can be mapped back to
            /// the part.
            /// </summary>
            ID01 = 0,
            ID02,
            ID03,
            ID04,
            ID05,
            ID06,

            /// <summary>
            /// NONE is the first-draw mode that reallocates the cache and flag arrays and shows the
            /// defaults; ALL redraws all six parts from the current data without resetting the
            /// change flags.
            /// </summary>
            NONE = 99,
            ALL = 100
        }

        /// <summary>新規登録されたCycleID</summary>
        private int[] _addCycleId;
        /// <summary>表示モード</summary>
        private DISPMODE _dispmode;
        /// <summary>入力中かどうか</summary>
        private bool _inputting;
        /// <summary>説明のリンク文字列</summary>
        private string[] _linkstr;
        /// <summary>説明が変更されたかどうか</summary>
        private bool[] _IsLinkChanged;
        /// <summary>明細データ</summary>
        private CycleData _CycleData;
        /// <summary>変更前の明細データ</summary>
        private CycleData _BeforeCycleData;

        /// <summary>
        /// フォームを表示モードを指定してインスタンスする為、
        /// デフォルトコンストラクタは廃止する
        /// </summary>
        /// <param name="value">表示モード</param>
        public CycleEntryForm(DISPMODE value)
        {
            InitializeComponent();
            // The display mode must be known before Load runs, because DispInitialize and
            // SetDispControl read it to set the close button text and to disable the stored-entry
            // selection.
            this._dispmode = value;
        }

        /// <summary>
        /// くりかえす入出金の登録で新規登録されたCycleIdを取得する
        /// フォームが使用されるたびに初期化するので、
        /// 使用後すぐにプロパティ参照すること
        /// </summary>
        public int[] GetAddCycleId
        {
            // Returns the array itself, which is null until at least one insert succeeds after the
            // form loads; each successful insert appends one ID to it.
            get { return _addCycleId; }
        }

        //-------------------------------------------------
        // イベント
        //-------------------------------------------------
        /// <summary>
        /// 画面がロードされた
        /// </summary>
        private void CycleEntryForm_Load(object sender, EventArgs e)
        {
            // Load resets the screen to new mode and discards the IDs collected during any earlier
            // showing of this form instance, so GetAddCycleId only covers the current session.
            try
            {
                //-----------------------------------------
                // 画面をクリアする
                //-----------------------------------------
                this.DispInitialize();
                // DispInitialize already switches the mode label to INSERT; the label text is set
                // here as well so the first display reads as new mode.
                this.lblMode.Text = "新 規";
                //-----------------------------------------
                // 登録されたCycleIDをクリアする
                //-----------------------------------------
                _addCycleId = null;
            }
            catch (Exception ex)
            {
                // 予期しないエラー
                Log.SystemError(ex);
            }
            return;
        }

        /// <summary>
        /// ボタンが押された
        /// （メニューに戻る）
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, where JudgeInputEnd may cancel the close when unsaved
            // input exists, so this button does not always close the window.
            try
            {
                //---------------------------------------
                // 画面を閉じる
                //---------------------------------------
                this.Close();

            }
            catch (Exception ex)
            {
                // 予期しないエラー
                Log.SystemError(ex);
            }
            return;
        }

        /// <summary>
        /// リンクが押された
        /// </summary>
        private void lnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                //-----------------------------------------------------
                // 説明変更画面へ移行する
                // 同じLinkLabelなので、各Linkに登録したidで区別される
                //-----------------------------------------------------
                LNKMODE modetype = (LNKMODE)Enum.Parse(typeof(LNKMODE), e.Link.LinkData.ToString());
                // idx is the position in _IsLinkChanged and _linkstr that this click updates.
                int idx = (int)modetype;

                //==================================================================================
                // 明細情報を変更する場合は、入出金・くりかえす期間が
                // 入力されているかチェックしてから処理を続行する
                //==================================================================================
                if (modetype == LNKMODE.ID06)
                {
                    // The detail part (ID06) can only be edited once the cash direction has been
                    // chosen; with the direction still NONE a warning is shown and no dialog
                    // opens.
                    if (_CycleData.NyuShuKbn == AppLib.NYUSHUKBN.NONE)
                    {
                        GmdLib.MessageBoxShow("%1が選択されていません。\n必ず選択してください。".Replace("%1", "入出金"),
                                                   GmdLib.msgmode.EXCLAMATION);
                        return;
                    }

                    // The same rule applies to the repeat period: with an empty start month the
                    // detail dialog does not open.
                    if (_CycleData.YukoYmFrom.Trim().Length == 0)
                    {
                        GmdLib.MessageBoxShow("%1が選択されていません。\n必ず選択してください。".Replace("%1", "くりかえす期間"),
                                                   GmdLib.msgmode.EXCLAMATION);
                        return;
                    }
                }



                // The dialog is created for the clicked part only and is given the whole current
                // entry as its starting data.
                RecurringEntryForm frm = new RecurringEntryForm(modetype);
                frm.TargetData = _CycleData;
                DialogResult dr = frm.ShowDialog();

                // Only OK takes the dialog's result; on any other result _CycleData, the change
                // flags and the link texts stay as they were.
                if (dr == DialogResult.OK)
                {
                    // chgdata is a local copy, so the funding item can be adjusted before it
                    // replaces _CycleData.
                    CycleData chgdata = frm.TargetData;
                    bool IsNyushukbnChange = false;

                    // 入出金区分が変更された
                    if (idx == (int)LNKMODE.ID01
                        && !_CycleData.NyuShuKbn.Equals(chgdata.NyuShuKbn))
                    {
                        string sikinid;
                        string sikinname;

                        // 資金繰り項目のデフォルト値を取得
                        DFCtrl.ShikinBunrui sb = new DFCtrl.ShikinBunrui();
                        // ShikinBunrui receives the direction as its integer value and returns the
                        // default funding item ID and name through the out parameters.
                        sb.GetDefaultData((int)chgdata.NyuShuKbn, out sikinid, out sikinname);

                        chgdata.SikinId = sikinid;
                        chgdata.SikinName = sikinname;

                        IsNyushukbnChange = true;
                    }

                    // The whole edited entry replaces the current data, including any fields the
                    // dialog changed outside the clicked part.
                    this._CycleData = chgdata;
                    // Marks the part as changed; InputCheckResult refuses to save while every flag
                    // is still false.
                    this._IsLinkChanged[idx] = true;    // 説明文が変更された事を保存
                    // Only the clicked part's cached string is rebuilt, but both link labels are
                    // redrawn from all six cached strings.
                    this.SetLinkText(modetype);
                    
                    if (IsNyushukbnChange)
                    {
                        // The detail text shows the funding item name, so after a direction change
                        // that part is flagged and redrawn as well, not just the direction part.
                        this._IsLinkChanged[(int)LNKMODE.ID06] = true;    // 説明文が変更された事を保存
                        this.SetLinkText(LNKMODE.ID06);
                    }

                    // Setting _inputting makes closing the form ask before unsaved input is
                    // discarded, and the save button is enabled here because SetDispControl leaves
                    // it disabled after every reset.
                    this._inputting = true;
                    this.btnEntry.Enabled = true;       //保存ボタンを有効にする
                }
                // The dialog is disposed on both the OK and the cancel path once its result has
                // been read.
                frm.Dispose();
            }
            catch (Exception ex)
            {
                // 予期しないエラー
                Log.SystemError(ex);
            }
            return;
        }

        /// <summary>
        /// フォームが閉じられた
        /// </summary>
        private void CycleEntryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //-----------------------------------------
                // 編集途中で未保存のデータがあったら
                // 確認メッセージを表示する
                //-----------------------------------------
                if (!this.JudgeInputEnd())
                {
                    // Cancelling keeps the form open when the user declines to discard unsaved
                    // input; if an exception is logged instead, Cancel stays unset and the form
                    // closes.
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                // 予期しないエラー
                Log.SystemError(ex);
            }
            return;
        }
        
        /// <summary>
        /// ボタン（新規モードに戻す）が押された
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // The screen is reset to new mode without the unsaved-input question that closing
            // asks.
            try
            {
                //============================================
                // 画面をクリアする
                //============================================
                this.DispInitialize();
            }
            catch (Exception ex)
            {
                // 予期しないエラー
                Log.SystemError(ex);
            }
            return;
        }

        /// <summary>
        /// ボタン（保存する）が押された
        /// </summary>
        private void btnEntry_Click(object sender, EventArgs e)
        {
            DialogResult dr;
            string mes;

            // Validation may shorten the repeat period to the account's end month, so everything
            // after it works on the possibly changed _CycleData; each later step shows its own
            // message and returns false, which stops the chain before the next step runs.
            try
            {
                //-------------------------------------/
                // チェック                            /
                //-------------------------------------/
                if (!InputCheckResult())
                {
                    return;
                }
                
                //
                // 実際にくりかえす期間を取得する
                //
                int[] chkmonths;
                DateTime chkdatefrom;
                DateTime chkdateend;
                // GetCycleMonths gives the first and last months that actually repeat, which
                // replace the period bounds in the confirmation text; with a January-to-December
                // period and only March and September chosen, the start shown becomes March.
                this.GetCycleMonths(out chkdatefrom, out chkdateend, out chkmonths);
                
                // YukoYmFrom is a yyyyMM string; adding "01" makes a yyyyMMdd value that
                // StrYmdToSlashStr turns into a parseable date, and the format matches the one
                // SetLinkText writes into lnkHead so the Replace calls below can find it.
                string dtfrom = DateTime.Parse(GmdLib.StrYmdToSlashStr(_CycleData.YukoYmFrom + "01")).ToString("yyyy年MM月");
                string dtto = DateTime.Parse(GmdLib.StrYmdToSlashStr(_CycleData.YukoYmTo + "01")).ToString("yyyy年MM月");

                //-------------------------------------/
                // 確認メッセージ                      /
                //-------------------------------------/
                mes = "指定した%1で保存します。いいですか？\n\n%2".Replace("%1", "内容");
                // The head link text is joined into one line before its period bounds are swapped
                // for the computed first and last repeating months.
                string lnkdispstr = lnkHead.Text.Replace("\n", "");
                lnkdispstr = lnkdispstr.Replace(dtfrom, chkdatefrom.ToString("yyyy年MM月"));
                lnkdispstr = lnkdispstr.Replace(dtto, chkdateend.ToString("yyyy年MM月"));
                lnkdispstr += "\n\n";
                // Blank lines in the detail text are reduced to single line breaks so the
                // confirmation stays compact.
                lnkdispstr += lnkDetail.Text.Replace("\n\n", "\n");
                // Full-width spaces (U+3000) only serve as layout in the link labels and are
                // removed from the message.
                lnkdispstr = lnkdispstr.Trim().Replace("\u3000", "");    // 空白削除
                mes = mes.Replace("%2", lnkdispstr);

                // Only Yes continues; any other answer leaves the data unsaved and the screen
                // unchanged.
                dr = GmdLib.MessageBoxShow(mes, GmdLib.msgmode.QUESTION);
                if (dr != DialogResult.Yes)
                {
                    return;
                }

                //-------------------------------------/
                // システム日付チェック                /
                //-------------------------------------/
                if (!InputCheckSystemDate())
                {
                    // The system-date question is asked only after the user has confirmed the
                    // content, and declining it also leaves nothing saved.
                    return;
                }

                //-------------------------------------/
                // データベースに保存する              /
                //-------------------------------------/

                // 明細マスターに保存
                if (!this.DataSave_Cycle())
                {
                    // A false result means DataSave_Cycle has already shown its error and written
                    // back the master rows it read before saving.
                    return;
                }

                // 入出金明細に保存
                if (!this.DataSave_NyuShuDetail())
                {
                    // Reached only after the master row is stored, so for an insert
                    // _CycleData.CycleId already holds the new ID that every generated detail row
                    // carries.
                    return;
                }

                // 再計算
                if (!DataSave_ReCalc())
                {
                    // DataSave_ReCalc reads _BeforeCycleData on update to widen the recalculated
                    // range, so it must run after the detail rows are written.
                    return;
                }

                // For an insert this logs the ID assigned during DataSave_Cycle, not the 0 that
                // New set.
                Log.Cycle(Log.LogKbn.Save, _CycleData.CycleId);

                //-------------------------------------/
                // 登録完了                            /
                //-------------------------------------/
                this.DispInitialize();
                // After a successful save the form returns to new mode; DispInitialize also clears
                // _inputting so closing does not ask again.
                this.lblMode.Text = "新 規";

                GmdLib.MessageBoxShow("正常に保存されました。",
                                         GmdLib.msgmode.INFORMATION);
            }
            catch (Exception ex)
            {
                // 予期しないエラー
                Log.SystemError(ex);
            }
            return;
        }

        /// <summary>
        /// ボタン（削除する）が押された
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult dr;

            try
            {
                //
                // 削除時は元データを渡す
                //
                this._CycleData = this._BeforeCycleData;
                // Any unsaved edits are dropped by restoring the copy taken at selection, so the
                // confirmation and the deletion both use the stored values; the delete button is
                // enabled only by btnSelect_Click, so that copy holds a loaded entry.
                this.SetLinkText(LNKMODE.ALL);

                //-------------------------------------/
                // 確認メッセージ                      /
                //-------------------------------------/
                string lnkdispstr = lnkHead.Text.Replace("\n", "");
                // The confirmation text is built the same way as on save, but the period is shown
                // as stored, without replacing it by the actually repeating months.
                lnkdispstr += "\n\n";
                lnkdispstr += lnkDetail.Text.Replace("\n\n", "\n");
                lnkdispstr = lnkdispstr.Trim().Replace("\u3000", "");    // 空白削除
                dr = GmdLib.MessageBoxShow("選択した情報を消します。いいですか？\n\n%1".Replace("%1", lnkdispstr),
                                           GmdLib.msgmode.QUESTION);
                // Only Yes proceeds to deletion; any other answer leaves the stored entry and its
                // rows as they are.
                if (dr != DialogResult.Yes)
                {
                    return;
                }

                //-------------------------------------/
                // システム日付チェック                /
                //-------------------------------------/
                if (!InputCheckSystemDate())
                {
                    return;
                }

                //-------------------------------------/
                // データベースから削除する            /
                //-------------------------------------/

                //
                // 明細マスターから削除
                //
                if (!this.DataDelete_Cycle())
                {
                    // A false result means DataDelete_Cycle has already shown its error and
                    // written back the master rows it read beforehand.
                    return;
                }

                //
                // 入出金明細から削除
                //
                if (!this.DataDelete_NyuShuDetail(this._BeforeCycleData, true))
                {
                    // IsAll true makes the detail removal cover every month of the stored period,
                    // past months included, and keep confirmed rows by detaching them instead of
                    // deleting them.
                    return;
                }

                //
                // 再計算
                //
                if (!this.DataDelete_ReCalc())
                {
                    // The balance recalculation covers the deleted entry's stored period.
                    return;
                }

                // _CycleData equals _BeforeCycleData at this point, so the logged ID is the ID of
                // the deleted entry.
                Log.Cycle(Log.LogKbn.Delete, _CycleData.CycleId);

                //-------------------------------------/
                // 削除完了                            /
                //-------------------------------------/
                this.DispInitialize();

                GmdLib.MessageBoxShow("正常に削除されました。",
                                         GmdLib.msgmode.INFORMATION);
            }
            catch (Exception ex)
            {
                // 予期しないエラー
                Log.SystemError(ex);
            }
            return;
        }

        /// <summary>
        /// ボタン（保存されているもの）が押された
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            DialogResult dr;

            try
            {
                //
                // 検索ウィンドウ表示
                //
                RecurringTransactionList frm = new RecurringTransactionList();
                // The list dialog returns OK when a stored entry has been chosen; any other result
                // leaves the current screen unchanged.
                dr = frm.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    //
                    // 編集モードで画面設定
                    //
                    this._CycleData = frm.GetCycleData;
                    // _BeforeCycleData keeps the stored period and months; update uses it to
                    // remove the old detail rows and to widen the recalculation range, and delete
                    // restores _CycleData from it.
                    this._BeforeCycleData = frm.GetCycleData;
                    this._BeforeCycleData.Months = (bool[])this._BeforeCycleData.Months.Clone();    // 月の変更が変更前のデータに及ばないようにする
                    this.SetLinkText(LNKMODE.ALL);
                    // Save and delete both become available right away, while _inputting is left
                    // as it was, so simply viewing a stored entry does not mark the screen as
                    // edited.
                    this.btnEntry.Enabled = true;
                    this.btnDelete.Enabled = true;
                    // Switching the label to UPDATE also exempts this entry from the demo-count
                    // limit, which InputCheckResult applies only in INSERT mode.
                    this.lblMode.LabelDispMode = SelroVo.Ixnelia.App.Control.usrModeLabel.dispmode.UPDATE;

                    // 参照ログ
                    Log.Cycle(Log.LogKbn.Reference, _CycleData.CycleId);
                }
                frm.Dispose();
            }
            catch (Exception ex)
            {
                // 予期しないエラー
                Log.SystemError(ex);
            }
            return;
        }


        //-------------------------------------------------
        // メソッド
        //-------------------------------------------------
        /// <summary>
        /// 登録チェック
        /// </summary>
        private bool InputCheckResult()
        {
            // Checks run in a fixed order and stop at the first refusal; warnings answered with
            // Yes let the save continue, and the account check can shorten _CycleData.YukoYmTo as
            // a side effect.
            int idx;
            bool IsChange = false;

            // 何も変更されていない
            for(int i=0; i < _IsLinkChanged.Length; i++)
            {
                // A single changed part is enough; the loop still visits every flag but only ever
                // sets IsChange to true.
                if (_IsLinkChanged[i])
                    IsChange = true;
            }
            if (!IsChange)
            {
                GmdLib.MessageBoxShow("何も変更されていません。",
                                           GmdLib.msgmode.EXCLAMATION);
                return false;
            }

            // 入出金
            idx = 0;
            // Unset parts are detected through their cached link text: a NONE direction makes
            // SetLinkText cache LNK_STR01, which matches here.
            if (LNK_STR01.Equals(_linkstr[idx]))
            {
                GmdLib.MessageBoxShow("%1が選択されていません。\n必ず選択してください。".Replace("%1", "入出金"),
                                           GmdLib.msgmode.EXCLAMATION);
                return false;
            }

            // 月
            idx = 1;
            // No month selected leaves the built text empty, which SetLinkText replaces with
            // LNK_STR02.
            if (LNK_STR02.Equals(_linkstr[idx]))
            {
                GmdLib.MessageBoxShow("%1が選択されていません。\n必ず選択してください。".Replace("%1", "月"),
                                           GmdLib.msgmode.EXCLAMATION);
                return false;
            }

            // 日にち
            idx = 2;
            // Day 0 is cached as LNK_STR03, so this catches an entry with no day chosen.
            if (LNK_STR03.Equals(_linkstr[idx]))
            {
                GmdLib.MessageBoxShow("%1が選択されていません。\n必ず選択してください。".Replace("%1", "日にち"),
                                           GmdLib.msgmode.EXCLAMATION);
                return false;
            }

            // 期間
            idx = 3;
            // An empty start month is cached as LNK_STR04, so this catches an entry with no repeat
            // period.
            if (LNK_STR04.Equals(_linkstr[idx]))
            {
                GmdLib.MessageBoxShow("%1が選択されていません。\n必ず選択してください。".Replace("%1", "くりかえす期間"),
                                           GmdLib.msgmode.EXCLAMATION);
                return false;
            }

            // 金額
            idx = 4;
            // A zero amount is allowed, but only after the user confirms it.
            if (_CycleData.Kingaku == 0)
            {
                DialogResult dr = GmdLib.MessageBoxShow("入力された金額が０円です。いいですか？",
                                                        GmdLib.msgmode.QUESTION);
                if (dr != DialogResult.Yes)
                {
                    return false;
                }
            }

            //
            // 未入力の説明をチェック
            //
            idx = 5;            // その他の明細情報
            if (LNK_STR06.Equals(_linkstr[idx]))
            {
                DialogResult dr = GmdLib.MessageBoxShow("%1が何も指定されていません。いいですか？".Replace("%1", "その他の明細情報"),
                                                        GmdLib.msgmode.QUESTION);
                if (dr != DialogResult.Yes)
                {
                    return false;
                }
            }

            // 口座
            if (_CycleData.KozaId == 0)
            {
                // The account is required even though the other detail fields are optional; 0 is
                // the value New sets.
                GmdLib.MessageBoxShow("%1が選択されていません。\n必ず選択してください。".Replace("%1", "その他の明細情報の口座"),
                                           GmdLib.msgmode.EXCLAMATION);
                return false;
            }

            //========================================
            // 口座使用期間と指定した期間の関連をチェックする
            //========================================
            DateTime dtfrom = DateTime.Parse(GmdLib.StrYmdToSlashStr(_CycleData.YukoYmFrom + "01"));
            // These bounds feed the account-period comparison below and are then overwritten by
            // the out parameters of GetCycleMonths.
            DateTime dtend = DateTime.Parse(GmdLib.StrYmdToSlashStr(_CycleData.YukoYmTo + "01"));
            if (_CycleData.KozaId > 0)
            {
                //
                // 口座情報の取得
                //
                DFCtrl.AccountController kozactrl = new DFCtrl.AccountController();
                // The account row is fetched for the period's start month; its usage bounds are
                // yyyyMM strings like the period fields.
                DFCtrl.IOTable.KOZA_MSTRow kozarow = kozactrl.GetKozaZandaka(_CycleData.YukoYmFrom, _CycleData.KozaId);

                string useendym = kozarow.UseEnableTo;
                // An account with no end month is treated as usable through December of year 9999,
                // so the end comparison below does not trigger for it.
                if (useendym.Trim().Length == 0)
                    useendym = "999912";

                DateTime useenddt = DateTime.Parse(GmdLib.StrYmdToSlashStr(useendym + "01"));
                DateTime usefromdt = DateTime.Parse(GmdLib.StrYmdToSlashStr(kozarow.UseEnableFrom+"01"));

                // Only the end of account usage is compared with the end of the period; the
                // account's start month appears in the message but is not checked.
                if (useenddt < dtend)
                {
                    string kozadispstr = "\n\t\t口座名：" + kozarow.KozaDispName
                                       + "\n\t\t使用期間："
                                       + usefromdt.ToString("yyyy年MM月") + "～" + useenddt.ToString("yyyy年MM月");

                    // 期間中に口座が使用終了になる場合は、期間の終了年月を口座の使用終了年月にするか確認する
                    DialogResult dr = GmdLib.MessageBoxShow("指定した口座は、くりかえす期間中に使用終了になります。\nくりかえす期間の終了年月を口座の使用終了年月にしますか？\n\n＜口座情報＞\n%1".Replace("%1", kozadispstr),
                                                            GmdLib.msgmode.QUESTION);
                    // Declining cancels the save; accepting moves the end of the period to the
                    // account's last usable month.
                    if (dr != DialogResult.Yes)
                    {
                        kozactrl = null;
                        return false;
                    }
                    else
                    {
                        // The shortened end is written into _CycleData, so GetCycleMonths below
                        // and the later save steps use it; the link text is not redrawn at this
                        // point.
                        this._CycleData.YukoYmTo = useendym;
                    }
                }
                kozactrl = null;
            }

            //===================================================
            // 指定した月分がくりかえす期間中に含まれているかチェック
            // （月は指定されているが、期間中に含んでいない可能性がある）
            //===================================================
            int[] chkmonths;
            // cntall counts repeating months found in the period, up to the number of selected
            // months; e.g. with January and July chosen, a March-to-May period gives 0 and the
            // save is refused, while a March-to-September period gives 1, which is fewer than the
            // 2 selected and asks first.
            int cntall = GetCycleMonths(out dtfrom, out dtend, out chkmonths);
            int cntchk = (Array.FindAll(this._CycleData.Months, value => value).Length);
            if (cntall == 0)
            {
                // The message uses the question style, but the save is refused whatever the user
                // answers.
                GmdLib.MessageBoxShow("指定した月が、くりかえす期間の中に含まれていません。\n指定した月・くりかえす期間を確認してください。", 
                                                        GmdLib.msgmode.QUESTION);
                return false;
            }
            else if (cntall < cntchk)
            {
                DialogResult dr = GmdLib.MessageBoxShow(
                    "指定した月に、くりかえす期間内に含まれない月が設定されています。\nいいですか？%1".Replace("%1", ""),
                                                        GmdLib.msgmode.QUESTION);
                if (dr != DialogResult.Yes)
                {
                    return false;
                }
            }

            //==================================
            // デモ版かどうかチェック
            // INSERTの場合のみ・・・
            //==================================
            if (AppLib.IsDemo() && lblMode.LabelDispMode == SelroVo.Ixnelia.App.Control.usrModeLabel.dispmode.INSERT)
            {
                // チェック
                int demoMaxCnt;
                // In the demo build, a new entry is refused once the stored entry count reaches
                // the limit; e.g. with a limit of 5 and 5 stored entries, a sixth cannot be added,
                // while updates are not counted.
                demoMaxCnt = AppLib.GetDemoSaveCnt();

                DFCtrl.CycleCtrl cycletrl = new DFCtrl.CycleCtrl();
                DFCtrl.IOTable.CYCLE_MSTDataTable cyclett = cycletrl.GetCycle();
                int cycleCnt = cyclett.Count;
                if (demoMaxCnt <= cycleCnt)
                {
                    // デモ版の為、%1件以上の登録はできません。
                    GmdLib.MessageBoxShow("デモ版の為、%1件以上の登録はできません。".Replace("%1", demoMaxCnt.ToString()),
                                               GmdLib.msgmode.EXCLAMATION);
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// 実際にくりかえす月を計算する
        /// </summary>
        /// <param name="startdt">最初に設定された月</param>
        /// <param name="enddt">最後に設定された月</param>
        /// <param name="nontuki">設定されていない月（月番号）</param>
        /// <returns>設定された月の数</returns>
        private int GetCycleMonths(out DateTime startdt, out DateTime enddt, out int[] nontuki)
        {
            // The period is walked month by month: startdt becomes the first selected month found,
            // and the count rises until it equals the number of selected months; after that each
            // further match moves enddt. If no match follows, enddt becomes the period's last
            // month, so a January-to-December period with March and September gives March to
            // December, while a two-year period ends at the second September.
            startdt = DateTime.MinValue;
            enddt = DateTime.MinValue;
            nontuki = null;     // 設定されていない配列は、今はいらないので、nullにしとく・・・

            // Both bounds are first days of months built from the yyyyMM fields, so stepping with
            // AddMonths(1) visits each month exactly once.
            DateTime dtfrom = DateTime.Parse(GmdLib.StrYmdToSlashStr(_CycleData.YukoYmFrom + "01"));
            DateTime dtto = DateTime.Parse(GmdLib.StrYmdToSlashStr(_CycleData.YukoYmTo + "01"));
            int cntall = (Array.FindAll(this._CycleData.Months, value => value).Length);

            int cntchk = 0;
            bool Chk = false;

            DateTime dt = dtfrom;
            // The bound is the month after the end month, so the end month itself is included; if
            // the end is before the start, the loop does not run, the count is 0 and enddt becomes
            // the month before the start.
            for (; dt < dtto.AddMonths(1); dt = dt.AddMonths(1))
            {
                if (_CycleData.Months[dt.Month - 1])
                {
                    /* 開始年月取得 */
                    if (!Chk && startdt == DateTime.MinValue)
                        startdt = dt;

                    /* 指定月回数取得 */
                    if (!Chk)
                        cntchk++;

                    /* 終了年月取得 */
                    if (Chk)
                        enddt = dt;

                    /* チェック終了判定 */
                    if (cntall == cntchk)
                        Chk = true;
                }
            }

            // 終了年月取得出来なかった場合
            if (enddt == DateTime.MinValue)
                enddt = dt.AddMonths(-1);

            // 0 means no selected month falls inside the period at all, and InputCheckResult
            // refuses the save in that case.
            return cntchk;
        }

        /// <summary>
        /// くりかえす期間がシステム日付の月より前から設定されていないかチェック
        /// (設定されている場合は、確認する)
        /// </summary>
        /// <returns></returns>
        private bool InputCheckSystemDate()
        {
            // Returns false only when the period starts before the current month and the user
            // declines to continue; every other case returns true without showing a message.
            string ErrMsg = "";
            DialogResult dr;

            //
            // システム日付前を開始に指定しているかチェック
            //
            DateTime enddate2 = DateTime.Parse(GmdLib.StrYmdToSlashStr(_CycleData.YukoYmFrom + "01"));
            // enddate2 is the last day of the start month, so a period starting in the current
            // month passes without a question.
            enddate2 = enddate2.AddMonths(1).AddDays(-1);

            DateTime nowdate = AppLib.GetSysdate();
            // The system date is cut to the first of its month; e.g. a period that starts in the
            // previous month ends that month on its last day, which is before this date, and the
            // question is asked.
            nowdate = DateTime.Parse(nowdate.ToString("yyyy/MM") + "/01");
            
            if (enddate2 < nowdate)
            {
                // "くりかえす期間が、%1より前から設定されています。いいですか？"
                if (this._CycleData.IsInsert)
                {
                    // A new entry gets the plain question, because DataSave_NyuShuDetail writes
                    // past months too when inserting.
                    ErrMsg = "くりかえす期間が、%1より前から設定されています。いいですか？";
                }
                // "くりかえす期間が、%1より前から設定されています。\n入出金の明細に反映されるのは、%1からです。いいですか？"
                else
                {
                    // An update gets the longer notice, because DataSave_NyuShuDetail skips months
                    // before the current one when updating and never replaces confirmed rows.
                    ErrMsg = "くりかえす期間が、%1より前から設定されています。\n入出金の明細に反映されるのは、%1からです。いいですか？\n\n＜注意＞【入出金の計画と登録】にて、金額確定済みの明細は変更されません。";
                }
                // String.Replace changes every occurrence, so both placeholders in the update
                // message receive the current month text.
                ErrMsg = ErrMsg.Replace("%1", "今月（" + nowdate.ToString("yyyy年MM月") + "）");

                dr = GmdLib.MessageBoxShow(ErrMsg,
                                                                         GmdLib.msgmode.QUESTION);
                if (dr != DialogResult.Yes)
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// 画面を初期化する
        /// </summary>
        private void DispInitialize()
        {
            //=================================
            // 編集可能状態表示
            //=================================
            this.SetDispControl(false);

            //=================================
            // 画面クリア
            //=================================
            this._CycleData.New();
            // NONE reallocates the change flags and cached strings, so after a reset no part
            // counts as changed; it must follow New because it builds the defaults from the
            // cleared data, and the whole reset runs with the group disabled until the final
            // SetDispControl(true).
            this.SetLinkText(LNKMODE.NONE);

            // 終了ボタンの文字を表示モードに合わせる
            if (this._dispmode == DISPMODE.ADDONLY)
                btnEnd.Text = "閉じる";
            else
                btnEnd.Text = "メニューに戻る";

            // 初期化実施
            this.lblMode.LabelDispMode = SelroVo.Ixnelia.App.Control.usrModeLabel.dispmode.INSERT;

            //=================================
            // 入力中しているかどうか参照フラグ
            //=================================
            this._inputting = false;

            //=================================
            // 編集可能状態表示
            //=================================
            this.SetDispControl(true);
        }

        /// <summary>
        /// 画面の入力制御
        /// </summary>
        /// <param name="enabled">入力制御を行う場合は true、行わない場合は false。</param>
        private void SetDispControl(bool enabled)
        {
            //==================
            // 説明項目制御
            //==================
            if (enabled)
                this.grpExplanation.Enabled = true;
            else
                this.grpExplanation.Enabled = false;

            //==================
            // デフォルトなら選択できる
            // ADDONLYでは選択できない
            //==================
            bool selectBtnflg = enabled;
            // In ADDONLY mode the stored-entry selection stays disabled even when the rest of the
            // screen is enabled, so the form can only add new entries there.
            if (enabled && this._dispmode == DISPMODE.ADDONLY)
                selectBtnflg = false;

            this.btnSelect.Enabled = selectBtnflg;

            //==================================
            // 編集を行うデータがない場合には、
            // 「保存」ボタンと「削除」ボタンは使用できない
            //==================================
            this.btnEntry.Enabled = false;
            // Save and delete are disabled on every call; a completed link edit enables save, and
            // choosing a stored entry enables both.
            this.btnDelete.Enabled = false;
            // The close button stays usable in both the enabled and the disabled state.
            this.btnEnd.Enabled = true;
        }

        /// <summary>
        /// 途中で編集中かどうか
        /// </summary>
        private bool JudgeInputEnd()
        {
            //-----------------------------------------
            // 編集中だったら、確認メッセージを表示
            //-----------------------------------------
            if (this._inputting)
            {
                // The second button (No) is the default, so pressing Enter keeps the form open;
                // true comes back when nothing is pending or the user chooses Yes.
                DialogResult dr = GmdLib.MessageBoxShow("表示されている情報が保存されていません。\n保存せず、このまま続行しますか？",
                                                        GmdLib.msgmode.QUESTION,
                                                        MessageBoxDefaultButton.Button2);
                if (dr != DialogResult.Yes)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 説明のリンク文字列を画面に表示
        /// </summary>
        private void SetLinkText(LNKMODE mode)
        {
            string viewstr;
            int linkcnt;

            //=================================
            // 初回以外は、変更する。もしくは、変更された場所を再表示する
            if (mode == LNKMODE.NONE)
            {
                // Six slots, one per ID01 to ID06; only NONE reallocates, so in other modes the
                // strings of parts not being redrawn stay as they were cached.
                linkcnt = 5;
                this._IsLinkChanged = new bool[linkcnt + 1];
                this._linkstr = new string[linkcnt + 1];
            }

            bool AllFlg = false;
            // NONE and ALL rebuild all six cached strings from _CycleData, while a single ID
            // rebuilds only its own string.
            if (mode == LNKMODE.ALL || mode == LNKMODE.NONE)
                AllFlg = true;

            //=========================================
            // 入出金の情報
            //=========================================
            viewstr = "";

            if (AllFlg || mode == LNKMODE.ID01)
            {
                // Only NYUKIN and SYUKIN get a label; any other value, including NONE, shows the
                // default LNK_STR01, which InputCheckResult treats as unset.
                switch (_CycleData.NyuShuKbn)
                {
                    case AppLib.NYUSHUKBN.NYUKIN:
                        viewstr = "入金";
                        break;
                    case AppLib.NYUSHUKBN.SYUKIN:
                        viewstr = "出金";
                        break;
                    default:
                        viewstr = LNK_STR01;
                        break;
                }
                this._linkstr[0] = viewstr;
            }

            //=========================================
            // 月の情報
            //=========================================
            viewstr = "";
            if (AllFlg || mode == LNKMODE.ID02)
            {
                int cnt = 0;
                // Selected months are joined with a middle dot, e.g. Months[0] and Months[3] set
                // gives "1月・4月".
                for (int i = 0; i < _CycleData.Months.Length; i++)
                {
                    if (_CycleData.Months[i])
                    {
                        cnt++;
                        if (cnt > 1)
                        {
                            viewstr += "・";
                        }
                        viewstr += GmdLib.NumberToString(i + 1, "#0") + "月";
                    }
                }
                // All twelve selected is shown as every month instead of the full list; with none
                // selected the text stays empty and the default is used.
                if (cnt == 12)
                    viewstr = "毎月";
                else if(viewstr.Trim().Length == 0)
                {
                    viewstr = LNK_STR02;
                }
                this._linkstr[1] = viewstr;
            }

            //=========================================
            // 日にちの情報
            //=========================================
            viewstr = "";
            if (AllFlg || mode == LNKMODE.ID03)
            {
                // 0 shows the unset default, 99 shows the month-end text, and any other value
                // shows the number, e.g. 25 becomes "25日".
                if (_CycleData.Day == 0)
                {
                    viewstr = LNK_STR03;
                }
                else if (_CycleData.Day == 99)
                {
                    viewstr = "末日";
                }
                else
                {
                    viewstr = GmdLib.NumberToString(_CycleData.Day, "#0") + "日";
                }
                this._linkstr[2] = viewstr;
            }

            //=========================================
            // 期間情報
            //=========================================
            viewstr = "";
            if (AllFlg || mode == LNKMODE.ID04)
            {
                // Whenever a start month exists the end month is parsed too, and the start month
                // is copied into yyyymm as a side effect of this redraw.
                if (_CycleData.YukoYmFrom.Trim().Length > 0)
                {
                    DateTime dtfrom = DateTime.Parse(GmdLib.StrYmdToSlashStr(_CycleData.YukoYmFrom + "01"));
                    DateTime dtto = DateTime.Parse(GmdLib.StrYmdToSlashStr(_CycleData.YukoYmTo + "01"));
                    viewstr = dtfrom.ToString("yyyy年MM月");
                    viewstr += " から ";
                    viewstr += dtto.ToString("yyyy年MM月");
                    viewstr += " まで";
                    this._CycleData.yyyymm = _CycleData.YukoYmFrom;
                }
                else
                {
                    viewstr = LNK_STR04;
                }
                this._linkstr[3] = viewstr;
            }

            //=========================================
            // 金額情報
            //=========================================
            viewstr = "";
            if (AllFlg || mode == LNKMODE.ID05)
            {
                // In NONE mode the default amount text is shown; in the other modes the amount is
                // formatted even when it is 0.
                if (mode == LNKMODE.NONE)
                    viewstr = LNK_STR05;
                else
                    viewstr = "金 額\u3000" + GmdLib.NumberToString(_CycleData.Kingaku) + "円";
                this._linkstr[4] = viewstr;
            }

            //=========================================
            // 明細情報
            //=========================================
            viewstr = "";
            if (AllFlg || mode == LNKMODE.ID06)
            {
                // Each line pairs a fixed label with its field, so empty fields still show their
                // labels.
                viewstr += "取引先・・・" + _CycleData.Torihiki;
                viewstr += "\n内 容・・・" + _CycleData.Naiyo;
                viewstr += "\n口 座・・・" + _CycleData.KozaName;
                viewstr += "\n資金繰り項目・・・" + _CycleData.SikinName;
                viewstr += "\nメ モ・・・" + _CycleData.Memo;
                // The assembled text always contains the labels, so it is never empty after Trim.
                // With nothing entered it equals LNK_STR06, which the save check compares with.
                if (viewstr.Trim().Length == 0)
                {
                    viewstr = LNK_STR06;
                }
                this._linkstr[5] = viewstr;
            }

            //=========================================
            // 出力
            //=========================================
            //-----------------------------
            // 説明上段
            string dispInputString = "";
            // The head text is the direction, months and day joined by full-width connecting
            // words, then a blank line and the indented period.
            dispInputString = dispInputString + _linkstr[0] + "\u3000を\u3000";
            dispInputString = dispInputString + _linkstr[1] + "\u3000の\u3000";
            dispInputString = dispInputString + _linkstr[2] + "\u3000に\u3000";
            dispInputString += "\n\n";
            dispInputString = dispInputString + "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000" + _linkstr[3] + "\u3000くりかえし行います";

            this.lnkHead.Text = dispInputString;
            // Existing link ranges are cleared so only the four current parts remain clickable
            // after the text changes.
            this.lnkHead.Links.Clear();
            // Each link range is found with IndexOf on the composed text and spans its part's
            // cached string; its LinkData is the LNKMODE that lnk_LinkClicked parses back.
            this.lnkHead.Links.Add(dispInputString.IndexOf(_linkstr[0]), _linkstr[0].Length, LNKMODE.ID01);
            this.lnkHead.Links.Add(dispInputString.IndexOf(_linkstr[1]), _linkstr[1].Length, LNKMODE.ID02);
            this.lnkHead.Links.Add(dispInputString.IndexOf(_linkstr[2]), _linkstr[2].Length, LNKMODE.ID03);
            this.lnkHead.Links.Add(dispInputString.IndexOf(_linkstr[3]), _linkstr[3].Length, LNKMODE.ID04);

            //-----------------------------
            // 説明下段
            dispInputString = "";
            // The lower label holds the amount, a blank line, then the detail lines, with one link
            // for each of the two.
            dispInputString += _linkstr[4];
            dispInputString += "\n\n";
            dispInputString += _linkstr[5];

            this.lnkDetail.Text = dispInputString;
            this.lnkDetail.Links.Clear();
            this.lnkDetail.Links.Add(dispInputString.IndexOf(_linkstr[4]), _linkstr[4].Length, LNKMODE.ID05);
            this.lnkDetail.Links.Add(dispInputString.IndexOf(_linkstr[5]), _linkstr[5].Length, LNKMODE.ID06);
        }

        /// <summary>
        /// くりかえす明細テーブルに保存
        /// </summary>
        private bool DataSave_Cycle()
        {
            // All master rows are read before writing; if the write fails, each of them is written
            // back with UpdCycle.
            DFCtrl.CycleCtrl cycleCtrl = new DFCtrl.CycleCtrl();
            DFCtrl.IOTable.CYCLE_MSTDataTable rollbackCycleTable = cycleCtrl.GetCycle();

            bool IsSave = false;

            try
            {
                DFCtrl.IOTable.CYCLE_MSTDataTable svCycletable = new DFCtrl.IOTable.CYCLE_MSTDataTable();
                DFCtrl.IOTable.CYCLE_MSTRow svCyclerow = svCycletable.NewCYCLE_MSTRow();

                svCyclerow.BeginEdit();
                svCyclerow.CycleID = _CycleData.CycleId;
                svCyclerow.Day = _CycleData.Day;
                svCyclerow.TorihikiSaki = _CycleData.Torihiki;
                svCyclerow.Naiyo = _CycleData.Naiyo;
                svCyclerow.KozaID = _CycleData.KozaId;
                svCyclerow.Kingaku = _CycleData.Kingaku;
                svCyclerow.Memo = _CycleData.Memo;
                svCyclerow.BunruiCode = _CycleData.SikinId;
                // The direction is stored as its integer value in text form.
                svCyclerow.NyushuKbn = GmdLib.NumberToString((int)_CycleData.NyuShuKbn, "0");

                // The type starts as the enum value 0 and becomes SETTEI as soon as any month is
                // unselected, so 0 is stored only when all twelve months are selected.
                DFCtrl.CycleCtrl.CYCLETYPE cycletype = 0;
                for (int i = 0; i < _CycleData.Months.Length; i++)
                {
                    if (_CycleData.Months[i] == false)
                    {
                        cycletype = DFCtrl.CycleCtrl.CYCLETYPE.SETTEI;
                    }
                }
                svCyclerow.CycleType = ((int)cycletype).ToString();

                // Only selected months get "1" in their MonthN column; unselected months keep the
                // column's value from the new row.
                if (_CycleData.Months[0])
                {
                    svCyclerow.Month1 = "1";
                }
                if (_CycleData.Months[1])
                {
                    svCyclerow.Month2 = "1";
                }
                if (_CycleData.Months[2])
                {
                    svCyclerow.Month3 = "1";
                }
                if (_CycleData.Months[3])
                {
                    svCyclerow.Month4 = "1";
                }
                if (_CycleData.Months[4])
                {
                    svCyclerow.Month5 = "1";
                }
                if (_CycleData.Months[5])
                {
                    svCyclerow.Month6 = "1";
                }
                if (_CycleData.Months[6])
                {
                    svCyclerow.Month7 = "1";
                }
                if (_CycleData.Months[7])
                {
                    svCyclerow.Month8 = "1";
                }
                if (_CycleData.Months[8])
                {
                    svCyclerow.Month9 = "1";
                }
                if (_CycleData.Months[9])
                {
                    svCyclerow.Month10 = "1";
                }
                if (_CycleData.Months[10])
                {
                    svCyclerow.Month11 = "1";
                }
                if (_CycleData.Months[11])
                {
                    svCyclerow.Month12 = "1";
                }
                svCyclerow.CycleEnableFrom = _CycleData.YukoYmFrom;
                svCyclerow.CycleEnableTo = _CycleData.YukoYmTo;
                svCyclerow.EndEdit();

                if(_CycleData.IsInsert)
                {
                    // AddCycle returns the new ID, which goes into _CycleData for the detail rows
                    // and the log and is appended to _addCycleId for the caller.
                    int tmpId = cycleCtrl.AddCycle(svCyclerow);
                    _CycleData.CycleId = tmpId;
                    AddCycleId_Set(tmpId);      // 新規登録されたIDを取得しておく
                }
                else
                {
                    // On update the row carries the existing CycleId taken from the selected
                    // entry.
                    cycleCtrl.UpdCycle(svCyclerow);
                }
                IsSave = true;
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                string errMsg = "エラーが発生しました！！\n\n＜エラー内容＞\n%1".Replace("%1", ex.Message);
                GmdLib.MessageBoxShow(errMsg, GmdLib.msgmode.ERROR);
            }

            // IsSave stays false only when the try block threw, so this write-back runs after an
            // error message has already been shown.
            if (!IsSave)
            {
                // 異常終了時はロールバックを実施
                GmdLib.MessageBoxShow("処理が異常終了しました！！",
                                           GmdLib.msgmode.ERROR);
                foreach (DFCtrl.IOTable.CYCLE_MSTRow tmprow in rollbackCycleTable)
                {
                    cycleCtrl.UpdCycle(tmprow);
                }
            }
            return IsSave;
        }

        /// <summary>
        /// 入出金明細テーブルに保存
        /// </summary>
        private bool DataSave_NyuShuDetail()
        {
            // Writes one planned row for each selected month that passes every filter below, after
            // first removing the old rows when updating; it returns false when the old-row removal
            // fails or when an exception is caught.
            DFCtrl.CashInOutController nyushuCtrl = new DFCtrl.CashInOutController();
            DFCtrl.IOTable.NYUSHUD_TRNDataTable nscaltbl = null;
            string datebuf = "";
            bool IsSave = false;

            try
            {
                //
                // 入出金明細から削除（変更前のデータを削除）
                //
                if (!this._CycleData.IsInsert)
                {
                    // 入出金を削除（失敗時は新しい明細を追加しない）
                    if (!this.DataDelete_NyuShuDetail(this._BeforeCycleData))
                    {
                        return false;
                    }
                }

                // システム日付取得
                DateTime dtsys = AppLib.GetSysdate();

                // くりかえす期間の最初取得
                DateTime cyclefrom = DateTime.Parse(GmdLib.StrYmdToSlashStr(_CycleData.YukoYmFrom+ "01"));

                // 入力可能月取得
                DateTime enabledt = dtsys.AddMonths(AppLib.GetIntervalMonthEd(AppLib.INTERVALMODE.INPUT));
                // Cutting to the first day means the loop below stops before the input-limit
                // month.
                enabledt = DateTime.Parse(enabledt.ToString("yyyy/MM/01"));
                
                // くりかえす期間の最後取得
                DateTime cycleend = DateTime.Parse(GmdLib.StrYmdToSlashStr(_CycleData.YukoYmTo + "01"));
                // cycleend is the last day of the end month, so the end month itself passes the
                // cycleend < tmpdt check below.
                cycleend = cycleend.AddMonths(1).AddDays(-1);           // 末日取る

                nscaltbl = new DFCtrl.IOTable.NYUSHUD_TRNDataTable();
                // 入出金明細TBLRowを作る
                DFCtrl.IOTable.NYUSHUD_TRNRow nsrow = nscaltbl.NewNYUSHUD_TRNRow();
                // One row object is reused as a template for every month; only YYYYMM and Day are
                // changed before each insert.
                nsrow.BeginEdit();
                nsrow.Day = _CycleData.Day;
                // New rows are planned rows (YOTEI); a full delete turns the confirmed ones it
                // keeps into NYUSYU rows.
                nsrow.DataType = ((int)AppLib.DATATYPE.YOTEI).ToString();
                nsrow.TorihikiSaki = _CycleData.Torihiki;
                nsrow.Naiyo = _CycleData.Naiyo;
                nsrow.KozaID = _CycleData.KozaId;
                // Only the column for the entry's direction receives the amount; a NONE direction
                // sets neither column.
                switch (_CycleData.NyuShuKbn)
                {
                    case AppLib.NYUSHUKBN.NYUKIN:
                        nsrow.NyukinGaku = _CycleData.Kingaku;
                        break;
                    case AppLib.NYUSHUKBN.SYUKIN:
                        nsrow.ShukinGaku = _CycleData.Kingaku;
                        break;
                }
                // Unconfirmed rows are the ones DataDelete_NyuShuDetail removes when the entry is
                // later changed or deleted.
                nsrow.CheckFlg = false;
                nsrow.Memo = _CycleData.Memo;
                nsrow.CycleID = _CycleData.CycleId;
                nsrow.BunruiCode = _CycleData.SikinId;
                nsrow.NyuShuKbn = ((int)_CycleData.NyuShuKbn).ToString();
                nsrow.EndEdit();
                    
                // Planned rows are generated only from the first repeat month up to, but not including, the
                // input-limit month, which is the system date plus the configured input interval,
                // truncated to the first of that month. Months after that limit get no rows here,
                // even when the repeat period runs past it.
                for (DateTime tmpdt = cyclefrom; tmpdt < enabledt; tmpdt = tmpdt.AddMonths(1))
                {
                    // Only months whose calendar month is selected get a row, starting from the
                    // first month of the period.
                    if (_CycleData.Months[tmpdt.Month - 1])
                    {
                        datebuf = tmpdt.ToString("yyyyMM");

                        //========================================
                        // 登録以前の年月は、新規登録の場合のみ保存する
                        // 以降の年月は、保存可能な年月のみ保存する
                        //========================================
                        if (int.Parse(datebuf) < int.Parse(dtsys.ToString("yyyyMM")))
                        {
                            // Months before the current one are written only for a new entry;
                            // updates skip them, as the update notice in InputCheckSystemDate
                            // tells the user.
                            if (!_CycleData.IsInsert)
                            {
                                continue;
                            }
                        }
                        else if (!nyushuCtrl.IsSaveData(datebuf))
                        {
                            continue;
                        }

                        // くりかえす期間外の年月は保存しない
                        if (cycleend < tmpdt)
                        {
                            // Months after the end of the period are skipped, even when they fall
                            // before the input limit.
                            continue;
                        }

                        //==============================================
                        // 指定した日にちを補正し、入出金明細に保存する
                        //==============================================
                        int dayfix = _CycleData.Day;
                        // A day that does not exist in the month is moved to its last day: day 31
                        // in a 30-day month fails TryParse and becomes 30, and day 99 always
                        // becomes the month's last day.
                        string datetmp = GmdLib.StrYmdToSlashStr(datebuf) + "/" + _CycleData.Day.ToString("00");
                        DateTime dtparse;

                        // 末日補正
                        if (!(DateTime.TryParse(datetmp, out dtparse)))
                        {
                            dayfix = tmpdt.AddMonths(1).AddDays(-1).Day;
                        }
                        
                        // システム使用日以降かチェック
                        string errMessage;
                        // The row is written only when the corrected date passes the
                        // system-use-day check; otherwise the month is skipped without a message.
                        if (Input.IsAfterSystemUseday_date(datebuf + dayfix.ToString("00"), out errMessage))
                        {
                            // 入出金明細を取得
                            nscaltbl = nyushuCtrl.GetNyushuDetail(datebuf);

                            // The month's rows are searched for confirmed rows with this CycleID,
                            // and the planned row is added only when none exists.
                            string filter = "CycleID=" + _CycleData.CycleId.ToString();
                            filter += " AND CheckFlg='true'";
                            nscaltbl.DefaultView.RowFilter = filter;
                            // 常識的に考えて、今実施するくりかえす明細が、確定済み明細に存在する事はない
                            if (nscaltbl.DefaultView.Count <= 0)
                            {
                                // 入出金明細に入出金を設定
                                nsrow.BeginEdit();
                                nsrow.YYYYMM = datebuf;
                                nsrow.Day = dayfix;
                                nsrow.EndEdit();

                                // After each insert the month's head row is set to EDITED through
                                // DataSave_NyushuHead.
                                nyushuCtrl.InsertNyushuDetail(datebuf, nsrow);

                                // 入出金HEADの更新（呼び出しがあるので、同時更新はしない）
                                this.DataSave_NyushuHead(datebuf,
                                                            DFCtrl.CashInOutController.DETAILSTATEFLG.EDITED);
                            }
                        }
                    }
                }

                IsSave = true;
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                string errMsg = "エラーが発生しました！！\n\n＜エラー内容＞\n%1".Replace("%1", ex.Message);
                GmdLib.MessageBoxShow(errMsg, GmdLib.msgmode.ERROR);
            }

            return IsSave;
        }

        /// <summary>
        /// 入出金明細ヘッダテーブルに保存
        /// </summary>
        /// <param name="yyyymm">登録年月</param>
        /// <param name="flg">明細状態フラグ</param>
        private void DataSave_NyushuHead(string yyyymm,
                                         DFCtrl.CashInOutController.DETAILSTATEFLG flg)
        {
            //
            // 入出金ヘッダレコード
            //
            DFCtrl.IOTable.NYUSHUH_TRNDataTable nscaltbl = new DFCtrl.IOTable.NYUSHUH_TRNDataTable();
            // The head row carries only the month and the state flag, which is stored as the
            // flag's integer value in text form.
            DFCtrl.IOTable.NYUSHUH_TRNRow nsrow = nscaltbl.NewNYUSHUH_TRNRow();

            nsrow.YYYYMM = yyyymm;
            nsrow.DetailStateFlg = Convert.ToInt32(flg).ToString();

            DFCtrl.CashInOutController nyushuCtrl = new DFCtrl.CashInOutController();
            nyushuCtrl.UpdNyushuHead(nsrow.YYYYMM, nsrow);
        }

        /// <summary>
        /// 入出金明細テーブルの口座残高を再計算・保存
        /// </summary>
        private bool DataSave_ReCalc()
        {
            // 口座残高の再計算
            SelroVo.Ixnelia.App.Business.SubProcess salc = new SelroVo.Ixnelia.App.Business.SubProcess();

            // The recalculation starts from the new period; on update it is widened so months left
            // by the old period are recalculated too.
            string ymdfrom = _CycleData.YukoYmFrom;
            string ymdto = _CycleData.YukoYmTo;
            
            //================================================
            // 変更の場合
            //   変更前の期間の方が前から始まっていたら、
            //   再計算の開始を変更前の期間の開始にする
            //   変更前の期間の方が後で終わっていたら、
            //   再計算の終了を変更前の期間の終了にする
            //================================================
            if (!this._CycleData.IsInsert)
            {
                // yyyyMM strings compare correctly as numbers, so an old start earlier than the
                // new start replaces the start, and an old end later than the new end replaces the
                // end.
                long tmpfrom = Convert.ToInt64(this._CycleData.YukoYmFrom);
                long befrom = Convert.ToInt64(this._BeforeCycleData.YukoYmFrom);
                if (befrom < tmpfrom)
                {
                    ymdfrom = this._BeforeCycleData.YukoYmFrom;
                }

                long tmpto = Convert.ToInt64(this._CycleData.YukoYmTo);
                long beto = Convert.ToInt64(this._BeforeCycleData.YukoYmTo);
                if (tmpto < beto)
                {
                    ymdto = this._BeforeCycleData.YukoYmTo;
                }
            }

            // 入力可能月よりも後を指定していたら、
            // 入力可能月までに修正するようにする

            // システム日付取得
            DateTime enabledt2 = DateTime.Parse(GmdLib.StrYmdToSlashStr(ymdto + "01"));
            DateTime dtsys = AppLib.GetSysdate();

            // 入力可能月取得
            DateTime enabledt = dtsys.AddMonths(AppLib.GetIntervalMonthEd(AppLib.INTERVALMODE.INPUT));
            // When the range ends after the input limit, the end becomes the system month plus the
            // input interval, as a yyyyMM string.
            if (enabledt < enabledt2)
            {
                // 入力可能月取得
                DateTime enabledt3 = AppLib.GetSysdate();
                ymdto = (enabledt3.AddMonths(AppLib.GetIntervalMonthEd(AppLib.INTERVALMODE.INPUT))).ToString("yyyyMM");
            }


            //  残高の再計算
            salc.ZandakaReCalc(ymdfrom, ymdto);

            // The recalculation result is not checked, so this step always reports success to
            // btnEntry_Click.
            return true;
        }


        /// <summary>
        /// くりかえす明細テーブルから削除
        /// </summary>
        private bool DataDelete_Cycle()
        {
            // All master rows are read first so they can be written back with UpdCycle if the
            // delete throws.
            DFCtrl.CycleCtrl tblcycleCtrl = new DFCtrl.CycleCtrl();
            DFCtrl.IOTable.CYCLE_MSTDataTable rollbackCycleTable = tblcycleCtrl.GetCycle();

            bool IsDel = false;

            try
            {
                tblcycleCtrl.DelCycle(_CycleData.CycleId);
                IsDel = true;
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                string errMsg = "エラーが発生しました！！\n\n＜エラー内容＞\n%1".Replace("%1", ex.Message);
                GmdLib.MessageBoxShow(errMsg, GmdLib.msgmode.ERROR);
            }

            if (!IsDel)
            {
                // 異常終了時はロールバックを実施
                GmdLib.MessageBoxShow("処理が異常終了しました！！",
                                           GmdLib.msgmode.ERROR);
                foreach (DFCtrl.IOTable.CYCLE_MSTRow tmprow in rollbackCycleTable)
                {
                    tblcycleCtrl.UpdCycle(tmprow);
                }
            }
            return IsDel;
        }

        /// <summary>
        /// 入出金明細テーブルから削除
        /// </summary>
        /// <param name="deldata">削除するデータ（削除表示された情報）</param>
        private bool DataDelete_NyuShuDetail(CycleData deldata)
        {
            // Without IsAll only months from the current one onward are changed, which
            // DataSave_NyuShuDetail uses to clear an entry's old rows before writing new ones.
            return this.DataDelete_NyuShuDetail(deldata, false);
        }

        /// <summary>
        /// 入出金明細テーブルから削除
        /// </summary>
        /// <param name="deldata">削除するデータ（削除表示された情報）</param>
        /// <param name="IsAll">期間全ての明細情報を削除する</param>
        private bool DataDelete_NyuShuDetail(CycleData deldata, bool IsAll)
        {
            // Walks every month of deldata's period; for each selected month it loads that month's
            // rows, in full-delete mode detaches the rows to keep, then deletes all unconfirmed
            // rows with this CycleID and writes the month back.
            DFCtrl.CashInOutController nyushuCtrl = new DFCtrl.CashInOutController();
            DFCtrl.IOTable.NYUSHUD_TRNDataTable rollbackTable = null;
            string yyyymm = "";

            bool IsDel = false;

            try
            {
                // システム日付取得
                DateTime dtsys = AppLib.GetSysdate();

                // くりかえす期間全部を走査する
                DateTime dtfrom = DateTime.Parse(GmdLib.StrYmdToSlashStr(deldata.YukoYmFrom + "01"));
                DateTime dtto = DateTime.Parse(GmdLib.StrYmdToSlashStr(deldata.YukoYmTo + "01"));
                // The bound is the month after the end month, so the end month is included, as in
                // GetCycleMonths.
                for (DateTime dt = dtfrom; dt < dtto.AddMonths(1); dt = dt.AddMonths(1))
                {
                    if (IsAll)
                    {
                        // nop
                    }
                    else
                    {
                        // くりかえす期間の中でシステム日付の月より前は対象外
                        if (int.Parse(dt.ToString("yyyyMM")) < int.Parse(dtsys.ToString("yyyyMM")))
                            continue;
                    }

                    if (deldata.Months[dt.Month - 1])
                    {
                        yyyymm = dt.ToString("yyyyMM");
                        // The CycleID is quoted in the filter, whereas DataSave_NyuShuDetail
                        // compares it without quotes.
                        string filter = "CycleID='" + deldata.CycleId.ToString() + "'";

                        // The whole month is loaded, and after the edits below it is written back
                        // as one table.
                        rollbackTable = nyushuCtrl.GetNyushuDetail(yyyymm);

                        if (IsAll)
                        {
                            // For a full delete, kept rows are detached: CycleID becomes 0 and
                            // DataType becomes NYUSYU. From the current month onward only confirmed
                            // rows are detached; in past months every row of this CycleID is.
                            string addfilter = "";
                            if (int.Parse(dt.ToString("yyyyMM")) >= int.Parse(dtsys.ToString("yyyyMM")))
                            {
                                addfilter = " AND CheckFlg='True'";
                            }

                            rollbackTable.DefaultView.RowFilter = filter + addfilter;
                            // 残す明細は、くりかえす明細との関連を外して通常の入出金にする
                            for (int index = 0; index < rollbackTable.DefaultView.Count; ++index)
                            {
                                rollbackTable.DefaultView[index].BeginEdit();
                                rollbackTable.DefaultView[index]["CycleID"] = "0";
                                rollbackTable.DefaultView[index]["DataType"] = ((int)AppLib.DATATYPE.NYUSYU).ToString();
                                rollbackTable.DefaultView[index].EndEdit();
                            }
                        }

                        // Only unconfirmed rows of this entry are deleted, so confirmed rows
                        // remain.
                        rollbackTable.DefaultView.RowFilter = filter + " AND CheckFlg='false'";
                        // Rows are deleted from the last view index down, because each deletion
                        // removes the row from the filtered view and would shift the positions of
                        // later rows.
                        for (int index = rollbackTable.DefaultView.Count; 0 < index; --index)
                        {
                            // 見つかった明細行を削除する
                            rollbackTable.DefaultView.Delete(index - 1);
                        }

                        // The whole month table is written back, including the rows detached
                        // above.
                        nyushuCtrl.UpdNyushuDetail(yyyymm, rollbackTable);
                    }
                }

                IsDel = true;
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                string errMsg = "エラーが発生しました！！\n\n＜エラー内容＞\n%1".Replace("%1", ex.Message);
                GmdLib.MessageBoxShow(errMsg, GmdLib.msgmode.ERROR);
            }

            return IsDel;
        }

        /// <summary>
        /// 入出金明細テーブルの口座残高を再計算・保存
        /// </summary>
        private bool DataDelete_ReCalc()
        {
            // 口座残高の再計算
            SelroVo.Ixnelia.App.Business.SubProcess salc = new SelroVo.Ixnelia.App.Business.SubProcess();
            // The range is the deleted entry's stored period, and unlike DataSave_ReCalc its end
            // is not moved to the input limit.
            salc.ZandakaReCalc(_CycleData.YukoYmFrom, _CycleData.YukoYmTo);

            return true;
        }

        /// <summary>
        /// _addCycleId に値を追加する
        /// </summary>
        private void AddCycleId_Set(int id)
        {
            // The array grows by one each call: null becomes a one-element array holding the ID,
            // and a two-element array becomes three with the ID appended last.
            int arysize = -1;

            if (_addCycleId == null)
                arysize = 0;
            else
                arysize = _addCycleId.Length;

            // Array.Resize creates a new array when given null, so the first call needs no
            // separate allocation.
            System.Array.Resize<int>(ref _addCycleId, arysize + 1);
            _addCycleId[arysize] = id;
        }
    }
}

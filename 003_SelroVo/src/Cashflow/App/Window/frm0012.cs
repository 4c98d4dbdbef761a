/*
 * A dialog for entering a transfer of money from one account to another for the month in the
 * detail's DataYYYYMM. On load, DispInitialize fills the day and account combos through ComboCtrl,
 * resets amount and memo, and restores the stored values when the detail is already a SIKINIDO
 * record. Picking both accounts rewrites the memo as "source → destination". The entry button
 * writes the inputs into _targetmst only after InputCheckResult passes, then closes with OK. The
 * caller reads the result through GetDetail.
 */
using System;
using System.Windows.Forms;

using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.App.Control;
using SelroVo.Ixnelia.App.Business;
using static SelroVo.Ixnelia.App.Business.UserSelect;

namespace SelroVo.Cashflow.App.Window
{
    /// <summary>
    /// 資金移動入力
    /// </summary>
    internal partial class frm0012 : frmBaseChild
    {
        /// <summary>
        /// 対象の詳細情報
        /// </summary>
        private NyuShuDetail _targetmst;

        /// <summary>
        /// 画面の属性
        /// </summary>
        private string _frmname;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frm0012(NyuShuDetail value,string frmname)
        {
            // InitializeComponent creates btnEnd, so it must run before the button is touched
            // below.
            InitializeComponent();
            // With DialogResult set on the button, a click on it ends a modal dialog with Cancel
            // even apart from btnEnd_Click, which sets the same value.
            btnEnd.DialogResult = DialogResult.Cancel;
            // NyuShuDetail is a struct, so this is a copy. The caller gets the edited values only by
            // reading GetDetail (UserSelect.InputMoveShikin reads it even after Cancel).
            _targetmst = value;

            //画面の属性をセットしておく。
            _frmname = frmname;
        }

        /// <summary>
        /// 詳細情報の取得プロパティー
        /// </summary>
        public NyuShuDetail GetDetail
        {
            get
            {
                // Returns a copy of the stored detail; its fields are only
                // overwritten when entry passes the input check.
                return _targetmst;
            }
        }

        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        private void frm0012_Load(object sender, EventArgs e)
        {
            // An exception here is only logged, so the form still opens with whatever the combos
            // hold at that point.
            try
            {

                //画面の表示初期化
                DispInitialize();


                //日にちにフォーカスを合わせておく
                cmbDay.Focus();

            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
            }
        }


        /// <summary>
        /// 登録するボタンのクリック処理
        /// </summary>
        private void btnEntry_Click(object sender, EventArgs e)
        {
            // Nothing in _targetmst changes until InputCheckResult returns true, so a rejected
            // entry leaves the detail as it was passed in.
            try
            {

                //入力内容のチェック
                if (this.InputCheckResult() == false) { return; }


                //取引先、内容、口座名、入出区分、チェック、分類名をクリアする
                _targetmst.TorihikiSaki = "";
                _targetmst.Naiyo = "";
                _targetmst.KozaName = "";
                // The transfer is described by kozaId (source) and IdoKozaId (destination) set
                // below, not by NyuShuKbn.
                _targetmst.NyuShuKbn = AppLib.NYUSHUKBN.NONE;
                _targetmst.CheckFlg = false;
                _targetmst.BunruiName = "";

                //日にち
                _targetmst.Day = GmdLib.ObjectToInt(cmbDay.SelectedValue);

                //移動元の口座、移動先の口座、金額、メモをセットしておく。
                _targetmst.kozaId = GmdLib.ObjectToInt(cmbKozaBefore.SelectedValue);
                // InputCheckResult has already rejected the case where this id equals kozaId.
                _targetmst.IdoKozaId = GmdLib.ObjectToInt(cmbKozaNext.SelectedValue);
                // By now a blank amount has been rewritten as 0, and an amount of 0 gets here only
                // if the user answered Yes.
                _targetmst.Kingaku = txtKingaku.GetDecimal;
                _targetmst.Memo = txtMemo.Text;

                // Setting OK before Close lets the code that showed the dialog tell a completed
                // entry from a cancel.
                this.DialogResult = DialogResult.OK;

                this.Close();
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
            }
        }


        /// <summary>
        /// 終了ボタンのクリック処理
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            try
            {

                this.DialogResult = DialogResult.Cancel;

                this.Close();
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
            }
        }

        /// <summary>
        /// 口座選択コンボボックスの変更時の処理
        /// </summary>
        private void cmbKoza_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change to either account combo lands here, and the memo is left untouched until
            // both combos have a selection.
            try
            {

                //片方が空欄だったら何もしない
                if (cmbKozaBefore.Text.Trim().Length == 0) { return; }
                if (cmbKozaNext.Text.Trim().Length == 0) { return; }

                //移動元と移動先の口座名
                string kozaBefore = cmbKozaBefore.Text;
                // Uses the displayed names, so choosing "A" and "B" gives the memo "A → B",
                // replacing anything already typed.
                string kozaNext = cmbKozaNext.Text;

                //メモを変更する
                txtMemo.Text = kozaBefore + " → " + kozaNext;
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
            }
        }

        /// <summary>
        /// 画面の表示初期化
        /// </summary>
        private void DispInitialize()
        {
            //日にちのコンボボックスをセットする
            ComboCtrl.SetComboBox(ComboCtrl.ComboType.DAY, cmbDay, false, new string[] { _targetmst.DataYYYYMM, true.ToString() });

            //移動元と移動先の口座のコンボボックスをセットする
            ComboCtrl.SetComboBox(ComboCtrl.ComboType.KOZA, cmbKozaBefore, false, new string[] { _targetmst.DataYYYYMM });
            // Both combos get the same list, so the same account can be chosen twice;
            // InputCheckResult refuses that.
            ComboCtrl.SetComboBox(ComboCtrl.ComboType.KOZA, cmbKozaNext, false, new string[] { _targetmst.DataYYYYMM });

            //金額とメモを初期化する
            txtKingaku.Text = GmdLib.NumberToString(0);
            txtMemo.Text = "";

            //資金移動のデータなら内容を表示する
            if (_targetmst.DataType == AppLib.DATATYPE.SIKINIDO)
            {
                // The day is passed as two digits, so 5 becomes "05"; the account ids are passed
                // unpadded.
                ComboCtrl.SelectCode(cmbDay, _targetmst.Day.ToString("00"));
                ComboCtrl.SelectCode(cmbKozaBefore, _targetmst.kozaId.ToString());
                ComboCtrl.SelectCode(cmbKozaNext, _targetmst.IdoKozaId.ToString());
                txtKingaku.Text = GmdLib.NumberToString(_targetmst.Kingaku);
                // This runs after the account selections, so the stored memo replaces any "source
                // → destination" text written by cmbKoza_SelectedIndexChanged.
                txtMemo.Text = _targetmst.Memo;
            }
        }

        /// <summary>
        /// 入力内容のチェック
        /// </summary>
        private bool InputCheckResult()
        {
            //日にちの必須チェック
            if (cmbDay.Text.Trim().Length == 0)
            {
                // Each check shows its message, focuses the offending control and returns at once,
                // so one click reports only the first problem.
                GmdLib.MessageBoxShow("%1は必須です。\n必ず入力してください。".Replace("%1", "日にち"), GmdLib.msgmode.EXCLAMATION);
                cmbDay.Focus();
                return false;
            }

            //移動元の口座の必須チェック
            if (cmbKozaBefore.Text.Trim().Length == 0)
            {
                GmdLib.MessageBoxShow("%1は必須です。\n必ず入力してください。".Replace("%1", "移動元の口座"), GmdLib.msgmode.EXCLAMATION);
                cmbKozaBefore.Focus();
                return false;
            }

            //移動先の口座の必須チェック
            if (cmbKozaNext.Text.Trim().Length == 0)
            {
                GmdLib.MessageBoxShow("%1は必須です。\n必ず入力してください。".Replace("%1", "移動先の口座"), GmdLib.msgmode.EXCLAMATION);
                cmbKozaNext.Focus();
                return false;
            }

            //移動元と移動先が同じ口座ではないか
            int kozaBefore = GmdLib.ObjectToInt(cmbKozaBefore.SelectedValue);
            int kozaNext = GmdLib.ObjectToInt(cmbKozaNext.SelectedValue);
            // The comparison uses the selected ids, not the shown names; if both ids are 3, the
            // entry is refused.
            if (kozaBefore.Equals(kozaNext))
            {
                GmdLib.MessageBoxShow("移動元の口座と移動先の口座が同じです。\n違う口座を選んでください。", GmdLib.msgmode.EXCLAMATION);
                cmbKozaBefore.Focus();
                return false;
            }

            //金額が空欄なら０にする
            if (txtKingaku.Text.Trim().Length == 0)
            {
                // A blank amount is written back as 0, so the zero check below and GetDecimal in
                // btnEntry_Click both read a number.
                txtKingaku.Text = GmdLib.NumberToString(0);
            }

            //金額が０円なら確認する
            if (GmdLib.StringToDecimal(txtKingaku.Text) == 0m)
            {
                // An amount of 0 is accepted only when the user answers Yes; any other answer
                // returns focus to the amount.
                DialogResult result = GmdLib.MessageBoxShow("入力された金額が０円です。いいですか？", GmdLib.msgmode.QUESTION);
                if (result != DialogResult.Yes)
                {
                    txtKingaku.Focus();
                    return false;
                }
            }

            return true;
        }
    }
}

/*
 * Runs the start screen: it shows the application name and, when the constructor flag asks for it,
 * a PIN box whose text must equal the stored PIN before Start sets the OK result. The flag is
 * stored in the constructor and then read by both the load handler and the Start handler. The
 * caller tells the outcomes apart by DialogResult: OK from Start, Cancel from End. Errors in load
 * or Start are logged and shown in a message box rather than passed on.
 */
using System;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.DFCtrl;

namespace SelroVo.Cashflow.App.Window
{
    /// <summary>
    /// スタート画面（ログイン）<para />
    /// 初期設定で登録した暗証番号を確認して、メイン画面へ進む。
    /// </summary>
    internal partial class frm9000 : Form
    {
        #region 変数
        /// <summary>暗証番号を確認するか</summary>
        private bool _IsPinCheck;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="IsPinCheck">暗証番号を確認するか（デバッグ時は false）</param>
        public frm9000(bool IsPinCheck)
        {
            InitializeComponent();
            this._IsPinCheck = IsPinCheck;
        }
        #endregion

        #region イベント
        /// <summary>
        /// フォームロード時
        /// </summary>
        private void frm9000_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = GmdLib.APPLICATION_NAME;
                this.lblAppName.Text = GmdLib.APPLICATION_SUBNAME + GmdLib.APPLICATION_NAME;

                //暗証番号を確認しない場合は入力欄を表示しない
                this.lblPinCode.Visible = this._IsPinCheck;
                this.txtPinCode.Visible = this._IsPinCheck;
                // The cast gives both branches of the conditional a common type, since one is a
                // TextBox and the other a Button. Initial focus goes to the PIN box when checking,
                // and otherwise to Start.
                this.ActiveControl = this._IsPinCheck ? (System.Windows.Forms.Control)this.txtPinCode : this.btnStart;
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
            }
        }

        /// <summary>
        /// 【スタート】ボタン押下時
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                //暗証番号の確認
                if (this._IsPinCheck && this.txtPinCode.Text != new SystemDataCtrl().PINCode)
                {
                    // The stored PIN is only read when checking is on, because the && skips
                    // constructing SystemDataCtrl when the flag is false. On a mismatch the box is
                    // cleared and refocused, and the early return leaves DialogResult unset, so
                    // the form stays open.
                    GmdLib.MessageBoxShow(MsgConst.MSG_EXC0018, GmdLib.msgmode.EXCLAMATION);
                    this.txtPinCode.Text = "";
                    this.txtPinCode.Focus();
                    return;
                }

                // This is the only place OK is set, and it is reached only after the PIN check has
                // passed or been skipped.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
            }
        }

        /// <summary>
        /// 【終了】ボタン押下時
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            // Cancel lets the caller tell End apart from a successful start.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}

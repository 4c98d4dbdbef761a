/*
 * Shows the support contact details: Load copies four GmdLib values into labels, and the close
 * button closes the form.
 */
using System;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.App.Control;

namespace SelroVo.Cashflow.App.Window
{
    /// <summary>
    /// サポート室のご案内画面
    /// </summary>
    internal partial class SupportForm : frmBaseChild
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SupportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時：サポート室の連絡先を表示する
        /// </summary>
        private void SupportForm_Load(object sender, EventArgs e)
        {
            // On any exception the error is logged and shown, and the form still opens with the
            // labels set before the failure.
            try
            {
                // Joins the postal code and two address lines with newlines, giving three lines in
                // lblAddress, which is 48 pixels tall against 23 for the other value labels.
                lblAddress.Text = GmdLib.SOLVODOR_POSTNO + "\n" + GmdLib.SOLVODOR_ADDRESS01 + "\n" + GmdLib.SOLVODOR_ADDRESS02;
                lblTel.Text = GmdLib.SOLVODOR_TEL_HELP;
                lblMail.Text = GmdLib.SOLVODOR_MAIL_HELP;
                lblUrl.Text = GmdLib.APPLICATION_URL;
            }
            catch (Exception ex)
            {
                //エラーログ出力
                Log.SystemError(ex);

                //エラーメッセージ
                GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
            }
        }

        /// <summary>
        /// 【閉じる】ボタン押下時
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            //画面終了処理
            Close();
        }
    }
}

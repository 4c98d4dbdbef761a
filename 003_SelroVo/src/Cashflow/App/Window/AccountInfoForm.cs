/*
 * Shows one account row, passed to the constructor, as read-only labels. On load, every value
 * label is blanked and DataDisp then fills them from the row. If the row is null, the labels stay
 * blank. The close button only closes the form.
 */
using System;
using System.Windows.Forms; 
using SelroVo.Ixnelia.App.Common; 
using SelroVo.Ixnelia.DFCtrl.IOTable;
using SelroVo.Ixnelia.App.Properties;
using SelroVo.Ixnelia.App.Control;
using Excel = Microsoft.Office.Interop.Excel;

namespace SelroVo.Cashflow.App.Window {
    /// <summary>
    /// 口座情報照会画面
    /// </summary>
    internal partial class AccountInfoForm : frmBaseChild {

        /// <summary>
        /// Set only by the constructor and read only by DataDisp; a null row leaves every field
        /// blank.
        /// </summary>
        private KOZA_MSTRow _target = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AccountInfoForm(KOZA_MSTRow value) {
            InitializeComponent();

            _target = value;
        }

        /// <summary>
        /// 終了ボタン
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e) {
            this.Close();
        }


        /// <summary>
        /// 画面ロード時のイベント
        /// </summary>
        private void AccountInfoForm_Load(object sender, EventArgs e) {
            // 表示項目をブランク
            lblDispName.Text = "";
            // Blanking first removes the sample texts set in the designer, so a null row shows
            // empty fields rather than placeholder values.
            lblGinkoName.Text = "";
            lblKozaNo.Text = "";
            lblMeigi.Text = "";
            lblSitenName.Text = "";
            lblYukoFromTo.Text = "";

            // データ表示
            this.DataDisp();

            //終了ボタンにフォーカス
            this.ActiveControl = btnEnd;
        }

        private void DataDisp() {
            if (_target == null) {
                return;
            }
            String kozatype = "";

            this.lblGinkoName.Text = _target.GinkoName;
            this.lblSitenName.Text = _target.GinkoShitenName;
            this.lblDispName.Text = _target.KozaDispName;
            switch (AppLib.ObjectToKOZATYPE(_target.KozaType)) {
                case AppLib.KOZATYPE.HUTUU:
                    // Only the first character of the type name is kept, giving a prefix such as
                    // "(普)" before the account number.
                    kozatype = "(" + "普通".Substring(0, 1) + ")";
                    break;
                case AppLib.KOZATYPE.TOUZA:
                    kozatype = "(" + "当座".Substring(0, 1) + ")";
                    break;
                case AppLib.KOZATYPE.TEIKI:
                    kozatype = "(" + "定期".Substring(0, 1) + ")";
                    break;
                case AppLib.KOZATYPE.OTHER:
                    kozatype = "(現金)";
                    break;
            }

            // A type that matches no case leaves kozatype empty, so the number is shown without a
            // prefix.
            this.lblKozaNo.Text = kozatype + _target.KozaNumber;
            this.lblMeigi.Text = _target.KozaPerson;

            // "01" is appended as a day before conversion, so a value like "202304" becomes
            // "20230401"; DateTime.Parse throws if the converted text is not a valid date.
            DateTime dtFrom = DateTime.Parse(SelroVo.Ixnelia.App.Common.GmdLib.StrYmdToSlashStr(_target.UseEnableFrom + "01"));
            DateTime dtTo = DateTime.Parse(SelroVo.Ixnelia.App.Common.GmdLib.StrYmdToSlashStr(_target.UseEnableTo + "01"));
            // Only year and month are printed, so the appended day never shows.
            this.lblYukoFromTo.Text = dtFrom.ToString("yyyy年MM月");
            this.lblYukoFromTo.Text += "～";
            this.lblYukoFromTo.Text += dtTo.ToString("yyyy年MM月");
        }
    }
}

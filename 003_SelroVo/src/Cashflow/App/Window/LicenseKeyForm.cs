/*
 * Lets the user type a license key into four boxes and, when it matches the stored key, deletes
 * the file named by DemoCtrl from the system data folder. On load the boxes are cleared and the
 * "%1" in the explanation label is replaced with the product name. The save button runs the input
 * check, then the deletion, then shows a completion message and closes. A wrong key shows a
 * warning, clears the boxes and refocuses the first one without saving. The load, save and support
 * handlers log any exception and show a generic error message.
 */
using System;
using System.Windows.Forms;
using SelroVo.Ixnelia.DFCtrl;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.App.Control;

namespace SelroVo.Cashflow.App.Window
{
    #region フォーム
    /// <summary>
    /// ライセンスキー登録画面
    /// </summary>
    internal partial class LicenseKeyForm : frmBaseChild
    {
        #region 変数
        /// <summary>パスワード</summary>
        private string PASSWORD = "YOUR_LICENSE_KEY";

        #endregion

        #region コンストラクタ
        /// <summary>
        /// 
        /// </summary>
        public LicenseKeyForm()
        {
            // InitializeComponent fills each key box with "ZZZZ" design-time text, which the Load
            // handler clears.
            InitializeComponent();
        }
        #endregion

        #region イベント
        /// <summary>
        /// フォームロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LicenseKeyForm_Load(object sender, EventArgs e)
        {
            // An exception during initialization is logged and reported here rather than escaping
            // the Load event.
            try
            {
                //画面初期処理
                DispInitialize();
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
        /// 【保存する】ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // SaveProc runs only after InputCheck returns true, and Close only after SaveProc
            // returns; if the file deletion throws, the catch reports it and the form stays open.
            try
            {
                //入力チェック
                if (!InputCheck()) return;
                //登録
                SaveProc();
                //完了のメッセージ
                GmdLib.MessageBoxShow("ライセンスキーが登録されました。", GmdLib.msgmode.INFORMATION);
                //画面終了処理
                Close();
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
        /// 【サポート室から】ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSupport_Click(object sender, EventArgs e)
        {
            try
            {
                SupportForm frm = new SupportForm();
                // Shown modally with this form as owner, so this handler waits until the support
                // window closes before disposing it.
                frm.ShowDialog(this);
                frm.Dispose();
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
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            //画面終了処理
            Close();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 初期表示処理
        /// </summary>
        private void DispInitialize()
        {
            //初期化
            txtKey01.Text = string.Empty;
            txtKey02.Text = string.Empty;
            txtKey03.Text = string.Empty;
            txtKey04.Text = string.Empty;

            //文章チェンジ
            lblSetumei.Text = lblSetumei.Text.Replace("%1", "Ｙｏｕ助ちゃん");

        }
        /// <summary>
        /// 入力チェック処理
        /// </summary>
        private bool InputCheck()
        {
            //パスワードを取得
            string PassWordStr = "";
            // The boxes force upper case and hold four characters each, so "AB12", "CD34", "EF56",
            // "GH78" join as "AB12CD34EF56GH78"; short entries are joined without padding, and the
            // ordinal Equals must match PASSWORD exactly.
            PassWordStr = txtKey01.Text + txtKey02.Text + txtKey03.Text + txtKey04.Text;
            //入力チェック
            if (!PassWordStr.Equals(PASSWORD))
            {
                //エラーメッセージ
                GmdLib.MessageBoxShow("入力されたライセンスキーが不正です。", GmdLib.msgmode.EXCLAMATION);
                //再度初期化
                DispInitialize();
                // The boxes were just cleared, so focus returns to the first one for the user to
                // retype the whole key.
                this.ActiveControl = txtKey01;
                return false;
            }
            // A true result lets btnSave_Click go on to SaveProc.
            return true;
        }
        /// <summary>
        /// 登録処理
        /// </summary>
        private void SaveProc()
        {
            //デモ管理クラスのインスタンス
            DemoCtrl demo = new DemoCtrl();
            //デモフォルダのフルパスを取得
            string FileName = SelroVo.Ixnelia.DFCtrl.Common.GetSystemPath(SelroVo.Ixnelia.DFCtrl.Common.PATHTYPE.DATA) + demo.FileName;
            //ファイルを削除
            System.IO.File.Delete(FileName);
        }
        #endregion
    }
    #endregion
}

/*
 * Runs the main menu: six buttons each hand a form factory to ShowMenu, which shows that form
 * modally and disposes it, while backup and restore ask for confirmation and call SubProcess. A
 * successful restore disposes the data controllers, sets Program.IsRestart and closes this form.
 * Exceptions in these handlers are logged and reported with MSG_ERR0002.
 */
using System;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Business;
using SelroVo.Ixnelia.App.Common;

namespace SelroVo.Cashflow.App.Window
{
    /// <summary>
    /// メイン画面（メニュー）<para />
    /// 各業務画面を開き、バックアップと復元を行う。
    /// </summary>
    internal partial class frm0000 : Form
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frm0000()
        {
            InitializeComponent();
        }
        #endregion

        #region イベント
        /// <summary>
        /// フォームロード時
        /// </summary>
        private void frm0000_Load(object sender, EventArgs e)
        {
            // Name and subname are joined with a full-width space.
            this.Text = GmdLib.APPLICATION_NAME + "　" + GmdLib.APPLICATION_SUBNAME;
        }

        /// <summary>【入出金の計画と登録】</summary>
        private void btnNyushu_Click(object sender, EventArgs e)
        {
            // Passing a lambda instead of a form moves construction inside ShowMenu's try block,
            // so an exception from a form's constructor is logged and reported as well.
            ShowMenu(() => new NyushuPlanForm());
        }

        /// <summary>【入出金シミュレーション表】</summary>
        private void btnSimulation_Click(object sender, EventArgs e)
        {
            ShowMenu(() => new CashFlowSimulationForm());
        }

        /// <summary>【通帳別の入出金と残高の確認】</summary>
        private void btnKozaZan_Click(object sender, EventArgs e)
        {
            ShowMenu(() => new AccountMonthlyReportForm());
        }

        /// <summary>【くりかえす入出金の登録】</summary>
        private void btnCycle_Click(object sender, EventArgs e)
        {
            ShowMenu(() => new CycleEntryForm(CycleEntryForm.DISPMODE.DEFAULT));
        }

        /// <summary>【かんたん資金繰り表】</summary>
        private void btnShikinguri_Click(object sender, EventArgs e)
        {
            ShowMenu(() => new CashFlowPrintForm());
        }

        /// <summary>【使用者の情報設定】</summary>
        private void btnUser_Click(object sender, EventArgs e)
        {
            ShowMenu(() => new UserInfoForm());
        }

        /// <summary>
        /// 【バックアップ】ボタン押下時
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an explicit Yes continues; No or closing the box returns without backing
                // up.
                if (GmdLib.MessageBoxShow(MsgConst.MSG_QUE0008, GmdLib.msgmode.QUESTION) != DialogResult.Yes)
                {
                    return;
                }

                // A false result shows the same MSG_ERR0002 as an exception would.
                if (new SubProcess().BackupDataProc())
                {
                    GmdLib.MessageBoxShow(MsgConst.MSG_INF0003, GmdLib.msgmode.INFORMATION);
                }
                else
                {
                    GmdLib.MessageBoxShow(MsgConst.MSG_ERR0002, GmdLib.msgmode.ERROR);
                }
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                GmdLib.MessageBoxShow(MsgConst.MSG_ERR0002, GmdLib.msgmode.ERROR);
            }
        }

        /// <summary>
        /// 【復元】ボタン押下時：復元後はシステムを再起動する
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            try
            {
                // Restore needs Yes here and then No on the next question; any other answer
                // returns before SubProcess runs.
                if (GmdLib.MessageBoxShow(MsgConst.MSG_QUE0009, GmdLib.msgmode.QUESTION) != DialogResult.Yes)
                {
                    return;
                }
                //「復元を止めますか？」は「いいえ」で続行
                if (GmdLib.MessageBoxShow(MsgConst.MSG_QUE0010, GmdLib.msgmode.QUESTION) != DialogResult.No)
                {
                    return;
                }

                // On failure only a warning is shown; the controllers stay alive, IsRestart is not
                // set and the menu stays open.
                if (!new SubProcess().RestoreDataProc())
                {
                    GmdLib.MessageBoxShow(MsgConst.MSG_EXC0009, GmdLib.msgmode.EXCLAMATION);
                    return;
                }

                GmdLib.MessageBoxShow(MsgConst.MSG_INF0004, GmdLib.msgmode.INFORMATION);

                //データ管理を破棄して再起動する
                AppLib.DisposeAllDFCtrl();
                // Set before Close so the flag already holds when closing this main form
                // completes.
                SelroVo.Ixnelia.App.Program.IsRestart = true;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                GmdLib.MessageBoxShow(MsgConst.MSG_ERR0002, GmdLib.msgmode.ERROR);
            }
        }

        /// <summary>
        /// 【終了】ボタン押下時
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            // No confirmation is asked; the message is shown and the form closes.
            GmdLib.MessageBoxShow(MsgConst.MSG_INF0011, GmdLib.msgmode.INFORMATION);
            this.Close();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// メニューの画面を開く
        /// </summary>
        /// <param name="create">画面の作成</param>
        private void ShowMenu(Func<Form> create)
        {
            try
            {
                // A form shown with ShowDialog is not disposed when it closes, so the using block
                // disposes it after the dialog returns.
                using (Form frm = create())
                {
                    // Blocks until the child form closes, with this form as owner, so only one
                    // menu screen is open at a time.
                    frm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                GmdLib.MessageBoxShow(MsgConst.MSG_ERR0002, GmdLib.msgmode.ERROR);
            }
        }
        #endregion
    }
}

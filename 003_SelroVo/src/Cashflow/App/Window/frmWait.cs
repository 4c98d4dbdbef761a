using System.Windows.Forms;

namespace SelroVo.Cashflow.App.Window
{
    /// <summary>
    /// 処理中（通信中）ウィンドウ<para />
    /// 帳票出力中は高さを広げて、帳票作成中の案内も表示する。
    /// </summary>
    internal partial class frmWait : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmWait()
        {
            InitializeComponent();
        }
    }
}

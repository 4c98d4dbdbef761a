/*
 * Base form for menu screens: it exposes the header icon image and sends dialog keys through
 * BaseKey.MoveNext first, so Enter moves focus between inputs.
 */
using System.Drawing;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Control;

namespace SelroVo.Cashflow.App.Window
{
    /// <summary>
    /// メニューから開く画面の基本フォーム<para />
    /// 上部に画面アイコンと画面の説明、下部の pnlBase に画面部品を置く。
    /// </summary>
    internal partial class frmBase : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面アイコン（32×32）
        /// </summary>
        public Image picIconImage
        {
            get { return this.picIcon.Image; }
            set { this.picIcon.Image = value; }
        }

        /// <summary>
        /// Enterキーで次の入力項目へ移動する（ボタン・一覧では通常の動作）
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // The || short-circuits, so the base handling runs only when MoveNext did not consume
            // the key.
            return BaseKey.MoveNext(this, keyData) || base.ProcessDialogKey(keyData);
        }
    }
}

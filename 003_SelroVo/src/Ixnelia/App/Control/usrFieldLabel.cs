/*
 * Shows a label styled as a fixed-size, centered field heading: white bold text on a blue
 * background, a 3D border and a height of 23. The constructor applies the designer defaults first
 * and the styling second. The property overrides then stop the size and alignment from being
 * changed later.
 */
using System.Windows.Forms;
using System.Drawing;

namespace SelroVo.Ixnelia.App.Control
{
    /// <summary>
    /// ラベルの入力フィールド表示用クラス
    /// </summary>
    internal class usrFieldLabel : Label
    {
        private System.ComponentModel.IContainer components = null;

        public usrFieldLabel()
        {
            // InitializeComponent must run before DispInitialize, because it sets a transparent
            // background that DispInitialize then replaces with the blue one.
            InitializeComponent();
            //系ごとの設定
            DispInitialize();
        }

        /// <summary>
        /// 自動サイズ変更モード
        /// </summary>
        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                // Whatever value is assigned, auto-sizing stays off, so callers or the designer
                // cannot undo the fixed 23-pixel height set at construction.
                base.AutoSize = false;
            }
        }

        /// <summary>
        /// テキスト表示 [中央]
        /// </summary>
        public override ContentAlignment TextAlign
        {
            get
            {
                return base.TextAlign;
            }
            set
            {
                // Any assigned alignment is ignored, so text is always centered.
                base.TextAlign = ContentAlignment.MiddleCenter;
            }
        }

        private void DispInitialize()
        {
            this.ForeColor = Color.White;
            this.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Bold);
            this.BackColor = Color.CornflowerBlue;
            this.Height = 23;

            AutoSize = false;                                       // 自動サイズ変更はしない
            TextAlign = ContentAlignment.MiddleCenter;              // 表示位置：中央
            BorderStyle = BorderStyle.Fixed3D;                      // 枠線は3D
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.Transparent;
            this.Name = "usrFieldLabel";
            this.ResumeLayout(false);
        }
    }
}

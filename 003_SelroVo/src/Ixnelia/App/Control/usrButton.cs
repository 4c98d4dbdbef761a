/*
 * A WinForms button with a stretched background image and a hand cursor whose size is fixed by its
 * ButtonMode. MENU and SMALL force fixed sizes with the text cleared, while FOOT and DEFAULT
 * autosize the width and force the height. The SizeChanged handler puts the mode's size back after
 * any resize, so in the autosizing modes layout and AutoSize can change only the width. The
 * constructor leaves the button in DEFAULT mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SelroVo.Ixnelia.App.Common;


namespace SelroVo.Ixnelia.App.Control
{
    internal class usrButton : Button
    {
        /// <summary>
        /// デザイナーで必要になる変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">dispose されるべきならば true、その他の場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナサポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // usrButton
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::SelroVo.Ixnelia.App.Properties.Resources.IMG0000;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Size = new System.Drawing.Size(77, 31);
            this.TabStop = false;
            this.UseVisualStyleBackColor = false;
            this.SizeChanged += new System.EventHandler(this.usrButton_SizeChanged);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Each mode sets size, image alignment and text placement in the ButtonMode setter, and
        /// its size is enforced again on every SizeChanged.
        /// </summary>
        public enum buttonmode
        {
            /// <summary>
            /// ボタンサイズ自動拡張
            /// </summary>
            DEFAULT,
            /// <summary>
            /// 大きいボタン
            /// </summary>
            MENU,
            /// <summary>
            /// 小さいボタン
            /// </summary>
            SMALL,
            /// <summary>
            /// フッターのボタン
            /// </summary>
            FOOT
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public usrButton()
        {
            InitializeComponent();

            //表示の初期化
            DispInitialize();
        }

        /// <summary>
        /// Only passes the call through to the base class.
        /// </summary>
        protected override Size SizeFromClientSize(Size clientSize)
        {
            return base.SizeFromClientSize(clientSize);
        }

        buttonmode btnMode;
        /// <summary>
        /// ボタンの表示モードを取得、設定する<para />
        /// enum buttonmodeを参照してください
        /// </summary>
        public buttonmode ButtonMode
        {
            // 20170706 スライドメニューの表示切り替え処理変更のために、SmallとFootを追加
            get
            {
                return this.btnMode;
            }
            set
            {
                this.btnMode = value;

                // MENU and SMALL clear Text and turn AutoSize off, so the button shows only its
                // image at a fixed size. FOOT and DEFAULT keep Text with AutoSize on, so the width
                // follows the text.
                switch (value)
                {
                    case buttonmode.MENU:
                        this.AutoSize = false;
                        this.Size = new Size(77, 53);
                        this.ImageAlign = ContentAlignment.MiddleCenter;
                        this.TextImageRelation = TextImageRelation.Overlay;
                        this.Text = "";
                        break;
                    case buttonmode.SMALL:
                        this.AutoSize = false;
                        this.Size = new Size(24, 24);
                        this.ImageAlign = ContentAlignment.MiddleCenter;
                        this.TextImageRelation = TextImageRelation.Overlay;
                        this.Text = "";
                        break;
                    case buttonmode.FOOT:
                        this.AutoSize = true;
                        this.Height = 31;
                        this.ImageAlign = ContentAlignment.MiddleCenter;
                        this.TextImageRelation = TextImageRelation.ImageBeforeText;
                        break;
                    case buttonmode.DEFAULT:
                        this.AutoSize = true;
                        this.Height = 26;
                        this.ImageAlign = ContentAlignment.MiddleCenter;
                        this.TextImageRelation = TextImageRelation.ImageBeforeText;
                        break;
                }
            }
        }

        private void usrButton_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // The size right after the change is kept so the autosizing modes can hold that
                // width while their height is reset.
                Size existsSize = this.Size;
                this.SizeFromClientSize(existsSize);
                //表示モードに合わせてサイズを戻す
                switch (this.btnMode)
                {
                    // Setting a size here raises SizeChanged again, but the second pass sets the
                    // same size, so the handler settles after it.
                    case buttonmode.MENU:
                        this.Size = new Size(77, 53);
                        break;
                    case buttonmode.SMALL:
                        this.Size = new Size(24, 24);
                        break;
                    case buttonmode.FOOT:
                        this.Height = 31;
                        this.Width = existsSize.Width;
                        break;
                    case buttonmode.DEFAULT:
                        this.Height = 26;
                        this.Width = existsSize.Width;
                        break;
                }

            }
            catch (Exception ex)
            {
                // Any error is logged and shown in a message box instead of escaping the event.
                Log.SystemError(ex);
                GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
            }
        }

        #region メソッド

        private void DispInitialize()
        {
            this.Cursor = Cursors.Hand;
            this.BackgroundImageLayout = ImageLayout.Stretch;

            // Setting the mode through the property applies the DEFAULT layout. This replaces the
            // 77 by 31 size from InitializeComponent with height 26 and an autosized width.
            ButtonMode = buttonmode.DEFAULT;
        }

        #endregion
    }
}

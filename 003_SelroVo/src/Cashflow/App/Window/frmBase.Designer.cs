namespace SelroVo.Cashflow.App.Window
{
    partial class frmBase
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblFrmExplanation = new System.Windows.Forms.Label();
            this.pnlBaseBack = new System.Windows.Forms.Panel();
            this.pnlBase = new System.Windows.Forms.Panel();
            this.tipBase = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pnlBaseBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(12, 12);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(32, 32);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            // 
            // lblFrmExplanation
            // 
            this.lblFrmExplanation.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblFrmExplanation.Location = new System.Drawing.Point(52, 12);
            this.lblFrmExplanation.Name = "lblFrmExplanation";
            this.lblFrmExplanation.Size = new System.Drawing.Size(272, 32);
            this.lblFrmExplanation.TabIndex = 1;
            this.lblFrmExplanation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBaseBack
            // 
            this.pnlBaseBack.Controls.Add(this.pnlBase);
            this.pnlBaseBack.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBaseBack.Location = new System.Drawing.Point(0, 56);
            this.pnlBaseBack.Name = "pnlBaseBack";
            this.pnlBaseBack.Size = new System.Drawing.Size(792, 510);
            this.pnlBaseBack.TabIndex = 2;
            // 
            // pnlBase
            // 
            this.pnlBase.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBase.Location = new System.Drawing.Point(0, 0);
            this.pnlBase.Name = "pnlBase";
            this.pnlBase.Size = new System.Drawing.Size(792, 500);
            this.pnlBase.TabIndex = 0;
            // 
            // frmBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.pnlBaseBack);
            this.Controls.Add(this.lblFrmExplanation);
            this.Controls.Add(this.picIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pnlBaseBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picIcon;
        /// <summary>画面の説明</summary>
        protected System.Windows.Forms.Label lblFrmExplanation;
        /// <summary>背景パネル</summary>
        protected System.Windows.Forms.Panel pnlBaseBack;
        /// <summary>画面部品を置くパネル</summary>
        protected System.Windows.Forms.Panel pnlBase;
        /// <summary>ツールチップ</summary>
        protected System.Windows.Forms.ToolTip tipBase;
    }
}

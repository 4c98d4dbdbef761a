namespace SelroVo.Ixnelia.App.Control
{
    partial class frmBaseChild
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
            this.pnlBaseBack = new System.Windows.Forms.Panel();
            this.pnlBase = new System.Windows.Forms.Panel();
            this.tipBase = new System.Windows.Forms.ToolTip(this.components);
            this.pnlBaseBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBaseBack
            // 
            this.pnlBaseBack.Controls.Add(this.pnlBase);
            this.pnlBaseBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBaseBack.Location = new System.Drawing.Point(3, 3);
            this.pnlBaseBack.Name = "pnlBaseBack";
            this.pnlBaseBack.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.pnlBaseBack.Size = new System.Drawing.Size(373, 252);
            this.pnlBaseBack.TabIndex = 0;
            // 
            // pnlBase
            // 
            this.pnlBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBase.Location = new System.Drawing.Point(0, 0);
            this.pnlBase.Name = "pnlBase";
            this.pnlBase.Size = new System.Drawing.Size(373, 242);
            this.pnlBase.TabIndex = 0;
            // 
            // frmBaseChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 258);
            this.Controls.Add(this.pnlBaseBack);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBaseChild";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.pnlBaseBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>背景パネル</summary>
        protected System.Windows.Forms.Panel pnlBaseBack;
        /// <summary>画面部品を置くパネル</summary>
        protected System.Windows.Forms.Panel pnlBase;
        /// <summary>ツールチップ</summary>
        protected System.Windows.Forms.ToolTip tipBase;
    }
}

namespace SelroVo.Cashflow.App.Window
{
    partial class SupportForm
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
            this.usrFieldLabel1 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.lblAddress = new System.Windows.Forms.Label();
            this.usrFieldLabel2 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.lblTel = new System.Windows.Forms.Label();
            this.usrFieldLabel3 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.lblMail = new System.Windows.Forms.Label();
            this.usrFieldLabel4 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.lblUrl = new System.Windows.Forms.Label();
            this.btnClose = new SelroVo.Ixnelia.App.Control.usrButton();
            this.pnlBaseBack.SuspendLayout();
            this.pnlBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBaseBack
            // 
            this.pnlBaseBack.Size = new System.Drawing.Size(373, 200);
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.usrFieldLabel1);
            this.pnlBase.Controls.Add(this.lblAddress);
            this.pnlBase.Controls.Add(this.usrFieldLabel2);
            this.pnlBase.Controls.Add(this.lblTel);
            this.pnlBase.Controls.Add(this.usrFieldLabel3);
            this.pnlBase.Controls.Add(this.lblMail);
            this.pnlBase.Controls.Add(this.usrFieldLabel4);
            this.pnlBase.Controls.Add(this.lblUrl);
            this.pnlBase.Controls.Add(this.btnClose);
            this.pnlBase.Size = new System.Drawing.Size(373, 190);
            // 
            // usrFieldLabel1
            // 
            this.usrFieldLabel1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel1.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel1.Location = new System.Drawing.Point(12, 12);
            this.usrFieldLabel1.Name = "usrFieldLabel1";
            this.usrFieldLabel1.Size = new System.Drawing.Size(96, 23);
            this.usrFieldLabel1.TabIndex = 1;
            this.usrFieldLabel1.Text = "住所";
            this.usrFieldLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(114, 17);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(246, 48);
            this.lblAddress.TabIndex = 2;
            // 
            // usrFieldLabel2
            // 
            this.usrFieldLabel2.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel2.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel2.Location = new System.Drawing.Point(12, 66);
            this.usrFieldLabel2.Name = "usrFieldLabel2";
            this.usrFieldLabel2.Size = new System.Drawing.Size(96, 23);
            this.usrFieldLabel2.TabIndex = 3;
            this.usrFieldLabel2.Text = "ＴＥＬ";
            this.usrFieldLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTel
            // 
            this.lblTel.Location = new System.Drawing.Point(114, 71);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(246, 23);
            this.lblTel.TabIndex = 4;
            // 
            // usrFieldLabel3
            // 
            this.usrFieldLabel3.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel3.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel3.Location = new System.Drawing.Point(12, 95);
            this.usrFieldLabel3.Name = "usrFieldLabel3";
            this.usrFieldLabel3.Size = new System.Drawing.Size(96, 23);
            this.usrFieldLabel3.TabIndex = 5;
            this.usrFieldLabel3.Text = "メール";
            this.usrFieldLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMail
            // 
            this.lblMail.Location = new System.Drawing.Point(114, 100);
            this.lblMail.Name = "lblMail";
            this.lblMail.Size = new System.Drawing.Size(246, 23);
            this.lblMail.TabIndex = 6;
            // 
            // usrFieldLabel4
            // 
            this.usrFieldLabel4.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel4.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel4.Location = new System.Drawing.Point(12, 124);
            this.usrFieldLabel4.Name = "usrFieldLabel4";
            this.usrFieldLabel4.Size = new System.Drawing.Size(96, 23);
            this.usrFieldLabel4.TabIndex = 7;
            this.usrFieldLabel4.Text = "ホームページ";
            this.usrFieldLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUrl
            // 
            this.lblUrl.Location = new System.Drawing.Point(114, 129);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(246, 23);
            this.lblUrl.TabIndex = 8;
            // 
            // btnClose
            // 
            this.btnClose.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_001;
            this.btnClose.Location = new System.Drawing.Point(283, 160);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // SupportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(379, 206);
            this.Name = "SupportForm";
            this.Text = "サポート室のご案内";
            this.Load += new System.EventHandler(this.SupportForm_Load);
            this.pnlBaseBack.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel1;
        private System.Windows.Forms.Label lblAddress;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel2;
        private System.Windows.Forms.Label lblTel;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel3;
        private System.Windows.Forms.Label lblMail;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel4;
        private System.Windows.Forms.Label lblUrl;
        private SelroVo.Ixnelia.App.Control.usrButton btnClose;
    }
}

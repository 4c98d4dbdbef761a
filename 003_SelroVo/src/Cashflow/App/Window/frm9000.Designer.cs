namespace SelroVo.Cashflow.App.Window
{
    partial class frm9000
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
            this.picTitle = new System.Windows.Forms.PictureBox();
            this.lblAppName = new System.Windows.Forms.Label();
            this.lblPinCode = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.txtPinCode = new SelroVo.Ixnelia.App.Control.usrDecText();
            this.btnStart = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnEnd = new SelroVo.Ixnelia.App.Control.usrButton();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // picTitle
            // 
            this.picTitle.Image = SelroVo.Ixnelia.App.Properties.Resources.title;
            this.picTitle.Location = new System.Drawing.Point(60, 12);
            this.picTitle.Name = "picTitle";
            this.picTitle.Size = new System.Drawing.Size(240, 40);
            this.picTitle.TabIndex = 0;
            this.picTitle.TabStop = false;
            // 
            // lblAppName
            // 
            this.lblAppName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.lblAppName.Location = new System.Drawing.Point(12, 58);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new System.Drawing.Size(336, 24);
            this.lblAppName.TabIndex = 1;
            this.lblAppName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPinCode
            // 
            this.lblPinCode.BackColor = System.Drawing.Color.CornflowerBlue;
            this.lblPinCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPinCode.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblPinCode.ForeColor = System.Drawing.Color.White;
            this.lblPinCode.Location = new System.Drawing.Point(80, 100);
            this.lblPinCode.Name = "lblPinCode";
            this.lblPinCode.Size = new System.Drawing.Size(120, 23);
            this.lblPinCode.TabIndex = 2;
            this.lblPinCode.Text = "暗証番号";
            this.lblPinCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPinCode
            // 
            this.txtPinCode.AutoKanma = false;
            this.txtPinCode.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPinCode.Location = new System.Drawing.Point(204, 100);
            this.txtPinCode.MaxLength = 4;
            this.txtPinCode.Name = "txtPinCode";
            this.txtPinCode.PasswordChar = '*';
            this.txtPinCode.Size = new System.Drawing.Size(56, 22);
            this.txtPinCode.TabIndex = 0;
            this.txtPinCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // btnStart
            // 
            this.btnStart.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_009;
            this.btnStart.Location = new System.Drawing.Point(80, 150);
            this.btnStart.Name = "btnStart";
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "スタート";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_001;
            this.btnEnd.Location = new System.Drawing.Point(200, 150);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.TabIndex = 2;
            this.btnEnd.Text = "終了";
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // frm9000
            // 
            this.AcceptButton = this.btnStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnEnd;
            this.ClientSize = new System.Drawing.Size(360, 196);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.txtPinCode);
            this.Controls.Add(this.lblPinCode);
            this.Controls.Add(this.lblAppName);
            this.Controls.Add(this.picTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm9000";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frm9000_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picTitle;
        private System.Windows.Forms.Label lblAppName;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel lblPinCode;
        private SelroVo.Ixnelia.App.Control.usrDecText txtPinCode;
        private SelroVo.Ixnelia.App.Control.usrButton btnStart;
        private SelroVo.Ixnelia.App.Control.usrButton btnEnd;
    }
}

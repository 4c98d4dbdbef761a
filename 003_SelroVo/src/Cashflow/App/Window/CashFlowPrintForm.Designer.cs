namespace SelroVo.Cashflow.App.Window {
    partial class CashFlowPrintForm {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SelroVo.Ixnelia.App.Control.usrButton btnClose;
        private SelroVo.Ixnelia.App.Control.usrButton btnOutput;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel1;
        private System.Windows.Forms.Label label1;
        private SelroVo.Ixnelia.App.Control.usrDateText txtEdate;
        private SelroVo.Ixnelia.App.Control.usrDateText txtSdate;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashFlowPrintForm));
            this.usrFieldLabel1 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.btnClose = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnOutput = new SelroVo.Ixnelia.App.Control.usrButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSdate = new SelroVo.Ixnelia.App.Control.usrDateText();
            this.txtEdate = new SelroVo.Ixnelia.App.Control.usrDateText();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.pnlBaseBack.SuspendLayout();
            this.pnlBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBaseBack
            // 
            this.pnlBaseBack.Size = new System.Drawing.Size(396, 126);
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.txtEdate);
            this.pnlBase.Controls.Add(this.txtSdate);
            this.pnlBase.Controls.Add(this.label1);
            this.pnlBase.Controls.Add(this.btnClose);
            this.pnlBase.Controls.Add(this.btnOutput);
            this.pnlBase.Controls.Add(this.usrFieldLabel1);
            this.pnlBase.Size = new System.Drawing.Size(396, 116);
            // 
            // lblFrmExplanation
            // 
            this.lblFrmExplanation.Size = new System.Drawing.Size(272, 32);
            this.lblFrmExplanation.Text = "説明１行目----+----2----+----3----+\r\n説明２行目";
            // 
            // usrFieldLabel1
            // 
            this.usrFieldLabel1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel1.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel1.Location = new System.Drawing.Point(28, 19);
            this.usrFieldLabel1.Name = "usrFieldLabel1";
            this.usrFieldLabel1.Size = new System.Drawing.Size(117, 23);
            this.usrFieldLabel1.TabIndex = 11;
            this.usrFieldLabel1.Text = "印刷する年月";
            this.usrFieldLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.AutoSize = true;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.FOOT;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(202, 78);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(106, 31);
            this.btnClose.TabIndex = 4;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "メニューに戻る";
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOutput
            // 
            this.btnOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutput.AutoSize = true;
            this.btnOutput.BackColor = System.Drawing.Color.Transparent;
            this.btnOutput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOutput.BackgroundImage")));
            this.btnOutput.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOutput.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.FOOT;
            this.btnOutput.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOutput.Image = ((System.Drawing.Image)(resources.GetObject("btnOutput.Image")));
            this.btnOutput.Location = new System.Drawing.Point(66, 78);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(87, 31);
            this.btnOutput.TabIndex = 3;
            this.btnOutput.TabStop = false;
            this.btnOutput.Text = "印刷する";
            this.btnOutput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnOutput, "印刷すプレビューを表示します");
            this.btnOutput.UseVisualStyleBackColor = true;
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(247, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 15);
            this.label1.TabIndex = 16;
            this.label1.Text = "～";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSdate
            // 
            this.txtSdate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSdate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSdate.Location = new System.Drawing.Point(147, 19);
            this.txtSdate.Mask = SelroVo.Ixnelia.App.Control.usrDateText.MaskType.NenGetsu;
            this.txtSdate.Name = "txtSdate";
            this.txtSdate.Size = new System.Drawing.Size(100, 22);
            this.txtSdate.TabIndex = 1;
            this.txtSdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtEdate
            // 
            this.txtEdate.CausesValidation = false;
            this.txtEdate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtEdate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEdate.Location = new System.Drawing.Point(269, 19);
            this.txtEdate.Mask = SelroVo.Ixnelia.App.Control.usrDateText.MaskType.NenGetsu;
            this.txtEdate.Name = "txtEdate";
            this.txtEdate.Size = new System.Drawing.Size(100, 22);
            this.txtEdate.TabIndex = 2;
            this.txtEdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // CashFlowPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(396, 182);
            this.Name = "frm0060";
            this.picIconImage = ((System.Drawing.Image)(resources.GetObject("$this.picIconImage")));
            this.Text = "かんたん資金繰り表";
            this.Load += new System.EventHandler(this.frm0060_Load);
            this.pnlBaseBack.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            #endregion
        }
    }
}

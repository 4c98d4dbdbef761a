namespace SelroVo.Cashflow.App.Window
{
    partial class TorisakiEditForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TorisakiEditForm));
            this.usrFieldLabel1 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.btnSave = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnClose = new SelroVo.Ixnelia.App.Control.usrButton();
            this.lblKbn = new SelroVo.Ixnelia.App.Control.usrModeLabel();
            this.txtTori = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.pnlBaseBack.SuspendLayout();
            this.pnlBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBaseBack
            // 
            this.pnlBaseBack.Size = new System.Drawing.Size(325, 134);
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.txtTori);
            this.pnlBase.Controls.Add(this.lblKbn);
            this.pnlBase.Controls.Add(this.usrFieldLabel1);
            this.pnlBase.Controls.Add(this.btnSave);
            this.pnlBase.Controls.Add(this.btnClose);
            this.pnlBase.Size = new System.Drawing.Size(325, 124);
            // 
            // usrFieldLabel1
            // 
            this.usrFieldLabel1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel1.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel1.Location = new System.Drawing.Point(19, 46);
            this.usrFieldLabel1.Name = "usrFieldLabel1";
            this.usrFieldLabel1.Size = new System.Drawing.Size(77, 23);
            this.usrFieldLabel1.TabIndex = 13;
            this.usrFieldLabel1.Text = "取引先";
            this.usrFieldLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.AutoSize = true;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_002;
            this.btnSave.Location = new System.Drawing.Point(42, 86);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(77, 26);
            this.btnSave.TabIndex = 2;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "保存する";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.AutoSize = true;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_001;
            this.btnClose.Location = new System.Drawing.Point(205, 86);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(77, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "閉じる";
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblKbn
            // 
            this.lblKbn.BackColor = System.Drawing.Color.LawnGreen;
            this.lblKbn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKbn.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.lblKbn.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.lblKbn.LabelDispMode = SelroVo.Ixnelia.App.Control.usrModeLabel.dispmode.INSERT;
            this.lblKbn.Location = new System.Drawing.Point(6, 6);
            this.lblKbn.Name = "lblKbn";
            this.lblKbn.Size = new System.Drawing.Size(60, 23);
            this.lblKbn.TabIndex = 15;
            this.lblKbn.Text = "新 規";
            this.lblKbn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTori
            // 
            this.txtTori.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTori.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtTori.Location = new System.Drawing.Point(98, 46);
            this.txtTori.Name = "txtTori";
            this.txtTori.Size = new System.Drawing.Size(208, 22);
            this.txtTori.TabIndex = 1;
            // 
            // TorisakiEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(331, 140);
            this.Name = "TorisakiEditForm";
            this.Text = "取引先登録";
            this.Load += new System.EventHandler(this.TorisakiEditForm_Load);
            this.pnlBaseBack.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel1;
        private SelroVo.Ixnelia.App.Control.usrButton btnSave;
        private SelroVo.Ixnelia.App.Control.usrButton btnClose;
        private SelroVo.Ixnelia.App.Control.usrModeLabel lblKbn;
        private SelroVo.Ixnelia.App.Control.usrTextBox txtTori;
    }
}

namespace SelroVo.Cashflow.App.Window {
    partial class AccountInfoForm {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountInfoForm));
            this.lblMsg = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblMeigi = new System.Windows.Forms.Label();
            this.lblYukoFromTo = new System.Windows.Forms.Label();
            this.lblKozaNo = new System.Windows.Forms.Label();
            this.lblDispName = new System.Windows.Forms.Label();
            this.lblSitenName = new System.Windows.Forms.Label();
            this.lblGinkoName = new System.Windows.Forms.Label();
            this.usrFieldLabel7 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.usrFieldLabel6 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.usrFieldLabel4 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.usrFieldLabel2 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.usrFieldLabel1 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.btnEnd = new SelroVo.Ixnelia.App.Control.usrButton();
            this.pnlBaseBack.SuspendLayout();
            this.pnlBase.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBaseBack
            // 
            this.pnlBaseBack.Size = new System.Drawing.Size(432, 311);
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.btnEnd);
            this.pnlBase.Controls.Add(this.groupBox1);
            this.pnlBase.Controls.Add(this.lblMsg);
            this.pnlBase.Size = new System.Drawing.Size(432, 301);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(9, 11);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(362, 15);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Text = "※使用を終了（解約）した口座なので、変更はできません";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblMeigi);
            this.groupBox1.Controls.Add(this.lblYukoFromTo);
            this.groupBox1.Controls.Add(this.lblKozaNo);
            this.groupBox1.Controls.Add(this.lblDispName);
            this.groupBox1.Controls.Add(this.lblSitenName);
            this.groupBox1.Controls.Add(this.lblGinkoName);
            this.groupBox1.Controls.Add(this.usrFieldLabel7);
            this.groupBox1.Controls.Add(this.usrFieldLabel6);
            this.groupBox1.Controls.Add(this.usrFieldLabel4);
            this.groupBox1.Controls.Add(this.usrFieldLabel2);
            this.groupBox1.Controls.Add(this.usrFieldLabel1);
            this.groupBox1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(12, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(406, 211);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // lblMeigi
            // 
            this.lblMeigi.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMeigi.Location = new System.Drawing.Point(247, 136);
            this.lblMeigi.Name = "lblMeigi";
            this.lblMeigi.Size = new System.Drawing.Size(150, 22);
            this.lblMeigi.TabIndex = 45;
            this.lblMeigi.Text = "山田 太郎";
            this.lblMeigi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblYukoFromTo
            // 
            this.lblYukoFromTo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblYukoFromTo.Location = new System.Drawing.Point(91, 175);
            this.lblYukoFromTo.Name = "lblYukoFromTo";
            this.lblYukoFromTo.Size = new System.Drawing.Size(294, 22);
            this.lblYukoFromTo.TabIndex = 44;
            this.lblYukoFromTo.Text = "yyyy年MM月～yyyy年MM月";
            this.lblYukoFromTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKozaNo
            // 
            this.lblKozaNo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblKozaNo.Location = new System.Drawing.Point(91, 136);
            this.lblKozaNo.Name = "lblKozaNo";
            this.lblKozaNo.Size = new System.Drawing.Size(150, 22);
            this.lblKozaNo.TabIndex = 43;
            this.lblKozaNo.Text = "(普)12345678901234";
            this.lblKozaNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDispName
            // 
            this.lblDispName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDispName.Location = new System.Drawing.Point(91, 97);
            this.lblDispName.Name = "lblDispName";
            this.lblDispName.Size = new System.Drawing.Size(227, 22);
            this.lblDispName.TabIndex = 42;
            this.lblDispName.Text = "あいうえおかきくけこさしすせそた";
            this.lblDispName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSitenName
            // 
            this.lblSitenName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSitenName.Location = new System.Drawing.Point(91, 58);
            this.lblSitenName.Name = "lblSitenName";
            this.lblSitenName.Size = new System.Drawing.Size(306, 22);
            this.lblSitenName.TabIndex = 41;
            this.lblSitenName.Text = "あいうえおかきくけこさしすせそたちつてとなに";
            this.lblSitenName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGinkoName
            // 
            this.lblGinkoName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGinkoName.Location = new System.Drawing.Point(91, 19);
            this.lblGinkoName.Name = "lblGinkoName";
            this.lblGinkoName.Size = new System.Drawing.Size(306, 22);
            this.lblGinkoName.TabIndex = 40;
            this.lblGinkoName.Text = "あいうえおかきくけこさしすせそたちつてとなに";
            this.lblGinkoName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // usrFieldLabel7
            // 
            this.usrFieldLabel7.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel7.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel7.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel7.Location = new System.Drawing.Point(9, 175);
            this.usrFieldLabel7.Name = "usrFieldLabel7";
            this.usrFieldLabel7.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel7.TabIndex = 38;
            this.usrFieldLabel7.Text = "使用期間";
            this.usrFieldLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrFieldLabel6
            // 
            this.usrFieldLabel6.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel6.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel6.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel6.Location = new System.Drawing.Point(9, 97);
            this.usrFieldLabel6.Name = "usrFieldLabel6";
            this.usrFieldLabel6.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel6.TabIndex = 35;
            this.usrFieldLabel6.Text = "表示名";
            this.usrFieldLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrFieldLabel4
            // 
            this.usrFieldLabel4.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel4.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel4.Location = new System.Drawing.Point(9, 58);
            this.usrFieldLabel4.Name = "usrFieldLabel4";
            this.usrFieldLabel4.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel4.TabIndex = 32;
            this.usrFieldLabel4.Text = "支店名";
            this.usrFieldLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrFieldLabel2
            // 
            this.usrFieldLabel2.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel2.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel2.Location = new System.Drawing.Point(9, 136);
            this.usrFieldLabel2.Name = "usrFieldLabel2";
            this.usrFieldLabel2.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel2.TabIndex = 30;
            this.usrFieldLabel2.Text = "口座番号";
            this.usrFieldLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrFieldLabel1
            // 
            this.usrFieldLabel1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel1.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel1.Location = new System.Drawing.Point(9, 19);
            this.usrFieldLabel1.Name = "usrFieldLabel1";
            this.usrFieldLabel1.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel1.TabIndex = 16;
            this.usrFieldLabel1.Text = "銀行名";
            this.usrFieldLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnEnd
            // 
            this.btnEnd.AutoSize = true;
            this.btnEnd.BackColor = System.Drawing.Color.Transparent;
            this.btnEnd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEnd.BackgroundImage")));
            this.btnEnd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEnd.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnEnd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnd.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEnd.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_001;
            this.btnEnd.Location = new System.Drawing.Point(342, 263);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(76, 26);
            this.btnEnd.TabIndex = 0;
            this.btnEnd.TabStop = false;
            this.btnEnd.Text = "閉じる";
            this.btnEnd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // AccountInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(438, 317);
            this.Name = "AccountInfoForm";
            this.Text = "口座情報";
            this.Load += new System.EventHandler(this.AccountInfoForm_Load);
            this.pnlBaseBack.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.GroupBox groupBox1;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel7;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel6;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel4;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel2;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel1;
        private SelroVo.Ixnelia.App.Control.usrButton btnEnd;
        private System.Windows.Forms.Label lblGinkoName;
        private System.Windows.Forms.Label lblDispName;
        private System.Windows.Forms.Label lblSitenName;
        private System.Windows.Forms.Label lblYukoFromTo;
        private System.Windows.Forms.Label lblKozaNo;
        private System.Windows.Forms.Label lblMeigi;
    }
}

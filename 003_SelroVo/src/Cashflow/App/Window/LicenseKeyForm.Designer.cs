using System;
using System.Drawing;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Control;
using SelroVo.Ixnelia.App.Common;

namespace SelroVo.Cashflow.App.Window
{
    #region 9002画面
    partial class LicenseKeyForm : frmBaseChild
    {
        /// <summary>
        /// コンポーネント デザイナーの変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseKeyForm));
            this.usrInfoLabel1 = new SelroVo.Ixnelia.App.Control.usrInfoLabel();
            this.txtKey01 = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.txtKey04 = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.txtKey02 = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.txtKey03 = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.lblSetumei = new System.Windows.Forms.Label();
            this.btnSupport = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnSave = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnClose = new SelroVo.Ixnelia.App.Control.usrButton();
            this.pnlBaseBack.SuspendLayout();
            this.pnlBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBaseBack
            // 
            this.pnlBaseBack.Size = new System.Drawing.Size(373, 252);
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.btnClose);
            this.pnlBase.Controls.Add(this.btnSave);
            this.pnlBase.Controls.Add(this.btnSupport);
            this.pnlBase.Controls.Add(this.lblSetumei);
            this.pnlBase.Controls.Add(this.txtKey03);
            this.pnlBase.Controls.Add(this.txtKey02);
            this.pnlBase.Controls.Add(this.txtKey04);
            this.pnlBase.Controls.Add(this.txtKey01);
            this.pnlBase.Controls.Add(this.usrInfoLabel1);
            this.pnlBase.Size = new System.Drawing.Size(373, 242);
            // 
            // usrInfoLabel1
            // 
            this.usrInfoLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.usrInfoLabel1.Location = new System.Drawing.Point(4, 0);
            this.usrInfoLabel1.MinimumSize = new System.Drawing.Size(16, 16);
            this.usrInfoLabel1.Name = "usrInfoLabel1";
            this.usrInfoLabel1.Size = new System.Drawing.Size(261, 22);
            this.usrInfoLabel1.TabIndex = 6;
            this.usrInfoLabel1.useText = "ライセンスキーを入力してください";
            // 
            // txtKey01
            // 
            this.txtKey01.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtKey01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtKey01.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKey01.Location = new System.Drawing.Point(23, 41);
            this.txtKey01.MaxLength = 4;
            this.txtKey01.Name = "txtKey01";
            this.txtKey01.Size = new System.Drawing.Size(76, 26);
            this.txtKey01.TabIndex = 0;
            this.txtKey01.Text = "ZZZZ";
            // 
            // txtKey04
            // 
            this.txtKey04.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtKey04.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtKey04.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKey04.Location = new System.Drawing.Point(266, 41);
            this.txtKey04.MaxLength = 4;
            this.txtKey04.Name = "txtKey04";
            this.txtKey04.Size = new System.Drawing.Size(76, 26);
            this.txtKey04.TabIndex = 3;
            this.txtKey04.Text = "ZZZZ";
            // 
            // txtKey02
            // 
            this.txtKey02.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtKey02.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtKey02.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKey02.Location = new System.Drawing.Point(104, 41);
            this.txtKey02.MaxLength = 4;
            this.txtKey02.Name = "txtKey02";
            this.txtKey02.Size = new System.Drawing.Size(76, 26);
            this.txtKey02.TabIndex = 1;
            this.txtKey02.Text = "ZZZZ";
            // 
            // txtKey03
            // 
            this.txtKey03.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtKey03.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtKey03.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKey03.Location = new System.Drawing.Point(185, 41);
            this.txtKey03.MaxLength = 4;
            this.txtKey03.Name = "txtKey03";
            this.txtKey03.Size = new System.Drawing.Size(76, 26);
            this.txtKey03.TabIndex = 2;
            this.txtKey03.Text = "ZZZZ";
            // 
            // lblSetumei
            // 
            this.lblSetumei.AutoSize = true;
            this.lblSetumei.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSetumei.Location = new System.Drawing.Point(20, 116);
            this.lblSetumei.Name = "lblSetumei";
            this.lblSetumei.Size = new System.Drawing.Size(281, 65);
            this.lblSetumei.TabIndex = 9;
            this.lblSetumei.Text = "ライセンスキーを登録後、%1は通常版となります。\r\n\r\n\r\n通常版のご購入（ラ" +
                "イセンスキー）につきましては、\r\n　サポート室までご連絡ください。";
            // 
            // btnSupport
            // 
            this.btnSupport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSupport.AutoSize = true;
            this.btnSupport.BackColor = System.Drawing.Color.Transparent;
            this.btnSupport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSupport.BackgroundImage")));
            this.btnSupport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSupport.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnSupport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSupport.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_109;
            this.btnSupport.Location = new System.Drawing.Point(23, 200);
            this.btnSupport.Name = "btnSupport";
            this.btnSupport.Size = new System.Drawing.Size(133, 26);
            this.btnSupport.TabIndex = 5;
            this.btnSupport.TabStop = false;
            this.btnSupport.Text = "サポート室のご案内";
            this.btnSupport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSupport.UseVisualStyleBackColor = true;
            this.btnSupport.Click += new System.EventHandler(this.btnSupport_Click);
            // 
            // btnSave
            // 
            this.btnSave.AutoSize = true;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_002;
            this.btnSave.Location = new System.Drawing.Point(242, 83);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 26);
            this.btnSave.TabIndex = 4;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "保存する";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.AutoSize = true;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_001;
            this.btnClose.Location = new System.Drawing.Point(266, 200);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(77, 26);
            this.btnClose.TabIndex = 7;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "閉じる";
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // LicenseKeyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(379, 258);
            this.Name = "frm9002";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ライセンスキー登録";
            this.Load += new System.EventHandler(this.LicenseKeyForm_Load);
            this.pnlBaseBack.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private usrButton btnSupport;
        private usrButton btnSave;
        private usrButton btnClose;
        private usrTextBox txtKey03;
        private usrTextBox txtKey02;
        private usrTextBox txtKey04;
        private usrTextBox txtKey01;
        private Label lblSetumei;
        private usrInfoLabel usrInfoLabel1;
    }
    #endregion
}

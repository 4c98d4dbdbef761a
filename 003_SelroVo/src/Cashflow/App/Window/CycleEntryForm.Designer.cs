namespace SelroVo.Cashflow.App.Window
{
    partial class CycleEntryForm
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CycleEntryForm));
            this.btnEntry = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnDelete = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnEnd = new SelroVo.Ixnelia.App.Control.usrButton();
            this.usrInfoLabel1 = new SelroVo.Ixnelia.App.Control.usrInfoLabel();
            this.grpExplanation = new System.Windows.Forms.GroupBox();
            this.btnClear = new SelroVo.Ixnelia.App.Control.usrButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lnkDetail = new System.Windows.Forms.LinkLabel();
            this.lnkHead = new System.Windows.Forms.LinkLabel();
            this.lblMode = new SelroVo.Ixnelia.App.Control.usrModeLabel();
            this.btnSelect = new SelroVo.Ixnelia.App.Control.usrButton();
            this.pnlBaseBack.SuspendLayout();
            this.pnlBase.SuspendLayout();
            this.grpExplanation.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBaseBack
            // 
            this.pnlBaseBack.Size = new System.Drawing.Size(686, 431);
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.btnSelect);
            this.pnlBase.Controls.Add(this.grpExplanation);
            this.pnlBase.Controls.Add(this.usrInfoLabel1);
            this.pnlBase.Controls.Add(this.btnEnd);
            this.pnlBase.Controls.Add(this.btnDelete);
            this.pnlBase.Controls.Add(this.btnEntry);
            this.pnlBase.Size = new System.Drawing.Size(686, 421);
            // 
            // lblFrmExplanation
            // 
            this.lblFrmExplanation.Text = "くりかえし使う明細を登録します";
            // 
            // btnEntry
            // 
            this.btnEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEntry.AutoSize = true;
            this.btnEntry.BackColor = System.Drawing.Color.Transparent;
            this.btnEntry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEntry.BackgroundImage")));
            this.btnEntry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEntry.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.FOOT;
            this.btnEntry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEntry.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_002;
            this.btnEntry.Location = new System.Drawing.Point(47, 382);
            this.btnEntry.Name = "btnEntry";
            this.btnEntry.Size = new System.Drawing.Size(77, 31);
            this.btnEntry.TabIndex = 1;
            this.btnEntry.TabStop = false;
            this.btnEntry.Text = "保存する";
            this.btnEntry.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnEntry, "表示されている内容を保存します");
            this.btnEntry.UseVisualStyleBackColor = true;
            this.btnEntry.Click += new System.EventHandler(this.btnEntry_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.AutoSize = true;
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.FOOT;
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_007;
            this.btnDelete.Location = new System.Drawing.Point(170, 382);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(77, 31);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "消 す";
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnDelete, "表示されている内容を消します");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnd.AutoSize = true;
            this.btnEnd.BackColor = System.Drawing.Color.Transparent;
            this.btnEnd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEnd.BackgroundImage")));
            this.btnEnd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEnd.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.FOOT;
            this.btnEnd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnd.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_001;
            this.btnEnd.Location = new System.Drawing.Point(546, 382);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(106, 31);
            this.btnEnd.TabIndex = 3;
            this.btnEnd.TabStop = false;
            this.btnEnd.Text = "メニューに戻る";
            this.btnEnd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // usrInfoLabel1
            // 
            this.usrInfoLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.usrInfoLabel1.Location = new System.Drawing.Point(12, 17);
            this.usrInfoLabel1.MinimumSize = new System.Drawing.Size(16, 16);
            this.usrInfoLabel1.Name = "usrInfoLabel1";
            this.usrInfoLabel1.Size = new System.Drawing.Size(406, 22);
            this.usrInfoLabel1.TabIndex = 3;
            this.usrInfoLabel1.useText = "説明を変更するには、下線つきの単語をクリックしてください";
            // 
            // grpExplanation
            // 
            this.grpExplanation.Controls.Add(this.btnClear);
            this.grpExplanation.Controls.Add(this.label1);
            this.grpExplanation.Controls.Add(this.lnkDetail);
            this.grpExplanation.Controls.Add(this.lnkHead);
            this.grpExplanation.Controls.Add(this.lblMode);
            this.grpExplanation.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpExplanation.Location = new System.Drawing.Point(30, 45);
            this.grpExplanation.Name = "grpExplanation";
            this.grpExplanation.Size = new System.Drawing.Size(644, 319);
            this.grpExplanation.TabIndex = 0;
            this.grpExplanation.TabStop = false;
            this.grpExplanation.Text = "説 明";
            // 
            // btnClear
            // 
            this.btnClear.AutoSize = true;
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClear.BackgroundImage")));
            this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClear.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16F_002;
            this.btnClear.Location = new System.Drawing.Point(528, 287);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(114, 26);
            this.btnClear.TabIndex = 2;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "新規ﾓｰﾄﾞに戻す";
            this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnClear, "説明をクリアして、新規モードにします");
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(36, 119);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "以下、明細情報";
            // 
            // lnkDetail
            // 
            this.lnkDetail.AutoSize = true;
            this.lnkDetail.Location = new System.Drawing.Point(36, 138);
            this.lnkDetail.Name = "lnkDetail";
            this.lnkDetail.Size = new System.Drawing.Size(567, 120);
            this.lnkDetail.TabIndex = 1;
            this.lnkDetail.TabStop = true;
            this.lnkDetail.Text = "金 額\u3000：\u3000\u3000\u3000\u3000\u30000円\r\n\r\nその他の入出金の明細情報  取引先\r\n内容\r\n口座\r\n資金繰り\r\nメモ\r\n0---+----1----+----2----+----3----+----4----+----5----+----6----+----7";
            this.lnkDetail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            // 
            // lnkHead
            // 
            this.lnkHead.Location = new System.Drawing.Point(36, 53);
            this.lnkHead.Name = "lnkHead";
            this.lnkHead.Size = new System.Drawing.Size(567, 60);
            this.lnkHead.TabIndex = 0;
            this.lnkHead.TabStop = true;
            this.lnkHead.Text = "入金・出金\u3000を\u3000指定した月\u3000の\u3000指定した日にち\u3000に\r\n\r\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000？年？月 から ？年？月 まで\u3000くりかえし行います。";
            this.lnkHead.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            // 
            // lblMode
            // 
            this.lblMode.BackColor = System.Drawing.Color.LawnGreen;
            this.lblMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMode.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.lblMode.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.lblMode.LabelDispMode = SelroVo.Ixnelia.App.Control.usrModeLabel.dispmode.INSERT;
            this.lblMode.Location = new System.Drawing.Point(20, 18);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(60, 23);
            this.lblMode.TabIndex = 6;
            this.lblMode.Text = "新 規";
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelect
            // 
            this.btnSelect.AutoSize = true;
            this.btnSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelect.BackgroundImage")));
            this.btnSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelect.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelect.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_004;
            this.btnSelect.Location = new System.Drawing.Point(517, 13);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(157, 26);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.TabStop = false;
            this.btnSelect.Text = "保存されているもの";
            this.btnSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnSelect, "すでに保存されている くりかえす明細 を表示します");
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // CycleEntryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(686, 487);
            this.Name = "CycleEntryForm";
            this.picIconImage = SelroVo.Ixnelia.App.Properties.Resources.IMG32_004;
            this.Text = "くりかえす入出金の登録";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CycleEntryForm_FormClosing);
            this.Load += new System.EventHandler(this.CycleEntryForm_Load);
            this.pnlBaseBack.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.grpExplanation.ResumeLayout(false);
            this.grpExplanation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private SelroVo.Ixnelia.App.Control.usrButton btnSelect;
        private System.Windows.Forms.GroupBox grpExplanation;
        private SelroVo.Ixnelia.App.Control.usrInfoLabel usrInfoLabel1;
        private SelroVo.Ixnelia.App.Control.usrButton btnEnd;
        private SelroVo.Ixnelia.App.Control.usrButton btnDelete;
        private SelroVo.Ixnelia.App.Control.usrButton btnEntry;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel lnkDetail;
        private System.Windows.Forms.LinkLabel lnkHead;
        private SelroVo.Ixnelia.App.Control.usrModeLabel lblMode;
        private SelroVo.Ixnelia.App.Control.usrButton btnClear;
    }
}

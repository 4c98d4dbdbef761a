namespace SelroVo.Cashflow.App.Window
{
    partial class frm0012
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm0012));
            this.usrFieldLabel3 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.usrFieldLabel2 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.usrFieldLabel1 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.usrInfoLabel1 = new SelroVo.Ixnelia.App.Control.usrInfoLabel();
            this.usrFieldLabel4 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.usrFieldLabel5 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnEnd = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnEntry = new SelroVo.Ixnelia.App.Control.usrButton();
            this.cmbKozaBefore = new SelroVo.Ixnelia.App.Control.usrComboBox();
            this.cmbKozaNext = new SelroVo.Ixnelia.App.Control.usrComboBox();
            this.txtKingaku = new SelroVo.Ixnelia.App.Control.usrDecText();
            this.txtMemo = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.cmbDay = new SelroVo.Ixnelia.App.Control.usrComboBox();
            this.pnlBaseBack.SuspendLayout();
            this.pnlBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBaseBack
            // 
            this.pnlBaseBack.Size = new System.Drawing.Size(577, 281);
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.cmbDay);
            this.pnlBase.Controls.Add(this.txtMemo);
            this.pnlBase.Controls.Add(this.txtKingaku);
            this.pnlBase.Controls.Add(this.cmbKozaNext);
            this.pnlBase.Controls.Add(this.cmbKozaBefore);
            this.pnlBase.Controls.Add(this.btnEntry);
            this.pnlBase.Controls.Add(this.btnEnd);
            this.pnlBase.Controls.Add(this.label10);
            this.pnlBase.Controls.Add(this.label3);
            this.pnlBase.Controls.Add(this.label1);
            this.pnlBase.Controls.Add(this.label2);
            this.pnlBase.Controls.Add(this.usrFieldLabel5);
            this.pnlBase.Controls.Add(this.usrFieldLabel4);
            this.pnlBase.Controls.Add(this.usrInfoLabel1);
            this.pnlBase.Controls.Add(this.usrFieldLabel1);
            this.pnlBase.Controls.Add(this.usrFieldLabel2);
            this.pnlBase.Controls.Add(this.usrFieldLabel3);
            this.pnlBase.Controls.Add(this.label4);
            this.pnlBase.Size = new System.Drawing.Size(577, 271);
            // 
            // usrFieldLabel3
            // 
            this.usrFieldLabel3.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel3.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel3.Location = new System.Drawing.Point(7, 178);
            this.usrFieldLabel3.Name = "usrFieldLabel3";
            this.usrFieldLabel3.Size = new System.Drawing.Size(72, 23);
            this.usrFieldLabel3.TabIndex = 31;
            this.usrFieldLabel3.Text = "メ モ";
            this.usrFieldLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrFieldLabel2
            // 
            this.usrFieldLabel2.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel2.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel2.Location = new System.Drawing.Point(7, 70);
            this.usrFieldLabel2.Name = "usrFieldLabel2";
            this.usrFieldLabel2.Size = new System.Drawing.Size(231, 23);
            this.usrFieldLabel2.TabIndex = 30;
            this.usrFieldLabel2.Text = "移動元の口座";
            this.usrFieldLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(151, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 15);
            this.label4.TabIndex = 19;
            this.label4.Text = "日";
            // 
            // usrFieldLabel1
            // 
            this.usrFieldLabel1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel1.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel1.Location = new System.Drawing.Point(7, 38);
            this.usrFieldLabel1.Name = "usrFieldLabel1";
            this.usrFieldLabel1.Size = new System.Drawing.Size(72, 23);
            this.usrFieldLabel1.TabIndex = 32;
            this.usrFieldLabel1.Text = "日にち";
            this.usrFieldLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrInfoLabel1
            // 
            this.usrInfoLabel1.BackColor = System.Drawing.Color.Transparent;
            this.usrInfoLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.usrInfoLabel1.Location = new System.Drawing.Point(0, 3);
            this.usrInfoLabel1.MinimumSize = new System.Drawing.Size(16, 16);
            this.usrInfoLabel1.Name = "usrInfoLabel1";
            this.usrInfoLabel1.Size = new System.Drawing.Size(249, 22);
            this.usrInfoLabel1.TabIndex = 37;
            this.usrInfoLabel1.useText = "お金の移動を行います";
            // 
            // usrFieldLabel4
            // 
            this.usrFieldLabel4.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel4.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel4.Location = new System.Drawing.Point(271, 70);
            this.usrFieldLabel4.Name = "usrFieldLabel4";
            this.usrFieldLabel4.Size = new System.Drawing.Size(231, 23);
            this.usrFieldLabel4.TabIndex = 39;
            this.usrFieldLabel4.Text = "移動先の口座";
            this.usrFieldLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrFieldLabel5
            // 
            this.usrFieldLabel5.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel5.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel5.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel5.Location = new System.Drawing.Point(7, 140);
            this.usrFieldLabel5.Name = "usrFieldLabel5";
            this.usrFieldLabel5.Size = new System.Drawing.Size(72, 23);
            this.usrFieldLabel5.TabIndex = 41;
            this.usrFieldLabel5.Text = "金 額";
            this.usrFieldLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(237, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 15);
            this.label2.TabIndex = 42;
            this.label2.Text = "から";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(501, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 15);
            this.label1.TabIndex = 43;
            this.label1.Text = "に";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(442, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 15);
            this.label3.TabIndex = 44;
            this.label3.Text = "お金を移動します";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(186, 144);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(22, 15);
            this.label10.TabIndex = 45;
            this.label10.Text = "円";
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
            this.btnEnd.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_001;
            this.btnEnd.Location = new System.Drawing.Point(413, 233);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(76, 26);
            this.btnEnd.TabIndex = 6;
            this.btnEnd.TabStop = false;
            this.btnEnd.Text = "閉じる";
            this.btnEnd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // btnEntry
            // 
            this.btnEntry.AutoSize = true;
            this.btnEntry.BackColor = System.Drawing.Color.Transparent;
            this.btnEntry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEntry.BackgroundImage")));
            this.btnEntry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEntry.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnEntry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEntry.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16F_001;
            this.btnEntry.Location = new System.Drawing.Point(88, 233);
            this.btnEntry.Name = "btnEntry";
            this.btnEntry.Size = new System.Drawing.Size(112, 26);
            this.btnEntry.TabIndex = 5;
            this.btnEntry.TabStop = false;
            this.btnEntry.Text = "一覧に反映する";
            this.btnEntry.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEntry.UseVisualStyleBackColor = true;
            this.btnEntry.Click += new System.EventHandler(this.btnEntry_Click);
            // 
            // cmbKozaBefore
            // 
            this.cmbKozaBefore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKozaBefore.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbKozaBefore.FormattingEnabled = true;
            this.cmbKozaBefore.Location = new System.Drawing.Point(7, 93);
            this.cmbKozaBefore.Name = "cmbKozaBefore";
            this.cmbKozaBefore.Size = new System.Drawing.Size(230, 23);
            this.cmbKozaBefore.TabIndex = 1;
            this.cmbKozaBefore.SelectedIndexChanged += new System.EventHandler(this.cmbKoza_SelectedIndexChanged);
            // 
            // cmbKozaNext
            // 
            this.cmbKozaNext.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKozaNext.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbKozaNext.FormattingEnabled = true;
            this.cmbKozaNext.Location = new System.Drawing.Point(271, 93);
            this.cmbKozaNext.Name = "cmbKozaNext";
            this.cmbKozaNext.Size = new System.Drawing.Size(230, 23);
            this.cmbKozaNext.TabIndex = 2;
            this.cmbKozaNext.SelectedIndexChanged += new System.EventHandler(this.cmbKoza_SelectedIndexChanged);
            // 
            // txtKingaku
            // 
            this.txtKingaku.AutoKanma = true;
            this.txtKingaku.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtKingaku.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKingaku.Location = new System.Drawing.Point(81, 140);
            this.txtKingaku.MaxLength = 9;
            this.txtKingaku.Name = "txtKingaku";
            this.txtKingaku.Size = new System.Drawing.Size(105, 22);
            this.txtKingaku.TabIndex = 3;
            this.txtKingaku.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMemo
            // 
            this.txtMemo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMemo.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMemo.Location = new System.Drawing.Point(81, 178);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(488, 22);
            this.txtMemo.TabIndex = 4;
            // 
            // cmbDay
            // 
            this.cmbDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDay.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbDay.FormattingEnabled = true;
            this.cmbDay.Location = new System.Drawing.Point(81, 38);
            this.cmbDay.Name = "cmbDay";
            this.cmbDay.Size = new System.Drawing.Size(70, 23);
            this.cmbDay.TabIndex = 0;
            // 
            // frm0012
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(583, 287);
            this.Name = "frm0012";
            this.Text = "資金移動入力";
            this.Load += new System.EventHandler(this.frm0012_Load);
            this.pnlBaseBack.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel3;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel2;
        private System.Windows.Forms.Label label4;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel1;
        private SelroVo.Ixnelia.App.Control.usrInfoLabel usrInfoLabel1;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel5;
        private System.Windows.Forms.Label label10;
        private SelroVo.Ixnelia.App.Control.usrButton btnEnd;
        private SelroVo.Ixnelia.App.Control.usrButton btnEntry;
        private SelroVo.Ixnelia.App.Control.usrComboBox cmbKozaNext;
        private SelroVo.Ixnelia.App.Control.usrComboBox cmbKozaBefore;
        private SelroVo.Ixnelia.App.Control.usrDecText txtKingaku;
        private SelroVo.Ixnelia.App.Control.usrTextBox txtMemo;
        private SelroVo.Ixnelia.App.Control.usrComboBox cmbDay;
    }
}

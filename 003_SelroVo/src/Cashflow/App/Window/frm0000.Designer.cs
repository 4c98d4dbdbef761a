namespace SelroVo.Cashflow.App.Window
{
    partial class frm0000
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
            this.picTitle = new System.Windows.Forms.PictureBox();
            this.tipBase = new System.Windows.Forms.ToolTip(this.components);
            this.btnNyushu = new SelroVo.Ixnelia.App.Control.usrButton();
            this.lblNyushu = new System.Windows.Forms.Label();
            this.btnSimulation = new SelroVo.Ixnelia.App.Control.usrButton();
            this.lblSimulation = new System.Windows.Forms.Label();
            this.btnKozaZan = new SelroVo.Ixnelia.App.Control.usrButton();
            this.lblKozaZan = new System.Windows.Forms.Label();
            this.btnCycle = new SelroVo.Ixnelia.App.Control.usrButton();
            this.lblCycle = new System.Windows.Forms.Label();
            this.btnShikinguri = new SelroVo.Ixnelia.App.Control.usrButton();
            this.lblShikinguri = new System.Windows.Forms.Label();
            this.btnUser = new SelroVo.Ixnelia.App.Control.usrButton();
            this.lblUser = new System.Windows.Forms.Label();
            this.btnBackup = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnRestore = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnEnd = new SelroVo.Ixnelia.App.Control.usrButton();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // picTitle
            // 
            this.picTitle.Image = SelroVo.Ixnelia.App.Properties.Resources.title;
            this.picTitle.Location = new System.Drawing.Point(150, 12);
            this.picTitle.Name = "picTitle";
            this.picTitle.Size = new System.Drawing.Size(240, 40);
            this.picTitle.TabStop = false;
            // 
            // btnNyushu
            // 
            this.btnNyushu.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.MENU;
            this.btnNyushu.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG32_001;
            this.btnNyushu.Location = new System.Drawing.Point(68, 70);
            this.btnNyushu.Name = "btnNyushu";
            this.btnNyushu.TabIndex = 0;
            this.tipBase.SetToolTip(this.btnNyushu, "入出金の計画と登録");
            this.btnNyushu.Click += new System.EventHandler(this.btnNyushu_Click);
            // 
            // lblNyushu
            // 
            this.lblNyushu.Location = new System.Drawing.Point(30, 126);
            this.lblNyushu.Name = "lblNyushu";
            this.lblNyushu.Size = new System.Drawing.Size(153, 18);
            this.lblNyushu.Text = "入出金の計画と登録";
            this.lblNyushu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSimulation
            // 
            this.btnSimulation.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.MENU;
            this.btnSimulation.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG32_002;
            this.btnSimulation.Location = new System.Drawing.Point(238, 70);
            this.btnSimulation.Name = "btnSimulation";
            this.btnSimulation.TabIndex = 1;
            this.tipBase.SetToolTip(this.btnSimulation, "入出金シミュレーション表");
            this.btnSimulation.Click += new System.EventHandler(this.btnSimulation_Click);
            // 
            // lblSimulation
            // 
            this.lblSimulation.Location = new System.Drawing.Point(200, 126);
            this.lblSimulation.Name = "lblSimulation";
            this.lblSimulation.Size = new System.Drawing.Size(153, 18);
            this.lblSimulation.Text = "入出金シミュレーション表";
            this.lblSimulation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnKozaZan
            // 
            this.btnKozaZan.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.MENU;
            this.btnKozaZan.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG32_003;
            this.btnKozaZan.Location = new System.Drawing.Point(408, 70);
            this.btnKozaZan.Name = "btnKozaZan";
            this.btnKozaZan.TabIndex = 2;
            this.tipBase.SetToolTip(this.btnKozaZan, "通帳別の入出金と残高の確認");
            this.btnKozaZan.Click += new System.EventHandler(this.btnKozaZan_Click);
            // 
            // lblKozaZan
            // 
            this.lblKozaZan.Location = new System.Drawing.Point(370, 126);
            this.lblKozaZan.Name = "lblKozaZan";
            this.lblKozaZan.Size = new System.Drawing.Size(153, 18);
            this.lblKozaZan.Text = "通帳別の入出金と残高の確認";
            this.lblKozaZan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCycle
            // 
            this.btnCycle.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.MENU;
            this.btnCycle.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG32_004;
            this.btnCycle.Location = new System.Drawing.Point(68, 170);
            this.btnCycle.Name = "btnCycle";
            this.btnCycle.TabIndex = 3;
            this.tipBase.SetToolTip(this.btnCycle, "くりかえす入出金の登録");
            this.btnCycle.Click += new System.EventHandler(this.btnCycle_Click);
            // 
            // lblCycle
            // 
            this.lblCycle.Location = new System.Drawing.Point(30, 226);
            this.lblCycle.Name = "lblCycle";
            this.lblCycle.Size = new System.Drawing.Size(153, 18);
            this.lblCycle.Text = "くりかえす入出金の登録";
            this.lblCycle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnShikinguri
            // 
            this.btnShikinguri.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.MENU;
            this.btnShikinguri.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG32_006;
            this.btnShikinguri.Location = new System.Drawing.Point(238, 170);
            this.btnShikinguri.Name = "btnShikinguri";
            this.btnShikinguri.TabIndex = 4;
            this.tipBase.SetToolTip(this.btnShikinguri, "かんたん資金繰り表");
            this.btnShikinguri.Click += new System.EventHandler(this.btnShikinguri_Click);
            // 
            // lblShikinguri
            // 
            this.lblShikinguri.Location = new System.Drawing.Point(200, 226);
            this.lblShikinguri.Name = "lblShikinguri";
            this.lblShikinguri.Size = new System.Drawing.Size(153, 18);
            this.lblShikinguri.Text = "かんたん資金繰り表";
            this.lblShikinguri.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUser
            // 
            this.btnUser.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.MENU;
            this.btnUser.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG32_005;
            this.btnUser.Location = new System.Drawing.Point(408, 170);
            this.btnUser.Name = "btnUser";
            this.btnUser.TabIndex = 5;
            this.tipBase.SetToolTip(this.btnUser, "使用者の情報設定");
            this.btnUser.Click += new System.EventHandler(this.btnUser_Click);
            // 
            // lblUser
            // 
            this.lblUser.Location = new System.Drawing.Point(370, 226);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(153, 18);
            this.lblUser.Text = "使用者の情報設定";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnBackup
            // 
            this.btnBackup.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_104;
            this.btnBackup.Location = new System.Drawing.Point(60, 282);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.TabIndex = 6;
            this.btnBackup.Text = "バックアップ";
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_105;
            this.btnRestore.Location = new System.Drawing.Point(210, 282);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.TabIndex = 7;
            this.btnRestore.Text = "復元";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_001;
            this.btnEnd.Location = new System.Drawing.Point(360, 282);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.TabIndex = 8;
            this.btnEnd.Text = "終了";
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // frm0000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 330);
            this.Controls.Add(this.btnNyushu);
            this.Controls.Add(this.lblNyushu);
            this.Controls.Add(this.btnSimulation);
            this.Controls.Add(this.lblSimulation);
            this.Controls.Add(this.btnKozaZan);
            this.Controls.Add(this.lblKozaZan);
            this.Controls.Add(this.btnCycle);
            this.Controls.Add(this.lblCycle);
            this.Controls.Add(this.btnShikinguri);
            this.Controls.Add(this.lblShikinguri);
            this.Controls.Add(this.btnUser);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.picTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frm0000";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frm0000_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picTitle;
        private System.Windows.Forms.ToolTip tipBase;
        private SelroVo.Ixnelia.App.Control.usrButton btnNyushu;
        private System.Windows.Forms.Label lblNyushu;
        private SelroVo.Ixnelia.App.Control.usrButton btnSimulation;
        private System.Windows.Forms.Label lblSimulation;
        private SelroVo.Ixnelia.App.Control.usrButton btnKozaZan;
        private System.Windows.Forms.Label lblKozaZan;
        private SelroVo.Ixnelia.App.Control.usrButton btnCycle;
        private System.Windows.Forms.Label lblCycle;
        private SelroVo.Ixnelia.App.Control.usrButton btnShikinguri;
        private System.Windows.Forms.Label lblShikinguri;
        private SelroVo.Ixnelia.App.Control.usrButton btnUser;
        private System.Windows.Forms.Label lblUser;
        private SelroVo.Ixnelia.App.Control.usrButton btnBackup;
        private SelroVo.Ixnelia.App.Control.usrButton btnRestore;
        private SelroVo.Ixnelia.App.Control.usrButton btnEnd;
    }
}

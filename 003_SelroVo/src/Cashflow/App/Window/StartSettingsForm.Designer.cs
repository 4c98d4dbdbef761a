namespace SelroVo.Cashflow.App.Window {
	partial class StartSettingsForm {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartSettingsForm));
			this.btnEntry = new SelroVo.Ixnelia.App.Control.usrButton();
			this.usrInfoLabel1 = new SelroVo.Ixnelia.App.Control.usrInfoLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.txtStartDay = new SelroVo.Ixnelia.App.Control.usrDateText();
			this.pnlBaseBack.SuspendLayout();
			this.pnlBase.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBaseBack
			// 
			this.pnlBaseBack.Size = new System.Drawing.Size(364, 166);
			// 
			// pnlBase
			// 
			this.pnlBase.Controls.Add(this.txtStartDay);
			this.pnlBase.Controls.Add(this.label1);
			this.pnlBase.Controls.Add(this.usrInfoLabel1);
			this.pnlBase.Controls.Add(this.btnEntry);
			this.pnlBase.Size = new System.Drawing.Size(364, 156);
			// 
			// btnEntry
			// 
			this.btnEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEntry.AutoSize = true;
			this.btnEntry.BackColor = System.Drawing.Color.Transparent;
			this.btnEntry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEntry.BackgroundImage")));
			this.btnEntry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnEntry.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
			this.btnEntry.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnEntry.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_009;
			this.btnEntry.Location = new System.Drawing.Point(158, 118);
			this.btnEntry.Name = "btnEntry";
			this.btnEntry.Size = new System.Drawing.Size(79, 26);
			this.btnEntry.TabIndex = 2;
			this.btnEntry.TabStop = false;
			this.btnEntry.Text = "設定完了";
			this.btnEntry.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.tipBase.SetToolTip(this.btnEntry, "Ｙｏｕ吉くんをスタートします");
			this.btnEntry.UseVisualStyleBackColor = true;
			this.btnEntry.Click += new System.EventHandler(this.btnEntry_Click);
			// 
			// usrInfoLabel1
			// 
			this.usrInfoLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.usrInfoLabel1.Location = new System.Drawing.Point(4, 0);
			this.usrInfoLabel1.MinimumSize = new System.Drawing.Size(16, 16);
			this.usrInfoLabel1.Name = "usrInfoLabel1";
			this.usrInfoLabel1.Size = new System.Drawing.Size(261, 22);
			this.usrInfoLabel1.TabIndex = 5;
			this.usrInfoLabel1.useText = "開始する日にちを登録します";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(168, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(170, 15);
			this.label1.TabIndex = 6;
			this.label1.Text = "からの入力を開始します";
			// 
			// txtStartDay
			// 
			this.txtStartDay.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtStartDay.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtStartDay.Location = new System.Drawing.Point(26, 60);
			this.txtStartDay.Mask = SelroVo.Ixnelia.App.Control.usrDateText.MaskType.NenGappi;
			this.txtStartDay.Name = "txtStartDay";
			this.txtStartDay.Size = new System.Drawing.Size(142, 22);
			this.txtStartDay.TabIndex = 0;
			this.txtStartDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tipBase.SetToolTip(this.txtStartDay, "スタートする日にちを入力してください");
			// 
			// StartSettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(370, 172);
			this.Name = "StartSettingsForm";
			this.Text = "開始設定";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StartSettingsForm_FormClosing);
			this.Load += new System.EventHandler(this.StartSettingsForm_Load);
			this.pnlBaseBack.ResumeLayout(false);
			this.pnlBase.ResumeLayout(false);
			this.pnlBase.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private SelroVo.Ixnelia.App.Control.usrButton btnEntry;
		private SelroVo.Ixnelia.App.Control.usrInfoLabel usrInfoLabel1;
		private System.Windows.Forms.Label label1;
		private SelroVo.Ixnelia.App.Control.usrDateText txtStartDay;

	}
}

/*
 * Lets the user set or change a four-character PIN stored in SystemDataCtrl. The old-PIN field is
 * shown and checked only when that data's FirstSetting flag is true and the form was not opened in
 * compulsion mode. frm0053_Load decides which fields are visible and where focus starts.
 * btnChange_Click applies the same condition, validates the fields in screen order and stops at
 * the first failure with a message and focus on that box. On success it writes PINCode, sets
 * FirstSetting to true and closes. Every handler catches any exception, logs it and shows a
 * generic error box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.App.Control;
using SelroVo.Ixnelia.App.Properties;
using SelroVo.Ixnelia.DFCtrl;

namespace SelroVo.Cashflow.App.Window
{
	class frm0053 : frmBaseChild
	{
		#region "デザイナ"
		private System.ComponentModel.IContainer components = null;
		private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel2;
		private SelroVo.Ixnelia.App.Control.usrFieldLabel lblOldpass;
		private SelroVo.Ixnelia.App.Control.usrButton btnCancel;
		private SelroVo.Ixnelia.App.Control.usrButton btnChange;
		private SelroVo.Ixnelia.App.Control.usrInfoLabel usrInfoLabel1;
		private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private SelroVo.Ixnelia.App.Control.usrDecText txtRepass;
		private SelroVo.Ixnelia.App.Control.usrDecText txtNewpass;
		private SelroVo.Ixnelia.App.Control.usrDecText txtOldpass;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The MaxLength of 10 and right alignment set here for the three PIN boxes are replaced at
		/// load time by 4 and left alignment.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm0053));
			this.btnCancel = new SelroVo.Ixnelia.App.Control.usrButton();
			this.btnChange = new SelroVo.Ixnelia.App.Control.usrButton();
			this.lblOldpass = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
			this.usrFieldLabel2 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
			this.usrFieldLabel3 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
			this.usrInfoLabel1 = new SelroVo.Ixnelia.App.Control.usrInfoLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtOldpass = new SelroVo.Ixnelia.App.Control.usrDecText();
			this.txtNewpass = new SelroVo.Ixnelia.App.Control.usrDecText();
			this.txtRepass = new SelroVo.Ixnelia.App.Control.usrDecText();
			this.pnlBaseBack.SuspendLayout();
			this.pnlBase.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBaseBack
			// 
			this.pnlBaseBack.Size = new System.Drawing.Size(325, 221);
			// 
			// pnlBase
			// 
			this.pnlBase.Controls.Add(this.txtRepass);
			this.pnlBase.Controls.Add(this.txtNewpass);
			this.pnlBase.Controls.Add(this.txtOldpass);
			this.pnlBase.Controls.Add(this.label2);
			this.pnlBase.Controls.Add(this.label1);
			this.pnlBase.Controls.Add(this.usrInfoLabel1);
			this.pnlBase.Controls.Add(this.usrFieldLabel3);
			this.pnlBase.Controls.Add(this.usrFieldLabel2);
			this.pnlBase.Controls.Add(this.lblOldpass);
			this.pnlBase.Controls.Add(this.btnCancel);
			this.pnlBase.Controls.Add(this.btnChange);
			this.pnlBase.Size = new System.Drawing.Size(325, 211);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.AutoSize = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnCancel.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_001;
			this.btnCancel.Location = new System.Drawing.Point(159, 173);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(127, 26);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "変更のキャンセル";
			this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.tipBase.SetToolTip(this.btnCancel, "暗証番号の変更をやめます");
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnChange
			// 
			this.btnChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnChange.AutoSize = true;
			this.btnChange.BackColor = System.Drawing.Color.Transparent;
			this.btnChange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChange.BackgroundImage")));
			this.btnChange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnChange.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
			this.btnChange.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnChange.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_002;
			this.btnChange.Location = new System.Drawing.Point(39, 173);
			this.btnChange.Name = "btnChange";
			this.btnChange.Size = new System.Drawing.Size(92, 26);
			this.btnChange.TabIndex = 3;
			this.btnChange.TabStop = false;
			this.btnChange.Text = "変更する";
			this.btnChange.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.tipBase.SetToolTip(this.btnChange, "暗証番号を変更します");
			this.btnChange.UseVisualStyleBackColor = true;
			this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
			// 
			// lblOldpass
			// 
			this.lblOldpass.BackColor = System.Drawing.Color.CornflowerBlue;
			this.lblOldpass.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblOldpass.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
			this.lblOldpass.ForeColor = System.Drawing.Color.White;
			this.lblOldpass.Location = new System.Drawing.Point(27, 41);
			this.lblOldpass.Name = "lblOldpass";
			this.lblOldpass.Size = new System.Drawing.Size(144, 23);
			this.lblOldpass.TabIndex = 12;
			this.lblOldpass.Text = "古い暗証番号";
			this.lblOldpass.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// usrFieldLabel2
			// 
			this.usrFieldLabel2.BackColor = System.Drawing.Color.CornflowerBlue;
			this.usrFieldLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.usrFieldLabel2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
			this.usrFieldLabel2.ForeColor = System.Drawing.Color.White;
			this.usrFieldLabel2.Location = new System.Drawing.Point(27, 97);
			this.usrFieldLabel2.Name = "usrFieldLabel2";
			this.usrFieldLabel2.Size = new System.Drawing.Size(144, 23);
			this.usrFieldLabel2.TabIndex = 13;
			this.usrFieldLabel2.Text = "新しい暗証番号";
			this.usrFieldLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// usrFieldLabel3
			// 
			this.usrFieldLabel3.BackColor = System.Drawing.Color.CornflowerBlue;
			this.usrFieldLabel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.usrFieldLabel3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
			this.usrFieldLabel3.ForeColor = System.Drawing.Color.White;
			this.usrFieldLabel3.Location = new System.Drawing.Point(27, 133);
			this.usrFieldLabel3.Name = "usrFieldLabel3";
			this.usrFieldLabel3.Size = new System.Drawing.Size(144, 23);
			this.usrFieldLabel3.TabIndex = 14;
			this.usrFieldLabel3.Text = "暗証番号の確認";
			this.usrFieldLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// usrInfoLabel1
			// 
			this.usrInfoLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.usrInfoLabel1.Location = new System.Drawing.Point(0, 4);
			this.usrInfoLabel1.MinimumSize = new System.Drawing.Size(16, 16);
			this.usrInfoLabel1.Name = "usrInfoLabel1";
			this.usrInfoLabel1.Size = new System.Drawing.Size(249, 22);
			this.usrInfoLabel1.TabIndex = 15;
			this.usrInfoLabel1.useText = "暗証番号を変更します";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(219, 101);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(78, 15);
			this.label1.TabIndex = 19;
			this.label1.Text = "（数字４桁）";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(219, 137);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(78, 15);
			this.label2.TabIndex = 20;
			this.label2.Text = "（数字４桁）";
			// 
			// txtOldpass
			// 
			this.txtOldpass.AutoKanma = false;
			this.txtOldpass.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtOldpass.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtOldpass.Location = new System.Drawing.Point(173, 41);
			this.txtOldpass.MaxLength = 10;
			this.txtOldpass.Name = "txtOldpass";
			this.txtOldpass.PasswordChar = '*';
			this.txtOldpass.Size = new System.Drawing.Size(46, 22);
			this.txtOldpass.TabIndex = 0;
			this.txtOldpass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tipBase.SetToolTip(this.txtOldpass, "今までに使っていた暗証番号を入力してください");
			// 
			// txtNewpass
			// 
			this.txtNewpass.AutoKanma = false;
			this.txtNewpass.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtNewpass.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtNewpass.Location = new System.Drawing.Point(173, 97);
			this.txtNewpass.MaxLength = 10;
			this.txtNewpass.Name = "txtNewpass";
			this.txtNewpass.PasswordChar = '*';
			this.txtNewpass.Size = new System.Drawing.Size(46, 22);
			this.txtNewpass.TabIndex = 1;
			this.txtNewpass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tipBase.SetToolTip(this.txtNewpass, "新しい暗証番号を入力してください（数字４桁）");
			// 
			// txtRepass
			// 
			this.txtRepass.AutoKanma = false;
			this.txtRepass.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtRepass.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtRepass.Location = new System.Drawing.Point(173, 133);
			this.txtRepass.MaxLength = 10;
			this.txtRepass.Name = "txtRepass";
			this.txtRepass.PasswordChar = '*';
			this.txtRepass.Size = new System.Drawing.Size(46, 22);
			this.txtRepass.TabIndex = 2;
			this.txtRepass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tipBase.SetToolTip(this.txtRepass, "新しい暗証番号をもう一度入力してください（数字４桁）");
			// 
			// frm0053
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(331, 227);
			this.Name = "frm0053";
			this.Text = "暗証番号変更";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm0053_KeyDown);
			this.Load += new System.EventHandler(this.frm0053_Load);
			this.pnlBaseBack.ResumeLayout(false);
			this.pnlBase.ResumeLayout(false);
			this.pnlBase.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region "メンバ変数"
		SystemDataCtrl sysdt = new SystemDataCtrl();
		/// <summary>
		/// Set only by the one-argument constructor; when true, both load and validation skip the
		/// old-PIN step even after a PIN has been stored.
		/// </summary>
		private bool _IsCompulsion;
		#endregion

		#region "コンストラクタ"
		public frm0053()
		{
			InitializeComponent();
		}
		public frm0053(bool IsCompulsion)
		{
			this.InitializeComponent();
			this._IsCompulsion = IsCompulsion;
		}
		#endregion

		#region "イベントプロシージャ"

		/// <summary>
		/// The visibility test here is the exact negation of the check in btnChange_Click, so a
		/// hidden old-PIN box is never validated. For example, FirstSetting false and compulsion
		/// false make the first branch run, which hides the box and focuses the new-PIN field.
		/// </summary>
		private void frm0053_Load(object sender, EventArgs e)
		{
			try
			{				
				#region "テキストボックスのMaxLength、表示方式設定"
				// 暗証番号のMaxLengthは４桁のみ
				this.txtOldpass.MaxLength = 4;
				this.txtNewpass.MaxLength = 4;
				this.txtRepass.MaxLength = 4;
				// テキストを左寄せで表示
				this.txtOldpass.TextAlign = HorizontalAlignment.Left;
				this.txtNewpass.TextAlign = HorizontalAlignment.Left;
				this.txtRepass.TextAlign = HorizontalAlignment.Left;
				#endregion
				#region "アプリケーション初回起動(暗証行確認要)の場合"
				// アプリケーション初回起動
				if (!this.sysdt.FirstSetting || this._IsCompulsion)
				{
					// 今までに使っていた暗証番号の入力欄非表示
					this.lblOldpass.Visible = false;
					this.txtOldpass.Visible = false;
					// 新しい暗証番号の入力欄にフォーカス
					this.ActiveControl = this.txtNewpass;
				}
				else
				{
					// 今までに使っていた暗証番号の入力欄表示
					this.lblOldpass.Visible = true;
					this.txtOldpass.Visible = true;
					// 今までに使っていた暗証番号の入力欄にフォーカス
					this.ActiveControl = this.txtOldpass;
				}
				#endregion
			}
			catch (Exception ex)
			{
				Log.SystemError(ex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
			}
		}

		private void btnChange_Click(object sender, EventArgs e)
		{
			try
			{
				#region "バリデート"
				// 今までに使っていた暗証番号の入力チェック（暗証行確認要でない場合はスルー）
				if (this.sysdt.FirstSetting && !this._IsCompulsion)
				{
					if (this.txtOldpass.Text.Length == 0)
					{
						GmdLib.MessageBoxShow("%1は必須です。\n必ず入力してください。".Replace("%1", "古い暗証番号"), GmdLib.msgmode.EXCLAMATION, MessageBoxDefaultButton.Button1);
						this.txtOldpass.Focus();
						return;
					}
					// The typed text is compared to the stored PINCode as a plain exact string
					// comparison.
					if (this.txtOldpass.Text != this.sysdt.PINCode)
					{
						GmdLib.MessageBoxShow("%1と%2が一致しません。".Replace("%1", "古い暗証番号").Replace("%2", "今まで使っていた暗証番号"), GmdLib.msgmode.EXCLAMATION, MessageBoxDefaultButton.Button1);
						this.txtOldpass.Focus();
						return;
					}
				}
				// 新しい暗証番号
				if (this.txtNewpass.Text.Length == 0)
				{
					GmdLib.MessageBoxShow("%1は必須です。\n必ず入力してください。".Replace("%1", "新しい暗証番号"), GmdLib.msgmode.EXCLAMATION, MessageBoxDefaultButton.Button1);
					this.txtNewpass.Focus();
					return;
				}
				// MaxLength 4 already caps typing, so this check mainly rejects entries of one to
				// three characters, such as "123".
				if (this.txtNewpass.Text.Length != 4)
				{
					GmdLib.MessageBoxShow("%1は４桁で入力してください。".Replace("%1", "新しい暗証番号"), GmdLib.msgmode.EXCLAMATION, MessageBoxDefaultButton.Button1);
					this.txtNewpass.Focus();
					return;
				}
				// 暗証番号の確認
				if (this.txtRepass.Text.Length == 0)
				{
					GmdLib.MessageBoxShow("%1は必須です。\n必ず入力してください。".Replace("%1", "暗証番号の確認"), GmdLib.msgmode.EXCLAMATION, MessageBoxDefaultButton.Button1);
					this.txtRepass.Focus();
					return;
				}
				if (this.txtRepass.Text.Length != 4)
				{
					GmdLib.MessageBoxShow("%1は４桁で入力してください。".Replace("%1", "暗証番号の確認"), GmdLib.msgmode.EXCLAMATION, MessageBoxDefaultButton.Button1);
					this.txtRepass.Focus();
					return;
				}
				// 新しい暗証番号と暗証番号の確認が一致していなかったら
				if (this.txtNewpass.Text != this.txtRepass.Text)
				{
					// Focus goes back to the new-PIN box rather than the confirmation box, so the
					// user re-enters the pair from its first field.
					GmdLib.MessageBoxShow("%1と%2が一致しません。".Replace("%1", "新しい暗証番号").Replace("%2", "暗証番号の確認"), GmdLib.msgmode.EXCLAMATION, MessageBoxDefaultButton.Button1);
					this.txtNewpass.Focus();
					return;
				}
				#endregion

				// アプリケーション情報データの暗証番号を更新
				this.sysdt.PINCode = this.txtNewpass.Text;
				// アプリケーション初期起動(暗証行確認要)を変更
				this.sysdt.FirstSetting = true;
				// ログ出力
				Log.PinCodeUpdate();
				// Reached only after PINCode and FirstSetting are written and the update is
				// logged. With FirstSetting now true, the next opening without compulsion will ask
				// for the old PIN, and any earlier return leaves the stored data untouched.
				this.Close();
			}
			catch (Exception ex)
			{
				Log.SystemError(ex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				this.Close();
			}
			catch (Exception ex)
			{
				Log.SystemError(ex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
			}
		}
		/// <summary>
		/// Shows a warning for both the keypad minus key and the main-keyboard minus key, but does
		/// not mark the key as handled, so the key event carries on normally.
		/// </summary>
		private void frm0053_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// 記号「-」のみ
				if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus)
				{
					GmdLib.MessageBoxShow("記号「%1」は使用できません。".Replace("%1", "-"), GmdLib.msgmode.EXCLAMATION, MessageBoxDefaultButton.Button1);
				}
			}
			catch (Exception ex)
			{
				Log.SystemError(ex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
			}
		}
		#endregion

	}
}

/*
 * Holds the user's name, postal code, address, phone and fax, and opens the PIN and account/cash
 * dialogs. On load it sets IsStartUp from sysdt.FirstSetting, prepares the fields, fills them from
 * Dt and sets the red warning labels through defflag. Saving copies the boxes into Dt and clears
 * their Modified flags, which IsInputting reads on close to warn about unsaved edits. On close,
 * FirstSetting is rewritten from the two warning labels, and during startup with both done,
 * StartSettingsForm is shown; a result other than OK resets FirstSetting to false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Common;

namespace SelroVo.Cashflow.App.Window
{
	/// <summary>
	/// 使用者の情報の設定画面クラス。
	/// </summary>
	internal class UserInfoForm : frmBase
	{
		/// <summary>
		/// User record: DataDisp reads its fields into the boxes and SaveUserData writes them back.
		/// </summary>
		private SelroVo.Ixnelia.DFCtrl.UserCtrl Dt = new SelroVo.Ixnelia.DFCtrl.UserCtrl();
		/// <summary>
		/// Its FirstSetting drives the labels and the close button text, and FormClosing writes it.
		/// </summary>
		private SelroVo.Ixnelia.DFCtrl.SystemDataCtrl sysdt = new SelroVo.Ixnelia.DFCtrl.SystemDataCtrl();

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox2;
		private SelroVo.Ixnelia.App.Control.usrButton btnEnd;
		private SelroVo.Ixnelia.App.Control.usrButton btnSave;
		private SelroVo.Ixnelia.App.Control.usrButton btnKoza;
		private SelroVo.Ixnelia.App.Control.usrButton btnPinCode;
		private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel2;
		private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel1;
		private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel3;
		private SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblPass;
		private SelroVo.Ixnelia.App.Control.usrInfoLabel usrInfoLabel1;
		private SelroVo.Ixnelia.App.Control.usrInfoLabel usrInfoLabel2;
		private System.Windows.Forms.Label lblDef;
		private SelroVo.Ixnelia.App.Control.usrTextBox txtFax;
		private SelroVo.Ixnelia.App.Control.usrTextBox txtTel;
		private SelroVo.Ixnelia.App.Control.usrTextBox txtAdr2;
		private SelroVo.Ixnelia.App.Control.usrTextBox txtAdr1;
		private SelroVo.Ixnelia.App.Control.usrTextBox txtName;
		private SelroVo.Ixnelia.App.Control.usrMaskedTextBox txtAdrnm;
		private System.Windows.Forms.Label lblKoza;

		public UserInfoForm()
		{
			InitializeComponent();
		}


		/// <summary>
		/// True when FirstSetting was false at load; it decides whether lblKoza can show, which
		/// account dialog btnKoza opens, and whether StartSettingsForm runs on close.
		/// </summary>
		private bool IsStartUp;
		/// <summary>
		/// Set true on load and false after the startup account dialog closes, so lblKoza stays
		/// visible until that dialog is opened once, even if accounts already exist.
		/// </summary>
		private bool IsKozaUpdFirst;
		private void btnPinCode_Click(object sender, EventArgs e)
		{	//	暗証番号の変更
			try
			{
				frm0053 fm = new frm0053();
				fm.ShowDialog(this);
				// Re-reads FirstSetting so lblPass matches the state after the PIN dialog closes.
				defflag();
				fm.Dispose();
			}
			catch (Exception bex)
			{
				Log.SystemError(bex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
			}
		}

		private void UserInfoForm_Load(object sender, EventArgs e)
		{
			try
			{
				//	起動時＝true
				IsStartUp = !sysdt.FirstSetting;	//　フレッシュ＝false

				//	口座設定の処理を継続するかどうか
				IsKozaUpdFirst = true;

				// Order matters: DispInitialize clears the boxes before DataDisp fills them, and
				// defflag then sets the labels.
				DispInitialize();
				DataDisp();
				defflag();
			}
			catch (Exception bex)
			{
				Log.SystemError(bex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{	//	保存
			try
			{
				// Only an empty name is refused; a name of spaces passes.
				if(this.txtName.Text.Length==0)
				{
					GmdLib.MessageBoxShow("%1は必須です。\n必ず入力してください。".Replace("%1", "使用者名"), GmdLib.msgmode.EXCLAMATION, MessageBoxDefaultButton.Button1);
					txtName.Focus();
					return;
				}
				if (!SaveUserData())
				{	//　万一のエラー
					GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
					return;
				}
				// Reloads the boxes from Dt so the screen shows what Dt returns after the save.
				DataDisp();

				Log.UserData();

				GmdLib.MessageBoxShow("正常に保存されました。", GmdLib.msgmode.INFORMATION, MessageBoxDefaultButton.Button1);
			}
			catch (Exception bex)
			{
				Log.SystemError(bex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
			}
		}

		private void btnEnd_Click(object sender, EventArgs e)
		{   //	終了
			try
			{
				Close();
			}
			catch (Exception bex)
			{
				Log.SystemError(bex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
			}
		}

		private void UserInfoForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				DialogResult buttonrslt = DialogResult.None;

				//	入力中の情報を保存してないか
				if (IsInputting())
				{
					// Button2 is the default, and any answer other than Yes cancels the close.
					buttonrslt = GmdLib.MessageBoxShow("表示されている情報が保存されていません。\n保存せず、このまま続行しますか？", GmdLib.msgmode.QUESTION, MessageBoxDefaultButton.Button2);
					if (buttonrslt != DialogResult.Yes)
					{
						e.Cancel = true;
						return;
					}
				}

				// Written before the checks below: true only when both warning labels are hidden,
				// e.g. PIN set but lblKoza visible gives false.
				sysdt.FirstSetting = (!lblPass.Visible && !lblKoza.Visible);
				//　未設定時
				if (lblPass.Visible)
				{
					// The PIN check comes first and returns after either answer, so the account
					// prompt is not also shown.
					buttonrslt = GmdLib.MessageBoxShow("初期設定が完了していません。\n　（%1が設定されていません。）\n\n設定せずに、このまま続行しますか？\n\n＜注意＞未設定の状態では、システム起動できません。".Replace("%1", "暗証番号"), GmdLib.msgmode.QUESTION, MessageBoxDefaultButton.Button2);
					if (buttonrslt != DialogResult.Yes)
					{
						e.Cancel = true;
					}

					return;
				}
				//　未設定時
				if (lblKoza.Visible)
				{
					buttonrslt = GmdLib.MessageBoxShow("初期設定が完了していません。\n　（%1が設定されていません。）\n\n設定せずに、このまま続行しますか？\n\n＜注意＞未設定の状態では、システム起動できません。".Replace("%1", "口座・現金設定"), GmdLib.msgmode.QUESTION, MessageBoxDefaultButton.Button2);
					if (buttonrslt != DialogResult.Yes)
					{
						e.Cancel = true;
					}
					return;
				}
				//　初期設定の完了か未設定か
				if (IsStartUp && sysdt.FirstSetting)
				{
					using (StartSettingsForm fm = new StartSettingsForm())
					{
						buttonrslt = fm.ShowDialog();
					}
					if (buttonrslt != System.Windows.Forms.DialogResult.OK)
						sysdt.FirstSetting = false;		//　呼び戻し中止
				}

				// Reached only when no check above returned.
				Dt = null;
				sysdt = null;
			}
			catch (Exception bex)
			{
				Log.SystemError(bex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
			}
		}

		private void defflag()
		{
			// lblPass shows while FirstSetting is false.
			bool f = sysdt.FirstSetting;
			lblPass.Visible = !f;

			SelroVo.Ixnelia.DFCtrl.AccountController UKZ = new SelroVo.Ixnelia.DFCtrl.AccountController();
			SelroVo.Ixnelia.DFCtrl.IOTable.KOZA_MSTDataTable KZDT = UKZ.GetKozaList();
			// lblKoza shows only during startup, and then when there are no account rows or the
			// account dialog has not been opened yet; e.g. two rows with IsKozaUpdFirst false
			// gives hidden.
			bool b = ((KZDT.Count == 0) || IsKozaUpdFirst);
			b = b && IsStartUp;

			lblKoza.Visible = b;
		}

		/// <summary>
		/// 画面の初期化処理
		/// </summary>
		private void DispInitialize()
		{
			//	最大文字数
			this.txtName.MaxLength = 50;
			// Eight characters fit the "000-0000" mask set on this box.
			this.txtAdrnm.MaxLength = 8;
			this.txtAdr1.MaxLength = 50;
			this.txtAdr2.MaxLength = 50;
			this.txtTel.MaxLength = 16;
			this.txtFax.MaxLength = 16;
			//	IMEモード
			this.txtTel.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtFax.ImeMode = System.Windows.Forms.ImeMode.Disable;

			InputAreaInit();

			// lblDef shows when FirstSetting is false, lblFrmExplanation otherwise.
			bool f = sysdt.FirstSetting;
			lblDef.Visible = !f;
			lblFrmExplanation.Visible = f;
			//　閉じるボタンの表記
			if (sysdt.FirstSetting)
			{
				btnEnd.Text = "メニューに戻る";
			}
			else
			{
				btnEnd.Text = "閉じる";
				// Only in the not-first-setting case is the form shown in the taskbar.
				this.ShowInTaskbar = true;
			}
			if (lblDef.Visible)
			{
				// Centres lblDef vertically on lblFrmExplanation: top 10, height 40 and lblDef
				// height 16 give a difference of 24 and a top of 10 + 12 = 22.
				int a = this.lblFrmExplanation.Height - this.lblDef.Height;	//	差分
				a = this.lblFrmExplanation.Top + a / 2;
				this.lblDef.Location = new System.Drawing.Point(this.lblFrmExplanation.Left, a);
			}
		}

		/// <summary>
		/// 画面下入力エリア初期化
		/// </summary>
		private void InputAreaInit()
		{
			//	使用者情報
			txtName.Text = "";
			txtAdrnm.Text = "";
			txtAdr1.Text = "";
			txtAdr2.Text = "";
			txtTel.Text = "";
			txtFax.Text = "";
		}
		/// <summary>
		/// True as soon as any of the six boxes has its Modified flag set.
		/// </summary>
		private bool IsInputting()
		{	//	入力中の情報を保存してないか
			//　入力中

			if (txtName.Modified) return true;
			if (txtAdrnm.Modified) return true;
			if (txtAdr1.Modified) return true;
			if (txtAdr2.Modified) return true;
			if (txtTel.Modified) return true;
			if (txtFax.Modified) return true;
			return false;
		}

		/// <summary>
		/// 使用者情報表示
		/// </summary>
		private void DataDisp()
		{	//　使用者情報
			txtName.Text = Dt.UserName;
			txtAdrnm.Text = Dt.ZipCode;
			txtAdr1.Text = Dt.Address1;
			txtAdr2.Text = Dt.Address2;
			txtTel.Text = Dt.Tel1;
			txtFax.Text = Dt.Fax1;
		}

		/// <summary>
		/// 使用者情報部の保存
		/// </summary>
		/// <returns></returns>
		private bool SaveUserData()
		{
			//　使用者情報保存
			Dt.UserName = txtName.Text;
			Dt.ZipCode = txtAdrnm.Text;
			Dt.Address1 = txtAdr1.Text;
			Dt.Address2 = txtAdr2.Text;
			Dt.Tel1 = txtTel.Text;
			Dt.Fax1 = txtFax.Text;

			//　入力情報をリセットする
			txtName.Modified = false;
			txtAdrnm.Modified = false;
			txtAdr1.Modified = false;
			txtAdr2.Modified = false;
			txtTel.Modified = false;
			txtFax.Modified = false;

			return true;
		}
		private void btnKoza_Click(object sender, EventArgs e)
		{	//　口座・現金の設定
			try
			{
				// During startup the account dialog also clears IsKozaUpdFirst and refreshes the
				// labels; otherwise frm0051 opens and no flags change.
				if (IsStartUp)
				{
					using (SelroVo.Cashflow.App.Window.AccountSettingsForm fm = new SelroVo.Cashflow.App.Window.AccountSettingsForm())
					{
						fm.ShowDialog(this);
					}

					IsKozaUpdFirst = false;

					defflag();
				}
				else
				{
					using (SelroVo.Cashflow.App.Window.frm0051 fm = new SelroVo.Cashflow.App.Window.frm0051())
					{
						fm.ShowDialog(this);
					}
				}

			}
			catch (Exception bex)
			{
				Log.SystemError(bex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
			}
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the Load and FormClosing handlers; the close button text set
		/// here is replaced by DispInitialize.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserInfoForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtAdrnm = new SelroVo.Ixnelia.App.Control.usrMaskedTextBox();
			this.txtFax = new SelroVo.Ixnelia.App.Control.usrTextBox();
			this.txtTel = new SelroVo.Ixnelia.App.Control.usrTextBox();
			this.txtAdr2 = new SelroVo.Ixnelia.App.Control.usrTextBox();
			this.txtAdr1 = new SelroVo.Ixnelia.App.Control.usrTextBox();
			this.txtName = new SelroVo.Ixnelia.App.Control.usrTextBox();
			this.usrFieldLabel3 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
			this.usrFieldLabel4 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.usrFieldLabel2 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
			this.usrFieldLabel1 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
			this.btnSave = new SelroVo.Ixnelia.App.Control.usrButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.usrInfoLabel1 = new SelroVo.Ixnelia.App.Control.usrInfoLabel();
			this.lblPass = new System.Windows.Forms.Label();
			this.btnPinCode = new SelroVo.Ixnelia.App.Control.usrButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lblKoza = new System.Windows.Forms.Label();
			this.usrInfoLabel2 = new SelroVo.Ixnelia.App.Control.usrInfoLabel();
			this.btnKoza = new SelroVo.Ixnelia.App.Control.usrButton();
			this.btnEnd = new SelroVo.Ixnelia.App.Control.usrButton();
			this.lblDef = new System.Windows.Forms.Label();
			this.pnlBaseBack.SuspendLayout();
			this.pnlBase.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBaseBack
			// 
			this.pnlBaseBack.Size = new System.Drawing.Size(641, 462);
			// 
			// pnlBase
			// 
			this.pnlBase.Controls.Add(this.btnEnd);
			this.pnlBase.Controls.Add(this.groupBox3);
			this.pnlBase.Controls.Add(this.groupBox2);
			this.pnlBase.Controls.Add(this.groupBox1);
			this.pnlBase.Size = new System.Drawing.Size(641, 452);
			// 
			// lblFrmExplanation
			// 
			this.lblFrmExplanation.Text = "使用者の情報・口座を設定します。";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtAdrnm);
			this.groupBox1.Controls.Add(this.txtFax);
			this.groupBox1.Controls.Add(this.txtTel);
			this.groupBox1.Controls.Add(this.txtAdr2);
			this.groupBox1.Controls.Add(this.txtAdr1);
			this.groupBox1.Controls.Add(this.txtName);
			this.groupBox1.Controls.Add(this.usrFieldLabel3);
			this.groupBox1.Controls.Add(this.usrFieldLabel4);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.usrFieldLabel2);
			this.groupBox1.Controls.Add(this.usrFieldLabel1);
			this.groupBox1.Controls.Add(this.btnSave);
			this.groupBox1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.groupBox1.Location = new System.Drawing.Point(14, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(612, 200);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "使用者情報";
			// 
			// txtAdrnm
			// 
			this.txtAdrnm.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtAdrnm.Location = new System.Drawing.Point(136, 66);
			this.txtAdrnm.Mask = "000-0000";
			this.txtAdrnm.Name = "txtAdrnm";
			this.txtAdrnm.Size = new System.Drawing.Size(76, 22);
			this.txtAdrnm.TabIndex = 1;
			this.txtAdrnm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtFax
			// 
			this.txtFax.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtFax.Location = new System.Drawing.Point(351, 147);
			this.txtFax.Name = "txtFax";
			this.txtFax.Size = new System.Drawing.Size(141, 22);
			this.txtFax.TabIndex = 5;
			this.tipBase.SetToolTip(this.txtFax, "FAX番号を入力してください");
			// 
			// txtTel
			// 
			this.txtTel.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtTel.Location = new System.Drawing.Point(114, 147);
			this.txtTel.Name = "txtTel";
			this.txtTel.Size = new System.Drawing.Size(141, 22);
			this.txtTel.TabIndex = 4;
			this.tipBase.SetToolTip(this.txtTel, "電話番号を入力してください");
			// 
			// txtAdr2
			// 
			this.txtAdr2.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtAdr2.Location = new System.Drawing.Point(114, 114);
			this.txtAdr2.Name = "txtAdr2";
			this.txtAdr2.Size = new System.Drawing.Size(408, 22);
			this.txtAdr2.TabIndex = 3;
			this.tipBase.SetToolTip(this.txtAdr2, "上記住所以降までを入力してください");
			// 
			// txtAdr1
			// 
			this.txtAdr1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtAdr1.Location = new System.Drawing.Point(114, 91);
			this.txtAdr1.Name = "txtAdr1";
			this.txtAdr1.Size = new System.Drawing.Size(408, 22);
			this.txtAdr1.TabIndex = 2;
			this.tipBase.SetToolTip(this.txtAdr1, "都道府県・郡市区までの住所を入力してください");
			// 
			// txtName
			// 
			this.txtName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtName.Location = new System.Drawing.Point(114, 32);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(378, 22);
			this.txtName.TabIndex = 0;
			this.tipBase.SetToolTip(this.txtName, "使用者の名前を入力してください（会社名など）");
			// 
			// usrFieldLabel3
			// 
			this.usrFieldLabel3.BackColor = System.Drawing.Color.CornflowerBlue;
			this.usrFieldLabel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.usrFieldLabel3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
			this.usrFieldLabel3.ForeColor = System.Drawing.Color.White;
			this.usrFieldLabel3.Location = new System.Drawing.Point(269, 147);
			this.usrFieldLabel3.Name = "usrFieldLabel3";
			this.usrFieldLabel3.Size = new System.Drawing.Size(80, 23);
			this.usrFieldLabel3.TabIndex = 10;
			this.usrFieldLabel3.Text = "FAX";
			this.usrFieldLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// usrFieldLabel4
			// 
			this.usrFieldLabel4.BackColor = System.Drawing.Color.CornflowerBlue;
			this.usrFieldLabel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.usrFieldLabel4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
			this.usrFieldLabel4.ForeColor = System.Drawing.Color.White;
			this.usrFieldLabel4.Location = new System.Drawing.Point(32, 147);
			this.usrFieldLabel4.Name = "usrFieldLabel4";
			this.usrFieldLabel4.Size = new System.Drawing.Size(80, 23);
			this.usrFieldLabel4.TabIndex = 9;
			this.usrFieldLabel4.Text = "TEL";
			this.usrFieldLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(114, 70);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(22, 15);
			this.label1.TabIndex = 5;
			this.label1.Text = "〒";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// usrFieldLabel2
			// 
			this.usrFieldLabel2.BackColor = System.Drawing.Color.CornflowerBlue;
			this.usrFieldLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.usrFieldLabel2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
			this.usrFieldLabel2.ForeColor = System.Drawing.Color.White;
			this.usrFieldLabel2.Location = new System.Drawing.Point(32, 66);
			this.usrFieldLabel2.Name = "usrFieldLabel2";
			this.usrFieldLabel2.Size = new System.Drawing.Size(80, 70);
			this.usrFieldLabel2.TabIndex = 3;
			this.usrFieldLabel2.Text = "住 所";
			this.usrFieldLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// usrFieldLabel1
			// 
			this.usrFieldLabel1.BackColor = System.Drawing.Color.CornflowerBlue;
			this.usrFieldLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.usrFieldLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
			this.usrFieldLabel1.ForeColor = System.Drawing.Color.White;
			this.usrFieldLabel1.Location = new System.Drawing.Point(32, 32);
			this.usrFieldLabel1.Name = "usrFieldLabel1";
			this.usrFieldLabel1.Size = new System.Drawing.Size(80, 23);
			this.usrFieldLabel1.TabIndex = 2;
			this.usrFieldLabel1.Text = "使用者名";
			this.usrFieldLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnSave
			// 
			this.btnSave.AutoSize = true;
			this.btnSave.BackColor = System.Drawing.Color.Transparent;
			this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
			this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnSave.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.FOOT;
			this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSave.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnSave.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_002;
			this.btnSave.Location = new System.Drawing.Point(514, 162);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(92, 31);
			this.btnSave.TabIndex = 6;
			this.btnSave.TabStop = false;
			this.btnSave.Text = "保存する";
			this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.tipBase.SetToolTip(this.btnSave, "使用者情報を保存します");
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.usrInfoLabel1);
			this.groupBox2.Controls.Add(this.lblPass);
			this.groupBox2.Controls.Add(this.btnPinCode);
			this.groupBox2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.groupBox2.Location = new System.Drawing.Point(14, 216);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(612, 91);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "暗証番号";
			// 
			// usrInfoLabel1
			// 
			this.usrInfoLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.usrInfoLabel1.Location = new System.Drawing.Point(27, 31);
			this.usrInfoLabel1.MinimumSize = new System.Drawing.Size(16, 16);
			this.usrInfoLabel1.Name = "usrInfoLabel1";
			this.usrInfoLabel1.Size = new System.Drawing.Size(344, 22);
			this.usrInfoLabel1.TabIndex = 15;
			this.usrInfoLabel1.useText = "ログイン時の暗証番号を設定します";
			// 
			// lblPass
			// 
			this.lblPass.BackColor = System.Drawing.Color.Red;
			this.lblPass.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblPass.ForeColor = System.Drawing.Color.White;
			this.lblPass.Location = new System.Drawing.Point(300, 56);
			this.lblPass.Name = "lblPass";
			this.lblPass.Size = new System.Drawing.Size(168, 24);
			this.lblPass.TabIndex = 14;
			this.lblPass.Text = "設定してください！！→";
			this.lblPass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnPinCode
			// 
			this.btnPinCode.AutoSize = true;
			this.btnPinCode.BackColor = System.Drawing.Color.Transparent;
			this.btnPinCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPinCode.BackgroundImage")));
			this.btnPinCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnPinCode.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.FOOT;
			this.btnPinCode.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnPinCode.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnPinCode.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_103;
			this.btnPinCode.Location = new System.Drawing.Point(474, 53);
			this.btnPinCode.Name = "btnPinCode";
			this.btnPinCode.Size = new System.Drawing.Size(132, 31);
			this.btnPinCode.TabIndex = 0;
			this.btnPinCode.TabStop = false;
			this.btnPinCode.Text = "暗証番号を変更";
			this.btnPinCode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnPinCode.UseVisualStyleBackColor = true;
			this.btnPinCode.Click += new System.EventHandler(this.btnPinCode_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.lblKoza);
			this.groupBox3.Controls.Add(this.usrInfoLabel2);
			this.groupBox3.Controls.Add(this.btnKoza);
			this.groupBox3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.groupBox3.Location = new System.Drawing.Point(14, 311);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(612, 83);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "口座・現金の設定";
			// 
			// lblKoza
			// 
			this.lblKoza.BackColor = System.Drawing.Color.Red;
			this.lblKoza.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblKoza.ForeColor = System.Drawing.Color.White;
			this.lblKoza.Location = new System.Drawing.Point(300, 47);
			this.lblKoza.Name = "lblKoza";
			this.lblKoza.Size = new System.Drawing.Size(168, 24);
			this.lblKoza.TabIndex = 17;
			this.lblKoza.Text = "設定してください！！→";
			this.lblKoza.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// usrInfoLabel2
			// 
			this.usrInfoLabel2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.usrInfoLabel2.Location = new System.Drawing.Point(27, 31);
			this.usrInfoLabel2.MinimumSize = new System.Drawing.Size(16, 16);
			this.usrInfoLabel2.Name = "usrInfoLabel2";
			this.usrInfoLabel2.Size = new System.Drawing.Size(344, 22);
			this.usrInfoLabel2.TabIndex = 16;
			this.usrInfoLabel2.useText = "口座や現金の登録や設定を行います";
			// 
			// btnKoza
			// 
			this.btnKoza.AutoSize = true;
			this.btnKoza.BackColor = System.Drawing.Color.Transparent;
			this.btnKoza.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnKoza.BackgroundImage")));
			this.btnKoza.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnKoza.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.FOOT;
			this.btnKoza.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnKoza.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnKoza.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_003;
			this.btnKoza.Location = new System.Drawing.Point(475, 45);
			this.btnKoza.Name = "btnKoza";
			this.btnKoza.Size = new System.Drawing.Size(131, 31);
			this.btnKoza.TabIndex = 0;
			this.btnKoza.TabStop = false;
			this.btnKoza.Text = "口座・現金の設定";
			this.btnKoza.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnKoza.UseVisualStyleBackColor = true;
			this.btnKoza.Click += new System.EventHandler(this.btnKoza_Click);
			// 
			// btnEnd
			// 
			this.btnEnd.AutoSize = true;
			this.btnEnd.BackColor = System.Drawing.Color.Transparent;
			this.btnEnd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEnd.BackgroundImage")));
			this.btnEnd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnEnd.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.FOOT;
			this.btnEnd.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnEnd.Image = SelroVo.Ixnelia.App.Properties.Resources.IMG16_001;
			this.btnEnd.Location = new System.Drawing.Point(515, 414);
			this.btnEnd.Name = "btnEnd";
			this.btnEnd.Size = new System.Drawing.Size(106, 31);
			this.btnEnd.TabIndex = 3;
			this.btnEnd.TabStop = false;
			this.btnEnd.Text = "メニューに戻る";
			this.btnEnd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnEnd.UseVisualStyleBackColor = true;
			this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
			// 
			// lblDef
			// 
			this.lblDef.AutoSize = true;
			this.lblDef.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblDef.ForeColor = System.Drawing.Color.White;
			this.lblDef.Location = new System.Drawing.Point(149, 12);
			this.lblDef.Name = "lblDef";
			this.lblDef.Size = new System.Drawing.Size(130, 16);
			this.lblDef.TabIndex = 2;
			this.lblDef.Text = "使用する前に･･･";
			// 
			// UserInfoForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(641, 518);
			this.Controls.Add(this.lblDef);
			this.Name = "UserInfoForm";
			this.picIconImage = SelroVo.Ixnelia.App.Properties.Resources.IMG32_005;
			this.Text = "使用者の情報設定";
			this.Load += new System.EventHandler(this.UserInfoForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserInfoForm_FormClosing);
			this.Controls.SetChildIndex(this.lblFrmExplanation, 0);
			this.Controls.SetChildIndex(this.pnlBaseBack, 0);
			this.Controls.SetChildIndex(this.lblDef, 0);
			this.pnlBaseBack.ResumeLayout(false);
			this.pnlBase.ResumeLayout(false);
			this.pnlBase.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	}
}

/*
 * A TextBox that starts in Hiragana IME mode, uses the active background colour while it has focus
 * and the normal colour after focus leaves, and selects all its text each time it is entered. Both
 * colour changes apply only while the box is enabled and not read-only.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using SelroVo.Ixnelia.App.Common;

namespace SelroVo.Ixnelia.App.Control
{
	class usrTextBox:TextBox
	{
		#region "デザイナ"
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.Enter += new System.EventHandler(this.usrTextBox_Enter);
			this.Leave += new System.EventHandler(this.usrTextBox_Leave);
			this.ResumeLayout(false);
		}
		#endregion

		#region "ユーザ定義デリゲート"
		private delegate void MethodInvokerForTextBox(usrTextBox pTarget);
		#endregion
		public usrTextBox()
		{
			InitializeComponent();

			this.ImeMode = ImeMode.Hiragana;
		}

		#region "イベントプロシージャ"
		private void usrTextBox_Enter(object sender, EventArgs e)
		{
			try
			{
				// 使用可能かつ入力可能な場合
				if (this.Enabled && !this.ReadOnly)
				{
					// 背景色をセル入力時のカラーに設定する
					this.BackColor = GmdLib.CTRL_COLOR_ACTIVE;
				}
				// 非同期コールの実行
				MethodInvokerForTextBox m = new MethodInvokerForTextBox(this.TextBoxSelectAll);
				object[] o = { sender as usrTextBox };
				// SelectAll is queued with BeginInvoke so it runs after the Enter event and any
				// focusing mouse click are processed; a direct call could have its selection
				// replaced by the click's caret placement.
				this.BeginInvoke(m, o);
			}
			catch (Exception ex)
			{
				Log.SystemError(ex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
			}
		}
		// テキスト全選択
		private void TextBoxSelectAll(usrTextBox pTarget)
		{
			if (pTarget != null)
			{
				pTarget.SelectAll();
			}
		}
		private void usrTextBox_Leave(object sender, EventArgs e)
		{
			try
			{
				// 使用可能かつ入力可能な場合
				if (this.Enabled && !this.ReadOnly)
				{
					// 背景色をセル未入力時のカラーに設定する
					this.BackColor = GmdLib.CTRL_COLOR_NORMAL;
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

/*
 * MaskedTextBox with the IME disabled that, on Enter, shows the active colour and selects all of
 * its text. Leave restores the normal colour. The Enabled and ReadOnly checks keep read-only or
 * disabled boxes at their own colour. Handler errors are logged and shown rather than passed on.
 */
using System;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Common;

namespace SelroVo.Ixnelia.App.Control
{
	/// <summary>
	/// 入力中は背景色を変え、入力開始時に全選択するマスク付きテキストボックス
	/// </summary>
	class usrMaskedTextBox : MaskedTextBox
	{
		public usrMaskedTextBox()
		{
			// 日本語を入力させない
			this.ImeMode = ImeMode.Disable;
			// The handlers are attached in the constructor, so each instance behaves this way
			// without extra wiring.
			this.Enter += new EventHandler(this.usrMaskedTextBox_Enter);
			this.Leave += new EventHandler(this.usrMaskedTextBox_Leave);
		}

		#region "イベントプロシージャ"
		private void usrMaskedTextBox_Enter(object sender, EventArgs e)
		{
			try
			{
				// The same condition is tested on Leave, so a box that is read-only or disabled
				// keeps its colour both ways.
				if (this.Enabled && !this.ReadOnly)
				{
					// 背景色を入力時のカラーに設定する
					this.BackColor = GmdLib.CTRL_COLOR_ACTIVE;
				}
				// クリックで選択が外れないよう、全選択はメッセージ処理後に行う
				this.BeginInvoke(new MethodInvoker(this.SelectAll));
			}
			catch (Exception ex)
			{
				Log.SystemError(ex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
			}
		}

		/// <summary>
		/// The colour is only reset when the box is enabled and editable at the moment focus
		/// leaves.
		/// </summary>
		private void usrMaskedTextBox_Leave(object sender, EventArgs e)
		{
			try
			{
				if (this.Enabled && !this.ReadOnly)
				{
					// 背景色を未入力時のカラーに設定する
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

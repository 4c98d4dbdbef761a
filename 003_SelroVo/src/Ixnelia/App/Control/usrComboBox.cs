/*
 * ComboBox that changes its background to the active colour on Enter and back to the normal colour
 * on Leave. The handlers are attached in the constructor. An error in either handler is logged and
 * shown rather than passed on.
 */
using System;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Common;

namespace SelroVo.Ixnelia.App.Control
{
	/// <summary>
	/// 選択中は背景色を変えるコンボボックス
	/// </summary>
	class usrComboBox : ComboBox
	{
		public usrComboBox()
		{
			// Every instance subscribes to its own events, so forms need no extra wiring.
			this.Enter += new EventHandler(this.usrComboBox_Enter);
			this.Leave += new EventHandler(this.usrComboBox_Leave);
		}

		#region "イベントプロシージャ"
		/// <summary>
		/// Unlike the masked text box, the colour changes even when the control is disabled.
		/// </summary>
		private void usrComboBox_Enter(object sender, EventArgs e)
		{
			try
			{
				// 背景色を入力時のカラーに設定する
				this.BackColor = GmdLib.CTRL_COLOR_ACTIVE;
			}
			catch (Exception ex)
			{
				Log.SystemError(ex);
				GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
			}
		}

		private void usrComboBox_Leave(object sender, EventArgs e)
		{
			try
			{
				// 背景色を未入力時のカラーに設定する
				this.BackColor = GmdLib.CTRL_COLOR_NORMAL;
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

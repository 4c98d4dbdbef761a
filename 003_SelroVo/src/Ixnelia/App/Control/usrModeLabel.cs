/*
 * A label that shows the current edit mode (none, new, edit or delete) as a caption with a
 * background and text color pair. Setting LabelDispMode stores the mode, takes the caption from
 * dispmodename by the enum's integer value and applies the colors. The AutoSize and TextAlign
 * overrides ignore the assigned value, forcing false and MiddleCenter so the fixed-size box keeps
 * its text centered. The constructor sets font, size and border, then mode NONE.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Common;

namespace SelroVo.Ixnelia.App.Control
{
	/// <summary>
	/// 編集表示モード用ラベルコントロール
	/// </summary>
	internal class usrModeLabel : Label
	{
		/// <summary>
		/// モード状態
		/// </summary>
		public enum dispmode
		{
			/// <summary>
			/// 非表示状態
			/// </summary>
			NONE = 0,
			/// <summary>
			/// 新規状態
			/// </summary>
			INSERT = 1,
			/// <summary>
			/// 編集状態
			/// </summary>
			UPDATE = 2,
			/// <summary>
			/// 削除状態
			/// </summary>
			DELETE = 3,
		}

		#region メンバ変数

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Indexed by the dispmode integer, so the entries must stay in enum order 0 to 3.
		/// </summary>
		private readonly string[] dispmodename = { "", "新 規", "修 正", "削 除" };
		private string dispmode_Name = "";
		private dispmode dispmode_Code = dispmode.NONE;
		#endregion

		public usrModeLabel()
		{
			InitializeComponent();
			DispInitialize();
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

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);
		}

		#region プロパティ

		/// <summary>
		/// ラベルの文字位置センタリング表示用
		/// </summary>
		public override bool AutoSize
		{
			get
			{
				return base.AutoSize;
			}
			set
			{
				// Any assigned value, including one from the designer, becomes false.
				base.AutoSize = false;
			}
		}

		/// <summary>
		/// ラベルの文字位置センタリング表示用
		/// </summary>
		public override ContentAlignment TextAlign
		{
			get
			{
				return base.TextAlign;
			}
			set
			{
				// Any assigned alignment is replaced with MiddleCenter.
				base.TextAlign = ContentAlignment.MiddleCenter;
			}
		}

		/// <summary>
		/// 現在のステータスを切り替える
		/// </summary>
		public dispmode LabelDispMode
		{
			get { return dispmode_Code; }
			set
			{
				dispmode_Code = value;
				// A value outside 0 to 3 matches no case. The code is stored, but Text keeps the
				// previous caption and colors.
				switch (value)
				{
					case dispmode.NONE:
						dispmode_Name = dispmodename[(int)dispmode.NONE];
						this.BackColor = Color.Transparent;
						this.ForeColor = Color.Black;
						break;

					case dispmode.INSERT:
						dispmode_Name = dispmodename[(int)dispmode.INSERT];
						this.BackColor = Color.LawnGreen;
						this.ForeColor = Color.DarkOliveGreen;
						break;

					case dispmode.UPDATE:
						dispmode_Name = dispmodename[(int)dispmode.UPDATE];
						this.BackColor = Color.DeepSkyBlue;
						this.ForeColor = Color.Navy;
						break;

					case dispmode.DELETE:
						dispmode_Name = dispmodename[(int)dispmode.DELETE];
						this.BackColor = Color.Violet;
						this.ForeColor = Color.DarkMagenta;
						break;
				}

				this.Text = dispmode_Name;
			}
		}

		#endregion

		#region プライベート変数

		/// <summary>
		/// 初期表示メソッド
		/// </summary>
		private void DispInitialize()
		{
			this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Bold);
			this.Size = new System.Drawing.Size(60, 23);
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Text = "";
			// Setting the mode through the property also applies the Transparent and Black colors.
			this.LabelDispMode = dispmode.NONE;
			this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		}
		#endregion
	}
}

/*
 * Base dialog form plus the shared Enter-key helper used by both base forms. MoveNext looks for
 * the control that actually has focus, lets Enter pass through where it has its own meaning, and
 * otherwise moves focus to the next tab stop. The ProcessDialogKey override calls it first and
 * falls back to the default handling.
 */
using System.Windows.Forms;

namespace SelroVo.Ixnelia.App.Control
{
    /// <summary>
    /// 子画面（ダイアログ）の基本フォーム<para />
    /// 派生画面は pnlBase に部品を置き、tipBase でツールチップを設定する。
    /// </summary>
    internal partial class frmBaseChild : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmBaseChild()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enterキーで次の入力項目へ移動する（ボタン・一覧では通常の動作）
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // When MoveNext returns false, the key goes to the normal dialog handling, such as the
            // AcceptButton or a button press.
            return BaseKey.MoveNext(this, keyData) || base.ProcessDialogKey(keyData);
        }
    }

    /// <summary>
    /// 基本フォーム共通のキー処理
    /// </summary>
    internal static class BaseKey
    {
        /// <summary>
        /// Enterキーが押された場合、ボタン・一覧・複数行入力以外なら次のコントロールへ移動する
        /// </summary>
        /// <returns>移動した場合 true</returns>
        internal static bool MoveNext(ContainerControl form, Keys keyData)
        {
            // Walks down through nested containers, such as a UserControl, to the leaf control
            // that holds focus, because form.ActiveControl alone may be the container.
            System.Windows.Forms.Control active = form.ActiveControl;
            while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
            {
                active = ((ContainerControl)active).ActiveControl;
            }

            // Returns false for any key other than Enter, and when nothing is focused. Buttons
            // keep Enter as a click, grids and controls whose parent is a DataGridView keep their
            // own Enter handling, and multiline text boxes keep Enter for new lines.
            if (keyData != Keys.Enter || active == null || active is ButtonBase || active is DataGridView
                || active.Parent is DataGridView || (active is TextBoxBase && ((TextBoxBase)active).Multiline))
            {
                return false;
            }

            // The arguments ask for a forward move over tab stops only, including nested children,
            // and wrapping from the last control back to the first. The result is true only if
            // some control was selected.
            return form.SelectNextControl(active, true, true, true, true);
        }
    }
}

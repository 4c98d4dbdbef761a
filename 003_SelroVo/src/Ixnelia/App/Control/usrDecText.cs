/*
 * A TextBox for money amounts that shows the value with thousands commas while unfocused and
 * without them while editing. Only digits, Back, Delete and a leading minus sign get through.
 * KeyDown decides per key whether the keystroke is allowed and stores the answer in inputKeyOk;
 * KeyPress then drops the character when it is not allowed. Enter removes the commas and selects
 * all text after focus settles, Leave puts the commas back, and the Text property always returns
 * the value without commas.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using SelroVo.Ixnelia.App.Common;

namespace SelroVo.Ixnelia.App.Control
{
    /// <summary>
    /// 入金額・出金額用テキストボックスクラス
    /// 利用側で入力された数値文字列の右揃え/カンマの付加、初期表示カンマ付、入力時カンマ削除
    /// 入力値の変換処理を利用側でやる
    /// カーソル位置が先頭の時は、マイナス符号のみの入力を認める
    /// マイナス符号がある場合、その前への数値入力はブロック
    /// </summary>
    internal class usrDecText : TextBox
    {
        /// <summary>
        /// デザイナーで必要になる変数です。
        /// </summary>
        private IContainer components = null;

        #region ユーザインタフェイスの設計に ComponentDesignerを使用している時にサービスを提供するために実装されます。プロパティ

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">dispose されるべきならば true、その他の場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region ユーザインタフェイスの設計に ComponentDesignerを使用している時にサービスを提供するために実装されます。コードは、フォーム デザイナで変更できます。
        /// <summary>
        /// デザイナのサポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // usrDecText
            // 
            this.Enter += new System.EventHandler(this.usrDecText_Enter);
            this.Leave += new System.EventHandler(this.usrDecText_Leave);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.usrDecText_KeyPress);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.usrDecText_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// このコントローラー初期化
        /// </summary>
        public usrDecText()
        {
            InitializeComponent();

            //右詰めの書式指定
            this.TextAlign = HorizontalAlignment.Right;

            // The IME is disabled, so characters arrive as plain keystrokes for the key handlers
            // rather than through IME composition.
            this.ImeMode = ImeMode.Disable;

            // MaxLength applies to what the user types. Commas are absent while editing, so the 10
            // characters cover only digits and a minus sign.
            this.MaxLength = 10;
        }

        /// <summary>
        /// Lets TextBoxSelectAll be queued through BeginInvoke with the target box as its argument.
        /// </summary>
        private delegate void MethodInvokerForDecTextBox(usrDecText pTarget);

        /// <summary>
        /// When false, FormatKanmaSet and FormatKanmaDel leave the text unchanged.
        /// </summary>
        private bool _autoKanma = true;

        //キー入力を受け付けるかどうか
        private bool inputKeyOk;

        /// <summary>
        /// テキスト
        /// </summary>
        public new string Text
        {
            get
            {
                // Commas are stripped on read, so callers get "1234567" even while "1,234,567" is
                // displayed.
                return base.Text.Replace(",", "");
            }
            set
            {
                // Assigned values are formatted at once, so a value set while the box has focus
                // also shows commas until the next Enter.
                base.Text = value;

                //初期表示の際のカンマ設定
                FormatKanmaSet();
            }
        }

        /// <summary>
        /// カンマの自動生成を行う
        /// </summary>
        public bool AutoKanma
        {
            set
            {
                _autoKanma = value;
            }
            get
            {
                return _autoKanma;
            }
        }


        /// <summary>
        /// 数値テキストボックスの値
        /// </summary>
        public decimal GetDecimal
        {
            get
            {
                // decimal.Parse throws FormatException on empty text or a lone minus sign, so
                // callers must check the text first.
                return decimal.Parse(this.Text);
            }
        }


        #region イベント

        #region イベント処理
        #region フォーカス取得／解除
        private void usrDecText_Enter(object sender, EventArgs e)
        {
            try
            {
                //入力禁止ではない
                if (this.Enabled && !this.ReadOnly)
                {
                    this.BackColor = GmdLib.CTRL_COLOR_ACTIVE;
                }

                //入力時カンマを外す
                FormatKanmaDel();

                //フォーカス取得後に文字を全選択させるために、
                //コントロール自身のイベント内で行わず、フォーカス取得後のイベントで行わせる
                MethodInvokerForDecTextBox am = TextBoxSelectAll;
                // sender is this control, because the handler is attached to its own Enter event.
                this.BeginInvoke(am, sender as usrDecText);
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
            }
        }

        private void usrDecText_Leave(object sender, EventArgs e)
        {
            try
            {
                //入力禁止ではない
                if (this.Enabled && !this.ReadOnly)
                {
                    this.BackColor = GmdLib.CTRL_COLOR_NORMAL;
                }

                //表示時カンマを付ける
                FormatKanmaSet();
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
            }
        }
        #endregion

        /// <summary>
        /// KeyDownイベント・・・
        /// -入力可は、カーソルが先頭か、テキスト文字内に-が無い場合は入力可
        /// 数値入力可
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void usrDecText_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //キー入力を無視させるための変数
                this.inputKeyOk = false;

                //カーソル位置が先頭か
                bool cursorAtTop = (this.SelectionStart == 0);

                bool flgDisableMinus;
                // With the caret at the start and nothing selected, any minus already in the text
                // blocks another one. Otherwise only a minus after the first character blocks it,
                // so with "-12" fully selected a new minus may replace the selection.
                if (cursorAtTop && this.SelectionLength == 0)
                {
                    //マイナス禁止なのは、カーソルが先頭にあり、選択文字列が無しの状態。
                    //左にカーソルが回ってきた場合も入力を受けられなかった
                    flgDisableMinus = this.Text.IndexOf("-") >= 0;
                }
                else
                {
                    flgDisableMinus = (0 < this.Text.IndexOf("-"));
                }

                #region 素通りできるコントロールキー

                if (e.Shift ||
                    e.Control ||
                    e.Alt)
                {
                    return;
                }

                #endregion

                #region マイナスの入力

                // カーソルが先頭の時、-キー入力は、文字列に-がない
                if (e.KeyCode == Keys.Subtract ||
                    e.KeyCode == Keys.OemMinus)
                {
                    //最初の入力ではない場合
                    if (!cursorAtTop)
                    {
                        // A minus typed anywhere but the first position is rejected.
                        return;
                    }
                    //マイナス符号不可
                    if (flgDisableMinus)
                    {
                        return;
                    }

                    inputKeyOk = true;
                }
                //Back・Deleteキーは入力可
                else if (e.KeyCode == Keys.Back ||
                    e.KeyCode == Keys.Delete)
                {
                    // Back and Delete stay allowed even when the block below returns early,
                    // because inputKeyOk is already true.
                    inputKeyOk = true;
                }

                #endregion

                //マイナス符号の前には数値を入力させない
                if (flgDisableMinus)
                {
                    // Example: with "-12", the caret at position 0 and no selection, a digit is
                    // rejected, so nothing can be typed before the minus sign.
                    if (cursorAtTop)
                    {
                        return;
                    }
                }

                // 数値 入力可
                if (e.KeyCode >= Keys.D0 &&
                    e.KeyCode <= Keys.D9)
                {
                    // Only top-row and keypad digits are accepted; any other key leaves inputKeyOk
                    // false.
                    inputKeyOk = true;
                }
                else if (e.KeyCode >= Keys.NumPad0 &&
                    e.KeyCode <= Keys.NumPad9)
                {
                    inputKeyOk = true;
                }
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
            }
        }

        /// <summary>
        /// keypressイベント
        /// やることは、処理するかどうか
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void usrDecText_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!inputKeyOk)
                {
                    // Setting Handled to true stops the TextBox from inserting a character that
                    // KeyDown rejected.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Log.SystemError(ex);
                GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
            }
        }
        #endregion

        #region 表示系メソッド

        /// <summary>
        /// 表示時にテキストボックスにカンマを付ける。
        /// 利用側で渡された文字列が数値に変換できる場合に処理を実施
        /// </summary>
        private void FormatKanmaSet()
        {
            if (_autoKanma == false)
            {
                return;
            }

            long chknum = 0;

            // Parsing as long means only whole numbers are formatted; text with a decimal point or
            // letters is left as typed. Example: "-1234567" becomes "-1,234,567".
            if (long.TryParse(base.Text.Replace(",", ""), out chknum))
            {
                base.Text = chknum.ToString("#,##0");
            }
        }

        /// <summary>
        /// カンマ付き数値をカンマ無しの数値に戻す
        /// フォーカスが戻った時に実施
        /// </summary>
        private void FormatKanmaDel()
        {
            if (_autoKanma == false)
                return;

            // Removes every comma, undoing FormatKanmaSet so the plain number can be edited.
            base.Text = base.Text.Replace(",", "");
        }


        /// <summary>
        /// テキスト全選択
        /// </summary>
        private void TextBoxSelectAll(usrDecText pTarget)
        {
            // The null check covers a sender that is not a usrDecText.
            if (pTarget != null)
                pTarget.SelectAll();
        }

        #endregion

        #endregion
    }
}

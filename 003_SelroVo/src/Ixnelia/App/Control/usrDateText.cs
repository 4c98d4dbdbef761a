/*
 * A masked text box for numeric date entry in four layouts: slash-separated or kanji-separated
 * year-month or year-month-day. The Mask property stores the chosen layout, and SetMask turns it
 * into the base mask pattern. TextNonSlash, IsDate and GetDateTime all read Text according to that
 * same stored layout. KeyDown records whether the key is a digit, Backspace or Delete, and the
 * KeyPress that follows drops the character otherwise. Entering highlights the box and selects its
 * contents; leaving restores the colour and rewrites a valid date zero-padded.
 */
using System;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Common;

namespace SelroVo.Ixnelia.App.Control
{
    /// <summary>
    /// 日付が入力できるだけのテキストボックス
    /// ユーザコントロールに実装するほどではないのでコントロールを継承
    /// </summary>
    class usrDateText : System.Windows.Forms.MaskedTextBox
    {
        /// <summary>
        /// The numeric values matter: _Mask defaults to 0, which is YearMonth, so a new box uses
        /// the year-month layout until Mask is set.
        /// </summary>
        public enum MaskType
        {
            /// <summary>
            /// 年月
            /// </summary>
            YearMonth = 0,
            /// <summary>
            /// 年月日
            /// </summary>
            YearMonthDay = 1,
            /// <summary>
            /// 年月 和暦表示用
            /// </summary>
            NenGetsu = 2,
            /// <summary>
            /// 年月日 和暦表示用
            /// </summary>
            NenGappi = 3
        }

        private System.ComponentModel.IContainer components = null;

        private MaskType _Mask;
        /// <summary>
        /// Hides the base string Mask with the enum, and setting it reapplies the pattern at once;
        /// assigning base.Mask directly would leave _Mask out of step with the layout the readers
        /// expect.
        /// </summary>
        public new MaskType Mask
        {
            set
            {
                _Mask = value;
                SetMask();
            }

            get
            {
                return _Mask;
            }

        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public usrDateText()
        {
            // コンポーネント初期化
            InitializeComponent();
            // 日本語を入力させない
            this.ImeMode = ImeMode.Disable;
            // _Mask still holds its default YearMonth here, so the box starts with the "0000/00"
            // pattern.
            SetMask();
        }

        /// <summary>
        /// A value outside the four enum members leaves the base mask unchanged.
        /// </summary>
        private void SetMask()
        {
            if (_Mask == MaskType.YearMonthDay)
            {
                base.Mask = "0000/00/00";
            }
            else if (_Mask == MaskType.YearMonth)
            {
                base.Mask = "0000/00";
            }
            else if (_Mask == MaskType.NenGetsu)
            {
                base.Mask = "0000年00月";
            }
            else if (_Mask == MaskType.NenGappi)
            {
                base.Mask = "0000年00月00日";
            }
        }

        /// <summary>
        /// スラッシュ区切り文字削除プロパティ
        /// </summary>
        public string TextNonSlash
        {
            // Splits the text and the mask pattern on the same separators, then joins the
            // segments; e.g. a month segment of " 3" against mask segment "00" becomes "03".
            get
            {
                string Buff = this.Text;
                char[] DelimiterChars = null;
                switch (_Mask)
                {
                    case MaskType.NenGetsu:
                        DelimiterChars = new char[] { '年', '月' };
                        break;
                    case MaskType.NenGappi:
                        DelimiterChars = new char[] { '年', '月', '日' };
                        break;
                    case MaskType.YearMonthDay:
                    case MaskType.YearMonth:
                        DelimiterChars = new char[] { '/' };
                        break;
                }

                // No separators are chosen for an unknown _Mask, and in that case the raw Text is
                // returned.
                if (DelimiterChars != null)
                {
                    var split = Buff.Split(DelimiterChars);
                    var msplit = base.Mask.Split(DelimiterChars);
                    // The loop runs over the mask segments, so Text must contain the same
                    // separators as the mask. The kanji masks end with a separator, so both arrays
                    // get a trailing empty segment that stays empty.
                    for (int i = 0; i < msplit.Length; i++)
                    {
                        // Each text segment has its spaces removed and is then left-padded with
                        // zeros to the width of the matching mask segment.
                        split[i] = split[i].Replace(" ", "").Trim();
                        split[i] = split[i].PadLeft(msplit[i].Length, char.Parse("0"));
                    }
                    Buff = string.Join("", split);
                }
                return Buff;
            }
        }

        public DateTime GetDateTime
        {
            get
            {
                // DateTime.MinValue is the "no date" result that usrDateText_Leave checks for.
                DateTime Res = DateTime.MinValue;
                string Tmp;

                // TextNonSlash zero-pads every mask segment, so it is not empty even for an empty
                // box ("    /" gives "000000"); empty or partial entries are rejected by IsDate below.
                if (this.TextNonSlash.Trim().Length > 0)
                {
                    switch (this._Mask)
                    {
                        // Year-month layouts are completed to the first day of the month so they
                        // parse as a full date; YearMonthDay and NenGappi text is parsed as typed.
                        case MaskType.NenGetsu:
                            Tmp = this.Text + "1日";
                            break;
                        case MaskType.YearMonth:
                            Tmp = this.Text + "/01";
                            break;
                        case MaskType.YearMonthDay:
                        default:
                            Tmp = this.Text;
                            break;
                    }

                    // Only a Text accepted by IsDate reaches DateTime.Parse; otherwise MinValue is
                    // returned.
                    if (this.IsDate())
                    {
                        Res = DateTime.Parse(Tmp);
                    }
                }
                return Res;
            }
        }

        /// <summary>
        /// 0埋めを行う
        /// </summary>
        private void usrDateText_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Disabled or read-only boxes keep their colour and text.
                if (this.Enabled == false || ReadOnly)
                {
                    return; // 入力可にならない
                }

                this.BackColor = GmdLib.CTRL_COLOR_NORMAL;
                // Reformatting happens only when GetDateTime yields a date; an empty or invalid
                // entry stays as typed.
                DateTime GetDt = GetDateTime;

                if (GetDt == DateTime.MinValue)
                {
                    return;
                }

                // Writing the parsed date back zero-pads every part, e.g. a day typed as " 5"
                // becomes "05".
                if (_Mask == MaskType.YearMonthDay)
                {
                    this.Text = GetDt.ToString("yyyy/MM/dd");
                }
                else if (_Mask == MaskType.YearMonth)
                {
                    this.Text = GetDt.ToString("yyyy/MM");
                }
                else if (_Mask == MaskType.NenGetsu)
                {
                    this.Text = GetDt.ToString("yyyy年MM月");
                }
                else if (_Mask == MaskType.NenGappi)
                {
                    this.Text = GetDt.ToString("yyyy年MM月dd日");
                }
                else
                {
                    this.Text = GetDt.ToString("yyyy/MM/dd");
                }
            }
            catch (System.Exception AppExp)
            {
                // Exceptions are logged and shown in a message box instead of escaping the event
                // handler.
                Log.SystemError(AppExp);
                GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
                return;
            }
        }

        /// <summary>
        /// 文字列選択を行う
        /// </summary>
        private void usrDateText_Enter(object sender, System.EventArgs e)
        {
            try
            {
                if (this.Enabled && !this.ReadOnly)
                {
                    this.BackColor = GmdLib.CTRL_COLOR_ACTIVE;
                }

                //文字列選択
                MethodInvokerForMaskedTextBox MaskedTextBoxSelectAllDelegate =
                    MaskedTextBoxSelectAll;
                // BeginInvoke posts the selection to the message queue, so it runs after the
                // current focus change has been handled rather than inside Enter.
                this.BeginInvoke(MaskedTextBoxSelectAllDelegate, new object[] { sender as usrDateText });
            }
            catch (System.Exception AppExp)
            {
                Log.SystemError(AppExp);
                GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
                return;
            }
        }

        /// <summary>
        /// Set by KeyDown and read by the KeyPress that follows for the same key; this field
        /// carries the decision between the two events.
        /// </summary>
        private bool inputKeyOk = false;

        /// <summary>
        /// 入力を数値のみにする
        /// </summary>
        private void usrDateText_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                this.inputKeyOk = false;
                // Top-row digits, numeric-keypad digits, Backspace and Delete are allowed. Every
                // other key, separators included, has its character suppressed in KeyPress.
                if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
                {
                    this.inputKeyOk = true;
                }
                else if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
                {
                    this.inputKeyOk = true;
                }
                else
                {
                    if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    {
                        this.inputKeyOk = true;
                    }
                }
            }
            catch (System.Exception AppExp)
            {
                Log.SystemError(AppExp);
                GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
                return;
            }
        }

        /// <summary>
        /// 入力を数値のみにする
        /// </summary>
        private void usrDateText_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!this.inputKeyOk)
                {
                    // Marking the event handled keeps the character from reaching the box.
                    e.Handled = true;
                }
            }
            catch (System.Exception AppExp)
            {
                Log.SystemError(AppExp);
                GmdLib.MessageBoxShow("処理が異常終了しました！！", GmdLib.msgmode.ERROR);
                return;
            }
        }

        /// <summary>
        /// Text部が日付(実在する日)であるかを判定
        /// </summary>
        public bool IsDate()
        {
            // Rewrites the kanji layouts into slash form and adds a day where the layout has none,
            // then lets DateTime.TryParse decide. For example, NenGetsu text becomes
            // year/month/01. YearMonthDay text is tried as it stands, and an empty box fails the
            // parse.
            string Buff = this.Text;

            if (this._Mask == MaskType.YearMonth)
            {
                //年月で日を足しておく
                Buff = Buff + "/01";
            }
            else if (_Mask == MaskType.NenGetsu)
            {
                Buff = Buff.Replace("年", "/");
                Buff = Buff.Replace("月", "/");
                Buff = Buff + "01";
            }
            else if (_Mask == MaskType.NenGappi)
            {
                Buff = Buff.Replace("年", "/");
                Buff = Buff.Replace("月", "/");
                Buff = Buff.Replace("日", "");
            }

            DateTime TempResult = new DateTime();
            if (!DateTime.TryParse(Buff, out TempResult))
            {
                return false;
            }

            return true;
        }

        private delegate void MethodInvokerForMaskedTextBox(usrDateText pTarget);
        private void MaskedTextBoxSelectAll(usrDateText pTarget)
        {
            // The target comes from sender through an as cast, so a sender that is not a
            // usrDateText arrives as null and nothing is selected.
            if (pTarget != null)
            {
                pTarget.SelectAll();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing from code and only if it has been
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the focus and key handlers to this control's own events; the constructor calls
        /// this before it sets ImeMode and the mask.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Enter += new System.EventHandler(this.usrDateText_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.usrDateText_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.usrDateText_KeyPress);
            this.Leave += new System.EventHandler(this.usrDateText_Leave);
            this.ResumeLayout(false);
        }

    }
}

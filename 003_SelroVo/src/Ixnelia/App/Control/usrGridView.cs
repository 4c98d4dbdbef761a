/*
 * A DataGridView with fixed look-and-behaviour defaults and per-column keystroke filtering. The
 * constructor blocks user row adding, deleting and resizing, allows only single full-row selection
 * and programmatic editing, and fixes the header height. SetColumnInputType records a rule per
 * column index in colInputType. OnCellEnter remembers the current column, OnEditingControlShowing
 * hooks the text editor's KeyPress, TextEditCtrl_KeyPress drops characters the column's rule
 * disallows, and OnCellEndEdit unhooks the handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using SelroVo.Ixnelia.App.Common;

namespace SelroVo.Ixnelia.App.Control
{
    class usrGridView : DataGridView
    {
        /// <summary>
        /// Keystroke restriction for a column; DEFAULT means no filtering.
        /// </summary>
        public enum INPUTTYPE
        {
            DEFAULT = 0,
            INT = 1,
            DOUBLE = 2
        }

        /// <summary>
        /// Current editing text box, kept so the KeyPress handler can be removed when editing ends.
        /// </summary>
        private DataGridViewTextBoxEditingControl TextEditCtrl;
        /// <summary>
        /// Column index of the current cell, set on cell enter and used to look up colInputType.
        /// </summary>
        private int editingCol;
        private KeyPressEventHandler keyPressHandler;
        private IContainer components;

        // Constants
        public Color HANTEN_COLOR = Color.MistyRose;
        /// <summary>
        /// Colour values exposed for callers to apply to rows.
        /// </summary>
        public Color HANTEN_COLOR_02 = Color.Khaki;
        public Color TUKIIDO_COLOR = Color.Gold;
        public Color DELETE_COLOR = Color.LightGray;
        public Color NON_FORECOLOR = Color.Gray;


        // 列ごとの入力制限
        private INPUTTYPE[] colInputType = new INPUTTYPE[1];

        public usrGridView()
        {
            InitializeComponent();

            //------------------
            // デフォルトの設定
            //------------------
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            BorderStyle = BorderStyle.Fixed3D;
            // Cells enter edit mode only when code calls BeginEdit, so the keystroke filtering
            // applies only to edits started from code.
            EditMode = DataGridViewEditMode.EditProgrammatically;
            EnableHeadersVisualStyles = false;
            ScrollBars = ScrollBars.Both;
            this.Cursor = Cursors.UpArrow;

            BackgroundColor = Color.White;
            GridColor = Color.DarkSlateBlue;
            AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            ColumnHeadersHeight = 22;
            ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            RowHeadersVisible = false;
            RowTemplate.Height = 21;
            RowTemplate.Resizable = DataGridViewTriState.False;

            var headerStyle = ColumnHeadersDefaultCellStyle;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // ヘッダの背景色
            headerStyle.BackColor = Color.Lavender;
            headerStyle.ForeColor = Color.Black;

            var rowStyle = RowsDefaultCellStyle;
            rowStyle.SelectionBackColor = Color.RoyalBlue;
            rowStyle.SelectionForeColor = Color.Khaki;

            // Applies only to columns that exist while the constructor runs; columns added later
            // keep their own sort mode and alignment.
            for (int i = 0; i < ColumnCount; i++)
            {
                // ソートの禁止
                Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        private void usrGridView_ColumnHeadersHeightSizeModeChanged(object sender, DataGridViewAutoSizeModeEventArgs e)
        {
            // Forces the header height mode back to fixed whenever anything changes it, keeping
            // the 22-pixel header set in the constructor.
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }


        /// <summary>
        /// DataGridViewの編集開始のイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellEnter(DataGridViewCellEventArgs e)
        {
            // Stored before editing starts, so TextEditCtrl_KeyPress knows which column's rule to
            // apply.
            editingCol = e.ColumnIndex;
            base.OnCellEnter(e);
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            // The editor is treated as a text box; its Text is what the '-' checks read.
            TextEditCtrl = (DataGridViewTextBoxEditingControl)e.Control;

            keyPressHandler = new KeyPressEventHandler(TextEditCtrl_KeyPress);
            // A new handler object is attached each time editing begins; OnCellEndEdit detaches it
            // so a reused editor does not pile up handlers.
            TextEditCtrl.KeyPress += keyPressHandler;

            base.OnEditingControlShowing(e);
        }

        /// <summary>
        /// 編集モード時のイベント（入力制限）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextEditCtrl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 列数より設定値数が少なければ
            if (colInputType.Length <= editingCol)
            {
                // 設定値数を列数分まで広げる
                Array.Resize(ref colInputType, editingCol + 1);

                // 広げた範囲は、入力制限なしに設定する。
                colInputType[editingCol] = INPUTTYPE.DEFAULT;
            }

            // 入力制限チェック
            switch (colInputType[editingCol])
            {
                // 整数
                case INPUTTYPE.INT:
                    // Example: in an INT column with empty text, '-' passes; after "12" is typed,
                    // a further '-' is marked Handled and dropped, as are letters and spaces.
                    // Backspace passes so digits can be deleted.
                    switch (e.KeyChar)
                    {
                        case '-':
                            // The check looks at the whole text length, not the caret position, so
                            // a minus is accepted only while the cell is empty.
                            if (TextEditCtrl.Text.Length > 0)
                                e.Handled = true;

                            break;

                        // '-'、バックスペースと数字以外はキャンセル
                        case (char)Keys.Back:
                        case '0':
                        case '1':
                        case '2':
                        case '3':
                        case '4':
                        case '5':
                        case '6':
                        case '7':
                        case '8':
                        case '9':
                            break;

                        default:
                            e.Handled = true;
                            break;
                    }
                    break;

                // 小数点付き
                case INPUTTYPE.DOUBLE:
                    // Same rules as integer columns, with the decimal point '.' also accepted.
                    switch (e.KeyChar)
                    {
                        case '-':
                            // －キー押下時、先頭以外であればイベントキャンセル
                            if (TextEditCtrl.Text.Length > 0)
                                e.Handled = true;

                            break;

                        // マイナス、バックスペース、数字と'.'以外はキャンセル
                        case (char)Keys.Back:
                        case '0':
                        case '1':
                        case '2':
                        case '3':
                        case '4':
                        case '5':
                        case '6':
                        case '7':
                        case '8':
                        case '9':
                        // '.' may be typed any number of times and in any position; only the minus
                        // has a position rule.
                        case '.':
                            break;
                        default:
                            e.Handled = true;
                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// 編集モード終了時の後処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            // Skips the detach when no editor has been captured since the last end of edit.
            if (this.TextEditCtrl != null)
            {
                this.TextEditCtrl.KeyPress -= keyPressHandler;
                this.TextEditCtrl = null;
            }
            base.OnCellEndEdit(e);
        }

        /// <summary>
        /// 列の入力制限の指定
        /// </summary>
        /// <param name="ColumnIndex">列</param>
        /// <param name="InputType">入力制限タイプ</param>
        public void SetColumnInputType(int ColumnIndex, INPUTTYPE InputType)
        {

            // Grows the array so ColumnIndex fits, and new slots default to INPUTTYPE.DEFAULT (0).
            // Example: with length 1 and index 3, the array is resized to 4, slots 1 and 2 stay
            // DEFAULT, and slot 3 gets InputType.
            if (colInputType.Length <= ColumnIndex)
            {
                Array.Resize(ref colInputType, ColumnIndex + 1);
            }

            colInputType[ColumnIndex] = InputType;
        }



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
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // usrGridView
            // 
            this.RowTemplate.Height = 21;
            this.ColumnHeadersHeightSizeModeChanged += new DataGridViewAutoSizeModeEventHandler(this.usrGridView_ColumnHeadersHeightSizeModeChanged);
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);

        }
    }
}

/*
 * Dialog that edits one part of a recurring income or expense entry, chosen by the mode given to
 * the constructor. The constructor shows only the panel for that mode and sizes the window to fit
 * it. On Load, DispInitialize copies the values held in TargetData into that panel's controls, and
 * focus moves to its first input. The Entry button runs InputCheckResult, copies only that mode's
 * fields back into _targetdata and closes with OK; the End button closes with Cancel. The caller
 * must assign TargetData before the form loads and read it back after an OK result.
 */
namespace SelroVo.Cashflow.App.Window {
    using SelroVo.Ixnelia.App.Business;
    using SelroVo.Ixnelia.App.Common;
    using SelroVo.Ixnelia.App.Control;
    using SelroVo.Ixnelia.App.Properties;
    using SelroVo.Ixnelia.DFCtrl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class RecurringEntryForm : frmBaseChild {
        private IContainer components;
        private usrButton btnEntry;
        private usrButton btnEnd;
        private Panel pnlData_0;
        private usrInfoLabel lblInfo;
        private Panel panel000;
        private Panel pnlData_1;
        private Panel pnlData_2;
        private usrButton btnFindSikin;
        private Label lblSikinName;
        private usrFieldLabel usrFieldLabel6;
        private usrFieldLabel usrFieldLabel4;
        private usrFieldLabel usrFieldLabel3;
        private usrFieldLabel usrFieldLabel2;
        private usrFieldLabel usrFieldLabel1;
        private usrButton btnFindNaiyo;
        private usrButton btnFindTorihiki;
        private Panel pnlData_3;
        private Label label4;
        private Label label3;
        private usrTextBox txtMemo;
        private usrComboBox cmbKoza;
        private usrTextBox txtNaiyo;
        private usrTextBox txtTorihiki;
        private usrDateText txtYukoTo;
        private usrDateText txtYukoFrom;
        private usrComboBox cmbNyuShu;
        private Panel pnlData_4;
        private usrDecText txtKingaku;
        private Label label2;
        private Panel pnlData_5;
        private CheckBox chkMonth_11;
        private CheckBox chkMonth_10;
        private CheckBox chkMonth_9;
        private CheckBox chkMonth_8;
        private CheckBox chkMonth_7;
        private CheckBox chkMonth_6;
        private CheckBox chkMonth_5;
        private CheckBox chkMonth_4;
        private CheckBox chkMonth_3;
        private CheckBox chkMonth_2;
        private CheckBox chkMonth_1;
        private CheckBox chkMonth_0;
        private usrButton btnNonSelect;
        private usrButton btnAllSelect;
        private Label label1;
        private usrComboBox cmbDay;
        private Label lblSikinId;
        /// <summary>
        /// Holds the six data panels in an order that matches the LNKMODE values, so that a mode
        /// cast to int picks its own panel.
        /// </summary>
        private Panel[] _pnlTarget;
        /// <summary>
        /// Filled only by DispInitialize in the ID02 branch. Index 0 is the 1月 box and index 11 is
        /// the 12月 box, which matches the order of _targetdata.Months.
        /// </summary>
        private CheckBox[] _chkBoxMonth;
        /// <summary>
        /// The record being edited. It is loaded into the controls on Load and written only in
        /// btnEntry_Click, after validation passes, so Cancel leaves it as it was loaded.
        /// </summary>
        private CycleEntryForm.CycleData _targetdata;
        /// <summary>
        /// Fixed at construction. It decides which panel is shown, which fields are loaded, checked
        /// and saved, and which control gets focus.
        /// </summary>
        private CycleEntryForm.LNKMODE _lnkmode;

        /// <summary>
        /// Only the layout is chosen here. Data is loaded in the Load handler, so a TargetData
        /// assigned after construction still reaches the controls.
        /// </summary>
        public RecurringEntryForm(CycleEntryForm.LNKMODE mode) {
            this.components = null;
            // The field stays NONE while InitializeComponent runs and takes the real mode only
            // afterwards.
            this._lnkmode = CycleEntryForm.LNKMODE.NONE;
            this.InitializeComponent();
            this._lnkmode = mode;
            // Starts from a fresh record, which a later TargetData assignment replaces.
            this._targetdata.New();
            // Initial values only: a mode that matches none of the cases below throws at the panel
            // lookup before base.Size is set. Each case resizes the dialog to fit the single panel it shows.
            int width = 0x151;
            int height = 0x188;
            // The order here must follow the mode values. For example, btnEntry_Click reads
            // cmbNyuShu for ID01, and cmbNyuShu sits in pnlData_0.
            this._pnlTarget = new Panel[] { this.pnlData_0, this.pnlData_1, this.pnlData_2, this.pnlData_3, this.pnlData_4, this.pnlData_5 };
            switch (mode) {
                case CycleEntryForm.LNKMODE.ID01:
                    width = 0x143;
                    height = 190;
                    break;

                case CycleEntryForm.LNKMODE.ID02:
                    width = 0x245;
                    height = 0x10a;
                    break;

                case CycleEntryForm.LNKMODE.ID03:
                    width = 0x143;
                    height = 190;
                    break;

                case CycleEntryForm.LNKMODE.ID04:
                    width = 0x1a2;
                    height = 0xbb;
                    break;

                case CycleEntryForm.LNKMODE.ID05:
                    width = 0x143;
                    height = 190;
                    break;

                case CycleEntryForm.LNKMODE.ID06:
                    width = 0x2ac;
                    height = 0x14c;
                    break;
            }
            // The designer leaves every panel visible at its own position, so all are hidden
            // before the one for the mode is shown.
            for (int i = 0; i < this._pnlTarget.Length; i++) {
                this._pnlTarget[i].Visible = false;
            }
            this._pnlTarget[(int) mode].Visible = true;
            // Moves the chosen panel to (26, 31), just below lblInfo. This is needed because, for
            // example, pnlData_5 is designed at (26, 219), which would leave a gap above it in the
            // smaller window.
            this._pnlTarget[(int) mode].Location = new Point(0x1a, 0x1f);
            base.Size = new Size(width, height);
        }

        /// <summary>
        /// Ticks all twelve month boxes; any exception is logged instead of being raised.
        /// </summary>
        private void btnAllSelect_Click(object sender, EventArgs e) {
            try {
                for (int i = 0; i < this._chkBoxMonth.Length; i++) {
                    this._chkBoxMonth[i].Checked = true;
                }
            }
            catch (Exception exception) {
                Log.SystemError(exception);
            }
        }

        /// <summary>
        /// Cancel closes without touching _targetdata, so the caller can keep its previous values.
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e) {
            try {
                base.DialogResult = DialogResult.Cancel;
                base.Close();
            }
            catch (Exception exception) {
                Log.SystemError(exception);
            }
        }

        /// <summary>
        /// Nothing is copied unless InputCheckResult returns true. Only the current mode's fields
        /// are written, and every other field of _targetdata keeps the value it was loaded with.
        /// </summary>
        private void btnEntry_Click(object sender, EventArgs e) {
            try {
                if (this.InputCheckResult()) {
                    switch (this._lnkmode) {
                        case CycleEntryForm.LNKMODE.ID01:
                            // The combo's selected value becomes the income/expense kind that
                            // btnFindSikin_Click and InputCheckResult later check against NONE.
                            this._targetdata.NyuShuKbn = AppLib.ObjectToNYUSHUKBN(this.cmbNyuShu.SelectedValue);
                            break;

                        // Copies each box into the month flag with the same index; for example,
                        // ticking only ４月 sets Months[3] to true and the rest to false.
                        case CycleEntryForm.LNKMODE.ID02: {
                                for (int i = 0; i < this._chkBoxMonth.Length; i++) {
                                    this._targetdata.Months[i] = this._chkBoxMonth[i].Checked;
                                }
                                break;
                            }
                        case CycleEntryForm.LNKMODE.ID03:
                            // The selected day code is stored as an int.
                            this._targetdata.Day = GmdLib.ObjectToInt(this.cmbDay.SelectedValue);
                            break;

                        case CycleEntryForm.LNKMODE.ID04:
                            // Both year-months are stored as text without the slash, the same form
                            // that DispInitialize puts back into the date boxes.
                            this._targetdata.YukoYmFrom = this.txtYukoFrom.TextNonSlash;
                            this._targetdata.YukoYmTo = this.txtYukoTo.TextNonSlash;
                            break;

                        case CycleEntryForm.LNKMODE.ID05:
                            this._targetdata.Kingaku = this.txtKingaku.GetDecimal;
                            break;

                        case CycleEntryForm.LNKMODE.ID06:
                            this._targetdata.Torihiki = this.txtTorihiki.Text;
                            this._targetdata.Naiyo = this.txtNaiyo.Text;
                            // Stores the account as both the selected value (the id) and the shown
                            // text (the name), so the caller can show the name without another
                            // lookup.
                            this._targetdata.KozaId = GmdLib.ObjectToInt(this.cmbKoza.SelectedValue);
                            this._targetdata.KozaName = this.cmbKoza.Text;
                            // The code comes from the hidden label lblSikinId, which is filled
                            // only by the selection dialog or by the default offered in
                            // InputCheckResult.
                            this._targetdata.SikinId = this.lblSikinId.Text;
                            this._targetdata.SikinName = this.lblSikinName.Text;
                            this._targetdata.Memo = this.txtMemo.Text;
                            break;

                        default:
                            break;
                    }
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                }
            }
            catch (Exception exception) {
                Log.SystemError(exception);
            }
        }

        /// <summary>
        /// A null name from the selection dialog leaves whatever is already typed in the field.
        /// </summary>
        private void btnFindNaiyo_Click(object sender, EventArgs e) {
            try {
                string selectDt;
                string naiyoName = UserSelect.SelectNaiyo(out selectDt);
                if (naiyoName != null) {
                    this.txtNaiyo.Text = naiyoName;
                }
            }
            catch (Exception exception) {
                Log.SystemError(exception);
            }
        }

        /// <summary>
        /// Income/expense items depend on the kind, so this button needs NyuShuKbn to have been set
        /// earlier, through the ID01 mode of this dialog.
        /// </summary>
        private void btnFindSikin_Click(object sender, EventArgs e) {
            try {
                string sikinCode;
                string sikinName;
                AppLib.NYUSHUKBN nyushukbn = this._targetdata.NyuShuKbn;
                // With no kind set, the code shows a warning and opens no selection.
                if (nyushukbn == AppLib.NYUSHUKBN.NONE) {
                    GmdLib.MessageBoxShow("入金または出金が指定されていません。\n前の画面に戻って、入金または出金を指定してください。", GmdLib.msgmode.EXCLAMATION);
                }
                else {
                    sikinCode = this.lblSikinId.Text;
                    // The current code goes in by ref as the starting selection and comes back
                    // holding the chosen code.
                    DialogResult result = UserSelect.SelectShikinBunrui(nyushukbn, ref sikinCode, out sikinName);
                    // On Cancel, both labels keep their previous code and name.
                    if (result != DialogResult.Cancel) {
                        this.lblSikinName.Text = sikinName;
                        this.lblSikinId.Text = sikinCode;
                    }
                }
            }
            catch (Exception exception) {
                Log.SystemError(exception);
            }
        }

        private void btnFindTorihiki_Click(object sender, EventArgs e) {
            try {
                string selectDt;
                string torihikiName = UserSelect.SelectTorihikiSaki(out selectDt);
                if (torihikiName != null) {
                    this.txtTorihiki.Text = torihikiName;
                }
            }
            catch (Exception exception) {
                Log.SystemError(exception);
            }
        }

        private void btnNonSelect_Click(object sender, EventArgs e) {
            try {
                for (int i = 0; i < this._chkBoxMonth.Length; i++) {
                    this._chkBoxMonth[i].Checked = false;
                }
            }
            catch (Exception exception) {
                Log.SystemError(exception);
            }
        }

        /// <summary>
        /// The account list depends on _targetdata.yyyymm, so an empty period only shows a warning
        /// while the list opens. The list itself was built from that empty value in DispInitialize.
        /// </summary>
        private void cmbKoza_DropDown(object sender, EventArgs e) {
            try {
                if (this._targetdata.yyyymm.Length == 0) {
                    GmdLib.MessageBoxShow("くりかえす期間が指定されていない為、口座が表示できませんでした。\n前の画面に戻って、くりかえす期間を指定してください。", GmdLib.msgmode.EXCLAMATION);
                }
            }
            catch (Exception exception) {
                Log.SystemError(exception);
            }
        }

        /// <summary>
        /// Puts the current _targetdata values into the visible panel and sets the prompt text in
        /// lblInfo.
        /// </summary>
        private void DispInitialize() {
            int i;
            // The panel and the Entry button stay disabled while the controls are being filled,
            // and are re-enabled at the end.
            this.SetDispControl(false);
            string infoText = "";
            string code = "";
            switch (this._lnkmode) {
                case CycleEntryForm.LNKMODE.ID01:
                    infoText = "入金ですか？出金ですか？";
                    ComboCtrl.SetComboBox(ComboCtrl.ComboType.NYUSHU, this.cmbNyuShu, false, new string[0]);
                    // When the kind is NONE, code stays empty, so SelectCode gets an empty string
                    // and no kind is chosen on purpose.
                    if (this._targetdata.NyuShuKbn != AppLib.NYUSHUKBN.NONE) {
                        code = ((int) this._targetdata.NyuShuKbn).ToString();
                    }
                    ComboCtrl.SelectCode(this.cmbNyuShu, code);
                    break;

                case CycleEntryForm.LNKMODE.ID02:
                    infoText = "何月にくりかえしますか？（複数選択できます）";
                    // The array is built here rather than in the constructor, so the month
                    // handlers and btnEntry_Click depend on Load having run in ID02 mode.
                    this._chkBoxMonth = new CheckBox[12];
                    this._chkBoxMonth[0] = this.chkMonth_0;
                    this._chkBoxMonth[1] = this.chkMonth_1;
                    this._chkBoxMonth[2] = this.chkMonth_2;
                    this._chkBoxMonth[3] = this.chkMonth_3;
                    this._chkBoxMonth[4] = this.chkMonth_4;
                    this._chkBoxMonth[5] = this.chkMonth_5;
                    this._chkBoxMonth[6] = this.chkMonth_6;
                    this._chkBoxMonth[7] = this.chkMonth_7;
                    this._chkBoxMonth[8] = this.chkMonth_8;
                    this._chkBoxMonth[9] = this.chkMonth_9;
                    this._chkBoxMonth[10] = this.chkMonth_10;
                    this._chkBoxMonth[11] = this.chkMonth_11;
                    for (i = 0; i < this._chkBoxMonth.Length; i++) {
                        this._chkBoxMonth[i].Checked = this._targetdata.Months[i];
                        // Each box's Tag holds its zero-based index formatted with the pattern
                        // "00".
                        this._chkBoxMonth[i].Tag = GmdLib.NumberToString(i, "00");
                    }
                    break;

                case CycleEntryForm.LNKMODE.ID03:
                    infoText = "何日ですか？";
                    ComboCtrl.SetComboBox(ComboCtrl.ComboType.HI, this.cmbDay, false, new string[] { "", true.ToString() });
                    // The stored day is formatted with the pattern "00" so that it can be matched
                    // against the combo's codes.
                    code = GmdLib.NumberToString(this._targetdata.Day, "00");
                    ComboCtrl.SelectCode(this.cmbDay, code);
                    break;

                case CycleEntryForm.LNKMODE.ID04:
                    infoText = "くりかえす期間を入力してください";
                    // Only non-blank stored year-months replace the date boxes' contents; blank
                    // ones leave the boxes as the designer left them.
                    if (this._targetdata.YukoYmFrom.Trim().Length > 0) {
                        this.txtYukoFrom.Text = this._targetdata.YukoYmFrom;
                    }
                    if (this._targetdata.YukoYmTo.Trim().Length > 0) {
                        this.txtYukoTo.Text = this._targetdata.YukoYmTo;
                    }
                    break;

                case CycleEntryForm.LNKMODE.ID05:
                    infoText = "金額を入力してください";
                    this.txtKingaku.Text = GmdLib.NumberToString(this._targetdata.Kingaku);
                    break;

                case CycleEntryForm.LNKMODE.ID06:
                    infoText = "その他の入出金の明細を入力してください（口座・資金繰り項目→必須）";
                    // The account list is built for the period in _targetdata.yyyymm, and the
                    // stored KozaId is then selected by its text form.
                    ComboCtrl.SetComboBox(ComboCtrl.ComboType.KOZA_SHOTEN_YM, this.cmbKoza, false, new string[] { this._targetdata.yyyymm });
                    ComboCtrl.SelectCode(this.cmbKoza, this._targetdata.KozaId.ToString());
                    this.txtTorihiki.Text = this._targetdata.Torihiki;
                    this.txtNaiyo.Text = this._targetdata.Naiyo;
                    this.txtMemo.Text = this._targetdata.Memo;
                    this.lblSikinId.Text = this._targetdata.SikinId;
                    this.lblSikinName.Text = this._targetdata.SikinName;
                    break;

                default:
                    break;
            }
            // The prompt shown above the panel changes with the mode; an unmatched mode leaves it
            // empty.
            this.lblInfo.useText = infoText;
            this.SetDispControl(true);
        }

        /// <summary>
        /// Disposes designer components, then the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// DispInitialize must run first, because the ID02 focus target comes from _chkBoxMonth,
        /// which it creates.
        /// </summary>
        private void RecurringEntryForm_Load(object sender, EventArgs e) {
            try {
                this.DispInitialize();
                System.Windows.Forms.Control activeControl = null;
                switch (this._lnkmode) {
                    case CycleEntryForm.LNKMODE.ID01:
                        activeControl = this.cmbNyuShu;
                        break;

                    case CycleEntryForm.LNKMODE.ID02:
                        // Focus starts on the 1月 box.
                        activeControl = this._chkBoxMonth[0];
                        break;

                    case CycleEntryForm.LNKMODE.ID03:
                        activeControl = this.cmbDay;
                        break;

                    case CycleEntryForm.LNKMODE.ID04:
                        activeControl = this.txtYukoFrom;
                        break;

                    case CycleEntryForm.LNKMODE.ID05:
                        activeControl = this.txtKingaku;
                        break;

                    case CycleEntryForm.LNKMODE.ID06:
                        activeControl = this.txtTorihiki;
                        break;
                }
                // For a mode that none of the cases cover, this sets ActiveControl to null.
                base.ActiveControl = activeControl;
            }
            catch (Exception exception) {
                Log.SystemError(exception);
            }
        }

        /// <summary>
        /// Designer layout. Every panel is placed at its own position here, and the constructor
        /// later shows one of them and moves it to the top.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RecurringEntryForm));
            this.btnEntry = new usrButton();
            this.btnEnd = new usrButton();
            this.lblInfo = new usrInfoLabel();
            this.pnlData_0 = new Panel();
            this.cmbNyuShu = new usrComboBox();
            this.panel000 = new Panel();
            this.pnlData_1 = new Panel();
            this.btnNonSelect = new usrButton();
            this.btnAllSelect = new usrButton();
            this.chkMonth_11 = new CheckBox();
            this.chkMonth_10 = new CheckBox();
            this.chkMonth_9 = new CheckBox();
            this.chkMonth_8 = new CheckBox();
            this.chkMonth_7 = new CheckBox();
            this.chkMonth_6 = new CheckBox();
            this.chkMonth_5 = new CheckBox();
            this.chkMonth_4 = new CheckBox();
            this.chkMonth_3 = new CheckBox();
            this.chkMonth_2 = new CheckBox();
            this.chkMonth_1 = new CheckBox();
            this.chkMonth_0 = new CheckBox();
            this.pnlData_2 = new Panel();
            this.label1 = new Label();
            this.cmbDay = new usrComboBox();
            this.pnlData_4 = new Panel();
            this.txtKingaku = new usrDecText();
            this.label2 = new Label();
            this.pnlData_5 = new Panel();
            this.lblSikinId = new Label();
            this.txtMemo = new usrTextBox();
            this.cmbKoza = new usrComboBox();
            this.txtNaiyo = new usrTextBox();
            this.txtTorihiki = new usrTextBox();
            this.btnFindSikin = new usrButton();
            this.lblSikinName = new Label();
            this.usrFieldLabel6 = new usrFieldLabel();
            this.usrFieldLabel4 = new usrFieldLabel();
            this.usrFieldLabel3 = new usrFieldLabel();
            this.usrFieldLabel2 = new usrFieldLabel();
            this.usrFieldLabel1 = new usrFieldLabel();
            this.btnFindNaiyo = new usrButton();
            this.btnFindTorihiki = new usrButton();
            this.pnlData_3 = new Panel();
            this.txtYukoTo = new usrDateText();
            this.txtYukoFrom = new usrDateText();
            this.label4 = new Label();
            this.label3 = new Label();
            base.pnlBaseBack.SuspendLayout();
            base.pnlBase.SuspendLayout();
            this.pnlData_0.SuspendLayout();
            this.panel000.SuspendLayout();
            this.pnlData_1.SuspendLayout();
            this.pnlData_2.SuspendLayout();
            this.pnlData_4.SuspendLayout();
            this.pnlData_5.SuspendLayout();
            this.pnlData_3.SuspendLayout();
            base.SuspendLayout();
            base.pnlBaseBack.Size = new Size(0x2bb, 0x1eb);
            base.pnlBase.Controls.Add(this.pnlData_4);
            base.pnlBase.Controls.Add(this.pnlData_3);
            base.pnlBase.Controls.Add(this.pnlData_5);
            base.pnlBase.Controls.Add(this.pnlData_2);
            base.pnlBase.Controls.Add(this.panel000);
            base.pnlBase.Controls.Add(this.pnlData_0);
            base.pnlBase.Controls.Add(this.lblInfo);
            base.pnlBase.Controls.Add(this.pnlData_1);
            base.pnlBase.Size = new Size(0x2bb, 0x1e1);
            this.btnEntry.Anchor = AnchorStyles.None;
            this.btnEntry.AutoSize = true;
            this.btnEntry.BackColor = Color.Transparent;
            this.btnEntry.BackgroundImage = (Image) resources.GetObject("btnEntry.BackgroundImage");
            this.btnEntry.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnEntry.ButtonMode = usrButton.buttonmode.DEFAULT;
            this.btnEntry.Cursor = Cursors.Hand;
            this.btnEntry.Image = Resources.IMG16F_001;
            this.btnEntry.Location = new Point(0xe5, 0);
            this.btnEntry.Name = "btnEntry";
            this.btnEntry.Size = new Size(0x53, 0x1a);
            this.btnEntry.TabIndex = 0;
            this.btnEntry.TabStop = false;
            this.btnEntry.Text = "登録する";
            this.btnEntry.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnEntry, "内容を前画面に反映します");
            this.btnEntry.UseVisualStyleBackColor = true;
            this.btnEntry.Click += new EventHandler(this.btnEntry_Click);
            this.btnEnd.Anchor = AnchorStyles.None;
            this.btnEnd.AutoSize = true;
            this.btnEnd.BackColor = Color.Transparent;
            this.btnEnd.BackgroundImage = (Image) resources.GetObject("btnEnd.BackgroundImage");
            this.btnEnd.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnEnd.ButtonMode = usrButton.buttonmode.DEFAULT;
            this.btnEnd.Cursor = Cursors.Hand;
            this.btnEnd.Image = Resources.IMG16_001;
            this.btnEnd.Location = new Point(0x189, 0);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new Size(0x4d, 0x1a);
            this.btnEnd.TabIndex = 1;
            this.btnEnd.TabStop = false;
            this.btnEnd.Text = "閉じる";
            this.btnEnd.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new EventHandler(this.btnEnd_Click);
            this.lblInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblInfo.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.lblInfo.Location = new Point(3, 3);
            this.lblInfo.MinimumSize = new Size(0x10, 0x10);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(0x2b5, 0x16);
            this.lblInfo.TabIndex = 2;
            this.lblInfo.useText = "入金ですか？出金ですか？";
            this.pnlData_0.Controls.Add(this.cmbNyuShu);
            this.pnlData_0.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.pnlData_0.Location = new Point(0x1a, 0x1f);
            this.pnlData_0.Name = "pnlData_0";
            this.pnlData_0.Size = new Size(0xec, 0x37);
            this.pnlData_0.TabIndex = 0;
            this.pnlData_0.TabStop = true;
            this.cmbNyuShu.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbNyuShu.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.cmbNyuShu.FormattingEnabled = true;
            this.cmbNyuShu.Items.AddRange(new object[] { "入金", "出金" });
            this.cmbNyuShu.Location = new Point(0x60, 13);
            this.cmbNyuShu.Name = "cmbNyuShu";
            this.cmbNyuShu.Size = new Size(0x79, 0x17);
            this.cmbNyuShu.TabIndex = 1;
            this.tipBase.SetToolTip(this.cmbNyuShu, "入金 または 出金 を選択してください");
            this.panel000.Controls.Add(this.btnEnd);
            this.panel000.Controls.Add(this.btnEntry);
            this.panel000.Dock = DockStyle.Bottom;
            this.panel000.Location = new Point(0, 0x1bb);
            this.panel000.Name = "panel000";
            this.panel000.Size = new Size(0x2bb, 0x26);
            this.panel000.TabIndex = 4;
            this.pnlData_1.Controls.Add(this.btnNonSelect);
            this.pnlData_1.Controls.Add(this.btnAllSelect);
            this.pnlData_1.Controls.Add(this.chkMonth_11);
            this.pnlData_1.Controls.Add(this.chkMonth_10);
            this.pnlData_1.Controls.Add(this.chkMonth_9);
            this.pnlData_1.Controls.Add(this.chkMonth_8);
            this.pnlData_1.Controls.Add(this.chkMonth_7);
            this.pnlData_1.Controls.Add(this.chkMonth_6);
            this.pnlData_1.Controls.Add(this.chkMonth_5);
            this.pnlData_1.Controls.Add(this.chkMonth_4);
            this.pnlData_1.Controls.Add(this.chkMonth_3);
            this.pnlData_1.Controls.Add(this.chkMonth_2);
            this.pnlData_1.Controls.Add(this.chkMonth_1);
            this.pnlData_1.Controls.Add(this.chkMonth_0);
            this.pnlData_1.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.pnlData_1.Location = new Point(0x1a, 0x5c);
            this.pnlData_1.Name = "pnlData_1";
            this.pnlData_1.Size = new Size(0x218, 0x79);
            this.pnlData_1.TabIndex = 1;
            this.pnlData_1.TabStop = true;
            this.btnNonSelect.AutoSize = true;
            this.btnNonSelect.BackColor = Color.Transparent;
            this.btnNonSelect.BackgroundImage = (Image) resources.GetObject("btnNonSelect.BackgroundImage");
            this.btnNonSelect.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnNonSelect.ButtonMode = usrButton.buttonmode.DEFAULT;
            this.btnNonSelect.Cursor = Cursors.Hand;
            this.btnNonSelect.Font = new Font("ＭＳ Ｐゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.btnNonSelect.Image = Resources.IMG16F_007;
            this.btnNonSelect.Location = new Point(0x62, 0x56);
            this.btnNonSelect.Name = "btnNonSelect";
            this.btnNonSelect.Size = new Size(0x4e, 0x1a);
            this.btnNonSelect.TabIndex = 13;
            this.btnNonSelect.TabStop = false;
            this.btnNonSelect.Text = "全解除";
            this.btnNonSelect.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnNonSelect, "月 全てを指定から外します");
            this.btnNonSelect.UseVisualStyleBackColor = true;
            this.btnNonSelect.Click += new EventHandler(this.btnNonSelect_Click);
            this.btnAllSelect.AutoSize = true;
            this.btnAllSelect.BackColor = Color.Transparent;
            this.btnAllSelect.BackgroundImage = (Image) resources.GetObject("btnAllSelect.BackgroundImage");
            this.btnAllSelect.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAllSelect.ButtonMode = usrButton.buttonmode.DEFAULT;
            this.btnAllSelect.Cursor = Cursors.Hand;
            this.btnAllSelect.Font = new Font("ＭＳ Ｐゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.btnAllSelect.Image = Resources.IMG16F_006;
            this.btnAllSelect.Location = new Point(20, 0x56);
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.Size = new Size(0x4e, 0x1a);
            this.btnAllSelect.TabIndex = 12;
            this.btnAllSelect.TabStop = false;
            this.btnAllSelect.Text = "全選択";
            this.btnAllSelect.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnAllSelect, "月 全てを指定します");
            this.btnAllSelect.UseVisualStyleBackColor = true;
            this.btnAllSelect.Click += new EventHandler(this.btnAllSelect_Click);
            this.chkMonth_11.Location = new Point(430, 0x30);
            this.chkMonth_11.Name = "chkMonth_11";
            this.chkMonth_11.Size = new Size(0x52, 0x13);
            this.chkMonth_11.TabIndex = 11;
            this.chkMonth_11.Text = "１２月";
            this.chkMonth_11.UseVisualStyleBackColor = true;
            this.chkMonth_10.Location = new Point(0x15c, 0x30);
            this.chkMonth_10.Name = "chkMonth_10";
            this.chkMonth_10.Size = new Size(0x52, 0x13);
            this.chkMonth_10.TabIndex = 10;
            this.chkMonth_10.Text = "１１月";
            this.chkMonth_10.UseVisualStyleBackColor = true;
            this.chkMonth_9.Location = new Point(0x10a, 0x30);
            this.chkMonth_9.Name = "chkMonth_9";
            this.chkMonth_9.Size = new Size(0x52, 0x13);
            this.chkMonth_9.TabIndex = 9;
            this.chkMonth_9.Text = "１０月";
            this.chkMonth_9.UseVisualStyleBackColor = true;
            this.chkMonth_8.Location = new Point(0xb8, 0x30);
            this.chkMonth_8.Name = "chkMonth_8";
            this.chkMonth_8.Size = new Size(0x52, 0x13);
            this.chkMonth_8.TabIndex = 8;
            this.chkMonth_8.Text = "９月";
            this.chkMonth_8.UseVisualStyleBackColor = true;
            this.chkMonth_7.Location = new Point(0x66, 0x30);
            this.chkMonth_7.Name = "chkMonth_7";
            this.chkMonth_7.Size = new Size(0x52, 0x13);
            this.chkMonth_7.TabIndex = 7;
            this.chkMonth_7.Text = "８月";
            this.chkMonth_7.UseVisualStyleBackColor = true;
            this.chkMonth_6.Location = new Point(20, 0x30);
            this.chkMonth_6.Name = "chkMonth_6";
            this.chkMonth_6.Size = new Size(0x52, 0x13);
            this.chkMonth_6.TabIndex = 6;
            this.chkMonth_6.Text = "７月";
            this.chkMonth_6.UseVisualStyleBackColor = true;
            this.chkMonth_5.Location = new Point(430, 0x17);
            this.chkMonth_5.Name = "chkMonth_5";
            this.chkMonth_5.Size = new Size(0x52, 0x13);
            this.chkMonth_5.TabIndex = 5;
            this.chkMonth_5.Text = "６月";
            this.chkMonth_5.UseVisualStyleBackColor = true;
            this.chkMonth_4.Location = new Point(0x15c, 0x17);
            this.chkMonth_4.Name = "chkMonth_4";
            this.chkMonth_4.Size = new Size(0x52, 0x13);
            this.chkMonth_4.TabIndex = 4;
            this.chkMonth_4.Text = "５月";
            this.chkMonth_4.UseVisualStyleBackColor = true;
            this.chkMonth_3.Location = new Point(0x10a, 0x17);
            this.chkMonth_3.Name = "chkMonth_3";
            this.chkMonth_3.Size = new Size(0x52, 0x13);
            this.chkMonth_3.TabIndex = 3;
            this.chkMonth_3.Text = "４月";
            this.chkMonth_3.UseVisualStyleBackColor = true;
            this.chkMonth_2.Location = new Point(0xb8, 0x17);
            this.chkMonth_2.Name = "chkMonth_2";
            this.chkMonth_2.Size = new Size(0x52, 0x13);
            this.chkMonth_2.TabIndex = 2;
            this.chkMonth_2.Text = "３月";
            this.chkMonth_2.UseVisualStyleBackColor = true;
            this.chkMonth_1.Location = new Point(0x66, 0x17);
            this.chkMonth_1.Name = "chkMonth_1";
            this.chkMonth_1.Size = new Size(0x52, 0x13);
            this.chkMonth_1.TabIndex = 1;
            this.chkMonth_1.Text = "２月";
            this.chkMonth_1.UseVisualStyleBackColor = true;
            this.chkMonth_0.Location = new Point(20, 0x17);
            this.chkMonth_0.Name = "chkMonth_0";
            this.chkMonth_0.Size = new Size(0x52, 0x13);
            this.chkMonth_0.TabIndex = 0;
            this.chkMonth_0.Text = "１月";
            this.chkMonth_0.UseVisualStyleBackColor = true;
            this.pnlData_2.Controls.Add(this.label1);
            this.pnlData_2.Controls.Add(this.cmbDay);
            this.pnlData_2.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.pnlData_2.Location = new Point(0x112, 0x1f);
            this.pnlData_2.Name = "pnlData_2";
            this.pnlData_2.Size = new Size(0xec, 0x37);
            this.pnlData_2.TabIndex = 2;
            this.pnlData_2.TabStop = true;
            this.label1.Location = new Point(0x92, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x23, 0x17);
            this.label1.TabIndex = 1;
            this.label1.Text = "日";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.cmbDay.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDay.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.cmbDay.FormattingEnabled = true;
            this.cmbDay.Items.AddRange(new object[] { "入金", "出金" });
            this.cmbDay.Location = new Point(0x60, 13);
            this.cmbDay.Name = "cmbDay";
            this.cmbDay.Size = new Size(50, 0x17);
            this.cmbDay.TabIndex = 0;
            this.tipBase.SetToolTip(this.cmbDay, "日にちを指定してください");
            this.pnlData_4.Controls.Add(this.txtKingaku);
            this.pnlData_4.Controls.Add(this.label2);
            this.pnlData_4.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.pnlData_4.Location = new Point(0x1c6, 0xb2);
            this.pnlData_4.Name = "pnlData_4";
            this.pnlData_4.Size = new Size(0xec, 0x37);
            this.pnlData_4.TabIndex = 4;
            this.pnlData_4.TabStop = true;
            this.txtKingaku.AutoKanma = true;
            this.txtKingaku.ImeMode = ImeMode.Disable;
            this.txtKingaku.Location = new Point(0x5f, 14);
            this.txtKingaku.MaxLength = 10;
            this.txtKingaku.Name = "txtKingaku";
            this.txtKingaku.Size = new Size(100, 0x16);
            this.txtKingaku.TabIndex = 0;
            this.txtKingaku.TextAlign = HorizontalAlignment.Right;
            this.label2.Location = new Point(0xc3, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x23, 0x17);
            this.label2.TabIndex = 1;
            this.label2.Text = "円";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            this.pnlData_5.Controls.Add(this.lblSikinId);
            this.pnlData_5.Controls.Add(this.txtMemo);
            this.pnlData_5.Controls.Add(this.cmbKoza);
            this.pnlData_5.Controls.Add(this.txtNaiyo);
            this.pnlData_5.Controls.Add(this.txtTorihiki);
            this.pnlData_5.Controls.Add(this.btnFindSikin);
            this.pnlData_5.Controls.Add(this.lblSikinName);
            this.pnlData_5.Controls.Add(this.usrFieldLabel6);
            this.pnlData_5.Controls.Add(this.usrFieldLabel4);
            this.pnlData_5.Controls.Add(this.usrFieldLabel3);
            this.pnlData_5.Controls.Add(this.usrFieldLabel2);
            this.pnlData_5.Controls.Add(this.usrFieldLabel1);
            this.pnlData_5.Controls.Add(this.btnFindNaiyo);
            this.pnlData_5.Controls.Add(this.btnFindTorihiki);
            this.pnlData_5.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.pnlData_5.Location = new Point(0x1a, 0xdb);
            this.pnlData_5.Name = "pnlData_5";
            this.pnlData_5.Size = new Size(640, 0xc6);
            this.pnlData_5.TabIndex = 5;
            this.pnlData_5.TabStop = true;
            this.lblSikinId.BackColor = Color.Red;
            this.lblSikinId.BorderStyle = BorderStyle.FixedSingle;
            this.lblSikinId.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.lblSikinId.Location = new Point(0x13c, 0x79);
            this.lblSikinId.Name = "lblSikinId";
            this.lblSikinId.Size = new Size(40, 0x16);
            this.lblSikinId.TabIndex = 0x3a;
            this.lblSikinId.Text = "aaa";
            this.lblSikinId.TextAlign = ContentAlignment.MiddleLeft;
            this.lblSikinId.Visible = false;
            this.txtMemo.ImeMode = ImeMode.Hiragana;
            this.txtMemo.Location = new Point(80, 0x9f);
            this.txtMemo.MaxLength = 70;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new Size(540, 0x16);
            this.txtMemo.TabIndex = 5;
            this.tipBase.SetToolTip(this.txtMemo, "書き留めておく事があれば、記入してください\r\n（２ヶ月分支払い、内1,000円交通費 など）");
            this.cmbKoza.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbKoza.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.cmbKoza.FormattingEnabled = true;
            this.cmbKoza.Items.AddRange(new object[] { "入金", "出金" });
            this.cmbKoza.Location = new Point(80, 0x54);
            this.cmbKoza.Name = "cmbKoza";
            this.cmbKoza.Size = new Size(230, 0x17);
            this.cmbKoza.TabIndex = 3;
            this.tipBase.SetToolTip(this.cmbKoza, "口座を選んでください");
            this.cmbKoza.DropDown += new EventHandler(this.cmbKoza_DropDown);
            this.txtNaiyo.ImeMode = ImeMode.Hiragana;
            this.txtNaiyo.Location = new Point(80, 0x31);
            this.txtNaiyo.MaxLength = 40;
            this.txtNaiyo.Name = "txtNaiyo";
            this.txtNaiyo.Size = new Size(0xce, 0x16);
            this.txtNaiyo.TabIndex = 2;
            this.tipBase.SetToolTip(this.txtNaiyo, "内容を入力してください");
            this.txtTorihiki.ImeMode = ImeMode.Hiragana;
            this.txtTorihiki.Location = new Point(80, 13);
            this.txtTorihiki.MaxLength = 40;
            this.txtTorihiki.Name = "txtTorihiki";
            this.txtTorihiki.Size = new Size(0xce, 0x16);
            this.txtTorihiki.TabIndex = 1;
            this.tipBase.SetToolTip(this.txtTorihiki, "取引先を入力してください");
            this.btnFindSikin.BackColor = Color.Transparent;
            this.btnFindSikin.BackgroundImage = (Image) resources.GetObject("btnFindSikin.BackgroundImage");
            this.btnFindSikin.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnFindSikin.ButtonMode = usrButton.buttonmode.SMALL;
            this.btnFindSikin.Cursor = Cursors.Hand;
            this.btnFindSikin.Image = Resources.IMG16_004;
            this.btnFindSikin.Location = new Point(286, 120);
            this.btnFindSikin.Name = "btnFindSikin";
            this.btnFindSikin.Size = new Size(0x18, 0x18);
            this.btnFindSikin.TabIndex = 7;
            this.btnFindSikin.TabStop = false;
            this.tipBase.SetToolTip(this.btnFindSikin, "資金繰り表の項目を選択します");
            this.btnFindSikin.UseVisualStyleBackColor = true;
            this.btnFindSikin.Click += new EventHandler(this.btnFindSikin_Click);
            this.lblSikinName.BorderStyle = BorderStyle.FixedSingle;
            this.lblSikinName.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.lblSikinName.Location = new Point(0x75, 0x79);
            this.lblSikinName.Name = "lblSikinName";
            this.lblSikinName.Size = new Size(0xa9, 0x16);
            this.lblSikinName.TabIndex = 4;
            this.lblSikinName.TextAlign = ContentAlignment.MiddleLeft;
            this.tipBase.SetToolTip(this.lblSikinName, "右のボタンで、資金繰り項目を選択してください");
            this.usrFieldLabel6.BackColor = Color.CornflowerBlue;
            this.usrFieldLabel6.BorderStyle = BorderStyle.Fixed3D;
            this.usrFieldLabel6.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Bold);
            this.usrFieldLabel6.ForeColor = Color.White;
            this.usrFieldLabel6.Location = new Point(6, 0x79);
            this.usrFieldLabel6.Name = "usrFieldLabel6";
            this.usrFieldLabel6.Size = new Size(0x6d, 0x17);
            this.usrFieldLabel6.TabIndex = 0x34;
            this.usrFieldLabel6.Text = "資金繰り項目";
            this.usrFieldLabel6.TextAlign = ContentAlignment.MiddleCenter;
            this.usrFieldLabel4.BackColor = Color.CornflowerBlue;
            this.usrFieldLabel4.BorderStyle = BorderStyle.Fixed3D;
            this.usrFieldLabel4.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Bold);
            this.usrFieldLabel4.ForeColor = Color.White;
            this.usrFieldLabel4.Location = new Point(6, 0x31);
            this.usrFieldLabel4.Name = "usrFieldLabel4";
            this.usrFieldLabel4.Size = new Size(0x48, 0x17);
            this.usrFieldLabel4.TabIndex = 50;
            this.usrFieldLabel4.Text = "内 容";
            this.usrFieldLabel4.TextAlign = ContentAlignment.MiddleCenter;
            this.usrFieldLabel3.BackColor = Color.CornflowerBlue;
            this.usrFieldLabel3.BorderStyle = BorderStyle.Fixed3D;
            this.usrFieldLabel3.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Bold);
            this.usrFieldLabel3.ForeColor = Color.White;
            this.usrFieldLabel3.Location = new Point(6, 0x9f);
            this.usrFieldLabel3.Name = "usrFieldLabel3";
            this.usrFieldLabel3.Size = new Size(0x48, 0x17);
            this.usrFieldLabel3.TabIndex = 0x31;
            this.usrFieldLabel3.Text = "メ モ";
            this.usrFieldLabel3.TextAlign = ContentAlignment.MiddleCenter;
            this.usrFieldLabel2.BackColor = Color.CornflowerBlue;
            this.usrFieldLabel2.BorderStyle = BorderStyle.Fixed3D;
            this.usrFieldLabel2.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Bold);
            this.usrFieldLabel2.ForeColor = Color.White;
            this.usrFieldLabel2.Location = new Point(6, 0x54);
            this.usrFieldLabel2.Name = "usrFieldLabel2";
            this.usrFieldLabel2.Size = new Size(0x48, 0x17);
            this.usrFieldLabel2.TabIndex = 0x30;
            this.usrFieldLabel2.Text = "口 座";
            this.usrFieldLabel2.TextAlign = ContentAlignment.MiddleCenter;
            this.usrFieldLabel1.BackColor = Color.CornflowerBlue;
            this.usrFieldLabel1.BorderStyle = BorderStyle.Fixed3D;
            this.usrFieldLabel1.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Bold);
            this.usrFieldLabel1.ForeColor = Color.White;
            this.usrFieldLabel1.Location = new Point(6, 13);
            this.usrFieldLabel1.Name = "usrFieldLabel1";
            this.usrFieldLabel1.Size = new Size(0x48, 0x17);
            this.usrFieldLabel1.TabIndex = 0x27;
            this.usrFieldLabel1.Text = "取引先";
            this.usrFieldLabel1.TextAlign = ContentAlignment.MiddleCenter;
            this.btnFindNaiyo.BackColor = Color.Transparent;
            this.btnFindNaiyo.BackgroundImage = (Image) resources.GetObject("btnFindNaiyo.BackgroundImage");
            this.btnFindNaiyo.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnFindNaiyo.ButtonMode = usrButton.buttonmode.SMALL;
            this.btnFindNaiyo.Cursor = Cursors.Hand;
            this.btnFindNaiyo.Image = Resources.IMG16_004;
            this.btnFindNaiyo.Location = new Point(286, 0x30);
            this.btnFindNaiyo.Name = "btnFindNaiyo";
            this.btnFindNaiyo.Size = new Size(0x18, 0x18);
            this.btnFindNaiyo.TabIndex = 6;
            this.btnFindNaiyo.TabStop = false;
            this.tipBase.SetToolTip(this.btnFindNaiyo, "内容を参照します");
            this.btnFindNaiyo.UseVisualStyleBackColor = true;
            this.btnFindNaiyo.Click += new EventHandler(this.btnFindNaiyo_Click);
            this.btnFindTorihiki.BackColor = Color.Transparent;
            this.btnFindTorihiki.BackgroundImage = (Image) resources.GetObject("btnFindTorihiki.BackgroundImage");
            this.btnFindTorihiki.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnFindTorihiki.ButtonMode = usrButton.buttonmode.SMALL;
            this.btnFindTorihiki.Cursor = Cursors.Hand;
            this.btnFindTorihiki.Image = Resources.IMG16_004;
            this.btnFindTorihiki.Location = new Point(286, 12);
            this.btnFindTorihiki.Name = "btnFindTorihiki";
            this.btnFindTorihiki.Size = new Size(0x18, 0x18);
            this.btnFindTorihiki.TabIndex = 5;
            this.btnFindTorihiki.TabStop = false;
            this.tipBase.SetToolTip(this.btnFindTorihiki, "取引先を参照します");
            this.btnFindTorihiki.UseVisualStyleBackColor = true;
            this.btnFindTorihiki.Click += new EventHandler(this.btnFindTorihiki_Click);
            this.pnlData_3.Controls.Add(this.txtYukoTo);
            this.pnlData_3.Controls.Add(this.txtYukoFrom);
            this.pnlData_3.Controls.Add(this.label4);
            this.pnlData_3.Controls.Add(this.label3);
            this.pnlData_3.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.pnlData_3.Location = new Point(0x193, 70);
            this.pnlData_3.Name = "pnlData_3";
            this.pnlData_3.Size = new Size(0x133, 0x2f);
            this.pnlData_3.TabIndex = 3;
            this.pnlData_3.TabStop = true;
            this.txtYukoTo.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.txtYukoTo.ImeMode = ImeMode.Disable;
            this.txtYukoTo.Location = new Point(0x9a, 13);
            this.txtYukoTo.Mask = usrDateText.MaskType.NenGetsu;
            this.txtYukoTo.Name = "txtYukoTo";
            this.txtYukoTo.Size = new Size(100, 0x16);
            this.txtYukoTo.TabIndex = 1;
            this.txtYukoTo.TextAlign = HorizontalAlignment.Center;
            this.tipBase.SetToolTip(this.txtYukoTo, "使用を終了する年月を入力してください");
            this.txtYukoFrom.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.txtYukoFrom.ImeMode = ImeMode.Disable;
            this.txtYukoFrom.Location = new Point(20, 13);
            this.txtYukoFrom.Mask = usrDateText.MaskType.NenGetsu;
            this.txtYukoFrom.Name = "txtYukoFrom";
            this.txtYukoFrom.Size = new Size(100, 0x16);
            this.txtYukoFrom.TabIndex = 0;
            this.txtYukoFrom.TextAlign = HorizontalAlignment.Center;
            this.tipBase.SetToolTip(this.txtYukoFrom, "使用を開始する年月を入力してください");
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0xfe, 0x11);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x22, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "まで";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(120, 0x11);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x22, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "から";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.ClientSize = new Size(0x2c1, 0x1f1);
            base.Name = "RecurringEntryForm";
            this.Text = "くりかえす入出金の登録 内容指定";
            base.Load += new EventHandler(this.RecurringEntryForm_Load);
            base.pnlBaseBack.ResumeLayout(false);
            base.pnlBase.ResumeLayout(false);
            this.pnlData_0.ResumeLayout(false);
            this.panel000.ResumeLayout(false);
            this.panel000.PerformLayout();
            this.pnlData_1.ResumeLayout(false);
            this.pnlData_1.PerformLayout();
            this.pnlData_2.ResumeLayout(false);
            this.pnlData_4.ResumeLayout(false);
            this.pnlData_4.PerformLayout();
            this.pnlData_5.ResumeLayout(false);
            this.pnlData_5.PerformLayout();
            this.pnlData_3.ResumeLayout(false);
            this.pnlData_3.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Checks only the controls of the current mode's panel. On the first failure it shows a
        /// message, focuses the offending control and returns false. It may also change the
        /// controls' contents, for example by filling in a zero amount or a default item.
        /// </summary>
        private bool InputCheckResult() {
            bool anyChecked;
            string sysyyyymm;
            string sikinCode;
            string sikinName;
            switch (this._lnkmode) {
                case CycleEntryForm.LNKMODE.ID01: {
                        // A blank combo text means no kind was chosen.
                        if (this.cmbNyuShu.Text.Trim().Length == 0) {
                            GmdLib.MessageBoxShow("%1が選択されていません。\n必ず選択してください。".Replace("%1", "入出金"), GmdLib.msgmode.EXCLAMATION);
                            this.cmbNyuShu.Focus();
                            return false;
                        }
                        break;
                    }
                case CycleEntryForm.LNKMODE.ID02: {
                        anyChecked = false;
                        // At least one month must be ticked; the search stops at the first ticked
                        // box.
                        for (int i = 0; i < this._chkBoxMonth.Length; i++) {
                            if (this._chkBoxMonth[i].Checked) {
                                anyChecked = true;
                                break;
                            }
                        }
                        if (!anyChecked) {
                            GmdLib.MessageBoxShow("%1が選択されていません。\n必ず選択してください。".Replace("%1", "月"), GmdLib.msgmode.EXCLAMATION);
                            this._chkBoxMonth[0].Focus();
                            return false;
                        }
                        break;
                    }
                case CycleEntryForm.LNKMODE.ID03: {
                        if (this.cmbDay.Text.Trim().Length == 0) {
                            GmdLib.MessageBoxShow("%1は必須です。\n必ず入力してください。".Replace("%1", "日にち"), GmdLib.msgmode.EXCLAMATION);
                            this.cmbDay.Focus();
                            return false;
                        }
                        break;
                    }
                case CycleEntryForm.LNKMODE.ID04: {
                        // Both boxes must hold valid dates before they are compared. If they do
                        // not, focus goes to the first invalid one, starting with the start month.
                        if (!this.txtYukoFrom.IsDate()) {
                            GmdLib.MessageBoxShow("正しい日付を入力してください。", GmdLib.msgmode.EXCLAMATION);
                            this.txtYukoFrom.Focus();
                            return false;
                        }
                        if (!this.txtYukoTo.IsDate()) {
                            GmdLib.MessageBoxShow("正しい日付を入力してください。", GmdLib.msgmode.EXCLAMATION);
                            this.txtYukoTo.Focus();
                            return false;
                        }
                        // An end equal to the start passes; only an end earlier than the start is
                        // rejected, for example a start of 2013/05 with an end of 2013/04.
                        if (this.txtYukoTo.GetDateTime < this.txtYukoFrom.GetDateTime) {
                            GmdLib.MessageBoxShow("開始年月より後の年月を入力してください。", GmdLib.msgmode.EXCLAMATION);
                            this.txtYukoFrom.Focus();
                            return false;
                        }
                        // Rejects a start before the earliest year-month the system allows; that
                        // limit comes back in sysyyyymm and is shown in the message.
                        if (!Input.IsAfterSystemUseday(this.txtYukoFrom.TextNonSlash, out sysyyyymm)) {
                            GmdLib.MessageBoxShow("%1より前は、指定できません。".Replace("%1", sysyyyymm), GmdLib.msgmode.EXCLAMATION);
                            this.txtYukoFrom.Focus();
                            return false;
                        }
                        DateTime sysdate = AppLib.GetSysdate();
                        sysdate = new DateTime(sysdate.Year, sysdate.Month, 1);     // 月初に揃える
                        // The start month must fall strictly before the system month plus the input
                        // interval in months. For example, a system date in 2012/04 with an
                        // interval of 12 rejects a start of 2013/04 or later.
                        DateTime yyyymmModeED = sysdate.AddMonths(AppLib.GetIntervalMonthEd(AppLib.INTERVALMODE.INPUT));
                        if (this.txtYukoFrom.GetDateTime >= yyyymmModeED) {
                            GmdLib.MessageBoxShow("%1より後は、指定できません。".Replace("%1", yyyymmModeED.ToString("yyyy年MM月")), GmdLib.msgmode.EXCLAMATION);
                            this.txtYukoFrom.Focus();
                            return false;
                        }
                        // The end month is limited separately, to strictly before the system month
                        // plus the cycle interval in years.
                        yyyymmModeED = sysdate.AddYears(AppLib.GetIntervalYearEd(AppLib.INTERVALMODE.CYCLE));
                        if (this.txtYukoTo.GetDateTime >= yyyymmModeED) {
                            GmdLib.MessageBoxShow("%1より後は、指定できません。".Replace("%1", yyyymmModeED.ToString("yyyy年MM月")), GmdLib.msgmode.EXCLAMATION);
                            this.txtYukoTo.Focus();
                            return false;
                        }
                        break;
                    }
                case CycleEntryForm.LNKMODE.ID05: {
                        // A blank amount is turned into zero text, so the zero check below also
                        // catches empty input.
                        if (this.txtKingaku.Text.Trim().Length == 0) {
                            this.txtKingaku.Text = GmdLib.NumberToString(0);
                        }
                        // A zero amount is allowed only after the user answers Yes; any other
                        // answer returns focus to the amount box.
                        if (GmdLib.StringToDecimal(this.txtKingaku.Text) == 0M) {
                            DialogResult result = GmdLib.MessageBoxShow("入力された金額が０円です。いいですか？", GmdLib.msgmode.QUESTION);
                            if (result != System.Windows.Forms.DialogResult.Yes) {
                                this.txtKingaku.Focus();
                                return false;
                            }
                        }
                        break;
                    }
                case CycleEntryForm.LNKMODE.ID06: {
                        if (this.cmbKoza.Text.Trim().Length == 0) {
                            GmdLib.MessageBoxShow("%1は必須です。\n必ず入力してください。".Replace("%1", "口座"), GmdLib.msgmode.EXCLAMATION);
                            this.cmbKoza.Focus();
                            return false;
                        }
                        // An item is required only when the kind is known. When NyuShuKbn is NONE,
                        // a blank item passes this check.
                        if (((this._targetdata.NyuShuKbn != AppLib.NYUSHUKBN.NONE) && (this.lblSikinId.Text.Trim().Length == 0))) {
                            ShikinBunrui bunrui = new ShikinBunrui();
                            // Looks up the default item for the kind and offers it. Yes fills both
                            // labels, so btnEntry_Click saves that default; any other answer sends
                            // focus to the selection button.
                            bunrui.GetDefaultData((int) this._targetdata.NyuShuKbn, out sikinCode, out sikinName);
                            string messageText = "%1は必須です。\n\n%2を選択しますか？";
                            messageText = messageText.Replace("%1", "資金繰り項目");
                            messageText = messageText.Replace("%2", "初期値の 『" + sikinName + "』");
                            if (GmdLib.MessageBoxShow(messageText, GmdLib.msgmode.QUESTION) == DialogResult.Yes) {
                                this.lblSikinId.Text = sikinCode;
                                this.lblSikinName.Text = sikinName;
                            } else {
                                this.btnFindSikin.Focus();
                                return false;
                            }
                        }
                        break;
                    }
            }
            return true;
        }

        /// <summary>
        /// Toggles only the visible panel and the Entry button.
        /// </summary>
        private void SetDispControl(bool enabled) {
            this._pnlTarget[(int) this._lnkmode].Enabled = enabled;
            this.btnEntry.Enabled = enabled;
            // The close button is always enabled, so the dialog can be left even while loading.
            this.btnEnd.Enabled = true;
        }

        /// <summary>
        /// Assigned by the caller before the form loads, because DispInitialize reads it. After an
        /// OK result, it holds the fields this mode saved.
        /// </summary>
        public CycleEntryForm.CycleData TargetData {
            get {
                return this._targetdata;
            }
            set {
                this._targetdata = value;
            }
        }
    }
}

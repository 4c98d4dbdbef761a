using System.ComponentModel;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Control;
using SelroVo.Ixnelia.App.Properties;

namespace SelroVo.Cashflow.App.Window
{
    partial class frm0051
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm0051));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpInput = new System.Windows.Forms.GroupBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.txtBeforeYukoFrom = new SelroVo.Ixnelia.App.Control.usrDateText();
            this.txtKozaNo = new SelroVo.Ixnelia.App.Control.usrDecText();
            this.txtYukoFrom = new SelroVo.Ixnelia.App.Control.usrDateText();
            this.cmbSyurui = new SelroVo.Ixnelia.App.Control.usrComboBox();
            this.txtDispName = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.txtMeigi = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.txtSitenName = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.txtGinkoName = new SelroVo.Ixnelia.App.Control.usrTextBox();
            this.lblMode = new SelroVo.Ixnelia.App.Control.usrModeLabel();
            this.usrFieldLabel8 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.usrFieldLabel7 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.btnEntry = new SelroVo.Ixnelia.App.Control.usrButton();
            this.usrFieldLabel6 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.usrFieldLabel4 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.usrFieldLabel3 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.usrFieldLabel2 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.usrFieldLabel1 = new SelroVo.Ixnelia.App.Control.usrFieldLabel();
            this.btnDelete = new SelroVo.Ixnelia.App.Control.usrButton();
            this.btnClear = new SelroVo.Ixnelia.App.Control.usrButton();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnEnd = new SelroVo.Ixnelia.App.Control.usrButton();
            this.chkAllDsp = new System.Windows.Forms.CheckBox();
            this.dtgData = new SelroVo.Ixnelia.App.Control.usrGridView();
            this.pnlBaseBack.SuspendLayout();
            this.pnlBase.SuspendLayout();
            this.grpInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgData)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBaseBack
            // 
            this.pnlBaseBack.Size = new System.Drawing.Size(775, 485);
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.dtgData);
            this.pnlBase.Controls.Add(this.chkAllDsp);
            this.pnlBase.Controls.Add(this.btnEnd);
            this.pnlBase.Controls.Add(this.grpInput);
            this.pnlBase.Size = new System.Drawing.Size(775, 475);
            // 
            // lblFrmExplanation
            // 
            this.lblFrmExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFrmExplanation.Text = "口座や現金の登録や設定を行います";
            // 
            // grpInput
            // 
            this.grpInput.Controls.Add(this.lblMsg);
            this.grpInput.Controls.Add(this.txtBeforeYukoFrom);
            this.grpInput.Controls.Add(this.txtKozaNo);
            this.grpInput.Controls.Add(this.txtYukoFrom);
            this.grpInput.Controls.Add(this.cmbSyurui);
            this.grpInput.Controls.Add(this.txtDispName);
            this.grpInput.Controls.Add(this.txtMeigi);
            this.grpInput.Controls.Add(this.txtSitenName);
            this.grpInput.Controls.Add(this.txtGinkoName);
            this.grpInput.Controls.Add(this.lblMode);
            this.grpInput.Controls.Add(this.usrFieldLabel8);
            this.grpInput.Controls.Add(this.label1);
            this.grpInput.Controls.Add(this.usrFieldLabel7);
            this.grpInput.Controls.Add(this.btnEntry);
            this.grpInput.Controls.Add(this.usrFieldLabel6);
            this.grpInput.Controls.Add(this.usrFieldLabel4);
            this.grpInput.Controls.Add(this.usrFieldLabel3);
            this.grpInput.Controls.Add(this.usrFieldLabel2);
            this.grpInput.Controls.Add(this.usrFieldLabel1);
            this.grpInput.Controls.Add(this.btnDelete);
            this.grpInput.Controls.Add(this.btnClear);
            this.grpInput.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpInput.Location = new System.Drawing.Point(12, 12);
            this.grpInput.Name = "grpInput";
            this.grpInput.Size = new System.Drawing.Size(751, 242);
            this.grpInput.TabIndex = 0;
            this.grpInput.TabStop = false;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblMsg.Location = new System.Drawing.Point(19, 186);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(536, 13);
            this.lblMsg.TabIndex = 46;
            this.lblMsg.Text = "※あああああああああああああああああああああああああああああああああああああああああああ";
            this.lblMsg.Visible = false;
            // 
            // txtBeforeYukoFrom
            // 
            this.txtBeforeYukoFrom.BackColor = System.Drawing.Color.Red;
            this.txtBeforeYukoFrom.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtBeforeYukoFrom.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBeforeYukoFrom.Location = new System.Drawing.Point(300, 152);
            this.txtBeforeYukoFrom.Mask = SelroVo.Ixnelia.App.Control.usrDateText.MaskType.NenGetsu;
            this.txtBeforeYukoFrom.Name = "txtBeforeYukoFrom";
            this.txtBeforeYukoFrom.Size = new System.Drawing.Size(52, 22);
            this.txtBeforeYukoFrom.TabIndex = 45;
            this.txtBeforeYukoFrom.TabStop = false;
            this.txtBeforeYukoFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tipBase.SetToolTip(this.txtBeforeYukoFrom, "使用を開始する年月を入力してください");
            this.txtBeforeYukoFrom.Visible = false;
            // 
            // txtKozaNo
            // 
            this.txtKozaNo.AutoKanma = false;
            this.txtKozaNo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtKozaNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKozaNo.Location = new System.Drawing.Point(285, 117);
            this.txtKozaNo.MaxLength = 10;
            this.txtKozaNo.Name = "txtKozaNo";
            this.txtKozaNo.Size = new System.Drawing.Size(125, 22);
            this.txtKozaNo.TabIndex = 4;
            this.txtKozaNo.Text = "12345678901234";
            this.txtKozaNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tipBase.SetToolTip(this.txtKozaNo, "口座番号を数字で入力してください");
            // 
            // txtYukoFrom
            // 
            this.txtYukoFrom.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtYukoFrom.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtYukoFrom.Location = new System.Drawing.Point(104, 152);
            this.txtYukoFrom.Mask = SelroVo.Ixnelia.App.Control.usrDateText.MaskType.NenGetsu;
            this.txtYukoFrom.Name = "txtYukoFrom";
            this.txtYukoFrom.Size = new System.Drawing.Size(100, 22);
            this.txtYukoFrom.TabIndex = 6;
            this.txtYukoFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tipBase.SetToolTip(this.txtYukoFrom, "使用を開始する年月を入力してください");
            this.txtYukoFrom.Validating += new System.ComponentModel.CancelEventHandler(this.txtYukoFrom_Validating);
            // 
            // cmbSyurui
            // 
            this.cmbSyurui.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSyurui.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbSyurui.FormattingEnabled = true;
            this.cmbSyurui.Location = new System.Drawing.Point(104, 117);
            this.cmbSyurui.Name = "cmbSyurui";
            this.cmbSyurui.Size = new System.Drawing.Size(81, 23);
            this.cmbSyurui.TabIndex = 3;
            this.tipBase.SetToolTip(this.cmbSyurui, "口座の種類を選択してください\r\n（普通・当座・現金）");
            // 
            // txtDispName
            // 
            this.txtDispName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtDispName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtDispName.Location = new System.Drawing.Point(521, 47);
            this.txtDispName.MaxLength = 30;
            this.txtDispName.Name = "txtDispName";
            this.txtDispName.Size = new System.Drawing.Size(200, 22);
            this.txtDispName.TabIndex = 1;
            this.txtDispName.Text = "123456789012345678";
            this.tipBase.SetToolTip(this.txtDispName, "通称名など、表示する名前を入力してください");
            // 
            // txtMeigi
            // 
            this.txtMeigi.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMeigi.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMeigi.Location = new System.Drawing.Point(521, 117);
            this.txtMeigi.MaxLength = 15;
            this.txtMeigi.Name = "txtMeigi";
            this.txtMeigi.Size = new System.Drawing.Size(200, 22);
            this.txtMeigi.TabIndex = 5;
            this.tipBase.SetToolTip(this.txtMeigi, "口座名義を入力してください");
            // 
            // txtSitenName
            // 
            this.txtSitenName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSitenName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtSitenName.Location = new System.Drawing.Point(104, 82);
            this.txtSitenName.MaxLength = 50;
            this.txtSitenName.Name = "txtSitenName";
            this.txtSitenName.Size = new System.Drawing.Size(306, 22);
            this.txtSitenName.TabIndex = 2;
            this.tipBase.SetToolTip(this.txtSitenName, "支店の名前を入力してください");
            // 
            // txtGinkoName
            // 
            this.txtGinkoName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtGinkoName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtGinkoName.Location = new System.Drawing.Point(104, 47);
            this.txtGinkoName.MaxLength = 50;
            this.txtGinkoName.Name = "txtGinkoName";
            this.txtGinkoName.Size = new System.Drawing.Size(306, 22);
            this.txtGinkoName.TabIndex = 0;
            this.tipBase.SetToolTip(this.txtGinkoName, "銀行の名前を入力してください");
            // 
            // lblMode
            // 
            this.lblMode.BackColor = System.Drawing.Color.LawnGreen;
            this.lblMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMode.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.lblMode.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.lblMode.LabelDispMode = SelroVo.Ixnelia.App.Control.usrModeLabel.dispmode.INSERT;
            this.lblMode.Location = new System.Drawing.Point(6, 13);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(60, 23);
            this.lblMode.TabIndex = 43;
            this.lblMode.Text = "新 規";
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrFieldLabel8
            // 
            this.usrFieldLabel8.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel8.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel8.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel8.Location = new System.Drawing.Point(439, 117);
            this.usrFieldLabel8.Name = "usrFieldLabel8";
            this.usrFieldLabel8.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel8.TabIndex = 42;
            this.usrFieldLabel8.Text = "名 義";
            this.usrFieldLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(204, 156);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 15);
            this.label1.TabIndex = 40;
            this.label1.Text = "から使います";
            // 
            // usrFieldLabel7
            // 
            this.usrFieldLabel7.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel7.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel7.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel7.Location = new System.Drawing.Point(22, 152);
            this.usrFieldLabel7.Name = "usrFieldLabel7";
            this.usrFieldLabel7.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel7.TabIndex = 38;
            this.usrFieldLabel7.Text = "使用開始";
            this.usrFieldLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnEntry
            // 
            this.btnEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEntry.AutoSize = true;
            this.btnEntry.BackColor = System.Drawing.Color.Transparent;
            this.btnEntry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEntry.BackgroundImage")));
            this.btnEntry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEntry.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnEntry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEntry.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_002;
            this.btnEntry.Location = new System.Drawing.Point(518, 210);
            this.btnEntry.Name = "btnEntry";
            this.btnEntry.Size = new System.Drawing.Size(98, 26);
            this.btnEntry.TabIndex = 9;
            this.btnEntry.TabStop = false;
            this.btnEntry.Text = "保存する";
            this.btnEntry.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnEntry, "入力した口座情報を保存します");
            this.btnEntry.UseVisualStyleBackColor = true;
            this.btnEntry.Click += new System.EventHandler(this.btnEntry_Click);
            // 
            // usrFieldLabel6
            // 
            this.usrFieldLabel6.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel6.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel6.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel6.Location = new System.Drawing.Point(439, 47);
            this.usrFieldLabel6.Name = "usrFieldLabel6";
            this.usrFieldLabel6.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel6.TabIndex = 35;
            this.usrFieldLabel6.Text = "表示名";
            this.usrFieldLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrFieldLabel4
            // 
            this.usrFieldLabel4.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel4.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel4.Location = new System.Drawing.Point(22, 82);
            this.usrFieldLabel4.Name = "usrFieldLabel4";
            this.usrFieldLabel4.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel4.TabIndex = 32;
            this.usrFieldLabel4.Text = "支店名";
            this.usrFieldLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrFieldLabel3
            // 
            this.usrFieldLabel3.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel3.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel3.Location = new System.Drawing.Point(203, 117);
            this.usrFieldLabel3.Name = "usrFieldLabel3";
            this.usrFieldLabel3.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel3.TabIndex = 31;
            this.usrFieldLabel3.Text = "口座番号";
            this.usrFieldLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrFieldLabel2
            // 
            this.usrFieldLabel2.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel2.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel2.Location = new System.Drawing.Point(22, 117);
            this.usrFieldLabel2.Name = "usrFieldLabel2";
            this.usrFieldLabel2.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel2.TabIndex = 30;
            this.usrFieldLabel2.Text = "種 類";
            this.usrFieldLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usrFieldLabel1
            // 
            this.usrFieldLabel1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.usrFieldLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrFieldLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
            this.usrFieldLabel1.ForeColor = System.Drawing.Color.White;
            this.usrFieldLabel1.Location = new System.Drawing.Point(22, 47);
            this.usrFieldLabel1.Name = "usrFieldLabel1";
            this.usrFieldLabel1.Size = new System.Drawing.Size(80, 23);
            this.usrFieldLabel1.TabIndex = 16;
            this.usrFieldLabel1.Text = "銀行名";
            this.usrFieldLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.AutoSize = true;
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_007;
            this.btnDelete.Location = new System.Drawing.Point(408, 210);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(98, 26);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "口座の解約";
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnDelete, "選択した情報を使用不可に設定します");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.AutoSize = true;
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClear.BackgroundImage")));
            this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClear.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16F_002;
            this.btnClear.Location = new System.Drawing.Point(628, 210);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(121, 26);
            this.btnClear.TabIndex = 10;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "新規ﾓｰﾄﾞに戻す";
            this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tipBase.SetToolTip(this.btnClear, "入力欄をクリアして、新規モードにします");
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "削除";
            this.dataGridViewImageColumn1.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn1.Image")));
            this.dataGridViewImageColumn1.MinimumWidth = 34;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn1.ToolTipText = "選択した情報を消します";
            this.dataGridViewImageColumn1.Width = 34;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "編集";
            this.dataGridViewImageColumn2.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_003;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ToolTipText = "選択した情報を編集します";
            this.dataGridViewImageColumn2.Width = 34;
            // 
            // btnEnd
            // 
            this.btnEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnd.AutoSize = true;
            this.btnEnd.BackColor = System.Drawing.Color.Transparent;
            this.btnEnd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEnd.BackgroundImage")));
            this.btnEnd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEnd.ButtonMode = SelroVo.Ixnelia.App.Control.usrButton.buttonmode.FOOT;
            this.btnEnd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEnd.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_001;
            this.btnEnd.Location = new System.Drawing.Point(681, 437);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(76, 31);
            this.btnEnd.TabIndex = 3;
            this.btnEnd.TabStop = false;
            this.btnEnd.Text = "閉じる";
            this.btnEnd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // chkAllDsp
            // 
            this.chkAllDsp.AutoSize = true;
            this.chkAllDsp.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkAllDsp.Location = new System.Drawing.Point(81, 432);
            this.chkAllDsp.Name = "chkAllDsp";
            this.chkAllDsp.Size = new System.Drawing.Size(271, 19);
            this.chkAllDsp.TabIndex = 2;
            this.chkAllDsp.Text = "解約した口座を含めて すべて表示する";
            this.tipBase.SetToolTip(this.chkAllDsp, "使用不可となった口座含め、全ての口座を表示します");
            this.chkAllDsp.UseVisualStyleBackColor = true;
            this.chkAllDsp.CheckedChanged += new System.EventHandler(this.chkAllDsp_CheckedChanged);
            // 
            // dtgData
            // 
            this.dtgData.AllowUserToAddRows = false;
            this.dtgData.AllowUserToDeleteRows = false;
            this.dtgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.dtgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgData.BackgroundColor = System.Drawing.Color.White;
            this.dtgData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgData.ColumnHeadersHeight = 22;
            this.dtgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgData.Cursor = System.Windows.Forms.Cursors.UpArrow;
            this.dtgData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtgData.EnableHeadersVisualStyles = false;
            this.dtgData.GridColor = System.Drawing.Color.DarkSlateBlue;
            this.dtgData.Location = new System.Drawing.Point(81, 263);
            this.dtgData.MultiSelect = false;
            this.dtgData.Name = "dtgData";
            this.dtgData.ReadOnly = true;
            this.dtgData.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Khaki;
            this.dtgData.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgData.RowTemplate.Height = 21;
            this.dtgData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgData.Size = new System.Drawing.Size(613, 163);
            this.dtgData.TabIndex = 1;
            this.dtgData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgData_CellClick);
            // 
            // frm0051
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(775, 541);
            this.Name = "frm0051";
            this.picIconImage = global::SelroVo.Ixnelia.App.Properties.Resources.IMG32_005;
            this.Text = "口座・現金の設定";
            this.Load += new System.EventHandler(this.frm0051_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm0051_FormClosing);
            this.pnlBaseBack.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.grpInput.ResumeLayout(false);
            this.grpInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GroupBox grpInput;
        private usrFieldLabel usrFieldLabel4;
        private usrFieldLabel usrFieldLabel3;
        private usrFieldLabel usrFieldLabel2;
        private usrFieldLabel usrFieldLabel1;
        private usrButton btnDelete;
        private usrButton btnClear;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private usrFieldLabel usrFieldLabel6;
        private usrButton btnEntry;
        private CheckBox chkAllDsp;
        private usrButton btnEnd;
        private usrFieldLabel usrFieldLabel7;
        private Label label1;
        private usrFieldLabel usrFieldLabel8;
        private usrModeLabel lblMode;
        private usrGridView dtgData;
        private usrTextBox txtMeigi;
        private usrTextBox txtSitenName;
        private usrTextBox txtGinkoName;
        private usrTextBox txtDispName;
        private usrComboBox cmbSyurui;
        private usrDateText txtYukoFrom;
        private usrDecText txtKozaNo;
        private usrDateText txtBeforeYukoFrom;
        private Label lblMsg;
    }
}

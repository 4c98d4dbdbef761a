/*
 * A small entry form for one "内容" text value. Before the form loads, the caller sets naiyokbn to
 * "Add" for a new record, or to an existing record's ID, and sets naiyo to that record's current
 * text. Load fills the text box and switches the mode label. Save rejects blank text, then either
 * adds a record under a new timestamp ID or updates the record named by naiyokbn, and closes the
 * form. After closing, GetId returns the ID that was added or edited.
 */
using System;
using SelroVo.Ixnelia.DFCtrl;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.App.Control;
using System.Windows.Forms;

namespace SelroVo.Cashflow.App.Window {
  class NaiyoEntryForm : frmBaseChild {

    private System.ComponentModel.IContainer components;
    private global::SelroVo.Ixnelia.App.Control.usrButton btnClose;
    private global::SelroVo.Ixnelia.App.Control.usrButton btnSave;
    private global::SelroVo.Ixnelia.App.Control.usrFieldLabel usrFieldLabel1;
    private global::SelroVo.Ixnelia.App.Control.usrModeLabel lblKbn;
    private global::SelroVo.Ixnelia.App.Control.usrTextBox txtNaiyo;

    /// <summary>
    /// Data access object that btnSave_Click uses to write the record.
    /// </summary>
    private NaiyoCtrl Dfnaiyo = new NaiyoCtrl();

    /// <summary>
    /// "Add" selects insert mode; any other value is taken as the ID of the record to update.
    /// </summary>
    public string naiyokbn;
    public string naiyo;
    private string _updId;

    /// <summary>
    /// コンストラクター
    /// </summary>
    public NaiyoEntryForm() {
      InitializeComponent();
    }

    /// <summary>
    /// 登録した主キー
    /// </summary>
    public string GetId {
      get { return _updId; }
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NaiyoEntryForm));
      this.usrFieldLabel1 = new global::SelroVo.Ixnelia.App.Control.usrFieldLabel();
      this.btnSave = new global::SelroVo.Ixnelia.App.Control.usrButton();
      this.btnClose = new global::SelroVo.Ixnelia.App.Control.usrButton();
      this.lblKbn = new global::SelroVo.Ixnelia.App.Control.usrModeLabel();
      this.txtNaiyo = new global::SelroVo.Ixnelia.App.Control.usrTextBox();
      this.pnlBaseBack.SuspendLayout();
      this.pnlBase.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlBaseBack
      // 
      this.pnlBaseBack.Size = new System.Drawing.Size(325, 134);
      // 
      // pnlBase
      // 
      this.pnlBase.Controls.Add(this.txtNaiyo);
      this.pnlBase.Controls.Add(this.lblKbn);
      this.pnlBase.Controls.Add(this.usrFieldLabel1);
      this.pnlBase.Controls.Add(this.btnSave);
      this.pnlBase.Controls.Add(this.btnClose);
      this.pnlBase.Size = new System.Drawing.Size(325, 124);
      // 
      // usrFieldLabel1
      // 
      this.usrFieldLabel1.BackColor = System.Drawing.Color.CornflowerBlue;
      this.usrFieldLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.usrFieldLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
      this.usrFieldLabel1.ForeColor = System.Drawing.Color.White;
      this.usrFieldLabel1.Location = new System.Drawing.Point(19, 46);
      this.usrFieldLabel1.Name = "usrFieldLabel1";
      this.usrFieldLabel1.Size = new System.Drawing.Size(77, 23);
      this.usrFieldLabel1.TabIndex = 9;
      this.usrFieldLabel1.Text = "内 容";
      this.usrFieldLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnSave
      // 
      this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.btnSave.AutoSize = true;
      this.btnSave.BackColor = System.Drawing.Color.Transparent;
      this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
      this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.btnSave.ButtonMode = global::SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
      this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnSave.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_002;
      this.btnSave.Location = new System.Drawing.Point(42, 86);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(77, 26);
      this.btnSave.TabIndex = 2;
      this.btnSave.TabStop = false;
      this.btnSave.Text = "保存する";
      this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // btnClose
      // 
      this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.btnClose.AutoSize = true;
      this.btnClose.BackColor = System.Drawing.Color.Transparent;
      this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
      this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.btnClose.ButtonMode = global::SelroVo.Ixnelia.App.Control.usrButton.buttonmode.DEFAULT;
      this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnClose.Image = global::SelroVo.Ixnelia.App.Properties.Resources.IMG16_001;
      this.btnClose.Location = new System.Drawing.Point(205, 86);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(77, 26);
      this.btnClose.TabIndex = 3;
      this.btnClose.TabStop = false;
      this.btnClose.Text = "閉じる";
      this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // lblKbn
      // 
      this.lblKbn.BackColor = System.Drawing.Color.LawnGreen;
      this.lblKbn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblKbn.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
      this.lblKbn.ForeColor = System.Drawing.Color.DarkOliveGreen;
      this.lblKbn.LabelDispMode = global::SelroVo.Ixnelia.App.Control.usrModeLabel.dispmode.INSERT;
      this.lblKbn.Location = new System.Drawing.Point(6, 6);
      this.lblKbn.Name = "lblKbn";
      this.lblKbn.Size = new System.Drawing.Size(60, 23);
      this.lblKbn.TabIndex = 11;
      this.lblKbn.Text = "新 規";
      this.lblKbn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // txtNaiyo
      // 
      this.txtNaiyo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.txtNaiyo.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
      this.txtNaiyo.Location = new System.Drawing.Point(98, 46);
      this.txtNaiyo.Name = "txtNaiyo";
      this.txtNaiyo.Size = new System.Drawing.Size(208, 22);
      this.txtNaiyo.TabIndex = 1;
      // 
      // NaiyoEntryForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.ClientSize = new System.Drawing.Size(331, 140);
      this.Name = "NaiyoEntryForm";
      this.Text = "内容登録";
      this.Load += new System.EventHandler(this.NaiyoEntryForm_Load);
      this.pnlBaseBack.ResumeLayout(false);
      this.pnlBase.ResumeLayout(false);
      this.pnlBase.PerformLayout();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// 閉じるボタン
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnClose_Click(object sender, EventArgs e) {
      Close();
    }

    /// <summary>
    /// 保存処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnSave_Click(object sender, EventArgs e) {

      //入力チェック（未入力が無い）
      if (txtNaiyo.Text.Trim().Length == 0) {
        // An empty box or one holding only spaces is rejected.
        GmdLib.MessageBoxShow("%1は必須です。\n必ず入力してください。".Replace("%1","内容"), GmdLib.msgmode.EXCLAMATION,MessageBoxDefaultButton.Button1);
        ActiveControl = txtNaiyo;
        return;
      }


      new ContentSearchForm();

      if (naiyokbn == "Add") {
        //更新前ID生成
        string updid = DateTime.Now.ToString("yyyyMMddHHmmss");

        //追加
        Dfnaiyo.Add(updid, txtNaiyo.Text);

        // Only the insert path stores the new ID here; on update, _updId keeps the value that Load
        // copied from naiyokbn.
        _updId = updid;

      } else {
        //更新
        Dfnaiyo.Update(naiyokbn, txtNaiyo.Text);
      }

      Close();

    }
    /// <summary>
    /// 画面読込時表示
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void NaiyoEntryForm_Load(object sender, EventArgs e) {
      if (naiyokbn == "Add") {
        txtNaiyo.Text = "";

        _updId = "";
        lblKbn.LabelDispMode = usrModeLabel.dispmode.INSERT;

      } else {
        // In update mode the text box starts with the caller's naiyo value.
        txtNaiyo.Text = naiyo;

        _updId = naiyokbn;
        lblKbn.LabelDispMode = usrModeLabel.dispmode.UPDATE;

      }
    }
  }
}

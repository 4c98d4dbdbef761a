/*
 * Runs a small dialog that adds a new trading partner name or renames an existing one. The caller
 * sets Torikbn to "Add" or to an existing partner id, and sets Tori to the current name when
 * editing, before the form loads. The Load handler uses those values to fill the text box and the
 * mode label. The save handler then writes through ToriSakiCtrl and closes the form, and GetId
 * afterwards gives the id that was used.
 */
using System;
using System.Windows.Forms;
using SelroVo.Ixnelia.App.Common;
using SelroVo.Ixnelia.App.Control;
using SelroVo.Ixnelia.DFCtrl;

namespace SelroVo.Cashflow.App.Window
{
    /// <summary>
    /// 取引先フォーム
    /// </summary>
    internal partial class TorisakiEditForm : SelroVo.Ixnelia.App.Control.frmBaseChild
    {
        #region メンバー変数

        /// <summary> 
        /// 取引先データクラス
        /// </summary> 
        ToriSakiCtrl DfTori = new ToriSakiCtrl();

        /// <summary> 取引区分（新規登録OR編集） </summary>
        public string Torikbn;

        /// <summary> 編集モード：　取引名称　</summary>
        public string Tori;

        /// <summary> 取引先コードを引き渡し</summary>
        private string _updId;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TorisakiEditForm()
        {
            InitializeComponent();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 取引先ID　を取得
        /// </summary>
        public string GetId
        {
            // This is empty when an Add dialog closes without saving, the new time-based id after
            // an add, and the passed-in id in edit mode.
            get { return _updId; }
        }

        #endregion

        #region イベント処理
        #region 閉じるボタン

        private void btnClose_Click(object sender, EventArgs e)
        {
            
            Close();

        }

        #endregion

        #region 保存ボタン

        /// <summary>
        /// 保存ボタン押下
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // 必須チェック
            if (txtTori.Text.Trim().Length == 0)
            {
                // An empty name or one made only of spaces is rejected.
                string msg = "%1は必須です。\n必ず入力してください。".Replace("%1", "取引先");

                // 取引先は必須です。
                GmdLib.MessageBoxShow(msg,
                                      GmdLib.msgmode.EXCLAMATION,
                                      System.Windows.Forms.MessageBoxDefaultButton.Button1);
                // Focus goes back to the name box, and nothing is written or closed.
                txtTori.Focus();
                return;
            }

            new ContentSearchForm();

            // 入力された値をtri_defに登録
            if (Torikbn == "Add")
            {
              
                // The id is the current local time to the second, as 14 digits, so two adds in the
                // same second get the same id.
                string id = DateTime.Now.ToString("yyyyMMddHHmmss");
                _updId = id;
                
                // 取引先テーブルに追加

                DfTori.Add(id, txtTori.Text);
            }
            else
            {
                // 取引先テーブルに更新
                DfTori.Update(Torikbn, txtTori.Text);

            }

            Close();
        }
        #endregion
        #region Fromロード

        /// <summary>
        /// Fromロード時の処理
        /// </summary>
        private void TorisakiEditForm_Load(object sender, EventArgs e)
        {
            // 「新規登録」または「編集」でロード部分を変える
            if (Torikbn == "Add")
            {
                txtTori.Text = "";
                _updId = "";

                lblKbn.LabelDispMode = usrModeLabel.dispmode.INSERT;
            }
            else
            {
                txtTori.Text = Tori;
                // Edit mode keeps the passed id, so GetId returns it even if save is never
                // pressed.
                _updId = Torikbn;

                lblKbn.LabelDispMode = usrModeLabel.dispmode.UPDATE;
            }
        }
        #endregion
        #endregion
    }
}

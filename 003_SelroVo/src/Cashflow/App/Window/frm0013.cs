/*
 * Shows a dialog that lists cash-flow classification items for one income or expense kind as a
 * two-level tree and returns the item the user picks. On Load, DispInitialize gets the master rows
 * through GetShikinBunruiData, keeps only this kind, and sorts them. It builds one group node per
 * KeijoZaimuKbn value, puts the matching items under each group, and can preselect a code passed
 * to the constructor. Selecting a node shows its description through GetComment. The Select button
 * fills _target through SetDetail, and the caller reads the result through GetDetail after the
 * dialog closes. GetComment and SetDetail both replace the row filter on the same view the tree
 * was built from.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static SelroVo.Ixnelia.App.Business.UserSelect;
using SelroVo.Ixnelia.App.Common;
using KEIJOZAIMU = SelroVo.Ixnelia.App.Common.AppLib.KEIJOZAIMU;
using NYUSHUKBN = SelroVo.Ixnelia.App.Common.AppLib.NYUSHUKBN;
using SelroVo.Ixnelia.App.Control;
using SelroVo.Ixnelia.DFCtrl.IOTable;
using SelroVo.Ixnelia.App.Properties;

namespace SelroVo.Cashflow.App.Window
{
		/// <summary>
		/// 資金繰り項目選択画面
		/// </summary>
		internal class frm0013 : frmBaseChild
		{
				/// <summary>
				/// Dialog result. It starts empty and is replaced with a new empty object by Close
				/// and "選択しない", or with the filled item by Select.
				/// </summary>
				private ShikinBunrui _target = new ShikinBunrui();
				/// <summary>
				/// Code to preselect. An empty string means no preselection, because DispInitialize
				/// only acts when Length &gt; 0.
				/// </summary>
				private string _selectcode = "";
				/// <summary>
				/// Chooses which master rows are shown (the NyushuType filter) and the suffix on
				/// group labels.
				/// </summary>
				private NYUSHUKBN _nyushukbn;
				private SelroVo.Ixnelia.DFCtrl.ShikinBunrui _shikinbunruiLib;
				/// <summary>
				/// This is the table's DefaultView, so _mstdata.Table.DefaultView in GetComment and
				/// SetDetail is this same object, and their filters replace the one set here.
				/// </summary>
				private DataView _mstdata;

				#region デザイナ
				private System.ComponentModel.IContainer components;
				private usrInfoLabel usrInfoLabel;
				private System.Windows.Forms.GroupBox groupBox1;
				private System.Windows.Forms.Label lblComment;
				private usrButton btnSelect;
				private usrButton btnEnd;
				private System.Windows.Forms.TreeView treKoumoku;
				private usrFieldLabel usrFieldLabel1;
				private usrButton btnCancel;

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

				/// <summary>
				/// 画面部品の初期化
				/// </summary>
				private void InitializeComponent()
				{
						System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm0013));
						this.usrInfoLabel = new usrInfoLabel();
						this.groupBox1 = new System.Windows.Forms.GroupBox();
						this.lblComment = new System.Windows.Forms.Label();
						this.btnSelect = new usrButton();
						this.btnEnd = new usrButton();
						this.treKoumoku = new System.Windows.Forms.TreeView();
						this.usrFieldLabel1 = new usrFieldLabel();
						this.btnCancel = new usrButton();
						this.pnlBaseBack.SuspendLayout();
						this.pnlBase.SuspendLayout();
						this.groupBox1.SuspendLayout();
						this.SuspendLayout();
						// 
						// pnlBaseBack
						// 
						this.pnlBaseBack.Size = new System.Drawing.Size(421, 449);
						// 
						// pnlBase
						// 
						this.pnlBase.Controls.Add(this.btnCancel);
						this.pnlBase.Controls.Add(this.usrFieldLabel1);
						this.pnlBase.Controls.Add(this.treKoumoku);
						this.pnlBase.Controls.Add(this.btnSelect);
						this.pnlBase.Controls.Add(this.btnEnd);
						this.pnlBase.Controls.Add(this.groupBox1);
						this.pnlBase.Controls.Add(this.usrInfoLabel);
						this.pnlBase.Size = new System.Drawing.Size(421, 439);
						// 
						// usrInfoLabel
						// 
						this.usrInfoLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
						this.usrInfoLabel.Location = new System.Drawing.Point(3, 3);
						this.usrInfoLabel.MinimumSize = new System.Drawing.Size(16, 16);
						this.usrInfoLabel.Name = "usrInfoLabel";
						this.usrInfoLabel.Size = new System.Drawing.Size(316, 22);
						this.usrInfoLabel.TabIndex = 0;
						this.usrInfoLabel.useText = "資金繰り表に表示する項目を選択します";
						// 
						// groupBox1
						// 
						this.groupBox1.Controls.Add(this.lblComment);
						this.groupBox1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
						this.groupBox1.Location = new System.Drawing.Point(20, 300);
						this.groupBox1.Name = "groupBox1";
						this.groupBox1.Size = new System.Drawing.Size(381, 87);
						this.groupBox1.TabIndex = 3;
						this.groupBox1.TabStop = false;
						this.groupBox1.Text = "選択した項目の説明";
						// 
						// lblComment
						// 
						this.lblComment.Dock = System.Windows.Forms.DockStyle.Fill;
						this.lblComment.Location = new System.Drawing.Point(3, 18);
						this.lblComment.Name = "lblComment";
						this.lblComment.Size = new System.Drawing.Size(375, 66);
						this.lblComment.TabIndex = 0;
						this.lblComment.Text = "家賃、リース料、交通費、租税公課など、\r\n人件費以外の経費\r\nあ\r\nあ";
						this.tipBase.SetToolTip(this.lblComment, "選択した項目についての説明です");
						// 
						// btnSelect
						// 
						this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
						this.btnSelect.AutoSize = true;
						this.btnSelect.BackColor = System.Drawing.Color.Transparent;
						this.btnSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelect.BackgroundImage")));
						this.btnSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
						this.btnSelect.ButtonMode = usrButton.buttonmode.DEFAULT;
						this.btnSelect.Cursor = System.Windows.Forms.Cursors.Hand;
						this.btnSelect.Image = Resources.IMG16_009;
						this.btnSelect.Location = new System.Drawing.Point(227, 401);
						this.btnSelect.Name = "btnSelect";
						this.btnSelect.Size = new System.Drawing.Size(77, 26);
						this.btnSelect.TabIndex = 1;
						this.btnSelect.TabStop = false;
						this.btnSelect.Text = "選 択";
						this.btnSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
						this.btnSelect.UseVisualStyleBackColor = true;
						this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
						// 
						// btnEnd
						// 
						this.btnEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
						this.btnEnd.AutoSize = true;
						this.btnEnd.BackColor = System.Drawing.Color.Transparent;
						this.btnEnd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEnd.BackgroundImage")));
						this.btnEnd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
						this.btnEnd.ButtonMode = usrButton.buttonmode.DEFAULT;
						this.btnEnd.Cursor = System.Windows.Forms.Cursors.Hand;
						this.btnEnd.Image = Resources.IMG16_001;
						this.btnEnd.Location = new System.Drawing.Point(317, 401);
						this.btnEnd.Name = "btnEnd";
						this.btnEnd.Size = new System.Drawing.Size(77, 26);
						this.btnEnd.TabIndex = 2;
						this.btnEnd.TabStop = false;
						this.btnEnd.Text = "閉じる";
						this.btnEnd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
						this.btnEnd.UseVisualStyleBackColor = true;
						this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
						// 
						// treKoumoku
						// 
						this.treKoumoku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						this.treKoumoku.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
						this.treKoumoku.FullRowSelect = true;
						this.treKoumoku.Location = new System.Drawing.Point(20, 70);
						this.treKoumoku.Name = "treKoumoku";
						this.treKoumoku.ShowPlusMinus = false;
						this.treKoumoku.ShowRootLines = false;
						this.treKoumoku.Size = new System.Drawing.Size(381, 224);
						this.treKoumoku.TabIndex = 0;
						this.tipBase.SetToolTip(this.treKoumoku, "資金繰り表に表示する項目を選択してください");
						this.treKoumoku.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treKoumoku_BeforeCollapse);
						this.treKoumoku.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treKoumoku_AfterSelect);
						// 
						// usrFieldLabel1
						// 
						this.usrFieldLabel1.BackColor = System.Drawing.Color.CornflowerBlue;
						this.usrFieldLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
						this.usrFieldLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold);
						this.usrFieldLabel1.ForeColor = System.Drawing.Color.White;
						this.usrFieldLabel1.Location = new System.Drawing.Point(20, 47);
						this.usrFieldLabel1.Name = "usrFieldLabel1";
						this.usrFieldLabel1.Size = new System.Drawing.Size(382, 23);
						this.usrFieldLabel1.TabIndex = 13;
						this.usrFieldLabel1.Text = "項 目";
						this.usrFieldLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
						// 
						// btnCancel
						// 
						this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
						this.btnCancel.AutoSize = true;
						this.btnCancel.BackColor = System.Drawing.Color.Transparent;
						this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
						this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
						this.btnCancel.ButtonMode = usrButton.buttonmode.DEFAULT;
						this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
						this.btnCancel.Image = Resources.IMG16F_005;
						this.btnCancel.Location = new System.Drawing.Point(20, 401);
						this.btnCancel.Name = "btnCancel";
						this.btnCancel.Size = new System.Drawing.Size(86, 26);
						this.btnCancel.TabIndex = 14;
						this.btnCancel.TabStop = false;
						this.btnCancel.Text = "選択しない";
						this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
						this.btnCancel.UseVisualStyleBackColor = true;
						this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
						// 
						// frm0013
						// 
						this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
						this.ClientSize = new System.Drawing.Size(427, 455);
						this.Name = "frm0013";
						this.Text = "資金繰り項目の指定";
						this.Load += new System.EventHandler(this.frm0013_Load);
						this.pnlBaseBack.ResumeLayout(false);
						this.pnlBase.ResumeLayout(false);
						this.pnlBase.PerformLayout();
						this.groupBox1.ResumeLayout(false);
						this.ResumeLayout(false);
				}
				#endregion

				#region コンストラクタ
				/// <summary>
				/// コンストラクタ
				/// </summary>
				public frm0013(NYUSHUKBN nyushukbn)
				{
						// With this constructor _selectcode stays empty, so the tree opens on its
						// first item.
						InitializeComponent();
						_nyushukbn = nyushukbn;
				}
				/// <summary>
				/// コンストラクタ
				/// </summary>
				public frm0013(NYUSHUKBN nyushukbn, string selectcode)
				{
						InitializeComponent();
						_nyushukbn = nyushukbn;
						_selectcode = selectcode;
				}
				#endregion

				#region プロパティ
				/// <summary>
				/// 詳細を
				/// </summary>
				public ShikinBunrui GetDetail
				{
						// Meaningful only after the dialog closes; an empty object means nothing
						// was chosen.
						get { return _target; }
				}
				#endregion

				#region フォームイベント 
				/// <summary>
				/// 画面が表示される前
				/// </summary>
				private void frm0013_Load(object sender, EventArgs e)
				{
						try
						{
								DispInitialize();
								treKoumoku.Focus();

						}
						catch (Exception exp)
						{
								// Errors are only logged, so the form stays open, possibly with an
								// empty tree.
								Log.SystemError(exp);
						}
				}
				/// <summary>
				/// TreeViewで 選択が変更された場合
				/// </summary>
				private void treKoumoku_AfterSelect(object sender, TreeViewEventArgs e)
				{
						try
						{
								// A level-0 node is a group; selection moves to its first item.
								// Setting SelectedNode raises AfterSelect again for that item
								// before this call continues.
								if (treKoumoku.SelectedNode == null) return;

								//要素なしの大分類のノードを選択した場合
								if (e.Node.Level == 0)
								{
										// 要素があれば　最初のノードを選択状態にする
										treKoumoku.SelectedNode = e.Node.FirstNode;
										treKoumoku.SelectedNode.EndEdit(false);
								}
								// By here the node is an item: its parent's Tag holds the group's
								// KEIJOZAIMU and its own Tag holds BunruiCode.
								TreeNode node = treKoumoku.SelectedNode;
								KEIJOZAIMU keizai = AppLib.ObjectToKEIJOZAIMU(node.Parent.Tag);
								string bunruicd = node.Tag.ToString();
								lblComment.Text = GetComment(keizai, bunruicd);
						}
						catch (Exception exp)
						{
								Log.SystemError(exp);
						}
				}
				/// <summary>
				/// ＴｒｅｅＶｉｅｗの折りたたみが行われる前に発生します。
				/// </summary>
				private void treKoumoku_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
				{
						// Every collapse is cancelled, so the tree stays fully expanded as
						// DispInitialize left it.
						try
						{
								//大分類ノードは折りたたみさせない
								e.Cancel = true;
						}
						catch (Exception exp)
						{
								Log.SystemError(exp);
						}
				}
				#endregion

				#region ボタンイベント
				/// <summary>
				/// 終了ボタンが押された場合
				/// </summary> 
				private void btnEnd_Click(object sender, EventArgs e)
				{
						// Returns Cancel with an empty result, which lets the caller tell closing
						// apart from "選択しない" (OK with an empty result).
						try
						{
								//戻り値の取得
								_target = new ShikinBunrui();

								//返却値の設定
								DialogResult = DialogResult.Cancel;
								//閉じます
								Close();
						}
						catch (Exception exp)
						{
								Log.SystemError(exp);
						}
				}
				/// <summary>
				/// 選択が押された場合
				/// </summary> 
				private void btnSelect_Click(object sender, EventArgs e)
				{
						try
						{
								// The message is built by putting "項目" in place of %1.
								if (treKoumoku.SelectedNode == null)
								{
										GmdLib.MessageBoxShow("%1が選択されていません。\n必ず選択してください。".Replace("%1", "項目"), GmdLib.msgmode.EXCLAMATION);
										return;
								}
								//戻り値の取得
								SetDetail(out _target);

								//返却値の設定
								DialogResult = DialogResult.OK;
								//閉じます
								Close();
						}
						catch (Exception exp)
						{
								Log.SystemError(exp);
						}
				}
				/// <summary>
				/// 選択しないが押された場合
				/// </summary> 
				private void btnCancel_Click(object sender, EventArgs e)
				{
						// OK with an empty ShikinBunrui means the user chose no item on purpose.
						try
						{
								//戻り値の取得
								_target = new ShikinBunrui();

								//返却値の設定
								DialogResult = DialogResult.OK;
								//閉じます
								Close();
						}
						catch (Exception exp)
						{
								Log.SystemError(exp);
						}
				}
				#endregion

				#region privateメソッド
				/// <summary>
			/// 画面初期表示設定
			/// </summary>
			private void DispInitialize()
			{
					treKoumoku.Nodes.Clear();                   //Treeクリア
					lblComment.Text = "";                       //コメントクリア
					// Enabled again only once a first item exists and is selected.
					btnSelect.Enabled = false;					//選択ボタン使用不可


					//資金繰り項目マスタ取得
					if (false == GetShikinBunruiData(out _mstdata)) return;

					//出入の文言取得
					string nktxt = "";
					// For example, NYUKIN gives "収入", so a KEIJO group is labelled "経常収入".
					switch (_nyushukbn)
					{
							case NYUSHUKBN.NYUKIN: nktxt = "収入"; break;
							case NYUSHUKBN.SYUKIN: nktxt = "支出"; break;
							default: nktxt = ""; break;
					}

					//----------------------
					//TreeView表示
					//----------------------
					KEIJOZAIMU keizai = KEIJOZAIMU.NONE;		//経常財務
					// Index of the current group. It starts at -1 so the first new group lands at
					// 0.
					int top = -1;
					TreeNode[] rootnode = new TreeNode[0];						//大分類ノード
					TreeNode tn = null;													//中分類ノード

					//ソート済みなので大分類区分の変化する箇所でノードをたてる
					foreach (System.Data.DataRowView row in _mstdata)
					{
							// This relies on the sort by KeijoZaimuKbn, so each value forms one
							// run. Rows KEIJO, KEIJO, ZAIMU move top from -1 to 0, keep it at 0,
							// then move it to 1, giving groups of 2 and 1 items.
							if (keizai != AppLib.ObjectToKEIJOZAIMU(row["KeijoZaimuKbn"]))
							{
									//大分類ノード表示テキスト
									keizai = AppLib.ObjectToKEIJOZAIMU(row["KeijoZaimuKbn"]);
									top++;
									//配列再定義
									Array.Resize(ref rootnode, top + 1);
									rootnode[top] = new TreeNode();
									switch (keizai)
									{
											// Values other than KEIJO and ZAIMU get a group with
											// empty text.
											case KEIJOZAIMU.KEIJO: rootnode[top].Text = "経常" + nktxt; break;
											case KEIJOZAIMU.ZAIMU: rootnode[top].Text = "財務" + nktxt; break;
									}
									//大分類ノードDBキー
									rootnode[top].Tag = keizai;
							}
							//中分類ノード
							tn = new TreeNode();
							tn.Text = row["WindowName"].ToString();
							// The raw BunruiCode is stored here; readers compare it through
							// ToString.
							tn.Tag = row["BunruiCode"];
							rootnode[top].Nodes.Add(tn);
					}

					//大分類ノードおよび中分類ノードの表示
					for (int ni = 0; ni < rootnode.Length; ni++)
					{
							treKoumoku.Nodes.Add(rootnode[ni]);
					}

					//ツリーをすべて展開します
					treKoumoku.ExpandAll();

					//要素が存在していれば　最初のノードを選択状態にする
					if (treKoumoku.Nodes.Count > 0)
					{
							// Every group is created by a row that also adds an item, so the first
							// group always has Nodes[0].
							treKoumoku.SelectedNode = treKoumoku.Nodes[0].Nodes[0];
							btnSelect.Enabled = true;
					}

					//既に選択が設定されている場合は選択表示する
					if (_selectcode.Length > 0)
					{
							// A new library instance replaces the one made in GetShikinBunruiData.
							_shikinbunruiLib = new SelroVo.Ixnelia.DFCtrl.ShikinBunrui();

							// The stored code is split into its group value and item code through
							// the library.
							string gettxt = _shikinbunruiLib.GetKeijoZaimuKbn(_selectcode);
							KEIJOZAIMU geticd1 = AppLib.ObjectToKEIJOZAIMU(gettxt);
							string geticd2 = _shikinbunruiLib.GetBunruiCode(_selectcode);

							//経常か財務か
							int pos1 = 0;
							// Both positions default to 0, so a code with no match falls back to
							// the first group or its first item.
							int pos2 = 0;

							for (int ni = 0; ni < treKoumoku.Nodes.Count; ni++)
							{
									if (AppLib.ObjectToKEIJOZAIMU(treKoumoku.Nodes[ni].Tag).Equals(geticd1))
									{
											pos1 = ni;
											break;
									}
							}
							// The item is searched for only inside the group found above.
							for (int ni = 0; ni < treKoumoku.Nodes[pos1].Nodes.Count; ni++)
							{
									if (treKoumoku.Nodes[pos1].Nodes[ni].Tag.ToString().Equals(geticd2))
									{
											pos2 = ni;
											break;
									}
							}

							// Setting SelectedNode raises AfterSelect, which updates the
							// description.
							treKoumoku.SelectedNode = treKoumoku.Nodes[pos1].Nodes[pos2];
					}

				}
				/// <summary>
				/// 資金繰り項目マスタを取得します
				/// </summary>
				private bool GetShikinBunruiData(out DataView getdata)
				{
						bool Result = false;

						try
						{
								// GetShikinBunruiData either returns true or throws, because the
								// catch rethrows.
								getdata = new DataView();
								//資金繰り分類のライブラリ
								_shikinbunruiLib = new SelroVo.Ixnelia.DFCtrl.ShikinBunrui();
								BUNRUI_MSTDataTable dt = _shikinbunruiLib.GetBunruiList();
								getdata = dt.DefaultView;

								//絞込み条件
								string rowfilter = "";
								// The enum is compared as quoted text of its integer value, for
								// example "NyushuType='n'".
								rowfilter += "NyushuType='" + (int)_nyushukbn + "'";
								//1.区分指定
								getdata.RowFilter = rowfilter;
								//2.並べ替え
								string sort = "";
								sort += "NyushuType";
								sort += ",KeijoZaimuKbn";
								sort += ",BunruiCode";
								// The KeijoZaimuKbn order is what lets DispInitialize build one
								// group per value.
								getdata.Sort = sort;
								Result = true;
						}
						catch (Exception)
						{
								throw;
						}
						return Result;
				}
				/// <summary>
				/// 指定の項目の説明を取得します
				/// </summary>
				private string GetComment(KEIJOZAIMU keizai, string bunruicd)
				{
						string Result = "";

						// This is the same view as _mstdata, so the new filter narrows the master
						// view to at most this item.
						DataView wvw = _mstdata.Table.DefaultView;
						//絞込み条件　 	
						string rowfilter = "";
						//1.区分指定
						rowfilter += "NyushuType='" + (int)_nyushukbn + "'";
						rowfilter += "AND KeijoZaimuKbn='" + (int)keizai + "'";
						rowfilter += "AND BunruiCode='" + bunruicd + "'";
						wvw.RowFilter = rowfilter;

						//データがあれば値を返します
						if (wvw.Count > 0)
						{
								// The first matching row's Comment is used; with no match the
								// label becomes empty.
								Result = wvw[0]["Comment"].ToString();
						}
						return Result;
				}
				/// <summary>
				/// 画面で選択した項目を返します
				/// </summary>
				/// <param name="getdetail">戻り値</param>
				private void SetDetail(out ShikinBunrui getdetail)
				{
						// getdetail stays empty, with all defaults, if no row matches.
						getdetail = new ShikinBunrui();

						//資金繰り項目マスタ取得
						DataView wvw = _mstdata.Table.DefaultView;
						KEIJOZAIMU keizai = AppLib.ObjectToKEIJOZAIMU(treKoumoku.SelectedNode.Parent.Tag);
						string bunruicd = treKoumoku.SelectedNode.Tag.ToString();

						//絞込み条件　 	
						string rowfilter = "";
						//1.区分指定
						rowfilter += "NyushuType='" + (int)_nyushukbn + "'";
						rowfilter += "AND KeijoZaimuKbn='" + (int)keizai + "'";
						rowfilter += "AND BunruiCode='" + bunruicd + "'";
						wvw.RowFilter = rowfilter;

						//データあり
						if (wvw.Count > 0)
						{
								getdetail.NyushuType = _nyushukbn;
								getdetail.KeijoZaimuKbn = keizai;
								getdetail.BunruiCode = bunruicd;
								getdetail.WindowName = wvw[0]["WindowName"].ToString();
								getdetail.Comment = wvw[0]["Comment"].ToString();
								// The library builds the combined code from the kind, the group
								// and the item code.
								getdetail.Code = _shikinbunruiLib.GetCode((int)_nyushukbn, (int)keizai, bunruicd);
						}
				}
				#endregion
		}
}

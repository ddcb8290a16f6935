/*
 * Hosts a network label editor: a grid in the upper pane, and below it a read-only guidance text
 * box and two buttons. Initialize creates the string table and the data accessor, relabels the
 * controls, then initializes and builds the grid and routes its context-menu and enable-button
 * events back to this control. Most editing commands are forwarded to the grid, and the ones that
 * change data re-enable the create-label button. The buttons and the grid's context menu reach the
 * host only as events, and Terminate disposes the accessor that Initialize created.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Standard;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.NetworkLabel.Editor
{
    public class NetworkLabelControl : UserControl
    {
        /// <summary>
        /// 要素ＩＤ
        /// </summary>
        protected ulong m_ullElementID;

        /// <summary>
        /// ツリービューＩＤ
        /// </summary>
        protected ulong m_ullTreeViewID;

        /// <summary>
        /// データアクセサクラス
        /// </summary>
        protected NetworkLabelAccessor m_DataAccessor;

        /// <summary>
        /// 部品基盤クラス
        /// </summary>
        protected UserControl m_BaseEditorCtrl;

        // ヘルプファイルのキーワード
        private const string m_szHelpKey = @"MCSHELP932-97";

        // 文字列テーブルの参照
        private StringTable m_resourceController;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NetworkLabelControl()
        {
            // Only builds the layout; no data or strings are loaded until Initialize runs, so most
            // other members depend on Initialize having been called first.
            InitializeComponent();
        }

        /// <summary>
        /// ネットワークラベル初期化時に実行
        /// </summary>
        /// <param name="ullElementID">要素ＩＤ</param>
        /// <param name="ullTreeViewID">ツリービューＩＤ</param>
        /// <returns>true:成功、false:失敗</returns>
        public virtual bool Initialize(ulong ullElementID, ulong ullTreeViewID, ulong ullSelectedTreeViewID)
        {
            bool bRet = false;
            // The string table must exist before CSVControlName runs, because that method silently
            // skips relabeling when this is null.
            m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();

            // Relabeling happens before the accessor is created, so the buttons show localized
            // text even if the accessor or grid setup below fails.
            CSVControlName();

            m_ullElementID = ullElementID;
            m_ullTreeViewID = ullTreeViewID;
            // A new accessor is created on every call; Terminate is the only place shown that
            // disposes it.
            m_DataAccessor = new NetworkLabelAccessor();

            // If the accessor fails to initialize, the grid is never initialized or built and
            // false is returned.
            bRet = m_DataAccessor.Initialize(ullElementID, ullTreeViewID, ullSelectedTreeViewID);
            if (bRet)
            {
                // グリッドビュー
                flexGridControl.Initialize(ullElementID, m_DataAccessor, m_resourceController);
                // Build's result becomes the method's result; the grid must be initialized with
                // the accessor and string table before it is built.
                bRet = flexGridControl.Build();
                if (bRet)
                {
                    // The grid events are wired only after a successful build. They use anonymous
                    // lambdas, so they cannot be unsubscribed, and each successful Initialize call
                    // adds another pair.
                    flexGridControl.m_ShowContextMenuEventHandler += (s, e) =>
                        {
                            this.ShowContextMenu(s, e);
                        };

                    flexGridControl.m_EnableCreateLabelEventHandler += (s, e) =>
                        {
                            this.EnableCreateLabelButton(s, e);
                        };

                    bRet = true;
                }
            }
            // True only when the accessor initialization and the grid build both succeeded.
            return bRet;
        }

        /// <summary>
        /// 元に戻すの可否を判定する処理
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public virtual bool CanUndo()
        {
            // Undo and redo are not supported here: both Can methods return false and the actions
            // do nothing.
            return false;
        }

        /// <summary>
        /// 元に戻すを実行
        /// </summary>
        public virtual void Undo()
        {
        }

        /// <summary>
        /// やり直すの可否を判定する処理
        /// </summary>
        /// <returns>true:成功</returns>
        public virtual bool CanRedo()
        {
            return false;
        }

        /// <summary>
        /// やり直すを実行
        /// </summary>
        public virtual void Redo()
        {
        }

        /// <summary>
        /// コピーの可否を判定する処理
        /// </summary>
        /// <returns>true:成功, false:失敗</returns>
        public virtual bool CanCopy()
        {
            // The clipboard checks and actions all defer to the grid's current cell selection;
            // this control keeps no clipboard state of its own.
            return this.flexGridControl.CanCellCopy();
        }

        /// <summary>
        /// コピーを実行
        /// </summary>
        public virtual void Copy()
        {
            this.flexGridControl.Copy();
        }

        /// <summary>
        /// 切り取りの可否を判定する処理
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public virtual bool CanCut()
        {
            return this.flexGridControl.CanCellCut();
        }

        /// <summary>
        /// 切り取りを実行
        /// </summary>
        public virtual void Cut()
        {
            this.flexGridControl.Cut();
        }

        /// <summary>
        /// 貼り付けの可否を判定する処理
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public virtual bool CanPaste()
        {
            return this.flexGridControl.CanCellPaste();
        }

        /// <summary>
        /// 貼り付けを実行
        /// </summary>
        public virtual void Paste()
        {
            this.flexGridControl.Paste();
        }

        /// <summary>
        /// ネットワーク設定の取り込みの可否を判定する処理
        /// </summary>
        /// <returns>true:成功, false:失敗</returns>
        public virtual bool CanNetworkSettingReload()
        {
            // Reloading is always offered, whatever the grid state.
            return true;
        }

        public virtual void ReloadNetworkSetting(bool bUpdateDataBase)
        {
            // The selection is moved to the top before the grid's data may be rebuilt.
            flexGridControl.SelectTop();

            // The grid is rebuilt only when the accessor reports Result_Error_Success; for any
            // other result the existing grid content is kept.
            if (m_DataAccessor.RebuildingIDAFramework(m_ullElementID, bUpdateDataBase) == Controller.GridData.Managed.IDA.Result.Result_Error_Success)
            {
                flexGridControl.Rebuild();
            }
            // The create-label button is enabled whether or not the rebuild succeeded.
            btnCreateLabel.Enabled = true;
        }

        public virtual bool CanSelectAll()
        {
            // Select all is always offered, even when the grid may be empty.
            return true;
        }

        /// <summary>
        /// すべて選択する
        /// </summary>
        public virtual void SelectAll()
        {
            this.flexGridControl.SelectAll();
        }

        /// <summary>
        /// 自動設定の可否を判定
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public virtual bool CanAutoSetting()
        {
            return this.flexGridControl.CanAutoSetting();
        }

        /// <summary>
        /// 自動設定の実行
        /// </summary>
        public virtual void AutoSetting()
        {
            // After auto setting, the button is enabled unconditionally, without checking whether
            // any cell actually changed.
            flexGridControl.OnAutoSetting();
            btnCreateLabel.Enabled = true;
        }


        /// <summary>
        /// 接頭Ａ付加の可否を判定する処理
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public virtual bool CanAddPrefix()
        {
            // Adding and removing the prefix share one availability check, so both are enabled or
            // disabled together.
            return flexGridControl.CanPrefix();
        }

        /// <summary>
        /// 接頭Ａ付加を実行
        /// </summary>
        public virtual void AddPrefix()
        {
            // true adds the prefix and false removes it, matching the flag passed by DelPrefix
            // below.
            flexGridControl.UpdatePrefix(true);
            btnCreateLabel.Enabled = true;
        }

        /// <summary>
        /// 接頭Ａ除去の可否を判定する処理
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public virtual bool CanDelPrefix()
        {
            return flexGridControl.CanPrefix();
        }

        /// <summary>
        /// 接頭Ａ除去を実行
        /// </summary>
        public virtual void DelPrefix()
        {
            flexGridControl.UpdatePrefix(false);
            btnCreateLabel.Enabled = true;
        }


        /// <summary>
        /// アノテーション一括設定実行の可否を判定する処理
        /// </summary>
        /// <returns>true:実行可能</returns>
        public virtual bool CanMultiCommentSetting()
        {
            // ネットワークラベル設定画面内なら実行可能
            return true;
        }

        /// <summary>
        /// アノテーション一括設定を実行
        /// </summary>
        public virtual void MultiCommentSetting()
        {
            // ダイアログ表示
            ErrorCode errorCode = m_DataAccessor.MultiCommentSetting();
            // Only the out-of-memory and exception codes produce a message; any other code,
            // including success, returns silently.
            if (errorCode == ErrorCode.CODE_OUT_OF_MEMORY)
            {
                // エラー
                String strMessage = "";

                // The wrapper is disposed right after the message text is read; only the dialog
                // title comes from m_resourceController, which must already be set by Initialize.
                using (StringTableSwitcherWrapper resourceController = new StringTableSwitcherWrapper())
                {
                    strMessage = resourceController.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH);
                }
                // メモリー不足
                MessageBox.Show(strMessage, m_resourceController.GetString((GXW3StringID)11000), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (errorCode == ErrorCode.CODE_EXCEPTION)
            {
                String strMessage = "";

                using (StringTableSwitcherWrapper resourceController = new StringTableSwitcherWrapper())
                {
                    // Same dialog as the out-of-memory case; only the message text differs.
                    strMessage = resourceController.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION);
                }

                // 例外発生
                MessageBox.Show(strMessage, m_resourceController.GetString((GXW3StringID)11000), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public virtual void UpdateMultiCommentSetting()
        {
            // Lets the host push the bulk annotation result into the grid after
            // MultiCommentSetting has run.
            this.flexGridControl.UpdateMultiCommentSetting();
        }

        /// <summary>
        /// メニュー表示
        /// </summary>
        public void ShowContextMenu(object sender, MouseEventArgs eArgs)
        {
            // The event starts with an empty delegate, so raising it is safe even when the host
            // has not subscribed; the grid's original sender is replaced by this control.
            ShowContextMenuEventHandler(this, eArgs);
        }

        /// <summary>
        /// 終了
        /// </summary>
        /// <returns>固定で0を返します</returns>
        public virtual int Terminate()
        {
            // m_DataAccessor is only assigned in Initialize, so calling Terminate first throws a
            // NullReferenceException.
            m_DataAccessor.Dispose();
            return 0;
        }

        /// <summary>
        /// 終了の前処理
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public virtual bool PreprocessForCloseWindow()
        {
            // The base close check always allows closing; subclasses override it to add
            // validation.
            return true;
        }

        /// <summary>
        /// 上書き保存の前処理
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        /// <remarks>
        /// 上書きの前処理が必要な場合は、このメソッドをオーバーライドで実装を行なってください。
        /// PreprocessForCloseWindowメソッドをコールすると、ジャンプ処理や更新の無いものまで
        /// バリデーションを実行するから、メソッドを分けてます。
        /// </remarks>
        public virtual bool PreprocessForSave()
        {
            // Because the base delegates here, overriding only PreprocessForCloseWindow also
            // changes the result of the save check.
            return PreprocessForCloseWindow();
        }


        /// <summary>
        /// 削除時の前処理
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public virtual bool PreprocessForDeleteData()
        {
            // Deletion is always allowed in the base class.
            return true;
        }

        /// <summary>
        /// ジャンプの可否を判定する処理
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public virtual bool CanJump()
        {
            // Jumping is reported as possible, but Jump itself does nothing; error navigation goes
            // through ErrorJump.
            return true;
        }

        /// <summary>
        /// ジャンプの実行
        /// </summary>
        public void Jump()
        {
        }

        public bool GetEditFlag()
        {
            // The edit state is held entirely by the grid.
            return flexGridControl.GetEditFlag();
        }

        /// <summary>
        /// ネットワークラベル生成
        /// </summary>
        private void btnCreateLabel_Click(object sender, EventArgs e)
        {
            // ボタンを操作できなくする
            btnCreateLabel.Enabled = false;
            // Forces an immediate repaint so the disabled button is visible while subscribers
            // handle the creation event. The button stays disabled until EnableCreateLabelButton,
            // CancelCreateLabel or one of the editing commands enables it again.
            btnCreateLabel.Update();

            // イベントハンドラを呼ぶ
            OnCreateLabelEventHandler(this, e);
        }

        /// <summary>
        /// ネットワークラベル生成ボタン操作可能にする
        /// </summary>
        public void EnableCreateLabelButton(object sender, EventArgs e)
        {
            //ネットワークラベル生成ボタン操作可能にする
            this.btnCreateLabel.Enabled = true;
        }

        /// <summary>
        /// ネットワークラベル生成ボタン操作可能にする
        /// </summary>
        public void CancelCreateLabel()
        {
                //ネットワークラベル生成ボタン操作可能にする
                this.btnCreateLabel.Enabled = true;
        }

        /// <summary>
        /// エラー行へのジャンプ
        /// </summary>
        /// <param name="iRow">エラーを出した行</param>
        /// <param name="iCol">エラーを出した列</param>
        public void ErrorJump(int iRow, int iCol)
        {
            // A row of zero is ignored; any other value, negatives included, is passed to the grid
            // together with the column.
            if (0 != iRow)
            {
                flexGridControl.Jump(iRow, iCol);
            }
        }

        /// <summary>
        /// ヘルプ発生
        /// 制御文字列を表示させないようＦ１を押下時はヘルプを表示しない
        /// </summary>
        protected void ParameterGrid_HelpRequested(object sender, HelpEventArgs e)
        {
            // グリッドは処理しない
            e.Handled = true;
        }

        /// <summary>
        /// ネットワーク設定の再取り込み
        /// </summary>
        private void btnReloadNetworkConfig_Click(object sender, EventArgs e)
        {
            // Reloading is not performed here; the host's subscriber decides whether to call
            // ReloadNetworkSetting and with which database flag.
            OnReloadNetoworkConfigEventHandler(this, e);
        }
        #region "文言変更対策"
        /// <summary>
        /// コントロール毎の文言を入れ替える
        /// </summary>
        private void CSVControlName()
        {
            if (null != m_resourceController)
            {
                // 1:ネットワークラベル生成
                this.btnCreateLabel.Text = m_resourceController.GetString((GXW3StringID)10200);
                // 2:ネットワーク設定再取り込み
                this.btnReloadNetworkConfig.Text = m_resourceController.GetString((GXW3StringID)10201);
                // 3:ガイダンス
                this.lblTitleGuidence.Text = m_resourceController.GetString((GXW3StringID)10202);
                // This appends rather than assigns, so the guidance text grows by one copy on each
                // Initialize call.
                this.txtGuidanceView.Text += m_resourceController.GetString((GXW3StringID)10203);
            }
        }

        #endregion // 文言変更対策

        /// <summary>
        /// コンポーネント破棄
        /// </summary>
        /// <param name="disposing">マネージリソースの破棄:true</param>
        protected override void Dispose(bool disposing)
        {
            // Managed child components are released only on an explicit dispose, not during
            // finalization.
            if (disposing)
            {
                // components is never assigned in InitializeComponent, so this check keeps the
                // dispose from throwing.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // ベースの終了処理
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。コードの内容を
        /// 変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lblTitleGuidence = new System.Windows.Forms.Label();
            this.txtGuidanceView = new Mileria.GXW3.WorkWindow.NetworkLabel.Editor.GuidanceViewTextBox();
            this.btnCreateLabel = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.btnReloadNetworkConfig = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.flexGridControl = new Mileria.GXW3.WorkWindow.NetworkLabel.Editor.FlexGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.flexGridControl);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2MinSize = 200;
            this.splitContainer1.Size = new System.Drawing.Size(800, 550);
            this.splitContainer1.SplitterDistance = 400;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.IsSplitterFixed = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.txtGuidanceView);
            this.splitContainer2.Panel1.Controls.Add(this.lblTitleGuidence);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.btnCreateLabel);
            this.splitContainer2.Panel2.Controls.Add(this.btnReloadNetworkConfig);
            this.splitContainer2.Size = new System.Drawing.Size(800, 150);
            this.splitContainer2.SplitterDistance = 85;
            this.splitContainer2.TabIndex = 1;
            // 
            // flexGridControl
            // 
            this.flexGridControl.Location = new System.Drawing.Point(0, 0);
            this.flexGridControl.Name = "flexGridControl";
            this.flexGridControl.TabIndex = 0;
            this.flexGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexGridControl.Size = new System.Drawing.Size(800 - 4, 400); // ディレクター画面サイズから調整
            this.flexGridControl.AutoSize = true;
            this.flexGridControl.HelpRequested +=new HelpEventHandler(ParameterGrid_HelpRequested);
            // 
            // lblTitleGuidence
            // 
            this.lblTitleGuidence.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblTitleGuidence.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleGuidence.ForeColor = System.Drawing.SystemColors.Window;
            this.lblTitleGuidence.Location = new System.Drawing.Point(0, 0);
            this.lblTitleGuidence.Name = "lblTitleGuidence";
            this.lblTitleGuidence.Size = new System.Drawing.Size(796, 19);
            this.lblTitleGuidence.TabIndex = 0;
            this.lblTitleGuidence.Text = "TitleGuidence";
            this.lblTitleGuidence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGuidanceView
            // 
            this.txtGuidanceView.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtGuidanceView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtGuidanceView.Location = new System.Drawing.Point(0, 20);
            this.txtGuidanceView.Multiline = true;
            this.txtGuidanceView.Name = "txtGuidanceView";
            this.txtGuidanceView.ReadOnly = true;
            this.txtGuidanceView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtGuidanceView.Size = new System.Drawing.Size(800, 82);
            this.txtGuidanceView.TabIndex = 0;
            this.txtGuidanceView.TabStop = false;
            // 
            // btnCreateLabel
            // 
            this.btnCreateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateLabel.Location = new System.Drawing.Point(670, 20);
            this.btnCreateLabel.Name = "btnCreateLabel";
            this.btnCreateLabel.Size = new System.Drawing.Size(106, 25);
            this.btnCreateLabel.TabIndex = 3;
            this.btnCreateLabel.Text = "CreateLabel";
            this.btnCreateLabel.UseVisualStyleBackColor = true;
            this.btnCreateLabel.Click += new System.EventHandler(this.btnCreateLabel_Click);
            // 
            // btnReloadNetworkConfig
            // 
            this.btnReloadNetworkConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReloadNetworkConfig.Location = new System.Drawing.Point(450, 20);
            this.btnReloadNetworkConfig.Name = "btnReloadNetworkConfig";
            this.btnReloadNetworkConfig.Size = new System.Drawing.Size(200, 25);
            this.btnReloadNetworkConfig.TabIndex = 2;
            this.btnReloadNetworkConfig.Text = "ReloadNetworkConfig";
            this.btnReloadNetworkConfig.UseVisualStyleBackColor = true;
            this.btnReloadNetworkConfig.Click += new System.EventHandler(this.btnReloadNetworkConfig_Click);
            // 
            // NetworkLabelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "NetworkLabelControl";
            this.Size = new System.Drawing.Size(800, 550);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 分割コントロール
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;

        /// <summary>
        /// 分割コントロール
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer2;

        /// <summary>
        /// ボタンコントロール
        /// </summary>
        protected ButtonEx btnCreateLabel;

        /// <summary>
        /// ボタンコントロール
        /// </summary>
        protected ButtonEx btnReloadNetworkConfig;

        /// <summary>
        /// ラベルコントロール
        /// </summary>
        protected System.Windows.Forms.Label lblTitleGuidence;

        /// <summary>
        /// グリッドビューコントロール
        /// </summary>
        protected FlexGridControl flexGridControl;

        /// <summary>
        /// テキストボックスコントロール
        /// </summary>
        protected System.Windows.Forms.TextBox txtGuidanceView;

        /// <summary>
        /// コンテキストメニューイベント用のハンドラ
        /// </summary>
        public event EventHandler<System.Windows.Forms.MouseEventArgs> ShowContextMenuEventHandler = delegate { };

        /// <summary>
        /// 再生成実行イベント用のハンドラ
        /// </summary>
        public event EventHandler OnCreateLabelEventHandler = delegate { };

        /// <summary>
        /// ネットワーク設定の再取り込み実行イベント用のハンドラ
        /// </summary>
        public event EventHandler OnReloadNetoworkConfigEventHandler = delegate { };
    }
}

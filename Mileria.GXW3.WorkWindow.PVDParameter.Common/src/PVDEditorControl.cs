/*
 * Hosts a parameter editing screen: a category tree on the left, a parts editor created at run
 * time on the right, a guidance pane, a search list, and apply, default, read and write buttons.
 * Initialize stores the element IDs and creates the data accessor. BuildControl depends on that
 * accessor: it loads m_stGroupArray, builds the tree from it, creates the parts editor, chooses
 * m_stActiveGroup and shows its data. Tree selection, search hits, jumps and undo or redo work by
 * changing m_stActiveGroup and, in most paths, calling DisplayParameterData to redraw. Most
 * editing is delegated to the parts editor through IPVDBaseEditorControl, and many virtual methods
 * here are empty hooks for subclasses.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using static Mileria.GXW3.Labels.Managed.Repository;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// PVD編集コントロールクラス
    /// </summary>
    public class PVDEditorControl : UserControl
    {
        /// <summary>
        /// フィルタ先表示時の呼出し先(引数: ContextMenuEventArgs 出力ペインコンテキストメニュー座標)
        /// </summary>
        public event EventHandler<ContextMenuEventArgs> ShowContextMenuEventHandler = delegate { };
        /// <summary>
        /// nodeの色更新通知(エディタコントロールor別グリッドコントロール→EditorWindow→NavigationPane)
        /// </summary>
        public event System.EventHandler<System.EventArgs> NotifyApplicationEventHandler = delegate { };
        /// <summary>
        /// データ名称の通知
        /// </summary>
        public event System.EventHandler<ParamEventArgs> GetDataNameEventHandler = delegate { };
        /// <summary>
        /// ウィンドウ名称の通知
        /// </summary>
        public event System.EventHandler<ParamEventArgs> GetWindowNameEventHandler = delegate { };

        #region メンバ変数(親から参照・更新する可能性)

        /// <summary>
        /// LibraryメニューのデータID
        /// </summary>
        protected ulong m_llDataElementID;
        /// <summary>
        /// ツリービューのプロジェクト要素のXmlオブジェクトID
        /// </summary>
        protected ulong m_llTreeViewID;
        /// <summary>
        /// 選択されたツリービューの要素のXmlオブジェクトID
        /// </summary>
        protected ulong m_llSelectedTreeViewID;
        /// <summary>
        /// 選択されたツリービューの要素の最上位のXmlオブジェクトID
        /// </summary>
        protected ulong m_llTopElementPrjID;
        /// <summary>
        /// パラメタリストのイメージリスト
        /// </summary>
        private ImageList ParameterTree_ImageList;
        /// <summary>
        /// ラベルプリフィックス
        /// </summary>
        protected string m_szLabelPrefix;
        /// <summary>
        /// 編集中エレメントの種類
        /// </summary>
        protected uint m_uiElementType;
        /// <summary>
        /// エディタコントロールのクラス
        /// </summary>
        protected UserControl m_BaseEditorCtrl;
        
        /// <summary>
        /// 選択中パラメタグループ
        /// </summary>
        public ST_PARAMETER_GROUP m_stActiveGroup;
        /// <summary>
        /// パラメタグループ情報
        /// </summary>
        public List<ST_PARAMETER_GROUP> m_stGroupArray;
        /// <summary>
        /// 機能サポートフラグ
        /// </summary>
        public ST_SUPPORT_FUCTION m_stSupport;
        
        #endregion

        #region メンバ変数(親から参照するだけのもの)

        /// <summary>
        /// グループ選択処理が完了しているかどうか
        /// </summary>
        protected bool m_bJumpSelectGroup;
        
        #endregion

        #region メンバ変数(子から更新する可能性)

        /// <summary>
        /// 変更アイコン開始インデックス
        /// </summary>
        private int m_iChangedIconOffset;

        /// <summary>
        /// エラーアイコン開始インデックス
        /// </summary>
        private int m_iErrorIconOffset;
        
        /// <summary>
        /// PVDをAutoSaveしているかどうか(0:していない 1:している)
        /// </summary>
        protected ulong m_ulPVDAutoSave;

        #endregion

        #region メンバ変数(子のみに参照を限定するもの)

        /// <summary>
        /// 検索用グループIDテーブル
        /// </summary>
        Dictionary<ushort, ushort> m_SearchGroupIDMap;

        /// <summary>
        /// PVDParamDataAccessorクラスのアクセサ
        /// </summary>
        protected PVDParameterDataAccessor m_gcParamDataAccessor;

        /// <summary>
        /// NameEntityのアクセサ
        /// </summary>
        protected PVDEntityAccessor m_gcEntityAccessor;
        private SignalHandler m_signalHandler;
        /// <summary>
        /// 列をAutoWidthで設定するかどうか
        /// </summary>
        protected bool m_bAutoColWidth;
        /// <summary>
        /// 列ヘッダに要素名(親ツリー名前付けあり)を表示するかどうか
        /// </summary>
        protected bool m_bColTitleEleName;

        #endregion

        /// <summary>
        /// EventTransferクラスのインスタンス
        /// </summary>
        protected PVDEventTransfer m_EventTransferInstance;

        /// <summary>
        /// 列配置情報管理配列
        /// </summary>
        protected List<ST_COLDATAINFO> m_stColInfoArray;

        /// <summary>
        /// 検索結果の行番号と検索結果情報の対応表
        /// </summary>
        protected Dictionary<int, object> m_SearchInfo = new Dictionary<int, object>();

        #region アクセサ

        /// <summary>基本エディタ部のコントロール</summary>
        public IPVDBaseEditorControl BaseEditorCtrl
        {
            // The cast throws InvalidCastException if the created parts editor does not implement
            // IPVDBaseEditorControl, and yields null before PreparePartsEditors has assigned an
            // editor.
            get { return ((IPVDBaseEditorControl)m_BaseEditorCtrl); }
        }

        #endregion

        
        /// <summary>
        /// 簡易設定画面作成情報
        /// </summary>
        public ST_SIMPLE_PARAM_DATA m_stSimpleParamCreateData;
        /// <summary>
        /// プリント用プレビュー表示フラグ
        /// </summary>
        public bool m_bIsPrintFlg;
        #region コンストラクタ(派生クラス用)
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="EventTransferInstance">イベント中継クラスインスタンス</param>
        public PVDEditorControl(PVDEventTransfer EventTransferInstance)
        {
            // The event transfer instance is also handed to the parts editor in
            // PreparePartsEditors, where this control's callbacks are registered on it under the
            // data element ID.
            m_EventTransferInstance = EventTransferInstance;
            m_BaseEditorCtrl = null;
            m_stGroupArray = new List<ST_PARAMETER_GROUP>();
            m_stColInfoArray = new List<ST_COLDATAINFO>();
            // The active group starts as a placeholder with group ID 0, which
            // SetGroupColorSelectPattern ignores, until BuildControl picks a real group.
            // m_bJumpSelectGroup true means no group switch is in progress.
            m_stActiveGroup = new ST_PARAMETER_GROUP();
            m_stActiveGroup.wGroupID = 0;
            m_stActiveGroup.dwJumpRow = 0;
            m_stActiveGroup.strCategoryLabel = "";
            m_bJumpSelectGroup = true;
            m_SearchGroupIDMap = new Dictionary<ushort, ushort>();
            // The autosave flag starts at 1 and is passed to the data accessor in Initialize, so a
            // subclass that wants another value must change it before calling Initialize.
            m_ulPVDAutoSave = 1;
            
            // The designer controls must exist before the localized captions below can be assigned
            // to them.
            InitializeComponent();

            // Describes the simple-parameter editor that the data accessor receives in Initialize,
            // as a class name, a folder and a library file name, all passed on unchanged.
            m_stSimpleParamCreateData = new ST_SIMPLE_PARAM_DATA();
            m_stSimpleParamCreateData.szClassName = "Mileria.GXW3.WorkWindow.PVDParameter.Common.PVDPartsEditor.PVDSimpleParameterControl";
            m_stSimpleParamCreateData.szPathName = @"\WorkWindowPlugin\PVDParameterCommon\";
            m_stSimpleParamCreateData.szDllName = "PVDParameterSimpleEditor.dll";


            // These defaults are copied onto the parts editor at the end of PreparePartsEditors,
            // so a subclass has to change them before BuildControl runs for the change to take
            // effect.
            this.m_bAutoColWidth = false;
            this.m_bColTitleEleName = true;

            // Designer placeholder captions are replaced with strings from the string table. The
            // search box keeps its designer GrayText colour, and Edit_SearchSetting_GotFocus and
            // button_SearchStart_Click use that colour to tell the prompt apart from user input.
            Title_ParameterTree.Text = PVDStringResource.Instance.GetString(GXW3StringID.IDS_PVD_PARAMTREE_TITLE);
            Title_SettingItem.Text = PVDStringResource.Instance.GetString(GXW3StringID.IDS_PVD_PARAMLIST_TITLE);
            Title_Guidance.Text = PVDStringResource.Instance.GetString(GXW3StringID.IDS_PVD_PARAMGUIDANCE_TITLE);
            this.DefaultButton.Text = PVDStringResource.Instance.GetString(GXW3StringID.IDS_PVD_EDITOR_BUTTON_RESTORE_DEFAULT);
            this.Edit_SearchSetting.Text = PVDStringResource.Instance.GetString(GXW3StringID.IDS_PVD_EDITOR_BUTTON_SEARCH_DEFAULT);
            this.TabPage_Patameter.Text = PVDStringResource.Instance.GetString(GXW3StringID.IDS_PVD_EDITOR_TAB_ITEM_LIST);
            this.TabPage_Search.Text = PVDStringResource.Instance.GetString(GXW3StringID.IDS_PVD_EDITOR_TAB_FIND_LIST);

            toolStripExpand.Text = PVDStringResource.Instance.GetString(GXW3StringID.IDS_PVD_EDITOR_TREE_EXPAND_TOOLTIP);
            toolStripCollapse.Text = PVDStringResource.Instance.GetString(GXW3StringID.IDS_PVD_EDITOR_TREE_COLLAPSE_TOOLTIP);
            
            ItemWriteButton.Text = PVDStringResource.Instance.GetString(GXW3StringID.IDS_PVD_EDITOR_BUTTON_SEND);
            ItemSelectionLbl.Text = PVDStringResource.Instance.GetString(GXW3StringID.IDS_PVD_EDITOR_BUTTON_ITEMSELECTION);
            // The write and read buttons are sized to their localized captions in the control's
            // font. The read button is then placed 8 pixels right of the write button on the same
            // row, so longer translations do not overlap. Example: a caption measuring 120.7
            // pixels gives a width of 120 after the int cast.
            using (Graphics g = this.CreateGraphics())
            {
                SizeF writbtn = g.MeasureString(this.ItemWriteButton.Text, this.Font);
                ItemWriteButton.Width = (int)writbtn.Width;
                ItemReadButton.Text = PVDStringResource.Instance.GetString(GXW3StringID.IDS_PVD_EDITOR_BUTTON_RECEIVE);
                SizeF rdbtn = g.MeasureString(this.ItemReadButton.Text, this.Font);
                ItemReadButton.Width = (int)rdbtn.Width;
                ItemReadButton.Location = new Point(ItemWriteButton.Right + 8, ItemWriteButton.Location.Y);
            }
            ApplyButton.Text = PVDStringResource.Instance.GetString(GXW3StringID.IDS_PVD_EDITOR_BUTTON_APPLY);

            // 検索用テキストボックスの既定のコンテキストメニューを抑止する
            Edit_SearchSetting.ContextMenu = new ContextMenu();
            // Printing mode starts off. SetPrintFlg turns it on so that BuildControl skips drawing
            // the grid.
            m_bIsPrintFlg = false;
        }
        #endregion

        #region 引継ぎ処理

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="llDataElementID">Libraryメニュー</param>
        /// <param name="llTreeViewID">ツリービューのプロジェクト要素のXmlオブジェクトID</param>
        /// <param name="llSelectedTreeViewID">選択されたツリービューの要素のXmlオブジェクトID</param>
        /// <param name="llTopElementPrjID">選択されたツリービューの要素の最上位のXmlオブジェクトID</param>
        /// <returns></returns>
        public virtual bool Initialize(ulong llDataElementID, ulong llTreeViewID, ulong llSelectedTreeViewID, ulong llTopElementPrjID)
        {
            // Returns false only when the data accessor fails to initialize, and true otherwise.
            // The finally block runs EndUpdate and ResumeLayout on both paths.
            bool bRet = false;
            ReturnCode emRet = ReturnCode.Succeed;

            try
            {
                //機能サポートフラグから、Visibleを設定する
                ApplySuportFunction();

                // Button visibility was set from m_stSupport just before this, so a subclass must
                // fill m_stSupport before calling Initialize. The four IDs are kept for later
                // calls. The top element ID drives sorting, filtering and communication, and the
                // selected ID gives the element type below.
                m_llDataElementID = llDataElementID;
                m_llTreeViewID = llTreeViewID;
                m_llSelectedTreeViewID = llSelectedTreeViewID;
                m_llTopElementPrjID = llTopElementPrjID;
                //パラメタデータアクセサの生成
                m_gcParamDataAccessor = new PVDParameterDataAccessor();
                // The label prefix is handed over before the accessor is initialized. If no
                // subclass has set m_szLabelPrefix, null is passed.
                m_gcParamDataAccessor.LabelPrefix = m_szLabelPrefix;
                emRet = m_gcParamDataAccessor.Initialize(llTopElementPrjID, llSelectedTreeViewID, m_stSimpleParamCreateData, m_ulPVDAutoSave);
                if (ReturnCode.Succeed != emRet)
                {
                    return bRet;
                }

                // The selected tree element's type is stored in m_uiElementType. OnApplyButton
                // uses it to find the label parameter element to save, and PreparePartsEditors
                // passes it to the parts editor.
                IElement _e = null;
                PVDCommonFunction.ConvertElement(this.m_llSelectedTreeViewID, false, ref _e);
                this.m_uiElementType = _e.Type;
            }
            finally
            {
                TreeView_Parameter.EndUpdate();
                ResumeLayout();
            }

            // 正常終了
            bRet = true;
            return bRet;
        }

        /// <summary>
        /// コントロール作成
        /// </summary>
        /// <returns></returns>
        protected bool BuildControl()
        {
            // Every step uses m_gcParamDataAccessor, so this needs Initialize to have run. The
            // steps run in a fixed order: load groups and icons, build the tree, create the parts
            // editor, then choose the active group. Each of the first three returns false at the
            // first failure.
            bool bRet = true;
            ReturnCode emRet = ReturnCode.Succeed;

            // Layout and tree painting are held off until the finally block, so the tree is
            // redrawn once after all its nodes exist.
            SuspendLayout();
            TreeView_Parameter.BeginUpdate();
            try
            {
                //パラメタカテゴリ定義情報取得
                emRet = (ReturnCode) (int) CreateGroupInfo();
                // CreateGroupInfo returns the accessor's code cast to uint. Casting back through
                // int restores the ReturnCode value for this comparison.
                if (ReturnCode.Succeed != emRet)
                {
                    bRet = false;
                    return bRet;
                }

                // パラメタカテゴリツリーの作成
                bRet = DisplayParameterGroup();
                if (false == bRet)
                {
                    return bRet;
                }
                
                // パラメタエディタのの作成
                bRet = PreparePartsEditors(m_llDataElementID);
                // Even when the editor is created, the build fails if there are no groups, because
                // the first group is needed as the active group below.
                if (false == bRet || 0 == m_stGroupArray.Count)
                {
                    bRet = false;
                    return bRet;
                }
                // アクティブグループの設定
                m_stActiveGroup = m_stGroupArray[0];
                // If the selected element names a default declaration, the first group with that
                // declaration name becomes active. The display is not refreshed at that point
                // because DisplayParameterData runs at the end anyway. With no match, the first
                // group stays active.
                string strDefault = "";
                // デフォルト設定のデクラリューション名
                if (PVDCommonFunction.GetDefaultDeclName(m_llSelectedTreeViewID, ref strDefault))
                {
                    this.changeGroupByDeclName(strDefault, false);
                }

                // 対象パラメータ群の抽出
                this.SortData();

                // プレビュー時の画面表示を抑止する。印刷処理高速化を目的とする。
                if (m_bIsPrintFlg == false)
                {
                    // 表の作成　＆　パラメータエディタへ内容の表示
                    bRet = DisplayParameterData(m_stActiveGroup.strDeclName);
                }
            }
            finally
            {
                // This also runs on every early return above, resuming the layout and tree
                // painting that were suspended at the start.
                TreeView_Parameter.EndUpdate();
                ResumeLayout();
            }

            // In print mode bRet keeps the true value from PreparePartsEditors, because the grid
            // is not drawn. Otherwise it is the result of DisplayParameterData, which is false in
            // this base class.
            return bRet;
        }

        /// <summary>パラメタカテゴリ定義情報作成</summary>
        /// <returns></returns>
        uint CreateGroupInfo()
        {
            // Reloads m_stGroupArray from the accessor and discards any earlier content. Icons are
            // built only when the result is numerically zero, so a failed load leaves the image
            // list as it was.
            uint uiRet = 0;
            m_stGroupArray.Clear();
            uiRet = (uint) (int) m_gcParamDataAccessor.CreateRootInfo(ref m_stGroupArray);
            if (0 == uiRet)
            {
                CreateIconImageList();
            }
            return uiRet;
        }

        /// <summary>パラメタカテゴリ定義情報作成</summary>
        /// <returns></returns>
        protected uint CreateGroupInfoForPrint()
        {
            // Performs the same group load as CreateGroupInfo but builds no icons, leaving
            // ParameterTree_ImageList untouched.
            uint uiRet = 0;
            m_stGroupArray.Clear();
            uiRet = (uint) (int) m_gcParamDataAccessor.CreateRootInfo(ref m_stGroupArray);
            return uiRet;
        }

        /// <summary>プリントフラグ設定</summary>
        /// <returns></returns>
        public void SetPrintFlg(bool bIsPrintFlg)
        {
            m_bIsPrintFlg = bIsPrintFlg;
        }

        /// <summary>
        /// カスタマイズ
        /// </summary>
        void CustomizeParamTreeView()
        {
            // TreeViewがスクロールできないように、Scrollableを一度falseにする。
            TreeView_Parameter.Scrollable = false;
            // フォーカスが無いときも選択行を表示する。
            TreeView_Parameter.HideSelection = false;
            // ルートノードを表示領域に入れる
            TreeView_Parameter.Nodes[0].EnsureVisible();
            // TreeViewを再度スクロール可能にする。
            TreeView_Parameter.Scrollable = true;
        }

        /// <summary>終了処理</summary>
        /// <returns>result</returns>
        public virtual int Terminate()
        {
            // Shuts down in this order: the parts editor terminates, subclass events are cleared,
            // the editor is removed from its host and the host disposed, and finally the data
            // accessor is disposed. The accessor is used without a null check, so Initialize must
            // have run. The method returns 1 regardless of what happened.
            IPVDBaseEditorControl iParamCtrl = ((IPVDBaseEditorControl)m_BaseEditorCtrl);
            if (iParamCtrl != null)
            {
                iParamCtrl.TerminateControl();
            }
            this.ClearEvent();

            FlexGrid_PosCtrl.Controls.Clear();
            FlexGrid_PosCtrl.Dispose();

            m_gcParamDataAccessor.Dispose();


            return 1;
        }
        #endregion

        #region 編集する際の操作に対する制御
        /// <summary>セーブ前の処理</summary>
        public virtual bool PreprocessForSave()
        {
            // Saving uses the same confirmation rule as closing the window.
            return PreprocessForCloseWindow();
        }

        /// <summary>ウィンドウを閉じる前の処理</summary>
        public virtual bool PreprocessForCloseWindow()
        {
            // Returns true without asking when the apply function is off or there are no unapplied
            // edits. Otherwise it asks, but only outside UI silent mode; a missing SystemStatus
            // element counts as not silent. No is the default button and cancels with false; Yes
            // continues with true. Nothing is applied here either way.
            bool bRet = true;
            if (false == this.m_stSupport.bSetApply)
            {
                return true;
            }
            // 適用が必要ない場合
            if (false == ((IPVDBaseEditorControl)m_BaseEditorCtrl).IsModified())
            {
                return true;
            }
            using (EntityProvider mgr = new EntityProvider())
            {
                ISystemStatus SysStatus = mgr.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.SystemStatus, "SystemInfo") as ISystemStatus;

                if (SysStatus == null || false == SysStatus.GetUISilentMode())
                {
                    // 確認ダイアログを表示する
                    string strTitle = PVDStringResource.Instance.GetString(GXW3StringID.IDS_COMMON_APPNAME);
                    DialogResult result = MessageBox.Show(
                        string.Format(PVDStringResource.Instance.GetString(GXW3StringID.IDS_PVD_EDITOR_MSG_CONFIRM_APPLY), GetDataName()), strTitle,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (DialogResult.No == result)
                    {
                        bRet = false;
                    }
                }
            }
            return bRet;
        }

        /// <summary>書き込み先としての操作の制御</summary>
        /// <returns> false : 書き込み先としての操作をキャンセル true  : 書き込み先としての操作を続ける </returns>
        public virtual bool PreprocessForCopyData()
        {
            // 適用が必要ない場合
            if (false == ((IPVDBaseEditorControl)m_BaseEditorCtrl).IsModified())
            {
                return true;
            }

            // This is reached only with unapplied edits. Outside silent mode the user is told
            // which window is being edited, and the copy is then refused with false.
            using (EntityProvider mgr = new EntityProvider())
            {
                ISystemStatus SysStatus = mgr.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.SystemStatus, "SystemInfo") as ISystemStatus;
                // サイレントモードでなければ編集中であることを通知する
                if (SysStatus == null || false == SysStatus.GetUISilentMode())
                {
                    string strTitle = PVDStringResource.Instance.GetString(GXW3StringID.IDS_COMMON_APPNAME);
                    MessageBox.Show(
                        string.Format(PVDStringResource.Instance.GetString(GXW3StringID.IDS_PVD_EDITOR_MSG_CHANGED_WINDOW), GetWindowName()),
                        strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            return false; //常にfalse
        }

        /// <summary>ペースト先としての操作の制御</summary>
        /// <returns> false : ペースト先としての操作をキャンセル true  : ペースト先としての操作を続ける </returns>
        public virtual bool PreprocessForPasteData()
        {
            // メッセージを表示する
            string strTitle = PVDStringResource.Instance.GetString(GXW3StringID.IDS_COMMON_APPNAME);
            // Pasting into this editor is refused in every case, after an information message.
            MessageBox.Show(PVDStringResource.Instance.GetString(GXW3StringID.IDS_PVD_EDITOR_MSG_PASTE_DETAIL), strTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Information);

            return false; //常にfalse
        }

        /// <summary>FPC変換先の操作制御</summary>
        /// <returns></returns>
        public virtual bool PreprocessForConvert()
        {
            // 適用ボタンが有効(未適用の編集あり)の場合は処理を続けない
            bool bRet = false;
            // An enabled Apply button stands for unapplied edits, so conversion may proceed (true)
            // only while the button is disabled.
            if (false == ApplyButton.Enabled)
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>整合判定用の操作制御</summary>
        /// <returns></returns>
        public virtual bool PreprocessForCheck()
        {
            // 適用ボタンが有効(未適用の編集あり)の場合は処理を続けない
            bool bRet = false;
            // Uses the same rule as PreprocessForConvert: true only while the Apply button is
            // disabled.
            if (false == ApplyButton.Enabled)
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>オンライン機能の操作制御</summary>
        /// <returns></returns>
        public virtual bool PreprocessForOnline()
        {
            // 適用ボタンが有効(未適用の編集あり)の場合は処理を続けない
            bool bRet = false;
            // Uses the same rule as PreprocessForConvert: online operations may proceed only while
            // the Apply button is disabled.
            if (false == ApplyButton.Enabled)
            {
                bRet = true;
            }

            return bRet;
        }

        #endregion
        #region 各種機能部への通知系

        /// <summary>
        /// <para>列名称の変更の通知</para>
        /// </summary>
        /// <param name="NewNameList">新しい列名称のリスト</param>
        /// <param name="OldNameList">古い列名称のリスト</param>
        /// <returns>処理結果</returns>
        public virtual bool RenameCol(List<string> NewNameList, List<string> OldNameList)
        {
            // Forwards both name lists to the parts editor and returns its result unchanged.
            return ((IPVDBaseEditorControl)m_BaseEditorCtrl).RenameCol(NewNameList, OldNameList);
        }

        /// <summary>データ追加と削除処理</summary>
        /// <param name="lElementIDList">xmlオブジェクトのリスト</param>
        /// <param name="bAdd">データ追加、データ削除</param>
        /// <returns>処理結果</returns>
        public virtual bool AddorDeleteColData(List<long> lElementIDList, bool bAdd)
        {
            // Runs the follow-up steps only after the parts editor accepts the change. The data is
            // re-sorted first. For an addition, the first ID (cast to uint) is resolved to its
            // project element so that _validateFilter can clear a folder filter that would hide
            // it. Columns are rebuilt last. When bAdd is true the list must hold at least one ID,
            // because its first entry is read.
            bool ret = true;
            IPVDBaseEditorControl iParamCtrl = ((IPVDBaseEditorControl)m_BaseEditorCtrl);

            ret = iParamCtrl.AddorDeleteColData(lElementIDList, bAdd);

            if (ret)
            {
                SortData();

                if (bAdd)
                {
                    IElement prjElement = null;
                    PVDCommonFunction.ConvertElement((uint)lElementIDList[0], true, ref prjElement);

                    if (prjElement != null)
                    {
                        this._validateFilter(prjElement.ElemId);
                    }
                }

                iParamCtrl.ReBuildCol();
            }

            return ret;
        }

        /// <summary>フィルタ追加の通知</summary>
        /// <param name="lProjectElementID">ツリーのXmlオブジェクトID</param>
        public virtual void AddFolderFilter(ulong lProjectElementID)
        {
            // 上書きして処理を変更して下さい。
        }

        /// <summary>フィルタ削除の通知</summary>
        /// <param name="lProjectElementID">ツリーのXmlオブジェクトID</param>
        public virtual void DeleteFolderFilter(ulong lProjectElementID)
        {
            // 上書きして処理を変更して下さい。
        }

        /// <summary>フィルタ名称変更の通知</summary>
        /// <param name="lProjectElementID">ツリーのXmlオブジェクトID</param>
        public virtual void RenameFolderFilter(ulong lProjectElementID)
        {
            // 上書きして処理を変更して下さい。
        }

        /// <summary>フィルタ更新の通知</summary>
        public virtual void UpdateFolderFilter(bool bKeepIndex)
        {
            // 必要に応じ上書きして処理を変更して下さい。
        }

        /// <summary>ソートをして現状に合うデータを表示する</summary>
        public virtual void SortData()
        {
            // 上書きして処理を変更して下さい。
        }

        /// <summary>先頭フィルタが変化したことを通知する。</summary>
        protected void ChangeFolder()
        {
            // Passes the top project element, which is the same value _validateFilter uses to
            // reset the folder filter.
            ChangeFolderFilter(m_llTopElementPrjID); // virtual なので派生クラスのインスタンスから派生クラスのメソッドが呼び出される。
        }

        /// <summary>先頭フィルタが変化したことを通知する。</summary>
        protected virtual void ChangeFolderFilter(ulong lProjectElementID)
        {
            // 上書きして処理を変更して下さい。
        }

        /// <summary>ボタンの有効・無効制御を行います．</summary>
        protected void NotifiedDataExistance(bool bHasData)
        {
            // Called through the NotifyDataExistance event. Buttons are touched only for supported
            // functions, so unsupported ones stay disabled and hidden as ApplySuportFunction left
            // them. The Apply button is recomputed from the editor's modified state in every case.
            if (this.m_stSupport.bSetDefault)
            {
                this.DefaultButton.Enabled = bHasData;
            }
            if (this.m_stSupport.bReadWriteCom)
            {
                this.ItemReadButton.Enabled = bHasData;
                this.ItemWriteButton.Enabled = bHasData;
                this.ItemSelectionLbl.Enabled = bHasData;
            }
            // 適用ボタンの有効・無効
            this.UpdateApplyButton();
        }

        #endregion
        #region TreeNode編集関連
        /// <summary>グリッドのソートを行う要素を作成する</summary>
        protected void SortDataProc()
        {
            // Gets the sorted IDs under the top project element and passes them to the parts
            // editor as longs. An empty list skips the editor call, so the grid keeps its current
            // order.
            List<ulong> lSortList = new List<ulong>();
            
            IElement prjElement = null;
            PVDCommonFunction.ConvertElement(this.m_llTopElementPrjID, true, ref prjElement);
            PVDCommonFunction.GetSortedID(prjElement.ElemId, true, ref lSortList);
            
            IPVDBaseEditorControl iParamCtrl = ((IPVDBaseEditorControl)m_BaseEditorCtrl);
            List<long> lTemp = new List<long>();
            foreach (ulong temp in lSortList)
            {
                lTemp.Add((long)temp);
            }
            if (0 < lTemp.Count)
            {
                iParamCtrl.SortData(lTemp);
            }
        }

        /// <summary>
        /// Decides whether columns need rebuilding before the filter refresh and re-sort, using the
        /// element that was sorted. IsNeedSortGrid is false in this base class, so only subclasses
        /// trigger ReBuildCol here. UpdateFolderFilter is asked to keep its index.
        /// </summary>
        public virtual void AfterSortProc(ulong llTreeViewElementID)
        {
            //列が入れ替わっているか
            IElement _e = null;
            PVDCommonFunction.ConvertElement(llTreeViewElementID, false, ref _e);
            bool isNeedUpdateCol = IsNeedSortGrid(_e);

            UpdateFolderFilter(true);
            this.SortData();

            if (isNeedUpdateCol)
            {
                ((IPVDBaseEditorControl)m_BaseEditorCtrl).ReBuildCol();
            }
        }

        //lProjectElementIDで示される要素を移動した後に呼ばれる処理
        public virtual bool AfterMovedProc(ulong lProjectElementID)
        {
            // Tells the parts editor the element's new parent, read from the entity provider after
            // the move. Sorting and the column rebuild happen only if the editor accepts the move.
            bool ret = true;
            EntityProvider provider = new EntityProvider();
            List<long> lElementIDList = new List<long>();
            lElementIDList.Add((long)lProjectElementID);
            IElement prjElement = provider.FindElement(lProjectElementID);

            IPVDBaseEditorControl iParamCtrl = ((IPVDBaseEditorControl)m_BaseEditorCtrl);
            ret = iParamCtrl.MoveData(lElementIDList, (long)prjElement.Parent.ElemId);

            if (ret)
            {
                SortData();
                iParamCtrl.ReBuildCol();
            }

            return ret;
        }

        /// <summary>
        /// Wraps the single ID in a list, because the parts editor call takes a list, and returns
        /// that call's result unchanged.
        /// </summary>
        public bool AfterChangedElementData(ulong lProjectElementID)
        {
            EntityProvider provider = new EntityProvider();
            List<long> lElementIDList = new List<long>();
            lElementIDList.Add((long)lProjectElementID);

            IPVDBaseEditorControl iParamCtrl = ((IPVDBaseEditorControl)m_BaseEditorCtrl);

            return iParamCtrl.AfterChangedElementData(lElementIDList);
        }

        /// <summary>
        /// Deletion is allowed by default; a subclass can override this to refuse it.
        /// </summary>
        public virtual bool PreprocessForDeleteData()
        {
            return true;
        }
        # endregion

        #region ジャンプ処理
        /// <summary>ジャンプ</summary>
        /// <param name="jumpInfoDic">ジャンプ先</param>
        public void Jump(Dictionary<string, string> jumpInfoDic)
        {
            // Reads a jump request from the output pane. Key PI holds comma-separated key=value
            // pairs, and key T holds the jump kind. Example: PI "ID=120,RowNo=4,ColNo=2" with T
            // "Error" first shows element 120 through _jump, then moves the cursor to row 4,
            // column 2 with an empty declaration name and JumpType Error.
            try
            {
                ParamEventArgs args = new ParamEventArgs();
                ulong llTreeViewElementID = 0;
                int rowNo = 0;
                int colNo = 0;
                string declName = "";

                if (jumpInfoDic.ContainsKey("PI"))
                {
                    Dictionary<string, string> PI = this.ParsePI(jumpInfoDic["PI"]);
                    if (PI.ContainsKey("NodeID"))
                    {
                        args.dwParam1 = uint.Parse(PI["NodeID"]);
                    }
                    if (PI.ContainsKey("SubInfo"))
                    {
                        args.dwParam2 = uint.Parse(PI["SubInfo"]);
                    }
                    if (PI.ContainsKey("SubInfo2"))
                    {
                        args.dwParam3 = uint.Parse(PI["SubInfo2"]);
                    }
                    if (PI.ContainsKey("SubInfo3"))
                    {
                        args.dwParam4 = uint.Parse(PI["SubInfo3"]);
                    }
                    if (PI.ContainsKey("ItemID"))
                    {
                        args.iParam1 = int.Parse(PI["ItemID"]);
                    }
                    if (PI.ContainsKey("ValueIndex"))
                    {
                        args.iParam2 = int.Parse(PI["ValueIndex"]);
                    }
                    if (PI.ContainsKey("ID"))
                    {
                        llTreeViewElementID = ulong.Parse(PI["ID"]);
                    }
                    if (PI.ContainsKey("RowNo"))
                    {
                        rowNo = int.Parse(PI["RowNo"]);
                    }
                    if (PI.ContainsKey("ColNo"))
                    {
                        colNo = int.Parse(PI["ColNo"]);
                    }
                    if(PI.ContainsKey("DeclName"))
                    {
                        declName = PI["DeclName"];
                    }
                }
                if (jumpInfoDic.ContainsKey("T"))
                {
                    switch (jumpInfoDic["T"])
                    {
                        case "Error":
                            args.JumpType = ParamEventArgs.JumpTypes.Error;
                            break;
                        case "Warning":
                            args.JumpType = ParamEventArgs.JumpTypes.Warning;
                            break;
                        case "Search":
                            args.JumpType = ParamEventArgs.JumpTypes.Search;
                            break;
                        case "Reference":
                            args.JumpType = ParamEventArgs.JumpTypes.Reference;
                            break;
                        // An unknown T value leaves JumpType at its default.
                        default:
                            break;
                    }
                }
                // A missing ID leaves 0 and skips this step. When an ID is present, the element is
                // shown before the row and column jump below, which then works in whatever group
                // _jump switched to.
                if (0 != llTreeViewElementID)
                {
                    _jump(llTreeViewElementID);
                }

                // A row of 0, including a missing RowNo, skips the cursor move.
                if (0 != rowNo)
                {
                    IPVDBaseEditorControl iBaseEditor = m_BaseEditorCtrl as IPVDBaseEditorControl;
                    if (iBaseEditor != null)
                    {
                        iBaseEditor.JumpCursorFromOutput(rowNo, colNo, declName, args);
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception on the way, such as a non-numeric value, a pair without '=', a
                // repeated key or a failure inside the jump calls, ends in the no-data message
                // instead of propagating.
                MessageBox.Show(PVDStringResource.Instance.GetString(GXW3StringID.IDS_PVD_EDITOR_MSG_NODATA), PVDStringResource.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        private Dictionary<string, string> ParsePI(string pi)
        {
            // Splits on ',' and then on '=', keeping only the first two parts of each pair, so
            // "A=1=2" stores A→1. An empty input gives one empty token with no '=', which throws.
            // A repeated key makes Dictionary.Add throw. Jump turns both cases into its no-data
            // message.
            Dictionary<string, string> dic = new Dictionary<string, string>();

            string[] split = pi.Split(',');

            foreach (string s in split)
            {
                string[] assign = s.Split('=');
                dic.Add(assign[0], assign[1]);
            }

            return dic;
        }
        #endregion
        #region アンドゥ／リドゥ処理
        /// <summary>アンドゥ可能かチェック</summary>
        /// <returns></returns>
        public virtual bool CanUndo()
        {
            return (this.m_gcParamDataAccessor.CanRestoreEditOperation(true));
        }
        /// <summary>アンドゥ</summary>
        public virtual void Undo()
        {
            // Reads the restore info (declaration name and cell range) from the accessor before
            // the parts editor undoes the operation. If the change belongs to another declaration,
            // that group is made active and redrawn. The affected cells are then selected by
            // element ID list when the list has entries, and otherwise by the plain row and column
            // rectangle.
            ST_RESTORE_INFO stRestoreInfo = new ST_RESTORE_INFO();
            this.m_gcParamDataAccessor.GetRestoreCellInfo(true, ref stRestoreInfo);
            IPVDBaseEditorControl iParamCtrl = ((IPVDBaseEditorControl)m_BaseEditorCtrl);
            iParamCtrl.RestoreEditOperation(true);
            if (this.m_stActiveGroup.strDeclName != stRestoreInfo.szDeclName)
            {
                this.changeGroupByDeclName(stRestoreInfo.szDeclName, true);
            }
            if (0 < stRestoreInfo.ElemIDList.Count)
            {
                iParamCtrl.SelectGridCell(stRestoreInfo.iStartRow, stRestoreInfo.iEndRow, stRestoreInfo.ElemIDList);
            }
            else
            {
                iParamCtrl.SelectGridCell(stRestoreInfo.iStartRow, stRestoreInfo.iStartCol, stRestoreInfo.iEndRow, stRestoreInfo.iEndCol);
            }
        }
        /// <summary>リドゥ可能かチェック</summary>
        /// <returns></returns>
        public virtual bool CanRedo()
        {
            return (this.m_gcParamDataAccessor.CanRestoreEditOperation(false));
        }
        /// <summary>リドゥ</summary>
        public virtual void Redo()
        {
            // Mirrors Undo, with false selecting the redo side of the same history.
            ST_RESTORE_INFO stRestoreInfo = new ST_RESTORE_INFO();
            this.m_gcParamDataAccessor.GetRestoreCellInfo(false, ref stRestoreInfo);
            IPVDBaseEditorControl iParamCtrl = ((IPVDBaseEditorControl)m_BaseEditorCtrl);
            iParamCtrl.RestoreEditOperation(false);
            if (this.m_stActiveGroup.strDeclName != stRestoreInfo.szDeclName)
            {
                this.changeGroupByDeclName(stRestoreInfo.szDeclName, true);
            }
            if (0 < stRestoreInfo.ElemIDList.Count)
            {
                iParamCtrl.SelectGridCell(stRestoreInfo.iStartRow, stRestoreInfo.iEndRow, stRestoreInfo.ElemIDList);
            }
            else
            {
                iParamCtrl.SelectGridCell(stRestoreInfo.iStartRow, stRestoreInfo.iStartCol, stRestoreInfo.iEndRow, stRestoreInfo.iEndCol);
            }
        }
        #endregion
        #region 編集(Copy)処理
        /// <summary>Copy可能かチェック</summary>
        /// <returns></returns>
        public virtual bool CanCopy()
        {
            // When the instance count can grow, copying needs at least one data instance. With a
            // fixed count it is always allowed.
            bool bRet = true; //可なら 真
            if (this.m_stSupport.bInstanceNumGrowable)
            {
                bRet = m_gcParamDataAccessor.HasDataInstance;
            }
            return bRet;
        }
        /// <summary>コピー</summary>
        public virtual void Copy()
        {
            // If the search box or the guidance view has focus, the copy applies to that text box
            // and the grid is left alone.
            if (OtherControl_EditOperation(EditOperationType.Copy)) return;

            ReturnCode emRet = ReturnCode.Succeed;
            IPVDBaseEditorControl iParamCtrl = ((IPVDBaseEditorControl)m_BaseEditorCtrl);

            emRet = iParamCtrl.Copy();
            if (ReturnCode.Succeed != emRet)
            {
                PVDCommonFunction.ShowErrorMessage(emRet);
            }
        }
        #endregion
        #region 編集(Cut)処理
        /// <summary>Cut可能かチェック</summary>
        /// <returns></returns>
        public virtual bool CanCut()
        {
            bool bRet = true; //可なら 真
            if (this.m_stSupport.bInstanceNumGrowable)
            {
                bRet = m_gcParamDataAccessor.HasDataInstance;
            }
            return bRet;
        }
        /// <summary>切り取り</summary>
        public virtual void Cut()
        {
            if (OtherControl_EditOperation(EditOperationType.Cut)) return;

            ReturnCode emRet = ReturnCode.Succeed;
            IPVDBaseEditorControl iParamCtrl = ((IPVDBaseEditorControl)m_BaseEditorCtrl);

            emRet = iParamCtrl.Cut();
            // Range and character input errors are not reported here; every other failure code
            // shows the error dialog.
            if (ReturnCode.Succeed != emRet && ReturnCode.InputRangeError != emRet
                && ReturnCode.InputCharError != emRet)
            {
                PVDCommonFunction.ShowErrorMessage(emRet);
            }
        }
        #endregion
        #region 編集(Paste)処理
        /// <summary>貼付け可能かチェック</summary>
        /// <returns></returns>
        public virtual bool CanPaste()
        {
            // The result starts false, so pasting is refused when the instance count can grow and
            // there is no data instance. In every other case the accessor decides.
            bool bRet = false; //可なら 真
            if (this.m_stSupport.bInstanceNumGrowable)
            {
                if (m_gcParamDataAccessor.HasDataInstance)
                {
                    bRet = m_gcParamDataAccessor.CanPaste();
                }
            }
            else
            {
                bRet = m_gcParamDataAccessor.CanPaste();
            }
            return bRet;
        }
        /// <summary>貼付け</summary>
        public virtual void Paste()
        {
            if (OtherControl_EditOperation(EditOperationType.Paste)) return;

            ReturnCode emRet = ReturnCode.Succeed;
            IPVDBaseEditorControl iParamCtrl = ((IPVDBaseEditorControl)m_BaseEditorCtrl);

            emRet = iParamCtrl.Paste();
            if (ReturnCode.Succeed != emRet)
            {
                PVDCommonFunction.ShowErrorMessage(emRet);
            }
        }
        #endregion
        #region ボタンイベントハンドラ

        private void DefaultButton_Click(object sender, EventArgs e)
        {
            this.OnDefaultButton();
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            this.OnApplyButton();
        }

        /// <summary>
        /// Read and write share one routine; false selects read.
        /// </summary>
        private void ItemReadButton_Click(object sender, EventArgs e)
        {
            _commReadWriteOperation(false);
        }

        private void ItemWriteButton_Click(object sender, EventArgs e)
        {
            _commReadWriteOperation(true);
        }

        #endregion

        #region Event Button Process
        /// <summary>デフォルト値に戻す</summary>
        protected virtual void OnDefaultButton()
        {
            // リセット確認ダイアログを表示する
            string strTitle = PVDStringResource.Instance.GetString(GXW3StringID.IDS_COMMON_APPNAME);
            // Asks for confirmation with No as the default button. Only Yes restores the defaults
            // in the parts editor, and a failed restore shows the error for its code.
            DialogResult result = MessageBox.Show(PVDStringResource.Instance.GetString(GXW3StringID.IDS_PVD_EDITOR_MSG_CONFIRM_DEFAULT), strTitle,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (DialogResult.Yes == result)
            {
                ReturnCode emRet = ((IPVDBaseEditorControl)m_BaseEditorCtrl).RestoreDefaultValue();
                if (ReturnCode.Succeed != emRet)
                {
                    // エラーダイアログを表示する
                    PVDCommonFunction.ShowErrorMessage(emRet);
                }
            }
        }

        /// <summary>編集中の内容を適用する</summary>
        protected virtual void OnApplyButton()
        {
            // A system progress display covers the whole apply. The finally block terminates and
            // disposes it on every exit, including the early returns.
            Progress progIns = new Progress();
            {
                try
                {
                    GXW3StringID stringKey = (GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_SETVALUE_PROGRESS_WAITE_MESSAGE;
                    progIns.BeginProcess(EPROGRESSTYPE.EPROGRESSTYPE_SYSTEM, PVDStringResource.Instance.GetString(stringKey));

                    IPVDBaseEditorControl iParamCtrl = ((IPVDBaseEditorControl)m_BaseEditorCtrl);
                    // チェック処理
                    if( false == CheckParameter())
                    {
                        // If the subclass check fails, the method stops before anything is written
                        // and skips UpdateData, so the Apply button keeps its current state.
                        return;
                    }
                    using (Mileria.GXW3.Entity.Managed.EntityProvider mgr = new Mileria.GXW3.Entity.Managed.EntityProvider())
                    {
                        // Looks up the first element of the edited type. If it is not a label
                        // parameter element, nothing is applied.
                        IReferenceLabelParameter iParam = mgr.FindFirstElement(m_uiElementType) as IReferenceLabelParameter;
                        if (iParam == null)
                        {
                            return;
                        }
                        // Confirms the label compile status first. ApplyEditValue then moves the
                        // editor's values into the data, and EditSave stores them; if the save
                        // fails, the label update data is released.
                        iParam.ConfirmLabelCompileStatus();
                        iParamCtrl.ApplyEditValue();
                        if (ReturnCode.Succeed != m_gcParamDataAccessor.EditSave())
                        {
                            iParam.ReleaseLabelUpdateData();
                        }
                    }
                    // Recomputes the Apply button from the editor's modified state after the save.
                    UpdateData();
                }
                finally
                {
                    progIns.TerminateProcess();
                    progIns.Dispose();
                }
            }
        }

        /// <summary>通信を利用したReadWrite</summary>
        /// <param name="bWrite">Writeだとtrue</param>
        protected virtual void _commReadWriteOperation(bool bWrite)
        {
            // Gets the active group's declaration type from the parts editor. It then initializes
            // a communication controller with the editor, the accessor, the top element, the
            // support flags and this window handle, and runs the read or write. The generic
            // exception message appears only when something failed and the controller reports that
            // it has not already shown an error.
            ReturnCode emRet = ReturnCode.Succeed;

            IPVDBaseEditorControl iParamCtrl = ((IPVDBaseEditorControl)m_BaseEditorCtrl);
            PVDCommunicationController commCont = _createCommunicationController();
            //現在選択されているグループのDeclType
            int emDecl = 0;
            emRet = iParamCtrl.GetDeclType(this.m_stActiveGroup.strDeclName, ref emDecl);
            if (ReturnCode.Succeed == emRet)
            {
                emRet = commCont.Initialize(iParamCtrl, this.m_gcParamDataAccessor
                    , this.m_llTopElementPrjID, emDecl, this.m_stSupport, this.Handle);
                if (ReturnCode.Succeed == emRet)
                {
                    emRet = commCont.ReadWriteOperation(bWrite);
                }
            }

            if (ReturnCode.Succeed != emRet && false == commCont.AlreadyShowErr)
            {
                string strTitle = PVDStringResource.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
                MessageBox.Show(PVDStringResource.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), strTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>通信用クラスを継承し，必要に応じて書き換えて使用することを想定している．</summary>
        /// <returns></returns>
        protected virtual PVDCommunicationController _createCommunicationController()
        {
            // A subclass overrides this to supply a derived controller.
            return (new PVDCommunicationController());
        }

        /// <summary>存在チェックや範囲チェックを独自に行いたい場合に継承して使用することを想定している．</summary>
        /// <returns></returns>
        protected virtual bool CheckParameter()
        {
            return true; //成功した場合 trueを返す。失敗した場合、falseを返す。失敗した場合は処理をそこで止める。
        }

        /// <summary>GuidanceViewのPreviewKeyDownハンドラ</summary>
        private void GuidanceView_PreviewKeyDown(object sender,System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
        }

        #endregion
        #region ジャンプ後処理

        /// <summary>JumpCursor</summary>
        protected virtual void JumpCursor(int iRowNo, int iColNo)
        {
             // 上書きして処理を変更して下さい。
        }

        /// <summary>パラメタデータ表示</summary>
        /// <param name="szDeclName">グループ名称</param>
        protected virtual bool DisplayParameterData(string szDeclName)
        {
            return false; // 上書きして処理を変更して下さい。
        }

        /// <summary>イベント全クリア</summary>
        protected virtual void ClearEvent()
        {
            // 上書きして処理を変更して下さい。
        }

        /// <summary>選択されているプロジェクト要素がソート対象IDかを返す</summary>
        /// <param name="prjElement">選択プロジェクト要素</param>
        public virtual bool IsNeedSortGrid(IElement prjElement)
        {
            return false;
        }

        /// <summary>選択されているフィルタ要素IDを返す(フィルタがnullの場合、戻り値:false)</summary>
        /// <param name="llPrjElementID">プロジェクト要素</param>
        public virtual bool GetSelectedFilterID(ref ulong llPrjElementID)
        {
            // 上書きして処理を変更して下さい。
            return false;
        }

        /// <summary>全て展開するメニューのイベントハンドラ</summary>
        private void toolStripExpand_Click(object sender, EventArgs e)
        {
            this.TreeView_Parameter.ExpandAll();
        }

        /// <summary>二段目以下を閉じて、選択カテゴリの親のみを表示する</summary>
        private void toolStripCollapse_Click(object sender, EventArgs e)
        {
            // Collapses the tree, then selects the top-level ancestor of the previous selection by
            // stepping up Level times; a node at level 2 takes two Parent steps. The handlers stay
            // attached, so if the selection changes, AfterSelect fires and switches the group.
            TreeNode SelectNode = TreeView_Parameter.SelectedNode;
            TreeView_Parameter.CollapseAll();

            if (SelectNode.Level != 0)
            {
                int iRoundCount = SelectNode.Level;
                for (int i = 0; i < iRoundCount; i++)
                {
                    SelectNode = SelectNode.Parent;
                }
            }
            TreeView_Parameter.SelectedNode = SelectNode;
        }

        /// <summary>無効なグループを除いてパラメタツリーを作り直す</summary>
        public void UpdateParameterTree(List<uint> InvalidGroupIDList)
        {
            // Rebuilds the tree as a two-level list, leaving out groups whose ID is in
            // InvalidGroupIDList. Entries are read in order. The first entry of each group ID
            // becomes a top-level node with the group icon, and following entries with the same ID
            // become children with image 0. Example: entries (1,A), (1,B), (2,C) with ID 2 invalid
            // give node A with child B.
            TreeNode TNode = new TreeNode();
            ushort wOldGroupID = 65535;
            TreeView_Parameter.Nodes.Clear();
            this.m_SearchGroupIDMap.Clear();

            //パラメタグループ情報配列から表示用ツリーを作成する
            foreach (ST_PARAMETER_GROUP stGroupInfo in this.m_stGroupArray)
            {
                //GroupIDがInvalidGroupIDListに存在しないか
                int iResult = InvalidGroupIDList.FindIndex(delegate(uint dwGroupID) { return dwGroupID == stGroupInfo.wGroupID; });
                // FindIndex returns -1 when the ID is not in the invalid list, which means the
                // group is kept.
                if (-1 == iResult)
                {
                    // An entry becomes a child only when it repeats the previous kept group's ID
                    // and that ID is not the starting value 65535.
                    if (wOldGroupID == stGroupInfo.wGroupID && 65535 != wOldGroupID)
                    {
                        //前回のグループと同じID→子カテゴリとして登録
                        TreeNode childNode = new TreeNode(stGroupInfo.strCategoryLabel);
                        childNode.ImageIndex = 0;
                        childNode.SelectedImageIndex = 0;

                        // TreeNodeへの追加データを登録
                        TREENODE_CATEGORY_TAG stTag = new TREENODE_CATEGORY_TAG();
                        stTag.nCategoryID = stGroupInfo.dwCategoryID;
                        childNode.Tag = stTag;
                        TNode.Nodes.Add(childNode);

                    }
                    else
                    {
                        //異なるID→新規グループとして登録
                        TNode = new TreeNode();
                        TNode.Text = stGroupInfo.strCategoryLabel;
                        TNode.ImageIndex = stGroupInfo.iIconImageIndex;
                        TNode.SelectedImageIndex = stGroupInfo.iIconImageIndex;
                        // TreeNodeへの追加データを登録
                        TREENODE_CATEGORY_TAG stTag = new TREENODE_CATEGORY_TAG();
                        stTag.nCategoryID = stGroupInfo.dwCategoryID;
                        TNode.Tag = stTag;
                        wOldGroupID = stGroupInfo.wGroupID;
                        TreeView_Parameter.Nodes.Add(TNode);
                    }
                }
            }

            // If every group is excluded, the tree stays empty and no node is selected.
            TreeNode selectNode = (0 < TreeView_Parameter.Nodes.Count) ? TreeView_Parameter.Nodes[0] : null;
            if (selectNode == null)
            {
                return;
            }

            // The selection handlers are detached while the first node is selected, so the rebuild
            // does not run OnChangeParameterGroup. They are reattached afterwards.
            this.TreeView_Parameter.AfterSelect -= ParameterTreeView_AfterSelect;
            this.TreeView_Parameter.NodeMouseClick -= ParameterTreeView_NodeMouseClick;

            TreeView_Parameter.SelectedNode = selectNode;

            this.TreeView_Parameter.NodeMouseClick += ParameterTreeView_NodeMouseClick;
            this.TreeView_Parameter.AfterSelect += ParameterTreeView_AfterSelect;
        }

        //TreeView_Parameter.BeforeSelectのハンドラ
        public virtual void ParameterTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Before the selection moves, the active group's node is reset to the default colours.
            // A subclass can change this by overriding ChangeGroupColorSelectDefault.
            ChangeGroupColorSelectDefault(m_stActiveGroup.wGroupID); // 派生クラス用の関数
        }


        /// <summary>パラメタツリー色の切替え  変更色チェック後 Defalutに戻したいときにこの関数を呼ぶ</summary>
        protected virtual void ChangeGroupColorSelectDefault(ushort wGroupID)
        {
            SetGroupColorSelectPattern(wGroupID, Group_ColorPattern.Default);
        }

        /// <summary>TreeView_Paramのハンドラ</summary>
        public virtual void ParameterTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Any selection change, whether by mouse, by keyboard or from code while the handlers
            // are attached, goes through OnChangeParameterGroup.
            OnChangeParameterGroup();
        }

        //TreeView_ParameterのNodeMouseClickハンドラ
        protected virtual void ParameterTreeView_NodeMouseClick(Object sender, TreeNodeMouseClickEventArgs e)
        {
            // 選択中のノードを左クリックし、エディタが表示されていない場合
            if (e.Button == MouseButtons.Left
                        && e.Node == TreeView_Parameter.SelectedNode
                     && !PVDCommonFunction.IsVisibleEditorControl(this.FlexGrid_PosCtrl, this.m_BaseEditorCtrl))
            {
                // Clicking the already selected node raises no AfterSelect, so this call reopens
                // the group when the editor grid is not visible.
                OnChangeParameterGroup();
            }
        }

        //TreeView_ParameterのKeyDownハンドラ
        protected virtual void ParameterTreeView_KeyDown(Object sender, KeyEventArgs e)
        {
            // Return or Space reopens the selected group in the same way, but only while the
            // editor grid is not visible.
            if (Keys.Return == e.KeyCode || Keys.Space == e.KeyCode)
            {
                if( false == PVDCommonFunction.IsVisibleEditorControl(this.FlexGrid_PosCtrl, this.m_BaseEditorCtrl))
                {
                    OnChangeParameterGroup();
                }
            }
        }

        /// <summary>カテゴリ情報取得</summary>
        /// <param name="stGroupList">Group情報</param>
        protected void GetGroupInfo(ref List<ST_PARAMETER_GROUP> stGroupList)
        {
            // Hands out the live m_stGroupArray list reference rather than a copy, so changes made
            // by the caller affect this control's groups.
            stGroupList = this.m_stGroupArray;
        }

        /// <summary>パラメタカテゴリツリーの表示</summary>
        protected bool DisplayParameterGroup()
        {
            // Builds a tree of any depth from the group array. Returns false when the array is
            // empty or no visible node results. Entries with a nonzero hidden flag are skipped. A
            // new declaration name starts a top-level node, and following entries with the same
            // name become descendants placed by iTreeIndex, which equals the level the new node
            // gets. An empty declaration name never matches, so each such entry becomes a
            // top-level node.
            TreeNode TNode = new TreeNode();
            List<ST_PARAMETER_GROUP> GroupInfo = new List<ST_PARAMETER_GROUP>();
            string strDeclName = "";

            GetGroupInfo(ref GroupInfo);
            if (0 == GroupInfo.Count)
            {
                return false;
            }

            TreeView_Parameter.Nodes.Clear();
            m_SearchGroupIDMap.Clear();


            //パラメタグループ情報配列から表示用ツリーを作成する
            foreach (ST_PARAMETER_GROUP stGroupInfo in GroupInfo)
            {
                if (0 == stGroupInfo.iHiddenFlg)
                {
                    TREENODE_CATEGORY_TAG stCategoryInfo = new TREENODE_CATEGORY_TAG();
                    stCategoryInfo.nCategoryID = stGroupInfo.dwCategoryID;
                    if (strDeclName == stGroupInfo.strDeclName && "" != strDeclName)
                    {
                        // 同じ宣言名の場合は子カテゴリとして登録する
                        TreeNode childNode = new TreeNode(stGroupInfo.strCategoryLabel);
                        childNode.ImageIndex = 0;
                        childNode.SelectedImageIndex = 0;

                        // TNode stays on the parent of the last added child. Example, after a top
                        // node at level 0 and indices 1, 2, 2, 1: 1 is level+1 and goes under the
                        // top node; 2 is level+2, so TNode moves to that LastNode and the node
                        // goes under it; the next 2 is now level+1 and becomes a sibling; 1 is not
                        // above level 1, so the loop runs 1-1+1, one step up to the top node.
                        int iIndent = TNode.Level;
                        if (stGroupInfo.iTreeIndex <= TNode.Level)
                        {
                            // Walks up iIndent - iTreeIndex + 1 parents. Stepping past the root
                            // leaves TNode null, and the check below treats that as a stop.
                            for (int i = 0; i <= iIndent - stGroupInfo.iTreeIndex; i++)
                            {
                                // 親へ移動
                                TNode = TNode.Parent;

                                if (null == TNode)
                                {
                                    break;
                                }
                            }
                        }
                        else if (stGroupInfo.iTreeIndex == iIndent + 2)
                        {
                            // 最後の子に移動
                            TNode = TNode.LastNode;
                        }
                        else if (stGroupInfo.iTreeIndex != (TNode.Level + 1))
                        {
                            // 想定外の階層なので中断する
                            break;
                        }

                        // An unexpected depth, meaning more than one level deeper or a climb past
                        // the root, ends the whole build at this entry. Later groups are not
                        // added, but the method still succeeds if a top-level node exists.
                        if (null == TNode)
                        {
                            break;
                        }

                        // TreeNodeへの追加データを登録
                        childNode.Tag = stCategoryInfo;
                        TNode.Nodes.Add(childNode);
                    }
                    else
                    {
                        TNode = new TreeNode();
                        TNode.Text = stGroupInfo.strCategoryLabel;
                        TNode.ImageIndex = stGroupInfo.iIconImageIndex;
                        TNode.SelectedImageIndex = stGroupInfo.iIconImageIndex;
                        // TreeNodeへの追加データを登録
                        TNode.Tag = stCategoryInfo;
                        TreeView_Parameter.Nodes.Add(TNode);
                        strDeclName = stGroupInfo.strDeclName;

                    }
                }
            }

            TNode = (0 < TreeView_Parameter.Nodes.Count) ? TreeView_Parameter.Nodes[0] : null;
            if (null == TNode)
            {
                return false;
            }
            
            // The first node is selected with the handlers detached, so OnChangeParameterGroup
            // does not run before BuildControl has created the parts editor; BuildControl sets the
            // active group itself afterwards.
            this.TreeView_Parameter.AfterSelect -= ParameterTreeView_AfterSelect;
            this.TreeView_Parameter.NodeMouseClick -= ParameterTreeView_NodeMouseClick;

            TreeView_Parameter.SelectedNode = TNode;

            this.TreeView_Parameter.NodeMouseClick += ParameterTreeView_NodeMouseClick;
            this.TreeView_Parameter.AfterSelect += ParameterTreeView_AfterSelect;

            return true;
        }

        /// <summary>カテゴリ情報取得</summary>
        /// <param name="dwCategoryID">Category ID</param>
        /// <param name="stGroupInfo">Group情報</param>
        protected bool GetCategoryInfo(uint dwCategoryID, ref ST_PARAMETER_GROUP stGroupInfo)
        {
            // A linear search that returns the first group with this category ID. When none
            // matches, it returns false and leaves stGroupInfo untouched.
            bool bRet = false;
            foreach (ST_PARAMETER_GROUP GroupInfo in this.m_stGroupArray)
            {
                if (GroupInfo.dwCategoryID == dwCategoryID)
                {
                    bRet = true;
                    stGroupInfo = GroupInfo;
                    break;
                }
            }

            return bRet;
        }

        /// <summary>選択したパラメタグループがアクティブグループと同じかチェック（EditorWindow同期用）</summary>
        /// <param name="wGroupID">選択中のパラメタグループ</param>
        protected bool CheckSameParameterGroup(ushort wGroupID)
        {
            // Compares group IDs only, so two categories of the same group count as the same
            // group.
            bool bRet = false;
            if (wGroupID == this.m_stActiveGroup.wGroupID)
            {
                bRet = true;
            }
            return bRet;
        }
        #endregion
        #region カテゴリー変更処理
        /// <summary>ツリービューの選択変更(カテゴリー変更)</summary>
        protected virtual void OnChangeParameterGroup()
        {
            // Switches the grid to the category selected in the tree. When the category belongs to
            // the active group, backFromDetailWindow decides whether a redraw is needed; the base
            // returns true, meaning none. Otherwise a subclass can veto the switch through
            // SwitchingCheckParameter, and if it does not, DisplayParameterData redraws.
            ST_PARAMETER_GROUP stSelectGroup = new ST_PARAMETER_GROUP();
            bool bRet = false;

            // 選択中カテゴリー情報取得
            bRet = GetSelectGroupInfo(ref stSelectGroup);
            if (false == bRet)
            {
                return;
            }

            // 選択したパラメタグループがアクティブグループと同じかチェック
            bRet = CheckSameParameterGroup(stSelectGroup.wGroupID);
            if (bRet)
            {
                bRet = backFromDetailWindow(stSelectGroup.strDeclName);
            }
            
            // Keeps the previous group so that a refused switch can restore it. m_stActiveGroup is
            // changed before the check, so the subclass sees the new group as active while
            // deciding. m_bJumpSelectGroup is set true again after a successful switch or a failed
            // redraw, but not after a veto.
            ST_PARAMETER_GROUP stPreviousGroup = new ST_PARAMETER_GROUP();
            stPreviousGroup = m_stActiveGroup;
            m_stActiveGroup = stSelectGroup;
            m_bJumpSelectGroup = false;

            // 同じカテゴリーを選択されていたら表の作成は行わない
            if (false == bRet)
            {
                // グループ切替えが可能か確認する
                if (false == SwitchingCheckParameter(stPreviousGroup.wGroupID))
                {
                    m_stActiveGroup = stPreviousGroup;
                    return;
                }
                // 表の作成　＆　パラメータエディタへ内容の表示
                bRet = DisplayParameterData(stSelectGroup.strDeclName);
                if (false == bRet)
                {
                    m_bJumpSelectGroup = true;
                    return;
                }
            }
            // 対象カーソルの移動
            JumpCursor((int)stSelectGroup.dwJumpRow, 1);
            TreeView_Parameter.Focus();
            m_bJumpSelectGroup = true;
        }

        /// <summary>現在選択されているPVDのグループ名取得</summary>
        /// <param name="stSelectGroup">選択中カテゴリー情報</param>
        protected bool GetSelectGroupInfo(ref ST_PARAMETER_GROUP stSelectGroup)
        {
            // Looks up the category ID stored on the selected node's Tag in the group array.
            TREENODE_CATEGORY_TAG stCategoryInfo = (TREENODE_CATEGORY_TAG)TreeView_Parameter.SelectedNode.Tag;
            return (GetCategoryInfo(stCategoryInfo.nCategoryID, ref stSelectGroup));
        }

        /// <summary>選択中のPVDグループ(ツリービュー上)の色をセットパターンによって切り替える</summary>
        /// <param name="wGroupID">編集中GROUPID</param>
        /// <param name="wSetPattern">切替えパターン</param>
        protected void SetGroupColorSelectPattern(ushort wGroupID, Group_ColorPattern wSetPattern)
        {
            // Group IDs are 1-based positions of top-level nodes, so ID 3 colours Nodes[2]. ID 0
            // and IDs above the node count are ignored, which means the placeholder active group
            // from the constructor colours nothing. An unknown pattern changes nothing.
            if (0 == wGroupID || this.TreeView_Parameter.Nodes.Count < wGroupID)
            {
                return;
            }
            switch (wSetPattern)
            {
                case Group_ColorPattern.Default:
                    TreeView_Parameter.Nodes[wGroupID - 1].BackColor = ColorDefine.TreeView_BackColor_Default;
                    TreeView_Parameter.Nodes[wGroupID - 1].ForeColor = ColorDefine.ForeColor_Black;
                    break;
                case Group_ColorPattern.Error:
                    TreeView_Parameter.Nodes[wGroupID - 1].BackColor = ColorDefine.TreeView_BackColor_Error;
                    TreeView_Parameter.Nodes[wGroupID - 1].ForeColor = ColorDefine.ForeColor_Error;
                    break;
                case Group_ColorPattern.Select:
                    TreeView_Parameter.Nodes[wGroupID - 1].BackColor = ColorDefine.TreeView_BackColor_Select;
                    TreeView_Parameter.Nodes[wGroupID - 1].ForeColor = ColorDefine.ForeColor_Black;
                    break;
            }
        }

        /// <summary>TreeViewからアクティブグループとカテゴリーのインデックスを取得する</summary>
        public void GetActiveTreeNode(ref int iGroupIndex, ref int iCategoryIndex)
        {
            // For a top-level node, the group index is its position, and the category index is set
            // to 65535 when the node has children; otherwise the category index keeps the value
            // the caller passed. For a deeper node, the immediate parent's index is the group and
            // the node's own index is the category. With nothing selected, both outputs keep their
            // incoming values.
            if (TreeView_Parameter.SelectedNode == null)
                return;

            if (TreeView_Parameter.SelectedNode.Level == 0)
            {
                iGroupIndex = TreeView_Parameter.SelectedNode.Index;

                if (TreeView_Parameter.SelectedNode.Nodes.Count != 0)
                {
                    iCategoryIndex = 65535;
                }
            }
            else
            {
                iGroupIndex = TreeView_Parameter.SelectedNode.Parent.Index;
                iCategoryIndex = TreeView_Parameter.SelectedNode.Index;
            }
        }

        /// <summary>カテゴリーのツリー選択変更</summary>
        /// <param name="dwCategoryID">カテゴリーID</param>
        protected void ChangeTreeSelection(UInt32 dwCategoryID)
        {
            // Called through the ChgTreeSelection event. Unknown category IDs and nodes that
            // cannot be found are ignored. The first leaf with the ID is selected with the
            // handlers detached, so nothing is redrawn here, and m_stActiveGroup is set directly
            // to the matching group.
            ST_PARAMETER_GROUP stGroupInfo = new ST_PARAMETER_GROUP();
            if (false == GetCategoryInfo(dwCategoryID, ref stGroupInfo))
            {
                return;
            }

            // A count of 1 asks SearchTreeNode for the first matching leaf.
            Int32 iSameCount = 1; //同じ物が複数有る場合のカウント
            TreeNode SelectNode = SearchTreeNode(TreeView_Parameter.Nodes, dwCategoryID, ref iSameCount);
            if (null == SelectNode)
            {
                return;
            }
            // 表示が同じ場合は、他はスルーする
            if (SelectNode == TreeView_Parameter.SelectedNode)
            {
                return;
            }
            // TreeView表示カテゴリー変更
            TreeView_Parameter.AfterSelect -= ParameterTreeView_AfterSelect;
            TreeView_Parameter.NodeMouseClick -= ParameterTreeView_NodeMouseClick;
            TreeView_Parameter.SelectedNode = SelectNode;
            TreeView_Parameter.NodeMouseClick += ParameterTreeView_NodeMouseClick;
            TreeView_Parameter.AfterSelect += ParameterTreeView_AfterSelect;

            // アクティブグループを更新する
            m_stActiveGroup = stGroupInfo;
            
        }

        #endregion
        #region 出力ペインへ出力時のテキストボックスGuidance
        /// <summary>ガイダンス出力ペインにテキストを表示する</summary>
        /// <param name="strGuidance"></param>
        protected void UpdateGuidance(string strGuidance)
        {
            // ガイダンスを表示する
            this.GuidanceView.Text = strGuidance;
            this.GuidanceView.SelectionStart = 0; //最初に表示する文字位置を０にする
            // Update repaints the text box at once instead of waiting for the next paint message.
            this.GuidanceView.Update();
        }
        #endregion

        #region データ更新に対する処理系

        /// <summary>編集中データの更新の際の通知を受ける。</summary>
        protected virtual void UpdateData()
        {
            // Called by the parts editor through the UpdateData event and again after an apply;
            // the base only refreshes the Apply button.
            UpdateApplyButton();
        }

        /// <summary>エディタを新規に作り直す際の通知を受ける。</summary>
        protected virtual void Reinitialize()
        {
        }

        /// <summary>親アプリケーションにデータ状態の変化を通知し，ツリービューの状態を更新する</summary>
        protected virtual void UpdateNavigationTreeStatus()
        {
            // Raised with empty EventArgs. With no subscriber, the empty default delegate runs.
            NotifyApplicationEventHandler(this, new EventArgs());
        }

        /// <summary>適用ボタンの有効・無効制御を行います．</summary>
        protected void UpdateApplyButton()
        {
            // The button is enabled exactly while the parts editor reports modifications; the
            // support flags are not consulted here.
            if (((IPVDBaseEditorControl)m_BaseEditorCtrl).IsModified())
            {
                ApplyButton.Enabled = true;
            }
            else
            {
                ApplyButton.Enabled = false;
            }
        }

        /// <summary>
        /// 生成するパーツエディタの情報を変更する．
        /// </summary>
        /// <param name="stPartsEditorInfo">クラス・関連保存データファイルほか</param>
        protected virtual void ChangeToPrintBaseEditorClassName(ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
        {
            // 上書きして処理を変更して下さい。
        }

        /// <summary>パーツエディタを生成し、イベントを登録して初期化する。</summary>
        /// <param name="llDataElementID">LibraryメニューのデータID</param>
        protected virtual bool PreparePartsEditors(ulong llDataElementID)
        {
            // クラス・関連保存データファイルほか
            ST_PARTSEDITOR_INFO stPartsEditorInfo = new ST_PARTSEDITOR_INFO();
            // Gets the editor description from the accessor, lets a subclass swap the class
            // through ChangeToPrintBaseEditorClassName, and creates the editor from the result.
            // Either failure returns false before any event is registered.
            if (!this.m_gcParamDataAccessor.GetPartsEditorInfo(ref stPartsEditorInfo))
            {
                return false;
            }

            // パラメタエディター（クラス・関連保存データファイルほか）
            ST_PARTSEDITOR_INFO temp = stPartsEditorInfo;
            ChangeToPrintBaseEditorClassName(ref temp);
            stPartsEditorInfo = temp;

            // パーツエディタの生成
            m_BaseEditorCtrl = PVDCommonFunction.CreatePartsEditorObject(stPartsEditorInfo, m_EventTransferInstance);

            // A null result means the editor could not be created, and nothing is hosted.
            if (null == m_BaseEditorCtrl)
            {
                return false;
            }
            
            // parameter control
            FlexGrid_PosCtrl.Controls.Add(m_BaseEditorCtrl);
            // パラメタ編集エリア
            m_BaseEditorCtrl.Visible = true;
            // アクティブコントロールに設定
            this.ActiveControl = m_BaseEditorCtrl;

            // The editor is now hosted in FlexGrid_PosCtrl, which Terminate clears and disposes.
            // Hooks for library events, node notifications and menus are added for this data
            // element. The SetEvent calls below bind this control's methods to event types under
            // the same ID, so events raised for this ID through the transfer instance call these
            // methods.
            m_EventTransferInstance.AddEventLibrary(llDataElementID);
            m_EventTransferInstance.AddNotifyBeforeNode(llDataElementID);
            m_EventTransferInstance.AddNotifyNode(llDataElementID);
            m_EventTransferInstance.AddMenuHandler(llDataElementID);

            // データ更新・ガイダンス更新の通知を受ける
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateData, new EventFuncVoid(UpdateData));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateGuidance, new EventFuncString(UpdateGuidance));
            // 編集ツリー選択の通知を受ける
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ChgTreeSelection, new EventFuncUInt32(ChangeTreeSelection));
            // エディタの再初期化依頼を受ける
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.Reinitialize, new EventFuncVoid(Reinitialize));
            // ツリー状態更新の通知を受ける
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateTreeStatus, new EventFuncVoid(UpdateParameterTreeStatus));
            // コンテキストメニュー表示の通知を受ける
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ShowContextMenu, new EventFuncPoint(ShowContextMenu));
            // メニュー処理クリアの通知を受ける
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ClearOperationData, new EventFuncVoid(ClearOperationData));

            // パラメタツリー更新の通知を受ける
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateParameterTree, new EventFuncUInt32List(this.UpdateParameterTree));
            // ナビゲーションツリー状態更新の通知を受ける
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateNavigationTreeStatus, new EventFuncVoid(UpdateNavigationTreeStatus));

            // 先頭フィルタ変更の通知を受ける
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ChangeFolderFilter, new EventFuncVoid(ChangeFolder));
            // データ有無の通知を受ける
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.NotifyDataExistance, new EventFuncBool(NotifiedDataExistance));


            // The editor is initialized only after all callbacks exist, with the accessor, the
            // entity accessor and the element type. The column width and title flags are set after
            // the initialization.
            IPVDBaseEditorControl iParamCtrl = ((IPVDBaseEditorControl)m_BaseEditorCtrl);
            // 初期化処理
            iParamCtrl.InitializeControl(llDataElementID, m_llTopElementPrjID, m_gcParamDataAccessor,m_gcEntityAccessor,m_uiElementType);
            iParamCtrl.AutoColWidth = m_bAutoColWidth;
            iParamCtrl.ColTitleEleName = m_bColTitleEleName;

            return true;

        }


        /// <summary>TreeViewのノードを検索</summary>
        /// <param name="TreeCollection">検索対象のツリー</param>
        /// <param name="nCategoryID">カテゴリーID</param>
        /// <param name="iSameCount">対象ツリーの数</param>
        TreeNode SearchTreeNode(TreeNodeCollection TreeCollection, uint nCategoryID, ref Int32 iSameCount)
        {
            // A depth-first search that compares only leaf nodes and returns the iSameCount-th
            // leaf with the category ID. The counter is shared by ref across the whole walk. With
            // iSameCount 2, the first matching leaf lowers it to 1 and the second matching leaf is
            // returned. A top-level node without children counts as a leaf and can be returned.
            foreach (TreeNode TNode in TreeCollection)
            {
                if (null != TNode.Nodes)
                {
                    if (0 == TNode.Nodes.Count) //ツリーノードが下層が無い最深部なら
                    {
                        // Every node built in this class carries a TREENODE_CATEGORY_TAG, and this
                        // cast relies on that.
                        TREENODE_CATEGORY_TAG stTreeNodeCategory = (TREENODE_CATEGORY_TAG)TNode.Tag;
                        if (stTreeNodeCategory.nCategoryID.Equals(nCategoryID))
                        {
                            if (1 == iSameCount)
                            {
                                return TNode;
                            }
                            else
                            {
                                iSameCount -= 1;
                            }
                        }
                    }
                    else //ツリーノードの最深部じゃないなら
                    {
                        TreeNode NextNode = SearchTreeNode(TNode.Nodes, nCategoryID, ref iSameCount);
                        if (null != NextNode)
                        {
                            if (1 == iSameCount)
                            {
                                return NextNode;
                            }
                            else
                            {
                                iSameCount -= 1;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>パラメタグループ情報から、アイコンのリストを作成する(ノードの色(変更有無)、エラー表示対応)</summary>
        void CreateIconImageList()
        {
            // Extends the designer image list, whose first three images are the default, changed
            // and error status marks (their keys are set in InitializeComponent). Each group with
            // an icon path adds that icon, keyed by the path. Then a copy of every current image
            // with the changed mark drawn at 2,2 is appended, followed by a copy of every original
            // with the error mark.
            foreach (ST_PARAMETER_GROUP GroupInfo in this.m_stGroupArray)
            {
                if (0 != GroupInfo.szIconPath.Length)
                {
                    System.Drawing.Icon OriginalIcon = new Icon(GroupInfo.szIconPath);

                    this.ParameterTree_ImageList.Images.Add(GroupInfo.szIconPath, OriginalIcon);
                }
            }

            // 変更マークTree表示用のイメージ作成
            using (Bitmap ChangeTreeImageTemp = new Bitmap(this.ParameterTree_ImageList.Images[1]))
            // エラーマークTree表示用のイメージ作成
            using (Bitmap ErrorTreeImageTemp = new Bitmap(this.ParameterTree_ImageList.Images[2]))
            {
                // Pixels of the transparent colour in the overlays become see-through, so only the
                // mark itself covers the base icon.
                ChangeTreeImageTemp.MakeTransparent(ColorDefine.Icon_TransparentColor);
                ErrorTreeImageTemp.MakeTransparent(ColorDefine.Icon_TransparentColor);

                // ノードの色(変更有無)対応、エラー表示対応
                int iImageCount = this.ParameterTree_ImageList.Images.Count;
                // iImageCount is taken before any copies are added, so the error loop overlays the
                // originals and not the changed copies. Example: 3 status images and 2 group icons
                // make 5; changed copies take 5–9 and error copies take 10–14. The offsets are 5
                // and 10, so a group icon at index 3 shows as 8 when changed and 13 on error.
                Bitmap CreateIcon = null;
                Graphics createGraphics = null;

                for (int i = 0; i < iImageCount; i++)
                {
                    using (CreateIcon = new Bitmap(this.ParameterTree_ImageList.Images[i]))
                    using (createGraphics = Graphics.FromImage(CreateIcon))
                    {
                        createGraphics.DrawImage(ChangeTreeImageTemp, 2, 2, ChangeTreeImageTemp.Width, ChangeTreeImageTemp.Height);
                        // Each bitmap has the list's image size, so AddStrip appends it as a
                        // single image.
                        this.ParameterTree_ImageList.Images.AddStrip(CreateIcon);
                    }
                }

                for (int i = 0; i < iImageCount; i++)
                {
                    using (CreateIcon = new Bitmap(this.ParameterTree_ImageList.Images[i]))
                    using (createGraphics = Graphics.FromImage(CreateIcon))
                    {
                        createGraphics.DrawImage(ErrorTreeImageTemp, 2, 2, ErrorTreeImageTemp.Width, ErrorTreeImageTemp.Height);
                        this.ParameterTree_ImageList.Images.AddStrip(CreateIcon);
                    }
                }
                // アイコン開始項目セット
                this.m_iChangedIconOffset = iImageCount;
                // UpdateParameterTreeStatus adds these offsets to a group's base icon index.
                this.m_iErrorIconOffset = iImageCount * 2;
            }
        }

        /// <summary>ツリーノードのアイコンを状態に応じて更新する</summary>
        protected void UpdateParameterTreeStatus()
        {
            // 不正な数値として初期化する。
            ushort wOldGroupID = 65535;

            // In the first pass, every entry after the first of each group ID is a child category,
            // and its node tag receives the status from CheckCategoryStatus. sameName counts how
            // often a label has appeared among those entries (1 on first sight, 2 on the second),
            // and that count tells SearchTreeNode which matching leaf to take. The first entry of
            // each group is the top-level node and gets no status here.
            Dictionary<string, int> sameName = new Dictionary<string, int>();

            foreach (ST_PARAMETER_GROUP stGroupInfo in this.m_stGroupArray)
            {
                if (wOldGroupID != stGroupInfo.wGroupID)
                {
                    wOldGroupID = stGroupInfo.wGroupID;
                }
                else
                {
                    // 名称が同じカテゴリの判別
                    Int32 sameCount = 1;
                    if (sameName.ContainsKey(stGroupInfo.strCategoryLabel) == false)
                    {
                        sameName.Add(stGroupInfo.strCategoryLabel, 1);
                    }
                    else
                    {
                        sameName[stGroupInfo.strCategoryLabel]++;
                        sameCount = sameName[stGroupInfo.strCategoryLabel];
                    }

                    TreeNode StatusNode = SearchTreeNode(TreeView_Parameter.Nodes, stGroupInfo.dwCategoryID, ref sameCount);
                    if (null != StatusNode)
                    {
                        TREENODE_CATEGORY_TAG stStatusTag = (TREENODE_CATEGORY_TAG)StatusNode.Tag;
                        stStatusTag.iStatusType = CheckCategoryStatus(stGroupInfo.dwCategoryID);
                        // The tag is read, changed and written back, so the new status is stored
                        // on the node.
                        StatusNode.Tag = stStatusTag;
                    }
                }
            }

            // 状態なしのグループは通常アイコンに戻す
            foreach (TreeNode TNode in TreeView_Parameter.Nodes)
            {
                // Top-level icons are then set in three passes over each node's descendants. Any
                // status 0 gives the base icon, any status 1 the changed copy, and any status 2
                // the error copy. Later passes overwrite earlier ones, so error outranks changed
                // and changed outranks default. A group without child nodes keeps its icon. The
                // icon index is found by matching the node text against a category label.
                if (CheckNodeStatus(TNode.Nodes, 0))
                {
                    ST_PARAMETER_GROUP stGroupInfo = this.m_stGroupArray.Find(
                        delegate(ST_PARAMETER_GROUP Group)
                        {
                            return TNode.Text == Group.strCategoryLabel;
                        }
                    );
                    TNode.SelectedImageIndex = TNode.ImageIndex = stGroupInfo.iIconImageIndex;
                }
            }

            foreach (TreeNode TNode in TreeView_Parameter.Nodes)
            {
                if (CheckNodeStatus(TNode.Nodes, 1))
                {
                    ST_PARAMETER_GROUP stGroupInfo = this.m_stGroupArray.Find(
                        delegate(ST_PARAMETER_GROUP Group)
                        {
                            return TNode.Text == Group.strCategoryLabel;
                        }
                    );
                    TNode.SelectedImageIndex = TNode.ImageIndex = stGroupInfo.iIconImageIndex + this.m_iChangedIconOffset;
                }
            }

            foreach (TreeNode TNode in TreeView_Parameter.Nodes)
            {
                if (CheckNodeStatus(TNode.Nodes, 2))
                {
                    ST_PARAMETER_GROUP stGroupInfo = this.m_stGroupArray.Find(
                        delegate(ST_PARAMETER_GROUP Group)
                        {
                            return TNode.Text == Group.strCategoryLabel;
                        }
                    );
                    TNode.SelectedImageIndex = TNode.ImageIndex = stGroupInfo.iIconImageIndex + this.m_iErrorIconOffset;

                }
            }
        }


        /// <summary>指定した状態のノードが配下に存在するかを返す</summary>
        /// <param name="TreeCollection">検索対象のツリー</param>
        /// <param name="iStatusType">状態種別</param>
        bool CheckNodeStatus(TreeNodeCollection TreeCollection, int iStatusType)
        {
            // Returns true as soon as any node at any depth below carries the status. The parent
            // that owns the collection is not checked itself.
            foreach (TreeNode TNode in TreeCollection)
            {
                // ノードに登録したカテゴリ情報の状態を確認する
                TREENODE_CATEGORY_TAG stTreeNodeCategory = (TREENODE_CATEGORY_TAG)TNode.Tag;
                if (stTreeNodeCategory.iStatusType.Equals(iStatusType))
                {
                    return true;
                }

                // 子ノードを再帰的に確認する
                if (null != TNode.Nodes && CheckNodeStatus(TNode.Nodes, iStatusType))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>カテゴリー状態チェック</summary>
        protected virtual ushort CheckCategoryStatus(UInt32 dwCategoryID)
        {
            // The status number comes from the parts editor. UpdateParameterTreeStatus maps 0, 1
            // and 2 to the base, changed and error icons.
            return ((IPVDBaseEditorControl)m_BaseEditorCtrl).CheckCategoryStatus(dwCategoryID);
        }

        #endregion
        #region フィルタ先表示コンテキストメニュー処理

        /// <summary>フィルタ先表示時のコンテキストメニュー処理</summary>
        /// <param name="MousePoint">出力ペインコンテキストメニュー座標</param>
        public void ShowContextMenu(System.Drawing.Point MousePoint)
        {
            // Called through the ShowContextMenu event. The point is forwarded to subscribers of
            // ShowContextMenuEventHandler; with no subscriber, the empty default delegate runs.
            ContextMenuEventArgs args = new ContextMenuEventArgs();
            args.Point = MousePoint;
            ShowContextMenuEventHandler(this, args);
        }

        #endregion
        #region Notify
        /// <summary>データ名称の取得</summary>
        public string GetDataName()
        {
            // Subscribers fill args.String; with no subscriber, the value ParamEventArgs starts
            // with is returned. The name is inserted into the apply confirmation message.
            ParamEventArgs args = new ParamEventArgs();
            GetDataNameEventHandler(this, args);
            return args.String;
        }

        /// <summary>ウィンドウ名称の取得</summary>
        public string GetWindowName()
        {
            // Uses the same pattern to get the window name shown in PreprocessForCopyData's
            // message.
            ParamEventArgs args = new ParamEventArgs();
            GetWindowNameEventHandler(this, args);
            return args.String;
        }

        #endregion
        #region 各パーツへのイベント通知系
        /// <summary>メニュー処理クリア情報を各パーツに通知します。</summary>
        public void ClearOperationData()
        {
        }
		#endregion
        #region 編集系ホットキーの処理
        /// <summary>グループ切替え可否のチェック</summary>
        protected virtual bool SwitchingCheckParameter(ushort wGroupID)
        {
            // Group switches are allowed by default. Returning false in a subclass keeps the
            // previous group active.
            return true;
        }

        protected bool OtherControl_EditOperation(EditOperationType opeType)
        {
            // Returns true when the search box or the guidance view has focus and the operation
            // was applied to it, which tells Copy, Cut and Paste to skip the grid.
            if (this.Edit_SearchSetting.Focused)
            {
                EditOperation(opeType, Edit_SearchSetting);
                return true;
            }
            else if (this.GuidanceView.Focused)
            {
                EditOperation(opeType, GuidanceView);
                return true;
            }
            return false;
        }

        /// <summary>編集処理</summary>
        /// <param name="opeType">操作種別</param>
        /// <param name="targetTextCtrl">対象テキストボックス</param>
        private void EditOperation(EditOperationType opeType, TextBox targetTextCtrl)
        {
            // Clipboard errors (ExternalException) are caught and ignored. Cut deletes the
            // selection only in a box that is not read-only, so in the read-only guidance view it
            // only copies.
            switch (opeType)
            {
                case EditOperationType.Copy:
                    try
                    {
                        Clipboard.SetDataObject(targetTextCtrl.SelectedText);
                    }
                    catch (ExternalException) { /* クリップボードへの書き込みでエラーになった場合の例外catch */}
                    break;
                case EditOperationType.Cut:
                    try
                    {
                        Clipboard.SetDataObject(targetTextCtrl.SelectedText);
                    }
                    catch (ExternalException) { /* クリップボードへの書き込みでエラーになった場合の例外catch */}

                    if (!targetTextCtrl.ReadOnly)
                    {
                        targetTextCtrl.SelectedText = "";
                    }
                    break;
                case EditOperationType.Paste:
                    string clipboardString = null;
                    try
                    {
                        clipboardString = Clipboard.GetText();
                    }
                    catch (ExternalException) { /* クリップボードの読取りでエラーになった場合の例外catch */}
                    // Nothing happens when reading the clipboard fails or the clipboard holds no
                    // text.
                    if (string.IsNullOrEmpty(clipboardString))
                    {
                        break;
                    }
                    {
                        if (!targetTextCtrl.ReadOnly)
                        {
                            string newText;
                            // Paste replaces the selection by rebuilding the text. Example:
                            // "abcdef" with selection start 2, length 2 and clipboard "XY" gives
                            // "ab" + "XY" + "ef" = "abXYef", and the caret moves to 2 + 2 = 4 with
                            // nothing selected.
                            int startPos = targetTextCtrl.SelectionStart;
                            newText = targetTextCtrl.Text.Substring(0, startPos); // 開始文字を０とす
                            newText += clipboardString;
                            newText += targetTextCtrl.Text.Substring(startPos + targetTextCtrl.SelectionLength);
                            targetTextCtrl.Text = newText;
                            targetTextCtrl.SelectionStart = startPos + clipboardString.Length;
                            targetTextCtrl.SelectionLength = 0;
                        }
                    }
                    break;
                default:

                    break;
            }
        }

        #endregion
        #region ジャンプ処理


        void UpdateWindow(ParamEventArgs args)
        {

            // Passes the arguments to every child of the editor host that implements
            // IPVDBaseEditorControl and skips all other children.
            foreach (object o in FlexGrid_PosCtrl.Controls)
            {
                IPVDBaseEditorControl iParamCtrl = o as IPVDBaseEditorControl;
                if (iParamCtrl != null)
                {
                    iParamCtrl.UpdateWindow(args);
                }
            }

        }

        /// <summary>指定ElementIDに配置されているEditorを表示するために、ジャンプ後宣言名を取得し、該当しないなら変更する。</summary>
        private bool _getDeclNameAfterJump(ulong lTreeViewElementID, ref string strDeclNameAfterJump)
        {
            // Returns true when the current group can show the target: the element cannot be
            // resolved, is not a reference label parameter type, or has a label type name equal to
            // the active declaration. Returns false, together with the new name, only when the
            // label type differs from the active group's declaration.
            bool bRet = true;

            strDeclNameAfterJump = this.m_stActiveGroup.strDeclName;  //　現在のアクティブグループの宣言名を初期値とする

            IElement element = null;
            // ツリービュー内の対象エレメントを抽出
            if (ReturnCode.Succeed != PVDCommonFunction.ConvertElement(lTreeViewElementID, false, ref element) || null == element)
            {
                return bRet;
            }

            using (EntityProvider mgr = new EntityProvider())
            {
                // The type test through the entity provider comes first, so the cast below runs
                // only for label parameter types.
                if (mgr.IsDerived(element.Type, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ReferenceLabelParameter) == false)
                {
                    return true;
                }
            }
            //取得したエレメントはラベルパラメタか？
            IReferenceLabelParameter iPara = element as IReferenceLabelParameter;

            if (null != iPara)
            {
                //ラベルパラメタの型名
                string strDeclName = iPara.GetLabelTypeName();
                if (this.m_stActiveGroup.strDeclName != strDeclName)
                {
                    bRet = false;
                    strDeclNameAfterJump = strDeclName;
                }
            }

            return bRet;
        }

        /// <summary>ジャンプ先がない場合などのParamEditorWindow、UnitDetailWindow解消時の各情報の更新</summary>
        protected virtual bool backFromDetailWindow(string szDeclName)
        {
            // The base returns true, so selecting a category of the active group does not redraw
            // the grid.
            return true;
        }

        #endregion
        #region ほか
        /// <summary>パラメタが更新されているかチェックする</summary>
        public bool IsUpdated()
        {
            // Unlike UpdateApplyButton, this handles a missing editor and reports false.
            IPVDBaseEditorControl iBase = m_BaseEditorCtrl as IPVDBaseEditorControl;

            if (null != iBase)
            {
                return (iBase.IsModified());
            }
            return false;
        }
        #endregion

        #region パラメータ検索

        # region イベントハンドラ

        /// <summary>検索用テキストボックスを選択したときに、規定のメッセージが入っている場合はクリアする</summary>
        private void Edit_SearchSetting_GotFocus(object sender, System.EventArgs e)
        {
            // Wired to the Enter event. The GrayText colour marks the prompt text, which is
            // cleared on first entry before the colour is switched to normal. After that, entering
            // only selects the contents.
            TextBox tb = (TextBox)sender;
            if (Edit_SearchSetting.ForeColor == System.Drawing.SystemColors.GrayText)
            {
                tb.ResetText();
                Edit_SearchSetting.ForeColor = System.Drawing.SystemColors.WindowText;
            }
            tb.SelectAll();
        }

        /// <summary>検索ボタンクリックイベント</summary>
        private void button_SearchStart_Click(object sender, EventArgs e)
        {
            // Searches only for real input; empty text and the grey prompt are ignored. Old
            // results are cleared first, which keeps result indexes unique in m_SearchInfo, and
            // the results tab is shown afterwards.
            string strSearchText = Edit_SearchSetting.Text;
            if (!string.IsNullOrEmpty(strSearchText)
                && Edit_SearchSetting.ForeColor != System.Drawing.SystemColors.GrayText)
            {
                this.ClearSearchResult();
                Search(strSearchText);
                TabControl_List.SelectedTab = this.TabPage_Search;
            }
        }

        /// <summary>検索結果をクリアします．</summary>
        protected void ClearSearchResult()
        {
            this.ListBox_Search.Items.Clear();
            this.m_SearchInfo.Clear();
        }

        /// <summary>Key入力からイベントハンドルするイベントを記載</summary>
        private void Edit_SearchSetting_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return in the search box runs the same checks as clicking the search button.
                this.button_SearchStart.PerformClick();
            }
        }
        #endregion

        /// <summary>パラーメータ検索</summary>
        /// <param name="txt">検索文字列</param>
        protected virtual void Search(string txt)
        {
            // Each result is appended to the list box and recorded under the index the list box
            // returned, so SearchJump can map a selected row back to its result. A failed search
            // adds nothing.
            ReturnCode ret = ReturnCode.Succeed;
            List<ST_SEARCH_RESULT> searchResults = new List<ST_SEARCH_RESULT>();
            ret = m_gcParamDataAccessor.Search(txt, ref searchResults, 0);
            if (ret == ReturnCode.Succeed)
            {
                foreach(ST_SEARCH_RESULT searchResult in searchResults)
                {
                    int item = this.ListBox_Search.Items.Add(searchResult.szSearchResult);

                    // サーチ結果 -> ジャンプテーブル作成
                    this.m_SearchInfo.Add(item, searchResult);
                }
            }
        }

        /// <summary>結果行をダブルクリックした時の挙動</summary>
        protected virtual void SearchJump(int idx)
        {
            // ダブルクリックされた行のID
            ST_SEARCH_RESULT searchInfo = (ST_SEARCH_RESULT)this.m_SearchInfo[idx];

            // 選択しているグループと違うグループならば画面書き換え
            if (this.m_stActiveGroup.strDeclName != searchInfo.szDeclName)
            {
                // If the hit is in another declaration, that group is made active and redrawn
                // before the cursor moves.
                this.changeGroupByDeclName(searchInfo.szDeclName, true);
            }

            // A column of 0 from the search becomes column 1, the same column
            // OnChangeParameterGroup jumps to.
            int colNo = (searchInfo.iColNo == 0 ? 1 : searchInfo.iColNo);
            JumpCursor(searchInfo.iRowNo, colNo);
        }

        #endregion

        private void ListBox_Search_DoubleClick(object sender, System.EventArgs e)
        {
            ListBox lb = (ListBox)sender;
            // SelectedIndex is -1 when nothing is selected, so a double click on empty space does
            // nothing.
            if (0 <= lb.SelectedIndex)
            {
                this.SearchJump(lb.SelectedIndex);
            }
        }

        private void ListBox_Search_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            ListBox lb = (ListBox)sender;
            // Return on a selected row acts like a double click.
            if (e.KeyCode == Keys.Return && 0 <= lb.SelectedIndex)
            {
                this.SearchJump(lb.SelectedIndex);
            }
        }

        #region ユーティリティ
        /// <summary>宣言名に属するアイテムがTreeViewに表示されているか</summary>
        /// <param name="wGroupID"></param>
        /// <returns></returns>
        protected bool IsExistDispItem(ushort wGroupID)
        {
            // Walks the group array, counting how often each category label has been seen. For
            // each entry with the requested group ID, it asks SearchTreeNode for that occurrence
            // of the entry's category ID. It returns true at the first node found and false when
            // none is found.
            ushort wOldGroupID = 65535;
            ST_PARAMETER_GROUP stGroupInfo = new ST_PARAMETER_GROUP();
            Dictionary<string, int> sameName = new Dictionary<string, int>();

            foreach (ST_PARAMETER_GROUP GroupInfoTemp in this.m_stGroupArray)
            {
                if (wOldGroupID != GroupInfoTemp.wGroupID)
                {
                    wOldGroupID = GroupInfoTemp.wGroupID;// グループIDが変わったら記録する
                    if (!string.IsNullOrEmpty(stGroupInfo.strCategoryLabel))
                    {
                        // 名称が同じカテゴリの判別
                        Int32 sameCount = 1;
                        if (sameName.ContainsKey(stGroupInfo.strCategoryLabel) == false)
                        {
                            sameName.Add(stGroupInfo.strCategoryLabel, 1);
                        }
                        else
                        {
                            sameName[stGroupInfo.strCategoryLabel]++;
                            sameCount = sameName[stGroupInfo.strCategoryLabel];
                        }

                        if (stGroupInfo.wGroupID == wGroupID)
                        {
                            TreeNode TNode = SearchTreeNode(TreeView_Parameter.Nodes, stGroupInfo.dwCategoryID, ref sameCount);
                            if (null != TNode)
                            {
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    stGroupInfo.Clear();
                }

                // 名称が同じカテゴリの判別
                Int32 sameCount2 = 1;
                if (sameName.ContainsKey(GroupInfoTemp.strCategoryLabel) == false)
                {
                    sameName.Add(GroupInfoTemp.strCategoryLabel, 1);
                }
                else
                {
                    sameName[GroupInfoTemp.strCategoryLabel]++;
                    sameCount2 = sameName[GroupInfoTemp.strCategoryLabel];
                }

                if (GroupInfoTemp.wGroupID == wGroupID)
                {
                    TreeNode TNode2 = SearchTreeNode(TreeView_Parameter.Nodes, GroupInfoTemp.dwCategoryID, ref sameCount2);
                    if (null != TNode2)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion

        #region サーチ処理
        /// <summary>検索ボックスをマスクする</summary>
        public void MaskSearchCtrl(bool bMask)
        {
            // Passing true disables both the search box and its button.
            this.button_SearchStart.Enabled = !bMask;
            this.Edit_SearchSetting.Enabled = !bMask;
        }

        /// <summary>検索設定</summary>
        public void ClearEdit_SearchSetting()
        {
            this.Edit_SearchSetting.Text = "";
        }

        #endregion


        #region 機能サポート系実装
        /// <summary>
        /// Hides and disables the buttons for unsupported functions, based on m_stSupport. The
        /// Apply button starts disabled either way. When apply is supported the button stays
        /// visible, and UpdateApplyButton enables it once edits exist.
        /// </summary>
        private void ApplySuportFunction()
        {
            //機能サポートフラグからVisibleを設定する
            if (false == this.m_stSupport.bReadWriteCom)
            {
                this.ItemWriteButton.Enabled = false;
                this.ItemWriteButton.Visible = false;

                this.ItemReadButton.Enabled = false;
                this.ItemReadButton.Visible = false;

                this.ItemSelectionLbl.Visible = false;
            }

            if (false == this.m_stSupport.bSetDefault)
            {
                this.DefaultButton.Enabled = false;
                this.DefaultButton.Visible = false;
            }

            if (false == this.m_stSupport.bSetApply)
            {
                this.ApplyButton.Enabled = false;
                this.ApplyButton.Visible = false;
            }
            else
            {
                this.ApplyButton.Enabled = false;
            }

        }
        #endregion

        /// <summary>宣言名をもとにパラメタ一覧へ切り替え</summary>
        /// <param name="szDeclName">宣言名</param>
        protected void changeGroupByDeclName(string szDeclName, bool bWithUpdateDisp)
        {
            // The first group with the given declaration name becomes active; when none matches,
            // nothing changes. The redraw happens only when it was requested and a match was
            // found, and DisplayParameterData's result is ignored.
            bool bResult = false;
            // アクセス中パラメタに変更
            for (int i = 0; i < this.m_stGroupArray.Count; i++)
            {
                if (this.m_stGroupArray[i].strDeclName == szDeclName)
                {
                    this.m_stActiveGroup = this.m_stGroupArray[i];
                    bResult = true;
                    break;
                }
            }

            if (bWithUpdateDisp && bResult)
            {
                this.DisplayParameterData(this.m_stActiveGroup.strDeclName);
            }
        }

        /// <summary>指定IDにジャンプする．ジャンプ先の宣言名を変更する．</summary>
        /// <param name="llTergetTreeViewID">ジャンプ先のツリービューエレメントID</param>
        protected void _jump(ulong llTergetTreeViewID)
        {
            // If the parts editor cannot find a column for the target, the element is not in the
            // current view. In that case a folder filter that hides it is cleared, and if its
            // label type belongs to another declaration, that group is made active and redrawn.
            // The cursor jump runs in both cases.
            IPVDBaseEditorControl iBase = (m_BaseEditorCtrl as IPVDBaseEditorControl);

            if (null != iBase)
            {
                //パラメタカテゴリの表示を変える
                int colNum = 0;
                if (false == iBase.GetColNo(llTergetTreeViewID, ref colNum))
                {
                    // ジャンプ対象要素を見失った場合(フィルタによって)
                    this._validateFilter(llTergetTreeViewID);

                    // ジャンプ先の領域に表示を切り替えます
                    string strDeclName = "";
                    if (!this._getDeclNameAfterJump(llTergetTreeViewID, ref strDeclName))
                    {
                        this.changeGroupByDeclName(strDeclName, true);
                    }
                }
                // 対象要素へカーソルを移動する
                iBase.JumpCursorByElementID(llTergetTreeViewID);

            }
        }

        /// <summary>見失った場合にフィルタ更新</summary>
        void _validateFilter(ulong llTergetTreeViewID)
        {
            // Acts only when a subclass reports a selected filter. If the target does not belong
            // to that filter element, the folder filter is reset to the top element. Without a
            // selected filter, nothing changes.
            ulong selectedFilter = 0;
            if (this.GetSelectedFilterID(ref selectedFilter))
            {
                IElement filterElem = null;
                PVDCommonFunction.ConvertElement(selectedFilter, true, ref filterElem);

                // 対象要素がフィルタで抑止されているか確認
                if (!PVDCommonFunction.IsBelongFilterElement(filterElem.Id, llTergetTreeViewID))
                {
                    // フォルダーフィルタクリア
                    ChangeFolderFilter(m_llTopElementPrjID);
                }
            }
        }
        #region .NET 標準実装

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        protected System.Windows.Forms.Label Title_ParameterTree;
        protected System.Windows.Forms.TextBox Edit_SearchSetting;
        protected Mileria.GXW3.Standard.Managed.ButtonEx button_SearchStart;
        private System.Windows.Forms.TabControl TabControl_List;
        private System.Windows.Forms.TabPage TabPage_Patameter;
        protected System.Windows.Forms.TreeView TreeView_Parameter;
        private PVDToolStripEx toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripExpand;
        private System.Windows.Forms.ToolStripButton toolStripCollapse;
        private System.Windows.Forms.TabPage TabPage_Search;
        protected System.Windows.Forms.ListBox ListBox_Search;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.SplitContainer splitContainer5;
        protected System.Windows.Forms.SplitContainer splitContainer6;
        protected System.Windows.Forms.Label Title_SettingItem;
        /// <summary>
        /// A read-only multiline text box that serves as the parent of the parts editor control
        /// created at run time.
        /// </summary>
        protected System.Windows.Forms.TextBox FlexGrid_PosCtrl;
        protected PVDGuidanceViewTextBox GuidanceView;
        protected System.Windows.Forms.Label Title_Guidance;
        protected Mileria.GXW3.Standard.Managed.ButtonEx DefaultButton;
        protected Mileria.GXW3.Standard.Managed.ButtonEx ItemReadButton;
        protected Mileria.GXW3.Standard.Managed.ButtonEx ItemWriteButton;
        protected Mileria.GXW3.Standard.Managed.ButtonEx ApplyButton;
        protected System.Windows.Forms.SplitContainer splitContainer1;
        protected System.Windows.Forms.GroupBox Separator1;
        private System.Windows.Forms.Label ItemSelectionLbl;

        /// <summary>
        /// 使用リソースのクリア
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing, releases the designer container, the image list, the parts editor,
            // the data accessor and the signal handler if each exists, then the base control.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (ParameterTree_ImageList != null)
                {
                    ParameterTree_ImageList.Dispose();
                }
                if (m_BaseEditorCtrl != null)
                {
                    m_BaseEditorCtrl.Dispose();
                }
                if (m_gcParamDataAccessor != null)
                {
                    m_gcParamDataAccessor.Dispose();
                }
                if (m_signalHandler != null)
                {
                    m_signalHandler.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. A horizontal split puts the Apply button below everything else. Above
        /// it, the left side holds the title, the search box and a tab control with the category
        /// tree and the search results. The right side stacks the editor host, the guidance view
        /// and the default, read and write buttons. The image list's first three images are the
        /// status marks that CreateIconImageList expects at indexes 0 to 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PVDEditorControl));
            this.ParameterTree_ImageList = new ImageList(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.Title_ParameterTree = new System.Windows.Forms.Label();
            this.Edit_SearchSetting = new System.Windows.Forms.TextBox();
            this.button_SearchStart = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.TabControl_List = new System.Windows.Forms.TabControl();
            this.TabPage_Patameter = new System.Windows.Forms.TabPage();
            this.TreeView_Parameter = new System.Windows.Forms.TreeView();
            this.toolStrip = new Mileria.GXW3.WorkWindow.PVDParameter.Common.PVDToolStripEx();
            this.toolStripExpand = new System.Windows.Forms.ToolStripButton();
            this.toolStripCollapse = new System.Windows.Forms.ToolStripButton();
            this.TabPage_Search = new System.Windows.Forms.TabPage();
            this.ListBox_Search = new System.Windows.Forms.ListBox();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.Title_SettingItem = new System.Windows.Forms.Label();
            this.FlexGrid_PosCtrl = new System.Windows.Forms.TextBox();
            this.GuidanceView = new Mileria.GXW3.WorkWindow.PVDParameter.Common.PVDGuidanceViewTextBox();
            this.Title_Guidance = new System.Windows.Forms.Label();
            this.ItemSelectionLbl = new System.Windows.Forms.Label();
            this.DefaultButton = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.ItemReadButton = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.ItemWriteButton = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.ApplyButton = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.Separator1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.TabControl_List.SuspendLayout();
            this.TabPage_Patameter.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.TabPage_Search.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ParameterTree_ImageList
            // 
            this.ParameterTree_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ParameterTree_ImageList.ImageStream")));
            this.ParameterTree_ImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.ParameterTree_ImageList.Images.SetKeyName(0, "Status_Default.bmp");
            this.ParameterTree_ImageList.Images.SetKeyName(1, "Status_Changed.bmp");
            this.ParameterTree_ImageList.Images.SetKeyName(2, "Status_Error.bmp");
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer2.Size = new System.Drawing.Size(911, 516);
            this.splitContainer2.SplitterDistance = 266;
            this.splitContainer2.TabIndex = 1;
            this.splitContainer2.TabStop = false;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.Title_ParameterTree);
            this.splitContainer3.Panel1.Controls.Add(this.Edit_SearchSetting);
            this.splitContainer3.Panel1.Controls.Add(this.button_SearchStart);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.TabControl_List);
            this.splitContainer3.Size = new System.Drawing.Size(266, 516);
            this.splitContainer3.SplitterDistance = 65;
            this.splitContainer3.TabIndex = 0;
            this.splitContainer3.TabStop = false;
            // 
            // Title_ParameterTree
            // 
            this.Title_ParameterTree.AutoEllipsis = true;
            this.Title_ParameterTree.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.Title_ParameterTree.Dock = System.Windows.Forms.DockStyle.Top;
            this.Title_ParameterTree.ForeColor = System.Drawing.SystemColors.Window;
            this.Title_ParameterTree.Location = new System.Drawing.Point(0, 0);
            this.Title_ParameterTree.Name = "Title_ParameterTree";
            this.Title_ParameterTree.Size = new System.Drawing.Size(266, 19);
            this.Title_ParameterTree.TabIndex = 8;
            this.Title_ParameterTree.Text = "Setting Item List";
            this.Title_ParameterTree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Edit_SearchSetting
            // 
            this.Edit_SearchSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Edit_SearchSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Edit_SearchSetting.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Edit_SearchSetting.Location = new System.Drawing.Point(5, 33);
            this.Edit_SearchSetting.Name = "Edit_SearchSetting";
            this.Edit_SearchSetting.Size = new System.Drawing.Size(219, 19);
            this.Edit_SearchSetting.TabIndex = 10;
            this.Edit_SearchSetting.Text = "Input the Setting Item to Search";
            this.Edit_SearchSetting.Enter += new System.EventHandler(this.Edit_SearchSetting_GotFocus);
            this.Edit_SearchSetting.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Edit_SearchSetting_KeyDown);
            // 
            // button_SearchStart
            // 
            this.button_SearchStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SearchStart.Image = ((System.Drawing.Image)(resources.GetObject("button_SearchStart.Image")));
            this.button_SearchStart.Location = new System.Drawing.Point(230, 30);
            this.button_SearchStart.Name = "button_SearchStart";
            this.button_SearchStart.Size = new System.Drawing.Size(27, 23);
            this.button_SearchStart.TabIndex = 11;
            this.button_SearchStart.UseVisualStyleBackColor = true;
            this.button_SearchStart.Click += new System.EventHandler(this.button_SearchStart_Click);
            // 
            // TabControl_List
            // 
            this.TabControl_List.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.TabControl_List.Controls.Add(this.TabPage_Patameter);
            this.TabControl_List.Controls.Add(this.TabPage_Search);
            this.TabControl_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl_List.Location = new System.Drawing.Point(0, 0);
            this.TabControl_List.Name = "TabControl_List";
            this.TabControl_List.SelectedIndex = 0;
            this.TabControl_List.Size = new System.Drawing.Size(266, 447);
            this.TabControl_List.TabIndex = 18;
            // 
            // TabPage_Patameter
            // 
            this.TabPage_Patameter.Controls.Add(this.TreeView_Parameter);
            this.TabPage_Patameter.Controls.Add(this.toolStrip);
            this.TabPage_Patameter.Location = new System.Drawing.Point(4, 4);
            this.TabPage_Patameter.Name = "TabPage_Patameter";
            this.TabPage_Patameter.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage_Patameter.Size = new System.Drawing.Size(258, 421);
            this.TabPage_Patameter.TabIndex = 0;
            this.TabPage_Patameter.Text = "Item List";
            this.TabPage_Patameter.UseVisualStyleBackColor = true;
            // 
            // TreeView_Parameter
            // 
            this.TreeView_Parameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeView_Parameter.HideSelection = false;
            this.TreeView_Parameter.ImageIndex = 0;
            this.TreeView_Parameter.ImageList = this.ParameterTree_ImageList;
            this.TreeView_Parameter.Location = new System.Drawing.Point(3, 28);
            this.TreeView_Parameter.Name = "TreeView_Parameter";
            this.TreeView_Parameter.SelectedImageIndex = 0;
            this.TreeView_Parameter.Size = new System.Drawing.Size(252, 390);
            this.TreeView_Parameter.TabIndex = 1;
            // 
            // toolStrip
            // 
            this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripExpand,
            this.toolStripCollapse});
            this.toolStrip.Location = new System.Drawing.Point(3, 3);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(252, 25);
            this.toolStrip.TabIndex = 12;
            // 
            // toolStripExpand
            // 
            this.toolStripExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripExpand.Image = ((System.Drawing.Image)(resources.GetObject("toolStripExpand.Image")));
            this.toolStripExpand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripExpand.Name = "toolStripExpand";
            this.toolStripExpand.Size = new System.Drawing.Size(23, 22);
            this.toolStripExpand.Text = "Open All Hierarchy";
            this.toolStripExpand.Click += new System.EventHandler(this.toolStripExpand_Click);
            // 
            // toolStripCollapse
            // 
            this.toolStripCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripCollapse.Image = ((System.Drawing.Image)(resources.GetObject("toolStripCollapse.Image")));
            this.toolStripCollapse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripCollapse.Name = "toolStripCollapse";
            this.toolStripCollapse.Size = new System.Drawing.Size(23, 22);
            this.toolStripCollapse.Text = "Close All Hierarchy";
            this.toolStripCollapse.Click += new System.EventHandler(this.toolStripCollapse_Click);
            // 
            // TabPage_Search
            // 
            this.TabPage_Search.Controls.Add(this.ListBox_Search);
            this.TabPage_Search.Location = new System.Drawing.Point(4, 4);
            this.TabPage_Search.Name = "TabPage_Search";
            this.TabPage_Search.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage_Search.Size = new System.Drawing.Size(258, 383);
            this.TabPage_Search.TabIndex = 1;
            this.TabPage_Search.Text = "Find Result";
            this.TabPage_Search.UseVisualStyleBackColor = true;
            // 
            // ListBox_Search
            // 
            this.ListBox_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListBox_Search.FormattingEnabled = true;
            this.ListBox_Search.HorizontalScrollbar = true;
            this.ListBox_Search.ItemHeight = 12;
            this.ListBox_Search.Location = new System.Drawing.Point(3, 3);
            this.ListBox_Search.Name = "ListBox_Search";
            this.ListBox_Search.Size = new System.Drawing.Size(252, 415);
            this.ListBox_Search.TabIndex = 0;
            this.ListBox_Search.DoubleClick += new System.EventHandler(this.ListBox_Search_DoubleClick);
            this.ListBox_Search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListBox_Search_KeyDown);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer5);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.ItemSelectionLbl);
            this.splitContainer4.Panel2.Controls.Add(this.DefaultButton);
            this.splitContainer4.Panel2.Controls.Add(this.ItemReadButton);
            this.splitContainer4.Panel2.Controls.Add(this.ItemWriteButton);
            this.splitContainer4.Size = new System.Drawing.Size(641, 516);
            this.splitContainer4.SplitterDistance = 476;
            this.splitContainer4.TabIndex = 0;
            this.splitContainer4.TabStop = false;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.splitContainer6);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.GuidanceView);
            this.splitContainer5.Panel2.Controls.Add(this.Title_Guidance);
            this.splitContainer5.Size = new System.Drawing.Size(641, 476);
            this.splitContainer5.SplitterDistance = 341;
            this.splitContainer5.TabIndex = 0;
            this.splitContainer5.TabStop = false;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.Title_SettingItem);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.FlexGrid_PosCtrl);
            this.splitContainer6.Size = new System.Drawing.Size(641, 341);
            this.splitContainer6.SplitterDistance = 25;
            this.splitContainer6.TabIndex = 0;
            this.splitContainer6.TabStop = false;
            // 
            // Title_SettingItem
            // 
            this.Title_SettingItem.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.Title_SettingItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.Title_SettingItem.ForeColor = System.Drawing.SystemColors.Window;
            this.Title_SettingItem.Location = new System.Drawing.Point(0, 0);
            this.Title_SettingItem.Name = "Title_SettingItem";
            this.Title_SettingItem.Size = new System.Drawing.Size(641, 19);
            this.Title_SettingItem.TabIndex = 12;
            this.Title_SettingItem.Text = "Setting Item";
            this.Title_SettingItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FlexGrid_PosCtrl
            // 
            this.FlexGrid_PosCtrl.Cursor = System.Windows.Forms.Cursors.Default;
            this.FlexGrid_PosCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid_PosCtrl.Location = new System.Drawing.Point(0, 0);
            this.FlexGrid_PosCtrl.Multiline = true;
            this.FlexGrid_PosCtrl.Name = "FlexGrid_PosCtrl";
            this.FlexGrid_PosCtrl.ReadOnly = true;
            this.FlexGrid_PosCtrl.Size = new System.Drawing.Size(641, 312);
            this.FlexGrid_PosCtrl.TabIndex = 2;
            this.FlexGrid_PosCtrl.TabStop = false;
            // 
            // GuidanceView
            // 
            this.GuidanceView.Cursor = System.Windows.Forms.Cursors.Default;
            this.GuidanceView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GuidanceView.Location = new System.Drawing.Point(0, 19);
            this.GuidanceView.Multiline = true;
            this.GuidanceView.Name = "GuidanceView";
            this.GuidanceView.ReadOnly = true;
            this.GuidanceView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.GuidanceView.Size = new System.Drawing.Size(641, 112);
            this.GuidanceView.TabIndex = 3;
            this.GuidanceView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.GuidanceView_PreviewKeyDown);
            // 
            // Title_Guidance
            // 
            this.Title_Guidance.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.Title_Guidance.Dock = System.Windows.Forms.DockStyle.Top;
            this.Title_Guidance.ForeColor = System.Drawing.SystemColors.Window;
            this.Title_Guidance.Location = new System.Drawing.Point(0, 0);
            this.Title_Guidance.Name = "Title_Guidance";
            this.Title_Guidance.Size = new System.Drawing.Size(641, 19);
            this.Title_Guidance.TabIndex = 13;
            this.Title_Guidance.Text = "Explanation";
            this.Title_Guidance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ItemSelectionLbl
            // 
            this.ItemSelectionLbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ItemSelectionLbl.Location = new System.Drawing.Point(174, 4);
            this.ItemSelectionLbl.Name = "ItemSelectionLbl";
            this.ItemSelectionLbl.Size = new System.Drawing.Size(140, 23);
            this.ItemSelectionLbl.TabIndex = 8;
            this.ItemSelectionLbl.Text = "ItemSelction";
            this.ItemSelectionLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DefaultButton
            // 
            this.DefaultButton.Location = new System.Drawing.Point(3, 1);
            this.DefaultButton.Name = "DefaultButton";
            this.DefaultButton.Size = new System.Drawing.Size(165, 28);
            this.DefaultButton.TabIndex = 5;
            this.DefaultButton.Text = "Restore the Defa&ult Settings";
            this.DefaultButton.UseVisualStyleBackColor = true;
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            // 
            // ItemReadButton
            // 
            this.ItemReadButton.AutoSize = true;
            this.ItemReadButton.Location = new System.Drawing.Point(470, 1);
            this.ItemReadButton.Name = "ItemReadButton";
            this.ItemReadButton.Size = new System.Drawing.Size(135, 28);
            this.ItemReadButton.TabIndex = 7;
            this.ItemReadButton.Text = "&Read Variable Data";
            this.ItemReadButton.UseVisualStyleBackColor = true;
            this.ItemReadButton.Click += new System.EventHandler(this.ItemReadButton_Click);
            // 
            // ItemWriteButton
            // 
            this.ItemWriteButton.AutoSize = true;
            this.ItemWriteButton.Location = new System.Drawing.Point(320, 1);
            this.ItemWriteButton.Name = "ItemWriteButton";
            this.ItemWriteButton.Size = new System.Drawing.Size(135, 28);
            this.ItemWriteButton.TabIndex = 6;
            this.ItemWriteButton.Text = "&Write Variable Data";
            this.ItemWriteButton.UseVisualStyleBackColor = true;
            this.ItemWriteButton.Click += new System.EventHandler(this.ItemWriteButton_Click);
            // 
            // ApplyButton
            // 
            this.ApplyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ApplyButton.Location = new System.Drawing.Point(650, 13);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Size = new System.Drawing.Size(130, 28);
            this.ApplyButton.TabIndex = 6;
            this.ApplyButton.Text = "&Apply";
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.Separator1);
            this.splitContainer1.Panel2.Controls.Add(this.ApplyButton);
            this.splitContainer1.Size = new System.Drawing.Size(793, 553);
            this.splitContainer1.SplitterDistance = 506;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 17;
            this.splitContainer1.TabStop = false;
            // 
            // Separator1
            // 
            this.Separator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Separator1.Location = new System.Drawing.Point(2, 5);
            this.Separator1.Name = "Separator1";
            this.Separator1.Size = new System.Drawing.Size(790, 2);
            this.Separator1.TabIndex = 14;
            this.Separator1.TabStop = false;
            this.Separator1.Text = "groupBox1";
            // 
            // EditorControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.splitContainer1);
            this.Name = "EditorControl";
            this.Size = new System.Drawing.Size(911, 516);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.TabControl_List.ResumeLayout(false);
            this.TabPage_Patameter.ResumeLayout(false);
            this.TabPage_Patameter.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.TabPage_Search.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

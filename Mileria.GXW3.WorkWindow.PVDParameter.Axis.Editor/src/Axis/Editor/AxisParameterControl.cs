/*
 * AxisParameterControl is the editor view for axis parameters. It builds on PVDEditorControl and
 * adds a folder filter pane. Initialize sets the support flags, creates a multi-element entity
 * accessor and the filter pane, then runs base initialization and control building in that order.
 * DisplayParameterData embeds the filter pane the first time a group is shown. The folder filter
 * methods all forward to that pane, so m_FilterPane must be created by Initialize before any of
 * them or DisplayParameterData is called. CheckParameter feeds the cells of five axis label types,
 * column by column, into a checker service. On error it moves the grid to the failing cell and
 * shows a dialog; on success it returns to the previously active group.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Axis.Editor
{
#region using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.PVDParameter.Common;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

#endregion

    /// <summary>
    /// Summary description for AxisParameterControl.
    /// </summary>
    public class AxisParameterControl : PVDEditorControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AxisParameterControl()
            : this(PVDEventTransfer.Instance)
        {
        }

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

#region 変数定義
        /// <summary>
        /// グローバル軸パラメータのラベル名の先頭文字列
        /// </summary>
        private const string GLOBAL_LABEL_PREFIX = "Ax+Global";
        /// <summary>
        /// フィルタ操作コントロール
        /// </summary>
        public AxisEditAssistanceControl m_FilterPane;
#endregion

#region 初期化デフォルト定義
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected AxisParameterControl(PVDEventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
            // この呼び出しは、Windows フォーム デザイナで必要です。
            InitializeComponent();
        }
#endregion

#region 初期化
        /// <summary>
        /// 初期化処理を行う
        /// </summary>
        /// <returns>
        /// 復帰情報
        ///  true：正常終了
        ///  false：エラー終了
        /// </returns>
        public override bool Initialize(ulong llDataElementID, ulong llTreeViewID, ulong llSelectedTreeViewID, ulong llTopElementID)
        {
            // Holds the result of each step; the method returns as soon as a step yields false.
            bool bret = false;

            // Sets the label prefix and support flags before the accessor is created and before
            // base initialization runs.
            _setInitialValue();
            
            // The accessor is created and bound to the data element ID here, before
            // base.Initialize is called.
            m_gcEntityAccessor = new PVDEntityAccessorMultiElement();
            m_gcEntityAccessor.Initialize(llDataElementID);

            //filter pane init
            m_FilterPane = new AxisEditAssistanceControl();

            // If base initialization fails, the method returns false without building controls,
            // but the filter pane has already been created.
            bret = base.Initialize(llDataElementID, llTreeViewID, llSelectedTreeViewID, llTopElementID);
            if (bret == false)
            {
                return (bret);
            }

            // コントロール構築
            bret = base.BuildControl();
            // The control is built only after base initialization has succeeded.
            if (bret == false)
            {
                return (bret);
            }

            // A direct cast, so it throws InvalidCastException if the base editor control does not
            // implement IPVDBaseEditorControl.
            IPVDBaseEditorControl gcControl = (IPVDBaseEditorControl)m_BaseEditorCtrl;

            // Moves the cursor only when the selected tree node differs from the one the view was
            // opened for. For example, with tree view ID 10 and selected ID 25, the call is
            // JumpCursorByElementID(25).
            if(!(llTreeViewID == llSelectedTreeViewID) )
            {
                gcControl.JumpCursorByElementID(llSelectedTreeViewID);
            }

            return (bret);
        }

        /// <summary>
        /// 表示グループを表示する
        /// </summary>
        /// <param name="szDeclName">宣言名称</param>
        /// <returns>true：正常終了、false：エラー終了</returns>
        protected override bool DisplayParameterData(string szDeclName)
        {
            IPVDBaseEditorControl gcControl = (IPVDBaseEditorControl)m_BaseEditorCtrl;

            // Control.Created stays false until the pane's handle exists, so this branch runs on
            // the first display only.
            if (!m_FilterPane.Created)
            {
                m_FilterPane.Initialize(gcControl);

                // Filter pane position setting
                this.splitContainer6.SplitterDistance = 60;
                // Makes room at the top of the split container's first panel for the filter pane:
                // a splitter distance of 60, with the grid position control moved down to y = 50.
                this.FlexGrid_PosCtrl.Location = new Point(0, 50);
                this.splitContainer6.Panel1.Controls.Add(m_FilterPane);

                // Both branches switch the group with the same arguments; the first-time branch
                // also fills the folder combo, passing false so the combo index is not kept.
                gcControl.SwitchingShowGroup(szDeclName, m_stActiveGroup.wGroupID, true, false, false);

                m_FilterPane.UpdateFolderCombo(m_llTopElementPrjID, false);
            }
            else
            {
                gcControl.SwitchingShowGroup(szDeclName, m_stActiveGroup.wGroupID, true, false, false);
            }

            // After every group switch, the cursor moves to the active group's stored jump row, in
            // column 1.
            gcControl.JumpCursor((int)m_stActiveGroup.dwJumpRow, 1, true);

            return (true);
        }
#endregion

#region ソート
	    /// <summary>
	    /// ソート実行関数
	    /// </summary>
        public override void SortData()
        {
            // Sorting is done entirely by the base class procedure.
            base.SortDataProc();
        }
#endregion

#region オーバーライド
        /// <summary>
        /// カーソルをジャンプする
        /// </summary>
        /// <param name="iRowNo">行番号</param>
        /// <param name="iColNo">列番号</param>
        protected override void JumpCursor(int iRowNo, int iColNo)
        {
            IPVDBaseEditorControl gcControl = (IPVDBaseEditorControl)m_BaseEditorCtrl;

            gcControl.JumpCursor(iRowNo, iColNo, true);
        }
#endregion

#region PVD通信クラス生成
        /// <summary>
        /// PVD通信クラスを生成する
        /// </summary>
        /// <returns>PVD通信クラス</returns>
        protected override PVDCommunicationController _createCommunicationController()
        {
            // Factory hook: the base class gets an axis-specific communication controller from
            // here.
            return (new AxisCommunicationController());
        }
#endregion

#region ノード選択イベント処理
        /// <summary>
        /// TreeViewを初期状態にする
        /// </summary>
        private void CustomizeParameterTreeView()
        {
            // 一度trueにしないとリフレッシュされない（_initializeTreeView内の処理）
            this.TreeView_Parameter.Scrollable = false;
            this.TreeView_Parameter.HideSelection = false;  // ウィンドウ再表示しても選択状態が残るように設定
            // Selects the first root node; Nodes[0] throws ArgumentOutOfRangeException if the tree
            // has no nodes.
            this.TreeView_Parameter.SelectedNode = this.TreeView_Parameter.Nodes[0];
            this.TreeView_Parameter.Nodes[0].EnsureVisible();
            this.TreeView_Parameter.Scrollable = true;
        }
#endregion

#region 編集ビューメニュー
        /// <summary>
        /// メニューコマンドの状態を判断する
        /// </summary>
        public int OnUpdateMenu(MenuType type)
        {
            IPVDBaseEditorControl gcControl = (IPVDBaseEditorControl)m_BaseEditorCtrl;

            // Returns the menu state exactly as the base editor control reports it for this menu
            // type.
            return (gcControl.OnUpdateMenu(type));
        }

        /// <summary>
        /// メニューコマンドを実行する
        /// </summary>
        public void OnCommandMenu(MenuType type)
        {
            // The command is not run here; it is fired through the event transfer instance, keyed
            // by this view's data element ID.
            m_EventTransferInstance.FireHandler(m_llDataElementID, type);
        }
#endregion

#region フォルダフィルター処理
        /// <summary>
        /// Adds an item to the filter's combo box
        /// </summary>
        public override void AddFolderFilter(ulong lProjectElementID)
        {
            // Like the other filter methods below, this only forwards the project element ID to
            // the filter pane.
            m_FilterPane.AddFilter(lProjectElementID);
        }

        /// <summary>
        /// Changes the grid's filter to the folder with project id lProjectElementID
        /// </summary>
        protected override void ChangeFolderFilter(ulong lProjectElementID)
        {
            m_FilterPane.ChangeFilter(lProjectElementID);
        }

        /// <summary>
        /// Removes an item from the filter's combo box
        /// </summary>
        public override void DeleteFolderFilter(ulong lProjectElementID)
        {
            m_FilterPane.DeleteFilter(lProjectElementID);
            // Delete fires a call to ChangeFilter as currently the filter is being tracked by id, and not by index in the combo box
        }

        /// <summary>
        /// Notifies the filter pane that the project item with project id lProjectElementID
        /// has been renamed.
        /// </summary>
        public override void RenameFolderFilter(ulong lProjectElementID)
        {
            m_FilterPane.RenameFolderFilter(lProjectElementID);
        }

        /// <summary>
        /// Rebuilds the folder combo from the top project element; bKeepIndex decides whether the
        /// current combo selection is kept.
        /// </summary>
        public override void UpdateFolderFilter(bool bKeepIndex)
        {
            m_FilterPane.UpdateFolderCombo(m_llTopElementPrjID, bKeepIndex);
        }

        /// <summary>
        /// Determines if the parameter with project id prjElement needs to be sorted.
        /// Typically: if the combo box is set to display all instances, we don't need to
        /// sort when a new parameter is added and it was added to the end (hence order is still correct)
        /// </summary>
        public override bool IsNeedSortGrid(IElement prjElement)
        {
            return m_FilterPane.IsNeedSortGrid(prjElement);
        }

        /// <summary>
        /// When switching files, we want to reset the folder selection to 
        /// the selection picked by the user (currently based on cell selection, not element)
        /// </summary>
        public override bool GetSelectedFilterID(ref ulong llPrjElementID)
        {
            return m_FilterPane.GetSelectedFilterID(ref llPrjElementID);
        }
#endregion

#region チェック処理
        /// <summary>
        /// Check入力処理を呼び出す。PVDCtrlをSwichingFromから呼んで使用できる。
        /// </summary>
        /// <returns></returns>
        protected override bool CheckParameter()
        {
            // Stays true unless a precondition fails; a failed check returns false directly.
            bool bRet = true;
            // 軸パラメータ定義を定義
            List<string> listLabelName = new List<string>();
            // The position in this list sets each label's group index. AXIS_REAL gets 1,
            // AXIS_ENCODER 2, and so on up to AXIS_VIRTUAL_LINK at 5.
            listLabelName.Add("AXIS_REAL");
            listLabelName.Add("AXIS_ENCODER");
            listLabelName.Add("AXIS_VIRTUAL");
            listLabelName.Add("AXIS_VIRTUAL_ENCODER");
            listLabelName.Add("AXIS_VIRTUAL_LINK");

            // ICheckerControllerを定義
            ICheckerController checker;

            ServiceProvider svpProvider = new ServiceProvider();
            // The checker controller is obtained from the service provider through the out
            // parameter.
            svpProvider.ProvideService<ICheckerController>(out checker);

            // さらに更新されたデータが属するグループ情報を取る
            string szDeclNameAcquired = m_stActiveGroup.strDeclName;
            // The group that is active before the check is saved, so it can be shown again after a
            // successful check.
            ushort wGroupIdAcquired = m_stActiveGroup.wGroupID;

            // Incremented once per label at the end of the loop below.
            ushort wGroupIndex = 1; // 対象のLabelTypeがAXIS_若しくはMDEVICEから始まるだけなので、常にグループIndexを１で初期化する

            Dictionary<string, ushort> dicLabelAndGroupIndex = new Dictionary<string, ushort>();

            IPVDBaseEditorControl gcControl = m_BaseEditorCtrl as IPVDBaseEditorControl;

            // Returns false before any data is sent to the checker.
            if (gcControl == null)
            {
                bRet = false;
                return bRet;
            }

            int iRowNo = 0;
            int iColNo = 0;

            gcControl.GetSelectCellPos(ref iRowNo, ref iColNo);

            // 対象のLabelTypeの情報をConsistantコントローラにつっこむ
            foreach (string labelName in listLabelName)
            {
                // 対象のLabelTypeのParamInfoを全部取る
                List<ST_PARAMINFO> lstCheckInfo = new List<ST_PARAMINFO>();
                // Loads the parameter info for this label and group index. The GetColInfo and
                // GetCellValueList calls that follow use the same accessor, so they must come
                // after this call.
                m_gcParamDataAccessor.CreateTreeInfo(labelName, wGroupIndex, lstCheckInfo, "", false, false);

                // 取った情報をConsistantコントローラにつっこむ
                List<string> lstColInfo = new List<string>();
                m_gcParamDataAccessor.GetColInfo(lstColInfo);
                // Column numbers start at 1 and follow the order of lstColInfo, so the first
                // column name is sent with cells from column 1.
                int iColNo2 = 1;

                // GroupIndexを記録する
                dicLabelAndGroupIndex[labelName] = wGroupIndex;

                foreach (string colName in lstColInfo)
                {
                    List<ST_CELL_VALUE> cellList = new List<ST_CELL_VALUE>();
                    m_gcParamDataAccessor.GetCellValueList(-1, iColNo2, -1, iColNo2, cellList, 2);
                    List<ST_CHECK_DATA_MANAGE> checkItem = new List<ST_CHECK_DATA_MANAGE>();
                    
                    foreach (ST_CELL_VALUE cv in cellList)
                    {
                        ST_CHECK_DATA_MANAGE checkItemTemp = new ST_CHECK_DATA_MANAGE();
                        checkItemTemp.dwRowNo = (ulong)cv.iRowNo;
                        checkItemTemp.dwColNo = (ulong)cv.iColNo;
                        checkItemTemp.szValue = cv.szValue;
                        // No path is given for these check items.
                        checkItemTemp.szPath = "";

                        checkItem.Add(checkItemTemp);
                    }

                    string pluginName = m_gcParamDataAccessor.GetPluginName();
                    // Sends the checker one batch per column per label, tagged with the label
                    // name, plugin name and column name.
                    checker.SetParamAxisCheckData(checkItem, labelName, pluginName, colName, false);

                    iColNo2++;
                }
                // 次のグループを取る
                wGroupIndex++;
            }

            // チェック処理を実施する
            ST_RESULT_DATA cheResult = new ST_RESULT_DATA();
            cheResult.Init();
            // Runs only after all five labels have been sent, so the check covers them together.
            checker.CheckParameterAxisData(ref cheResult);

            // 失敗した場合
            if (cheResult.bError == true)
            {
                // 出力データからIElementを取って、そこからラベル名を得る
                Mileria.GXW3.Entity.Managed.Framework.IElement element = null;
                // Turns the tree view element ID in the error result back into an element, so its
                // label type name can be read.
                PVDCommonFunction.ConvertElement(cheResult.dwTreeViewElementId, false, ref element);
                IReferenceLabelParameter refElementParam = element as IReferenceLabelParameter;

                // If the element is not a reference label parameter, the method returns false
                // without showing the error dialog.
                if (refElementParam == null)
                {
                    bRet = false;
                    return bRet;
                }

                // ラベル名からグループIndexをつかんでカーソルジャンプする
                string szLabelName = refElementParam.GetLabelTypeName();

                // The failing label must be one of the five registered above; its recorded index
                // selects the group to show.
                if (dicLabelAndGroupIndex.ContainsKey(szLabelName))
                {
                    gcControl.SwitchingShowGroup(szLabelName, dicLabelAndGroupIndex[szLabelName], true, false, false);
                }
                else
                {
                    bRet = false;
                    return bRet;
                }

                ulong ulSelectedFilterId = 0;
                m_FilterPane.GetAllSelectedFilterId(ref ulSelectedFilterId);

                // Need to change the filter here; otherwise jump cursor on filtered non-displayed cell will fail
                m_FilterPane.ChangeFilter(ulSelectedFilterId);

                // カーソルをジャンプ
                this._jump(cheResult.dwTreeViewElementId);
                // The display is cleared before jumping from the output with the row and column
                // from the check result.
                base.m_gcParamDataAccessor.ClearDisplay();
                ParamEventArgs e = new ParamEventArgs();
                // The jump is marked as a Reference jump.
                e.JumpType = ParamEventArgs.JumpTypes.Reference;
                gcControl.JumpCursorFromOutput((int)cheResult.dwRowNo, (int)cheResult.dwColNo, szLabelName, e);

                // エラーダイアログを表示する
                string caption = PVDStringResource.Instance.GetString(GXW3StringID.STRINGID_SYSTEM_ERR000);
                // The dialog is shown only after the grid has been moved to the failing cell; the
                // method then returns false.
                MessageBox.Show(cheResult.szErrorMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;
            }
            // 成功した場合
            else
            {
                IPVDBaseEditorControl gcControlTemp = m_BaseEditorCtrl as IPVDBaseEditorControl;
                // After a successful check, the group that was active before the check is shown
                // again.
                gcControlTemp.SwitchingShowGroup(szDeclNameAcquired, wGroupIdAcquired, true, false, false);
            }

            return bRet;
        }
#endregion

#region 内部関数
        /// <summary>
        /// Sets the label prefix and the support flags. Initialize calls it first.
        /// </summary>
        protected void _setInitialValue()
        {
            //メンバ初期化
            m_szLabelPrefix         = GLOBAL_LABEL_PREFIX; //< グローバルパラメータのラベル名のプレフィックス
            m_stSupport.bReadWriteCom   = false;
            m_stSupport.bGetInstanceFromJson = true;
            m_stSupport.bSetDefault     = true;
            m_stSupport.bSetApply       = true;
            m_stSupport.bInstanceNumGrowable    = true;
            // Sets the automatic save value to zero.
            m_ulPVDAutoSave = 0;
        }
#endregion

#region impl IParameterEditor
#endregion

#region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only when called from Dispose(true); base disposal
            // always runs afterwards.
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
        }
#endregion

    }
}

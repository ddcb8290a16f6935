/*
 * Hosts the parameter editor for a built-in unit inside a work-window control. It reads the unit's
 * kind and station kind, loads the unit's parameter groups, creates one parts editor for it, and
 * wires that editor's events through EventTransfer keyed by the data element ID. Initialize has to
 * run first, because it fills m_szUnitKind, m_stGroupArray and m_BaseEditorCtrl, which most other
 * methods read. Reinitialize repeats the group load but keeps the existing editor. The Default
 * button, cursor jumps and format menus follow m_stActiveGroup or the group of a chosen search
 * item, and "HighSpeedIO" units get two confirm buttons and extra cleanup when the sub window
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;

using Mileria.GXW3.Resource.StringTable.Managed;

using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;
using GXW3StringTable = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInUnit.Editor
{
    public partial class BuiltInUnitParameterControl : EditorControl
    {
        /// <summary>
        /// Element ID stored by Initialize. PreparePartsEditors registers events and notify nodes
        /// under it, and ClearEvent, Reinitialize and the menu methods later address them through
        /// the same ID.
        /// </summary>
        protected UInt64 m_llDataElementID;

        /// <summary>
        /// Group ID that, for a "HighSpeedIO" unit, makes DisplayParameterData and SearchJump
        /// disable the Default button; GroupIDHSIOOutputConfirm plays the same role for group 4.
        /// </summary>
        protected const UInt16 GroupIDHSIOInputConfirm = 3;

        /// <summary>
        /// Filled by CreateGroupInfo. It is compared with "HighSpeedIO" to choose button visibility
        /// and Default-button rules, and joined with m_szStationKind to form the lookup key for
        /// groups and parts editors.
        /// </summary>
        protected string m_szUnitKind = "";                          // ユニット種別文字列
        /// <summary>
        /// Appended to m_szUnitKind when groups and parts editors are queried, so the same unit
        /// kind with a different station kind gives a different key.
        /// </summary>
        private string m_szStationKind = "";                          // 局種別文字列
        protected const ushort GroupIDHSIOOutputConfirm = 4;
        /// <summary>
        /// Slot number last applied by UpdateAddHighSpeedIOParameter. It starts at 0, so a first
        /// call that reads slot 0 changes nothing.
        /// </summary>
        private uint m_iSlotNo = 0;

        /// <summary>
        /// InitializeComponent replaces this instance with a new Button; only the default
        /// constructor later sets its text and Tag and puts it on a panel.
        /// </summary>
        private Button SubDialogButton1 = new Button();
        private Button SubDialogButton2 = new Button();

        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public BuiltInUnitParameterControl()
            : this(EventTransfer.Instance)
        {
            // The chained constructor has already run InitializeComponent once, so the buttons
            // placed below are the ones created by this second call.
            InitializeComponent();

            // ボタンの配置
            SplitContainer spc = (SplitContainer)this.Controls.Find("splitContainer4", true)[0];
            // Only this constructor puts the buttons into Panel2 of the split container found by
            // name and sets their text and Tag. Find searches all descendants, and indexing [0]
            // throws if no control has that name.
            spc.Panel2.Controls.Add(SubDialogButton1);
            spc.Panel2.Controls.Add(SubDialogButton2);

            SubDialogButton1.Text = StringResource.Instance.GetString(GXW3StringTable.IDS_PARAMEDIT_CHECK);            // 出力パラメータ確認
            // The Tag holds the string ID as a boxed UInt32, which SubDialogButton_Click unboxes
            // to tell the two buttons apart.
            this.SubDialogButton1.Tag = (UInt32)GXW3StringTable.IDS_PARAMEDIT_CHECK;
            SubDialogButton2.Text = StringResource.Instance.GetString(GXW3StringTable.IDS_PARAMEDIT_CONFIRM_INPUT);    // 入力パラメータ確認

            this.SubDialogButton2.Tag = (UInt32)GXW3StringTable.IDS_PARAMEDIT_CONFIRM_INPUT;
        }        

        /// <summary>
        /// Builds the control around a given EventTransfer. This path alone does not place the
        /// sub-dialog buttons or give them text or a Tag.
        /// </summary>
        public BuiltInUnitParameterControl(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            // Besides creating the buttons, InitializeComponent hooks SizeChanged to
            // Control_Resized and leaves OKButton visible but disabled.
            InitializeComponent();
        }

        /// <summary>
        /// 初期化を行い、パラメータグループとエディタを表示する
        /// </summary>       
        public override bool Initialize(UInt64 llDataElementID)
        {
            // データ要素IDを保持
            m_llDataElementID = llDataElementID;


            // グループ情報の取得
            if (!CreateGroupInfo(llDataElementID))
            {
                // CreateGroupInfo must succeed first, because it fills m_szUnitKind,
                // m_szStationKind and m_stGroupArray. The visibility check, PreparePartsEditors
                // and the active-group choice below all read them.
                return false;
            }
            //HSIO Input Confirm,HSIOOutput Confirmのボタンを表示する
            if (m_szUnitKind == "HighSpeedIO")
            {
                // The confirm buttons appear only for the "HighSpeedIO" unit kind; the station
                // kind plays no part in this check.
                SubDialogButton1.Visible = true;
                SubDialogButton2.Visible = true;
            }
            else
            {
                SubDialogButton1.Visible = false;
                SubDialogButton2.Visible = false;
            }
            // パラメータグループの追加
            if (!DisplayParameterGroup())
            {
                return false;
            }

            // The parts editor must exist before DisplayParameterData, which casts
            // m_BaseEditorCtrl and asks it to switch groups.
            if (!PreparePartsEditors(llDataElementID))
            {
                return false;
            }

            // 現在のActiveなグループ
            if (0 < m_stGroupArray.Count)
            {
                // The first group in the list becomes active. An empty list ends with false even
                // though the editor was already created and its events registered.
                m_stActiveGroup = m_stGroupArray[0];
            }
            else
            {
                return false;
            }            

            // 初期のグループを表示
            if (!DisplayParameterData(m_stActiveGroup.wGroupID))
            {
                // This must come after m_stActiveGroup is set, because DisplayParameterData jumps
                // the cursor to m_stActiveGroup.dwJumpRow, not to a row of the group passed in.
                return false;
            }

            // Selects the first tree node only after the groups have been shown, since
            // CustomizeParamTreeView reads Nodes[0].
            CustomizeParamTreeView();

            UpdateParameterTreeStatus();

            return true;
        }

        /// <summary>
        /// ClearEvent実行
        /// </summary>
        protected override void ClearEvent()
        {
            // Removes the handlers that PreparePartsEditors registered, using the same element ID.
            m_EventTransferInstance.ClearEvent(m_llDataElementID);
        }

        /// <summary>
        /// Reinitialize ユニット状態通知時にまたはバス構成情報更新時に呼ばれる 
        /// </summary>
        protected override void Reinitialize()
        {
            // グループ情報の取得
            if (!CreateGroupInfo(m_llDataElementID))
            {
                // Reloads group info for the stored ID. Unlike Initialize, it leaves the
                // confirm-button visibility and the existing parts editor as they are.
                return;
            }


            if (!DisplayParameterGroup())
            {
                return;
            }

            // 現在のActiveなグループ
            if (0 < m_stGroupArray.Count)
            {
                m_stActiveGroup = m_stGroupArray[0];
            }
            else
            {
                // With no groups nothing is reset, so the editor state, undo data and search
                // results stay as before.
                return;
            }

            ((IBaseEditorControl)m_BaseEditorCtrl).InitializeControl(0);

            // 初期のグループを表示
            if (!DisplayParameterData(m_stActiveGroup.wGroupID))
            {
                return;
            }

            // After the editor shows the new first group, its data is refreshed. Then undo history
            // and search results are dropped, so nothing from before the reload can be undone or
            // jumped to.
            UpdateData();
            // アンドゥ、リドゥ情報のクリア
            m_UndoInfoCtrl.ClearAllData();

            // 検索結果のクリア
            ClearSearchResult();
        }

        /// <summary>
        /// 指定されたステータスが存在するかを調べる
        /// </summary>
        /// <param name="TreeCollection"></param>
        /// <param name="iStatusType"></param>
        /// <returns>true:存在、false:存在せず</returns>
        private bool CheckNodeStatus(TreeNodeCollection TreeCollection, int iStatusType)
        {
            // Depth-first walk that returns true as soon as a node at any depth has ImageIndex
            // equal to iStatusType; an empty collection gives false.
            foreach (TreeNode node in TreeCollection)
            {
                if (node.ImageIndex.Equals(iStatusType))
                {
                    return true;
                }
                if (node.Nodes != null)
                {
                    if (CheckNodeStatus(node.Nodes, iStatusType))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// カーソル移動に合わせたパラメータ変更限定通知
        /// </summary>
        ///  <param name="wCategoryID">カテゴリID</param>
        ///  <returns>無し</returns>
        protected void ChangeTreeSelection(UInt16 wCategoryID)
        {
            // カテゴリー情報の取得
            ST_PARAMETER_GROUP stChoiceCategory = new ST_PARAMETER_GROUP();
            // Handler for the ChgTreeSelection event. An unknown category ID leaves the tree and
            // the active group unchanged.
            if ( !GetCategoryInfo(wCategoryID, ref stChoiceCategory))
            {
                return;
            }

            // ツリー情報の検索
            int iSameCount = 1;
            // Starts at UInt16.MaxValue so that the very first entry counts as the start of a new
            // group.
            UInt16 wOldGroupID = UInt16.MaxValue;

            // Counts how often each category label has appeared so far, because the tree can hold
            // several leaves with the same text and only their order tells them apart.
            Dictionary<string, int> iSameCountList = new Dictionary<string, int>();

            foreach (ST_PARAMETER_GROUP stGroup in m_stGroupArray)
            {
                // The first entry of each run of equal group IDs is skipped and not counted; only
                // later entries in the run add to their label's count.
                if (wOldGroupID != stGroup.wGroupID)
                {
                    wOldGroupID = stGroup.wGroupID;
                    continue;
                }

                int iCategoryCount = 1;

                if (!iSameCountList.ContainsKey(stGroup.strCategoryLabel))
                {
                    iSameCountList.Add(stGroup.strCategoryLabel, 1);
                }
                else
                {
                    iSameCountList[stGroup.strCategoryLabel]++;
                    // Example with entries (g1,"A"), (g1,"B"), (g2,"X"), (g2,"B"), searching for
                    // the last entry's category: "A" and "X" are skipped as run starts, and "B"
                    // counts 1 and then 2. So iSameCount becomes 2 and the second "B" leaf is
                    // chosen.
                    iCategoryCount = iSameCountList[stGroup.strCategoryLabel];
                }

                // 対象のカテゴリーラベルの場合のみ個数をカウントする
                if (stGroup.wCategoryID == wCategoryID)
                {
                    iSameCount = iCategoryCount;
                    // If the target is never counted, for example because it starts a run,
                    // iSameCount stays 1 and the first leaf with that label is used.
                    break;
                }

            }

            // iSameCount is passed by ref and is used up during the search.
            TreeNode CurrentNode = SearchTreeNode(TreeView_Parameter.Nodes, stChoiceCategory.strCategoryLabel, ref iSameCount);

            if (CurrentNode == null)
            {
                // 切り替え先のカテゴリーラベルが見つからない場合は、処理を行わない
                return;
            }

            // 同じカテゴリーラベルが参照されている場合は、ツリーを切り替えない
            if (CurrentNode == this.TreeView_Parameter.SelectedNode)
            {
                // When the node is already selected the method returns here, so m_stActiveGroup is
                // also left unchanged.
                return;
            }

            // Setting SelectedNode raises AfterSelect. The handler is detached around the
            // assignment, so ParameterTreeView_AfterSelect does not run when the tree only follows
            // the editor cursor.
            TreeView_Parameter.AfterSelect -= new TreeViewEventHandler(this.ParameterTreeView_AfterSelect);

            this.TreeView_Parameter.SelectedNode = CurrentNode;
            TreeView_Parameter.AfterSelect += new TreeViewEventHandler(this.ParameterTreeView_AfterSelect);

            // アクティブなグループの更新
            m_stActiveGroup = stChoiceCategory;


        }

        /// <summary>
        /// 検索対象のCategoryLabelが存在するNodeを検索する
        /// </summary>
        /// <param name="TreeCollection"></param>
        /// <param name="szSearchName"></param>
        /// <param name="iSameCount"></param>
        /// <returns></returns>
        private TreeNode SearchTreeNode(TreeNodeCollection TreeCollection, string szSearchName, ref int iSameCount)
        {
            // Depth-first search for the iSameCount-th leaf whose text equals szSearchName. Only
            // nodes without children are compared, so a parent with the same text is never
            // returned.
            foreach (TreeNode node in TreeCollection)
            {
                if (node.Nodes != null)
                {
                    if (node.Nodes.Count == 0)
                    {
                        if (node.Text.Equals(szSearchName))
                        {
                            if (iSameCount == 1)
                            {
                                return node;
                            }
                            // A match that is not yet the wanted one lowers the shared count. With
                            // iSameCount 3, the first two matching leaves bring it down to 1, and
                            // the third is returned.
                            iSameCount--;
                        }
                    }
                    else
                    {
                        // Because the count is passed by ref, matches inside earlier subtrees also
                        // use it up before the search comes back to this level.
                        TreeNode findTreeNode = SearchTreeNode(node.Nodes, szSearchName, ref iSameCount);
                        if (findTreeNode != null)
                        {
                            if (iSameCount == 1)
                            {
                                return findTreeNode;
                            }
                            iSameCount--;
                        }
                    }
                }
            }
            // Returns null when there are fewer matching leaves than the requested count, or when
            // the collection is empty.
            return null;
        }

        /// <summary>
        /// パーツエディタを準備する
        /// </summary>
        protected override bool PreparePartsEditors(UInt64 llDataElementID)
        {

            // Opens a fresh accessor on this element's parameter data. A failed connection stops
            // here, before any editor or event is set up.
            ParameterDataAccessor ClassAccessor = new ParameterDataAccessor();
            if (!ClassAccessor.ConnectParameterData(llDataElementID))
            {
                return false;
            }

            // パーツエディターリストの取得
            List<ST_PARTSEDITOR_INFO> stPartsEditorInfo = new List<ST_PARTSEDITOR_INFO>();

            // Editor info is looked up with the same unit-kind-plus-station-kind key that
            // CreateGroupInfo used for the groups.
            if (!ClassAccessor.GetBuiltInUnitPartsEditorInfo(ref stPartsEditorInfo, m_szUnitKind + m_szStationKind, 0))
            {
                return false;
            }

            // An empty list counts as failure, since the code below needs element 0.
            if (stPartsEditorInfo.Count == 0)
            {
                return false;
            }

            ST_PARTSEDITOR_INFO stInfo = stPartsEditorInfo[0];
            ChangeToPrintBaseEditorClassName(ref stInfo);
            // The changed copy is written back, so CreatePartsEditorObject below, which reads
            // stPartsEditorInfo[0], gets the version altered by ChangeToPrintBaseEditorClassName.
            stPartsEditorInfo[0] = stInfo;

            // ユニット１つのみのため、先頭の要素を使用する
            m_BaseEditorCtrl = CommonFunction.CreatePartsEditorObject(stPartsEditorInfo[0], m_EventTransferInstance);
            // A null editor stops here, before it is added to the form or any event is registered.
            if (m_BaseEditorCtrl == null)
            {
                return false;
            }

            // パラメータ表示部に基底エディタを配置する
            this.FlexGrid_PosCtrl.Controls.Add(m_BaseEditorCtrl);

            // 表示
            m_BaseEditorCtrl.Visible = true;

            // フォーカスを当てる
            this.ActiveControl = m_BaseEditorCtrl;

            // イベントライブラリ
            m_EventTransferInstance.AddEventLibrary(llDataElementID);

            // 変更通知ノード
            m_EventTransferInstance.AddNotifyBeforeNode(llDataElementID);
            // All notify and menu nodes are added under the same element ID that ClearEvent later
            // uses to remove them.
            m_EventTransferInstance.AddNotifyNode(llDataElementID);
            m_EventTransferInstance.AddNotifyNodeForIOCheck(llDataElementID);

            // メニューハンドラノード
            m_EventTransferInstance.AddMenuHandler(llDataElementID);

            // イベントの登録
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateData, new EventFuncVoid(UpdateData));
            // Each SetEvent ties an event type for this element ID to a method of this control, so
            // the parts editor can call back into it. For example, ChgTreeSelection reaches
            // ChangeTreeSelection and Reinitialize reaches Reinitialize.
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateGuidance, new EventFuncString(UpdateGuidance));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ChgTreeSelection, new EventFuncUInt16(ChangeTreeSelection));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.Reinitialize, new EventFuncVoid(Reinitialize));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateTreeStatus, new EventFuncVoid(UpdateParameterTreeStatus));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ShowContextMenu, new EventFuncPoint(ShowContextMenu));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.RegistOperationData, new EventFuncOPData(RegistOperationData));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateParameterTree, new EventFuncUInt32List(UpdateParameterTree));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ActiveParameter, new EventFuncParamArgs(ActiveParameter));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateLinkConnection, new EventFuncParamArgs(UpdateLinkConnection));
            // The overall result is the editor's own InitializeControl result, and that call is
            // made only after every handler is in place.
            return ((IBaseEditorControl)m_BaseEditorCtrl).InitializeControl(llDataElementID);
        }

        /// <summary>
        /// リサイズ時にエディタの列幅を調整する
        /// </summary>       
        private void Control_Resized(object sender, EventArgs e)
        {
            // This runs on every SizeChanged, which can happen before PreparePartsEditors has
            // created the editor. Casting a null reference yields null, so the check below skips
            // the call in that case.
            IBaseChannelEditorControl BaseEditorControl = (IBaseChannelEditorControl)m_BaseEditorCtrl;
            if (m_BaseEditorCtrl != null)
            {
                // Column widths are fitted for the active group only.
                BaseEditorControl.FixColWidth(m_stActiveGroup.wGroupID);
            }
        }

        /// <summary>
        /// 表示切替を行う
        /// </summary>
        /// <param name="wGroupID"></param>
        /// <returns></returns>
        protected override bool DisplayParameterData(UInt16 wGroupID)
        {
            // The Default button state is set here on every group switch, so it always follows the
            // group shown.
            IBaseChannelEditorControl BaseEditorControl = (IBaseChannelEditorControl)m_BaseEditorCtrl;

            // HSIO Inputコンフィルム、HSIO OutputコンフィルムがActiveの場合はDefaultボタンを押下させない
            if (m_szUnitKind.Equals("HighSpeedIO"))
            {
                // Only a "HighSpeedIO" unit disables the button, and only on groups 3 and 4; every
                // other case enables it.
                if ((GroupIDHSIOInputConfirm == wGroupID) || (GroupIDHSIOOutputConfirm == wGroupID))
                {
                    DefaultButton.Enabled = false;
                }
                else
                {
                    DefaultButton.Enabled = true;
                }
                
            }
            else
            {
                DefaultButton.Enabled = true;
            }

            // The cursor then moves to m_stActiveGroup.dwJumpRow, so callers must set
            // m_stActiveGroup before calling this.
            BaseEditorControl.SwitchingShowGroup(wGroupID,true);

            // カーソル移動
            BaseEditorControl.JumpCursor(m_stActiveGroup.dwJumpRow);

            // Always reports success; the editor calls above return no status that is checked.
            return true;
        }

        /// <summary>
        /// Only dwHorizontal is passed on to the editor; dwColumn is not used.
        /// </summary>
        protected override void JumpCursor(uint dwColumn, uint dwHorizontal)
        {
            IBaseChannelEditorControl BaseEditorControl = (IBaseChannelEditorControl)m_BaseEditorCtrl;
           BaseEditorControl.JumpCursor(dwHorizontal);
        }

         /// <summary>
        /// パラメータのチェックを行う
        /// </summary>
        protected override bool SwitchingCheckParameter(UInt16 wGroupID)
        {
            // Hands the group check to the parts editor and returns its answer unchanged.
            return ((IBaseChannelEditorControl)m_BaseEditorCtrl).SwitchingCheckParameter(wGroupID);
         }

        /// <summary>
        /// 検索窓で文字サーチ
        /// </summary>
        /// <param name="txt"></param>
        protected override void Search(string txt)
        {
            // Appends matches to ListBox_Search and m_SearchInfo without clearing either one;
            // Reinitialize clears them through ClearSearchResult.
            List<ParameterChannelItemInfo> oParameterInfo;
            if ((m_BaseEditorCtrl as IBaseChannelEditorControl).GetChannelParameterInfoForSearch(out oParameterInfo))
            {
                foreach (ParameterChannelItemInfo parameterInfo in oParameterInfo)
                {
                    // IndexOf here is case-sensitive. An empty txt is found at index 0 of every
                    // name, so every item is listed.
                    if (0 <= parameterInfo.DispItemName.IndexOf(txt))
                    {
                        // Each list index is stored with its item, so SearchJump can find the item
                        // from the selected row.
                        int listIndex = ListBox_Search.Items.Add(parameterInfo.DispItemName);
                        m_SearchInfo.Add(listIndex, parameterInfo);
                    }
                    else if (0 <= parameterInfo.DispDescription.IndexOf(txt))
                    {
                        // The description is checked only when the name does not match. An item is
                        // therefore listed at most once, showing whichever text matched first.
                        int listIndex = ListBox_Search.Items.Add(parameterInfo.DispDescription);
                        m_SearchInfo.Add(listIndex, parameterInfo);
                    }
                }
            }            
        }
        
        /// <summary>
        /// 選択したパラメータ項目にジャンプ
        /// </summary>
        /// <param name="idx"></param>
        protected override void SearchJump(int idx)
        {
            this.Cursor = Cursors.WaitCursor;

            // idx must be a list index that Search stored in m_SearchInfo.
            ParameterChannelItemInfo info = (ParameterChannelItemInfo)m_SearchInfo[idx];

            IBaseChannelEditorControl BaseEditorControl = (IBaseChannelEditorControl)m_BaseEditorCtrl;
            
            // HSIO Inputコンフィルム、HSIO OutputコンフィルムがActiveの場合はDefaultボタンを押下させない
            if (m_szUnitKind.Equals("HighSpeedIO"))
            {
                // Same Default-button rule as DisplayParameterData, but it uses the found item's
                // group instead of m_stActiveGroup.
                if ((GroupIDHSIOInputConfirm == info.GroupID) || (GroupIDHSIOOutputConfirm == info.GroupID))
                {
                    DefaultButton.Enabled = false;
                }
                else
                {
                    DefaultButton.Enabled = true;
                }

            }
            else
            {
                DefaultButton.Enabled = true;
            }

            // 設定の保持と切替
            BaseEditorControl.SwitchingShowGroup(info.GroupID, true);

             // The cursor goes to the item's ItemID within the group just shown.
             BaseEditorControl.JumpCursor(info.ItemID);

            this.Cursor = Cursors.Default;

        }


        /// <summary>
        /// パラメータツリー上でグループが変更されたときの処理
        /// </summary>
        protected override void OnChangeParameterGroup()
        {
            // Shows the wait cursor while the base class switches groups after a tree selection
            // change.
            this.Cursor = Cursors.WaitCursor;
            base.OnChangeParameterGroup();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 表示書式＞整数部最適化メニューのUpdate
        /// </summary>
        public int OnUpdateInputFormatLast()
        {
            // Group 6 is checked before category 101, so a group-6 entry uses InputFormatLast even
            // if its category is 101. Anything else falls back to EndMotionLast.
            IBaseChannelEditorControl BaseEditorControl = (IBaseChannelEditorControl)m_BaseEditorCtrl;

            if (6 == m_stActiveGroup.wGroupID)
            {
                return BaseEditorControl.OnUpdateMenu(MenuType.InputFormatLast);
            }
            if (101 == m_stActiveGroup.wCategoryID)
            {
                return BaseEditorControl.OnUpdateMenu(MenuType.InputFormatLastUnit);
            }

            return BaseEditorControl.OnUpdateMenu(MenuType.EndMotionLast);
        }

        /// <summary>
        /// 表示書式＞整数部最適化メニューから呼ばれる
        /// </summary>
        public void OnInputFormatLast()
        {
            // Uses the same order of checks as OnUpdateInputFormatLast, so the menu type fired
            // matches the one whose state was queried.
            if (6 == m_stActiveGroup.wGroupID)
            {
                m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.InputFormatLast);
                return;
            }
            if (101 == m_stActiveGroup.wCategoryID)
            {
                m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.InputFormatLastUnit);
                return;
            }

            m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.EndMotionLast);
        }

        /// <summary>
        /// 表示書式＞小数部最適化メニューのUpdate
        /// </summary>
        public int OnUpdateInputFormatPoint()
        {
            // Same choice as OnUpdateInputFormatLast, but with the Point menu types.
            IBaseChannelEditorControl BaseEditorControl = (IBaseChannelEditorControl)m_BaseEditorCtrl;

            if (6 == m_stActiveGroup.wGroupID)
            {
                return BaseEditorControl.OnUpdateMenu(MenuType.InputFormatPoint);
            }
            if (101 == m_stActiveGroup.wCategoryID)
            {
                return BaseEditorControl.OnUpdateMenu(MenuType.InputFormatPointUnit);
            }
            return BaseEditorControl.OnUpdateMenu(MenuType.EndMotionPoint);
        }

        /// <summary>
        /// 表示書式＞小数部最適化メニューから呼ばれる
        /// </summary>
        public void OnInputFormatPoint()
        {
            // Mirrors OnUpdateInputFormatPoint, firing the handler for this element ID instead of
            // querying menu state.
            if (6 == m_stActiveGroup.wGroupID)
            {
                m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.InputFormatPoint);
                return;
            }
            if (101 == m_stActiveGroup.wCategoryID)
            {
                m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.InputFormatPointUnit);
                return;
            }

            m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.EndMotionPoint);
        }

        /// <summary>
        /// パラメータグループ情報を取得する
        /// </summary>
        /// <returns>true:取得成功 false:取得失敗</returns>
        private bool CreateGroupInfo(ulong   llElementID)
        {
            ParameterDataAccessor ClassAccessor = new ParameterDataAccessor();
            // If the connection fails, false is returned before m_stGroupArray is touched, so the
            // previous groups remain.
            if (!ClassAccessor.ConnectParameterData(llElementID))
            {
                return false;
            }

            // パラメータグループ情報を毎回取得する
            m_stGroupArray.Clear();

            // 自身の要素ID(llElementID)から「ユニット種別」を取る
            if (!EntityAccessor.GetModuleKindStr(llElementID, ref  m_szUnitKind, ref m_szStationKind  ))
            {
                // The array is already cleared at this point, so failing here or at the unit-name
                // lookup leaves m_stGroupArray empty.
                return false;
            }
             string szUnitName;
            // The unit name and the kind-plus-station-kind key together select the groups that are
            // returned.
            if (!EntityAccessor.GetUnitName(
                        llElementID,
                         out szUnitName))
            {
                return false;
            }
            // グループ情報の取得
            return ClassAccessor.GetGroupInfo(szUnitName, m_szUnitKind + m_szStationKind, ref m_stGroupArray);

        }
        /// <summary>
        /// パラメータツリービューのスタイルを変更する
        /// </summary>
        void CustomizeParamTreeView()
        {
            // Scrolling is turned off while the first node is selected and brought into view, then
            // turned on again. Nodes[0] throws if the tree is empty.
            TreeView_Parameter.Scrollable = false;
            // Keeps the selected node highlighted when the tree loses focus.
            TreeView_Parameter.HideSelection = false;
            TreeView_Parameter.SelectedNode = TreeView_Parameter.Nodes[0];
            TreeView_Parameter.Nodes[0].EnsureVisible();
            TreeView_Parameter.Scrollable = true;
        }

        /// <summary>
        /// Redisplays the active group and asks two editors to rebuild axis data, but only when the
        /// slot number of llElementID differs from the one last applied.
        /// </summary>
        public virtual bool UpdateAddHighSpeedIOParameter(ulong llElementID)
        {
            bool bRet = true;
            UInt32 iSlotNo = 0;
            // If the slot number cannot be read, nothing happens and the result is still true.
            if (HighSpeedIOAddition.GetSlotNo(llElementID, ref iSlotNo))
            {
                if (iSlotNo == m_iSlotNo)
                {
                    // Same slot as last time, so nothing is redrawn.
                    return bRet;
                }
                else
                {
                    bRet = DisplayParameterData(m_stActiveGroup.wGroupID);
                    // On failure m_iSlotNo is not updated, so the next call with this slot tries
                    // again.
                    if (false == bRet)
                    {
                        return bRet;
                    }
                    // OnReInitAxis is sent to the parts editor with 0 and to the unit parameter
                    // with 1.
                    m_EventTransferInstance.FireEvent<UInt16>(llElementID, Convert.ToUInt32(Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.FunctionID.THIS_PARTSEDITOR), EventType.OnReInitAxis, 0);    //To restore Axis Parameter.
                    m_EventTransferInstance.FireEvent<UInt16>(llElementID, Convert.ToUInt32(Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.FunctionID.THIS_UNITPARAMETER), EventType.OnReInitAxis, 1);  //To restore Axis Parameter.
                    // Recorded last, after the redisplay and both events. Example: with m_iSlotNo
                    // 0 and slot 2 read, the group is redisplayed, two events fire and m_iSlotNo
                    // becomes 2. A later call that reads 2 returns at once.
                    m_iSlotNo = iSlotNo;
                }
            }
            return bRet;
        }

        /// <summary>
        /// ウィンドウを閉じる前に変更の有無を確認する
        /// </summary>
        public override bool PreprocessForCloseWindow()
        {
            // Returns true when closing may go on: at once if the editor reports no changes,
            // otherwise only if the user answers Yes.
            bool ret = true;

            if (!((IBaseEditorControl)m_BaseEditorCtrl).IsModified())
            {
                return true;
            }

            //ユーザーへ閉じてよいか問い合わせ
            string caption = StringResource.Instance.GetString(GXW3StringTable.IDS_INFORMATION_MESSAGE);
            // Button2 (No) is the default button, so pressing Enter keeps the window open. The
            // message text includes GetDataName().
            DialogResult result = MessageBox.Show(
                String.Format(StringResource.Instance.GetString(GXW3StringTable.IDS_PARAMTERCLOSE_CONFILM), GetDataName()),
                caption,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button2);

            if (DialogResult.No == result)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// サブウィンドウを閉じる時に呼び出す。
        /// </summary>
        public void SubWindowClose()
        {
            // This compares the unit kind only, the same as the check in Initialize.
            if ("HighSpeedIO" == m_szUnitKind)
            {
                // HighSpeed Coordinate Mapping 画面毎に分けて編集が可能のため、データベースに登録しない。
                m_EventTransferInstance.FireEvent<UInt16>(m_llDataElementID, Convert.ToUInt32(Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.FunctionID.THIS_PARTSEDITOR), EventType.GetHighSpeedCoordinateMapping, 0);
                // The mapping is fetched from the parts editor and the unit parameter before any
                // release event is sent.
                m_EventTransferInstance.FireEvent<UInt16>(m_llDataElementID, Convert.ToUInt32(Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.FunctionID.THIS_UNITPARAMETER), EventType.GetHighSpeedCoordinateMapping, 1);
                // サブウィンドウが閉じるタイミングでメモリに保持したファイルを削除する。
                m_EventTransferInstance.FireEvent<EventParam>(m_llDataElementID, Convert.ToUInt32(Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.FunctionID.THIS_PARTSEDITOR), EventType.ReleaseHighSpeedCoordinateMapping, 0);
                // Release goes to four targets, two of which received no Get event above.
                m_EventTransferInstance.FireEvent<EventParam>(m_llDataElementID, Convert.ToUInt32(Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.FunctionID.THIS_UNITPARAMETER), EventType.ReleaseHighSpeedCoordinateMapping, 0);
                m_EventTransferInstance.FireEvent<EventParam>(m_llDataElementID, Convert.ToUInt32(Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.FunctionID.THIS_ELASTICACCELERATION), EventType.ReleaseHighSpeedCoordinateMapping, 0);
                m_EventTransferInstance.FireEvent<EventParam>(m_llDataElementID, Convert.ToUInt32(Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.FunctionID.THIS_ROTATIONALALIGNMENT), EventType.ReleaseHighSpeedCoordinateMapping, 0);
            }
         }


        /// <summary>
        /// 入力パラメータ内容確認、出力パラメータ内容確認ボタンイベント
        /// </summary>
        private void SubDialogButton_Click(object sender, EventArgs e)
        {

            // The Tag must hold the boxed UInt32 set in the default constructor; unboxing a null
            // or differently typed Tag throws.
            UInt32 ShowButtonData = (UInt32)((Button)sender).Tag;
            OnSubDialogShowButton(ShowButtonData, true);

        }

        /// <summary>
        /// ボタン関連リソース領域を解放する。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing and not null, while base.Dispose runs in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// フォームを初期化する
        /// </summary>
        private void InitializeComponent()
        {
            this.SubDialogButton1 = new System.Windows.Forms.Button();
            this.SubDialogButton2 = new System.Windows.Forms.Button();
            // 
            // SubDialogButton1
            // 
            this.SubDialogButton1.Location = new System.Drawing.Point(364, 1);
            this.SubDialogButton1.Name = "SubDialogButton1";
            this.SubDialogButton1.Size = new System.Drawing.Size(130, 33);
            this.SubDialogButton1.TabIndex = 5;
            this.SubDialogButton1.UseVisualStyleBackColor = true;
            this.SubDialogButton1.Click += new System.EventHandler(this.SubDialogButton_Click);
            // 
            // SubDialogButton2
            // 
            this.SubDialogButton2.Location = new System.Drawing.Point(511, 1);
            this.SubDialogButton2.Name = "SubDialogButton2";
            this.SubDialogButton2.Size = new System.Drawing.Size(130, 33);
            this.SubDialogButton2.TabIndex = 6;
            this.SubDialogButton2.UseVisualStyleBackColor = true;
            this.SubDialogButton2.Click += new System.EventHandler(this.SubDialogButton_Click);
            this.OKButton.Visible = true;
            this.OKButton.Enabled = false;
            // 
            //  Resize時にEditorを調整する
            //
            this.SizeChanged += new EventHandler(Control_Resized);
            
        }

    }
}

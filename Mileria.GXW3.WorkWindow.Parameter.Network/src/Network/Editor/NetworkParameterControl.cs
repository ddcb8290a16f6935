/*
 * Hosts the parameter editor for one network-unit element and, in a derived class, prints that
 * editor's parameter groups as one continuous job. Initialize runs in a fixed order: it builds the
 * group list, fills the group tree, prepares the parts editors, shows the first group and tints
 * the tree. For a few module names it also registers an apply-state handler, and for
 * IParameterMELSECNETUnitInfo elements it opens the slave directory. That directory is later saved
 * by OnOKButton or discarded by PreprocessForCloseWindow. Menu update and command methods pass
 * through to BaseEditorCtrl or fire events through the EventTransfer instance. The print class
 * uses reflection to call PrintDocument's protected hooks on inner documents that the parts editor
 * returns, and chains one document after another across groups.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;

using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;

namespace Mileria.GXW3.WorkWindow.Parameter.Network.Editor
{
    /// <summary>
    /// Editor control whose state hangs on m_llDataElementID. Initialize must run before any other
    /// member here, because every lookup, event registration and fired event uses that ID.
    /// </summary>
    public class NetworkParameterControl : EditorControl
    {
        /// <summary>
        /// Set in Initialize right after base.Initialize. Until then it stays zero, so
        /// Reinitialize, ClearEvent and the menu handlers would address element 0.
        /// </summary>
        protected UInt64 m_llDataElementID;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Interactive editors share EventTransfer.Instance. The print subclass uses the protected
        /// constructor to pass EventTransfer.InstanceForPrint instead.
        /// </summary>
        public NetworkParameterControl()
            :this(EventTransfer.Instance)
        {
        }
        protected NetworkParameterControl(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each step depends on the one before it, so a false from any of them stops Initialize and
        /// returns false. The finally block still ends the tree update and resumes layout, whether
        /// the method returns early or throws.
        /// </summary>
        public override bool Initialize(UInt64 llDataElementID)
        {
            this.SuspendLayout();
            // Paired with EndUpdate in the finally block, so the tree is not redrawn for every
            // node added by DisplayParameterGroup.
            TreeView_Parameter.BeginUpdate();
            try
            {
                base.Initialize(llDataElementID);
                m_llDataElementID = llDataElementID;

                // グループ情報の作成
                if (!CreateGroupInfo(llDataElementID)) return false;

                // パラメーターグループ ツリービューの作成
                if (!DisplayParameterGroup()) return false;

                // 部品エディタのクラス名を取得
                if (!PreparePartsEditors(llDataElementID)) return false;

                // 最初のグループを表示状態にする。
                if (0 < m_stGroupArray.Count)
                {
                    // The first entry of m_stGroupArray becomes the active group. For example,
                    // groups with IDs [2, 4] make group 2 active, and its dwJumpRow is used in
                    // DisplayParameterData. An empty array makes Initialize fail.
                    m_stActiveGroup = m_stGroupArray[0];
                }
                else
                {
                    return false;
                }

                // パラメーターデータを設定する
                if (!DisplayParameterData(m_stActiveGroup.wGroupID)) return false;
                
                // ツリーコントロールの調整
                CustomizeParamTreeView();

                // ツリーに色を付ける
                UpdateParameterTreeStatus();

                // パラメータ×確定変更イベントを登録する.
                if (IsCCLinkIEField())
                {
                    // Registered only when IsCCLinkIEField matches one of its four module names.
                    // ClearEvent removes this registration together with any others for the
                    // element ID.
                    m_EventTransferInstance.SetEvent(llDataElementID, EventType.ApplyEditingParameterState, new EventFuncParamApplyEventArgs(CheckCanDiscardParameterState));
                }

                // Runs after the editor is fully built. A nonzero return from OpenSlaveDir makes
                // Initialize return false, even though the editor is already populated.
                IElement ChkElement = new Mileria.GXW3.Entity.Managed.EntityProvider().FindElement(llDataElementID);
                if (ChkElement is IParameterMELSECNETUnitInfo)
                {
                    IParameterMELSECNETUnitInfo castElm = ChkElement as IParameterMELSECNETUnitInfo;
                    if (castElm.OpenSlaveDir() != 0)
                    {
                        return false;
                    }
                }
                
            }
            finally
            {
                TreeView_Parameter.EndUpdate();
                this.ResumeLayout();
            }

            return true;
        }

        /// <summary>
        /// Switches the parts editor to the requested group and then moves the cursor to the active
        /// group's dwJumpRow. That row is taken from m_stActiveGroup, not from wGroupID. Always
        /// returns true.
        /// </summary>
        protected override bool DisplayParameterData(ushort wGroupID)
        {

            IBaseEditorControl ctrl = BaseEditorCtrl;

  

            ctrl.SwitchingShowGroup(wGroupID, true);

            ctrl.JumpCursor(m_stActiveGroup.dwJumpRow);

            return true;
        }

        /// <summary>
        /// Only dwHorizontal is forwarded; dwColumn is ignored by this override.
        /// </summary>
        protected override void JumpCursor(uint dwColumn, uint dwHorizontal)
        {
            IBaseEditorControl ctrl = BaseEditorCtrl;
            ctrl.JumpCursor(dwHorizontal);
        }

        /// <summary>
        /// Rebuilds groups and tree from the stored element ID. If either step fails it returns and
        /// leaves the editor as it was. If the rebuilt list is empty, m_stActiveGroup keeps its
        /// previous value.
        /// </summary>
        protected override void Reinitialize()
        {
            if (!CreateGroupInfo(m_llDataElementID)) return;
            if (!DisplayParameterGroup()) return;
            if (0 < m_stGroupArray.Count)
            {
                m_stActiveGroup = m_stGroupArray[0];
            }
            //コントロール初期化
            BaseEditorCtrl.InitializeControl(0);

            DisplayParameterData(m_stActiveGroup.wGroupID);
            UpdateData();

            // Undo history and search hits refer to the data shown before the reload, so both are
            // dropped after UpdateData.
            m_UndoInfoCtrl.ClearAllData();
            ClearSearchResult();

            // After a reload the element's confirmation icon is set to the unidentified state.
            EntityAccessor.SetIndispConfirmed(m_llDataElementID, ICON.ParamIndispUnidentified);
        }

        /// <summary>
        /// Item changes are handled entirely by the parts editor.
        /// </summary>
        protected override void ItemChanged(Mileria.GXW3.WorkWindow.Parameter.Common.ItemChangeEventArgs ItemChangeArgs)
        {
            BaseEditorCtrl.ItemChanged(ItemChangeArgs);
        }

        /// <summary>
        /// The result decides whether the editor may leave the given group;
        /// CheckCanOpenNetCompositionDlg relies on it too.
        /// </summary>
        protected override bool SwitchingCheckParameter(UInt16 wGroupID)
        {
            return BaseEditorCtrl.SwitchingCheckParameter(wGroupID);
        }

        /// <summary>
        /// Removes every handler registered under this element ID, including the apply-state
        /// handler from Initialize.
        /// </summary>
        protected override void ClearEvent()
        {
            m_EventTransferInstance.ClearEvent(m_llDataElementID);
        }

        /// <summary>
        /// For field masters, when the checker connects and reports that the editing state cannot
        /// be applied, the method returns true right away. In that case base.OnOKButton and
        /// SaveSlaveDir are skipped. If the checker fails to connect, the normal path runs.
        /// </summary>
        protected override bool OnOKButton()
        {
            if (IsCCLinkIEFieldMaster())
            {
                //チェック機能を使って次の条件を判断する処理
                //以下でTrue以外はファイル保存
                //条件：チェック機能が接続可能状態であること。
                CheckerAccessor CheckerAccess = new CheckerAccessor();
                if (CheckerAccess.ConnectChecker())
                {
                    if (!CheckerAccess.CheckCanApplyEditingParameterState(m_llDataElementID))
                    {
                        return true;
                    }
                }
            }

            // The slave directory is saved only after the base OK processing succeeds. A nonzero
            // SaveSlaveDir code turns the result into false.
            bool Ret = base.OnOKButton();

            if (Ret == true)
            {
                IElement ChkElement = new Mileria.GXW3.Entity.Managed.EntityProvider().FindElement(m_llDataElementID);
                if (ChkElement is IParameterMELSECNETUnitInfo)
                {
                    IParameterMELSECNETUnitInfo castElm = ChkElement as IParameterMELSECNETUnitInfo;
                    if (castElm.SaveSlaveDir() != 0)
                    {
                        return false;
                    }
                }
            }
            
            return Ret;
        }

        /// <summary>
        /// Mirrors OnOKButton for closing. Directory changes are discarded only when the base
        /// allows the close, and a nonzero DiscardChangeDir code blocks the close.
        /// </summary>
        public override bool PreprocessForCloseWindow()
        {
            bool Ret = base.PreprocessForCloseWindow();

            if (Ret == true)
            {
                IElement ChkElement = new Mileria.GXW3.Entity.Managed.EntityProvider().FindElement(m_llDataElementID);
                if (ChkElement is IParameterMELSECNETUnitInfo)
                {
                    IParameterMELSECNETUnitInfo castElm = ChkElement as IParameterMELSECNETUnitInfo;
                    if (castElm.DiscardChangeDir() != 0)
                    {
                        return false;
                    }
                }
            }
            return Ret;
        }

        /// <summary>
        /// The Yes/No box defaults to No (Button2), so pressing Enter keeps the current values.
        /// Defaults are restored only on Yes.
        /// </summary>
        protected override void OnDefaultButton()
        {
            string caption = StringResource.Instance.GetString(GXW3StringID.STRID_ARPEDITOR_01);
            DialogResult result = MessageBox.Show(GetDefaultMessage(), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                RestoreDefaultValue();
            }
        }

        /// <summary>
        /// Picks the confirmation text for the default button. The generic message is returned
        /// unless every check passes in turn: the module is CC-Link IE Control, parameter data
        /// connects, an application group ID is read, that group is active, the editor is visible,
        /// and the MNET_LinkPointExtend item has selection ID 1. Only then is the alternative
        /// message returned.
        /// </summary>
        private string GetDefaultMessage()
        {
            string Message = StringResource.Instance.GetString(GXW3StringID.STRID_NETWORK_PARAMETER_40);
            string szModuleName = "";
            string szModuleKindKey = "";
            EntityAccessor.GetModuleKindStr(m_llDataElementID, ref szModuleName, ref szModuleKindKey);
            IHWInfoProvider ihwInfoProvider;
            // The hardware-info provider is obtained through the service provider's out parameter
            // each time this runs.
            new ServiceProvider().ProvideService(out ihwInfoProvider);

            if (!ihwInfoProvider.IsCCLinkIEControl(szModuleName))
            {
                return Message;
            }

            ParameterDataAccessor ParamDataAccessor = new ParameterDataAccessor();
            if (!ParamDataAccessor.ConnectParameterData(m_llDataElementID))
            {
                return Message;
            }

            UInt32 GroupID = 0;
            if (!ParamDataAccessor.GetApplicationGroupID(out GroupID))
            {
                return Message;
            }

            // The cast keeps only the low 16 bits. GroupID 5 matches wGroupID 5, and so would
            // 0x10005.
            if (m_stActiveGroup.wGroupID != (ushort)GroupID)
            {
                return Message;
            }

            if (!CommonFunction.IsVisibleEditorControl(FlexGrid_PosCtrl, m_BaseEditorCtrl))
            {
                return Message;
            }

            List<ParameterItemInfo> ParamInfoList;
            if (BaseEditorCtrl.GetParameterInfo(out ParamInfoList))
            {
                foreach (ParameterItemInfo ParamInfo in ParamInfoList)
                {
                    // The loop stops at the first MNET_LinkPointExtend item whether or not its
                    // value selects the alternative message.
                    if (ParamInfo.NodeID == NID.MNET_LinkPointExtend)
                    {
                        UInt32 ValueID = 0;
                        // ValueID starts at 0, so if GetValueSelectID leaves it unchanged, the
                        // generic message stays.
                        ParamInfo.GetValueSelectID(ref ValueID);

                        if (ValueID != 1)
                        {
                            break;
                        }

                        Message = StringResource.Instance.GetString(GXW3StringID.STRID_NETWORK_PARAMETER_103);
                        break;
                    }
                }
            }
            
            return Message;
        }

        /// <summary>
        /// Fills m_stGroupArray for the element. The lookup key is the module name followed by its
        /// kind key, for example "RJ71GF11" + "Master" gives "RJ71GF11Master". Any failed
        /// connection or lookup returns false before the list is cleared.
        /// </summary>
        private bool CreateGroupInfo(UInt64 llElementID)
        {
            // ドキュメントにアクセスオブジェクト
            ParameterDataAccessor ParamDataAccessor = new ParameterDataAccessor();
            if (!ParamDataAccessor.ConnectParameterData(llElementID))
            {
                return false;
            }

            string szModuleName = "";
            string szModuleKindKey = "";
            if(!EntityAccessor.GetModuleKindStr(llElementID, ref szModuleName, ref szModuleKindKey))
            {
                return false;
            }

            string szUnitName = "";
            if(!EntityAccessor.GetUnitName(llElementID, out szUnitName))
            {
                return false;
            }

            m_stGroupArray.Clear();
            // Ret is returned as-is. The hidden-group removal below runs whatever GetGroupInfo
            // returned.
            Boolean Ret = ParamDataAccessor.GetGroupInfo(szUnitName, szModuleName + szModuleKindKey, ref m_stGroupArray);

            // Applies only to these two module names with kind Master or Local, and only when the
            // element is not named "UnitParameter".
            if( szModuleName == "RJ71GF11" || szModuleName == "ENCPUField")
            {
                if (szModuleKindKey == "Master" || szModuleKindKey == "Local")
                {
                    IElement ChkElement = new Mileria.GXW3.Entity.Managed.EntityProvider().FindElement(llElementID);
                    if (ChkElement.Name != "UnitParameter")
                    {
                        //非同期転送設定を RJ71GF11の下で非表示にする
                        Predicate<ST_PARAMETER_GROUP> RemoveHiddenGroup = delegate(ST_PARAMETER_GROUP item)
                        {
                            // Matches a group by its dwJumpRow value, not by its group ID.
                            return item.dwJumpRow == 420;
                        };
                        // FindIndex returns the first match only, so at most one group is removed;
                        // -1 means none was found.
                        int index = m_stGroupArray.FindIndex(RemoveHiddenGroup);
                        if (0 <= index)
                        {
                            m_stGroupArray.RemoveAt(index);
                        }
                    }
                }
            }

            return Ret;
        }

        private void CustomizeParamTreeView()
        {
            // スクロールTreeViewの最小サイズを固定にする
            TreeView_Parameter.Scrollable = false;
            // その他ツリーコントーロルの調整
            TreeView_Parameter.HideSelection = false;
            // Assumes the tree has at least one node. Initialize calls this only after the group
            // tree was filled and the group list is non-empty.
            TreeView_Parameter.SelectedNode = TreeView_Parameter.Nodes[0];
            TreeView_Parameter.Nodes[0].EnsureVisible();
            
            // スクロールモードを戻す（すごく重要）
            TreeView_Parameter.Scrollable = true;
        }

        //Edit menu
        public int OnUpdateDevAssignMethodLast()
        {
            // The four menu states are OR-ed together. If one type yields 1 and another yields 2,
            // the caller gets 3, so a flag set for any variant shows on the single menu entry.
            IBaseEditorControl ctrl = BaseEditorCtrl;
            int Ret = ctrl.OnUpdateMenu(MenuType.NetOpsiteStationRamAddressMode);
            Ret |= ctrl.OnUpdateMenu(MenuType.MNetStationAddressAssigmentMethod);
            Ret |= ctrl.OnUpdateMenu(MenuType.RemoteRamAssigmentMethod);
            Ret |= ctrl.OnUpdateMenu(MenuType.Dev_AssignmentMethod_SB);
            return Ret;
        }

        public void OnDevAssignMethodLast()
        {
            // All four variants are fired in this order for every module. Each is sent with this
            // element's ID.
            m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.NetOpsiteStationRamAddressMode);
            m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.MNetStationAddressAssigmentMethod);
            m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.RemoteRamAssigmentMethod);
            m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.Dev_AssignmentMethod_SB);
        }

        public int OnUpdateDevAssignMethodPoint()
        {
            IBaseEditorControl ctrl = BaseEditorCtrl;
            // Same OR-combination as OnUpdateDevAssignMethodLast, applied to the point-based
            // variants.
            int Ret = ctrl.OnUpdateMenu(MenuType.NetOpsitePointRamAddressMode);
            Ret |= ctrl.OnUpdateMenu(MenuType.MNetPointAddressAssigmentMethod);
            Ret |= ctrl.OnUpdateMenu(MenuType.RemotePointAssigmentMethod);
            Ret |= ctrl.OnUpdateMenu(MenuType.PointAssignmentMethod_SB);
            return Ret;
        }

        public void OnDevAssignMethodPoint()
        {
            // Fires the four point-based variants in fixed order, matching
            // OnUpdateDevAssignMethodPoint.
            m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.NetOpsitePointRamAddressMode);
            m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.MNetPointAddressAssigmentMethod);
            m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.RemotePointAssigmentMethod);
            m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.PointAssignmentMethod_SB);
        }

        /// <summary>
        /// Decimal and hex input formats each map to exactly one menu type, so no combining is
        /// needed.
        /// </summary>
        public int OnUpdateWordDevInputFormatDec()
        {
            IBaseEditorControl ctrl = BaseEditorCtrl;
            return ctrl.OnUpdateMenu(MenuType.MNetLocalDeviceFinFormatDec);
        }

        /// <summary>
        /// Fires the decimal input-format command for this element.
        /// </summary>
        public void OnWordDevInputFormatDec()
        {
            m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.MNetLocalDeviceFinFormatDec);
        }

        /// <summary>
        /// Reports the menu state for the hex input-format command.
        /// </summary>
        public int OnUpdateWordDevInputFormatHex()
        {
            IBaseEditorControl ctrl = BaseEditorCtrl;
            return ctrl.OnUpdateMenu(MenuType.MNetLocalDeviceFinFormatHex);
        }

        /// <summary>
        /// Fires the hex input-format command for this element.
        /// </summary>
        public void OnWordDevInputFormatHex()
        {
            m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.MNetLocalDeviceFinFormatHex);
        }

        //Edit Menu共通
        public int OnUpdateMenu(MenuType type)
        {
            // Generic path for menu types without a dedicated method; the state comes straight
            // from the parts editor.
            return BaseEditorCtrl.OnUpdateMenu(type);
        }

        /// <summary>
        /// Generic command path; the type is fired unchanged under this element's ID.
        /// </summary>
        public void OnCommandMenu(MenuType type)
        {
            m_EventTransferInstance.FireHandler(m_llDataElementID, type);
        }

        /// <summary>
        /// components is never assigned here, so it stays null and only the base disposal runs.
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
        /// The OK button starts visible but disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.OKButton.Visible = true;
            this.OKButton.Enabled = false;
        }

        /// <summary>
        /// True for these four module names with any kind key. Returns false if the module kind
        /// cannot be read.
        /// </summary>
        protected bool IsCCLinkIEField()
        {
            string szModuleName = "";
            string szModuleKindKey = "";
            if (EntityAccessor.GetModuleKindStr(m_llDataElementID, ref szModuleName, ref szModuleKindKey))
            {
                if (szModuleName == "RJ71GF11" || szModuleName == "ENCPUField" || szModuleName == "RD77GF" || szModuleName == "LJ71GF11")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Narrower than IsCCLinkIEField: LJ71GF11 is not included, and the kind key must be
        /// "Master".
        /// </summary>
        protected bool IsCCLinkIEFieldMaster()
        {
            string szModuleName = "";
            string szModuleKindKey = "";
            if (EntityAccessor.GetModuleKindStr(m_llDataElementID, ref szModuleName, ref szModuleKindKey))
            {
                if (szModuleName == "RJ71GF11" || szModuleName == "ENCPUField" || szModuleName == "RD77GF")
                {
                    if (szModuleKindKey == "Master")
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        
        /// <summary>
        /// Apply-state handler registered in Initialize. It only ever sets NotAllowed, and only
        /// when a master's checker connects and refuses the discard; otherwise args.Result is left
        /// as the caller set it.
        /// </summary>
        protected virtual void CheckCanDiscardParameterState(ApplyEventArgs args)
        {
            if (IsCCLinkIEFieldMaster())
            {
                //チェック機能を使って次の条件を判断する処理
                //以下でTrue以外はファイル保存
                //条件：チェック機能が接続可能状態であること。
                CheckerAccessor CheckerAccess = new CheckerAccessor();
                if (CheckerAccess.ConnectChecker())
                {
                    if (!CheckerAccess.CheckCanDiscardParameterState(m_llDataElementID))
                    {
                        args.Result = ApplyEventArgs.Results.NotAllowed;
                    }
                }
            }
        }

        /// <summary>ネットワーク設定図を開けるかどうか確認します</summary>
        /// <returns>開ける場合は true</returns>
        public bool CheckCanOpenNetCompositionDlg()
        {
            // Checked with as, so a null or non-matching editor skips its own check and only the
            // group-switch check applies.
            IBaseEditorControl ctrl = m_BaseEditorCtrl as IBaseEditorControl;
            if (ctrl != null && !ctrl.CheckCanOpenNetCompositionDlg()) return false;

            // Leaving the current group must be allowed, since opening the dialog activates
            // another parameter.
            if (!SwitchingCheckParameter(m_stActiveGroup.wGroupID)) return false;

            return true;
        }

        /// <summary>ネットワーク設定図を表示します</summary>
        public bool OpenNetCompositionDlg()
        {
            // Activates the composition-setting parameter node first, then opens the dialog.
            // Returns true even when there is no editor.
            ParamEventArgs stEventArgs = new ParamEventArgs();
            stEventArgs.dwParam1 = NID.MNET_Composition_Setting;

            IBaseEditorControl ctrl = m_BaseEditorCtrl as IBaseEditorControl;
            if (ctrl != null)
            {
                ctrl.ActiveParameter(stEventArgs);
                ctrl.OpenNetCompositionDlg();
            }

            return true;
        }
    }

    /// <summary>
    /// Print-only variant. It is built on the print event channel and swaps in print-only parts
    /// editors. Its relay chains the parts editor's per-group print documents into a single outer
    /// job.
    /// </summary>
    public class NetworkParameterControlPrint : NetworkParameterControl
    {
        /// <summary>
        /// Passed by reference to the parts editor's PrintDocument. It advances when a group's next
        /// document is not a sub-document, and restarts from 0 when printing moves to a new group.
        /// </summary>
        private int m_iDetailItemIndex;
        /// <summary>
        /// When non-empty, it prefixes each category label with " : ". For example, "Net" and label
        /// "Basic" give "Net : Basic".
        /// </summary>
        private string strOriginalHeadder1 = "";
        /// <summary>
        /// First header line added by OnRequestOriginalHeader, rebuilt from the category label
        /// whenever a new inner document or group starts.
        /// </summary>
        private string strOriginalHeadder2 = "";
        /// <summary>
        /// Copied from stDispPatternInfo when an inner document starts, and cleared when that inner
        /// document has no more pages.
        /// </summary>
        private List<string> szSubItemNameList = new List<string>();
        /// <summary>
        /// Same lifetime as szSubItemNameList; printed under the deepest sub-item indent.
        /// </summary>
        private List<string> szOptionList = new List<string>();
        private Type tPrintDocument = typeof(PrintDocument);    // ﾘﾌﾚｸｼｮﾝ引用のﾀｰｹﾞｯﾄを変更した場合、MethodInfoﾒﾝﾊﾞの初期化文を変更する必要あり。
        /// <summary>
        /// Looked up once in the constructor. GetMethod returns null if no non-public instance
        /// method has the exact parameter type.
        /// </summary>
        private System.Reflection.MethodInfo miOnBeginPrint;
        private System.Reflection.MethodInfo miOnEndPrint;
        private System.Reflection.MethodInfo miOnPrintPage;
        private System.Reflection.MethodInfo miOnQueryPageSettings;

        /// <summary>
        /// Uses the print event channel so print-time events are kept apart from the interactive
        /// editor's channel.
        /// </summary>
        public NetworkParameterControlPrint()
            : base(EventTransfer.InstanceForPrint)
        {
            // OnBeginPrint/OnEndPrint/OnPrintPage/OnQueryPageSettingsにアクセスするため、リフレクションを使用する。
            miOnBeginPrint = tPrintDocument.GetMethod("OnBeginPrint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[1] { typeof(PrintEventArgs) }, null);
            miOnEndPrint = tPrintDocument.GetMethod("OnEndPrint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[1] { typeof(PrintEventArgs) }, null);
            miOnPrintPage = tPrintDocument.GetMethod("OnPrintPage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[1] { typeof(PrintPageEventArgs) }, null);
            miOnQueryPageSettings = tPrintDocument.GetMethod("OnQueryPageSettings", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[1] { typeof(QueryPageSettingsEventArgs) }, null);
        }

        /// <summary>
        /// ヘッダーにオプションを付け加える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRequestOriginalHeader(object sender, Mileria.GXW3.Controller.Print.Managed.RequestOriginalHeaderEventArgs e)
        {
            // Each sub-item gets two more leading spaces than the one before. Sub-items A and B
            // print as "  A" and "    B", and every option then prints with four spaces. With no
            // sub-items, options have no indent.
            e.szOriginalHeader.Add(this.strOriginalHeadder2);

            // オプションも階層でしよう（モジュールのオプションが、ネットワーク全体部とかで、列増えるので・・）
            string stSubItemStep = "";
            if (0 < this.szSubItemNameList.Count)
            {
                foreach (string strSubItem in this.szSubItemNameList)
                {
                    stSubItemStep += "  ";
                    e.szOriginalHeader.Add(stSubItemStep + strSubItem);
                }
            }

            if (0 < this.szOptionList.Count)
            {
                foreach (string strOption in szOptionList)
                {
                    e.szOriginalHeader.Add(stSubItemStep + strOption);
                }
            }

        }

        /// <summary>
        /// The struct is passed by ref, so the caller's editor info now names the print control.
        /// </summary>
        protected override void ChangeToPrintBaseEditorClassName(ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
        {
            // 印刷専用の部品エディタコントロールのクラス名に置き換える
            stPartsEditorInfo.szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleParameterControlPrint";
            return;
        }

        /// <summary>
        /// Relay whose handlers have print-event signatures and forward each call to pdActive's
        /// protected method. It holds the shared state across pages: the current inner document,
        /// the saved begin-print args, the display-pattern info, the enumerator over groups and the
        /// current group ID.
        /// </summary>
        private sealed class PrintDocumentRelay
        {
            public NetworkParameterControlPrint owner;

            public PrintDocument pdActive;
            /// <summary>
            /// Saved in OnBeginPrint and reused for every later inner begin and end call, so a
            /// cancel set by any inner document shows up here.
            /// </summary>
            public PrintEventArgs eLastPrintEventArgs;
            public ST_DISP_PATTERNINFO stDispPatternInfo;
            /// <summary>
            /// Must already sit on an item when the first inner document ends, because OnPrintPage
            /// reads Current without moving it first.
            /// </summary>
            public System.Collections.IEnumerator enumerator;
            public ushort wGroupID;

            /// <summary>
            /// Has no null check, so pdActive must hold the first inner document before outer
            /// printing begins.
            /// </summary>
            internal void OnBeginPrint(object sender, PrintEventArgs e)
            {
                owner.miOnBeginPrint.Invoke(pdActive, new object[] { e });
                eLastPrintEventArgs = e;
            }

            /// <summary>
            /// After the last inner document has finished, pdActive is null and nothing is
            /// forwarded.
            /// </summary>
            internal void OnEndPrint(object sender, PrintEventArgs e)
            {
                if (pdActive != null)
                {
                    owner.miOnEndPrint.Invoke(pdActive, new object[] { e });
                }
            }

            internal void OnPrintPage(object sender, PrintPageEventArgs e)
            {
                // The header's options and sub-item names are cleared only when an inner document
                // ends, so they stay in the header for every page of the same document.
                stDispPatternInfo.szOptionList.Clear();
                // Resets the display-pattern lists on every page, before the parts editor can fill
                // them again for a new document.
                stDispPatternInfo.szSubItemNameList.Clear();

                // Once pdActive is null, later pages do nothing and leave HasMorePages unchanged.
                if (pdActive != null)
                {
                    owner.miOnPrintPage.Invoke(pdActive, new object[] { e });
                    // Copies the page's cancel flag into the saved args so the inner end-print
                    // call sees it.
                    eLastPrintEventArgs.Cancel = e.Cancel;

                    if (!e.Cancel)
                    {
                        // Only the end of an inner document moves printing on. Inside a document,
                        // HasMorePages from the inner page drives the outer job.
                        if (!e.HasMorePages)
                        {
                            owner.szSubItemNameList.Clear();
                            owner.szOptionList.Clear();
                            owner.miOnEndPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                            // A cancel raised by the inner end-print hook cancels the outer page
                            // too.
                            e.Cancel = eLastPrintEventArgs.Cancel;
                            pdActive = null;

                            // END印刷でｷｬﾝｾﾙされてたら次のﾄﾞｷｭﾒﾝﾄ出力しに行かない
                            if (!eLastPrintEventArgs.Cancel)
                            {
                                ST_PARAMETER_GROUP stItem = (ST_PARAMETER_GROUP)this.enumerator.Current;
                                // If the enumerator's current group differs from wGroupID, nothing
                                // more is started and HasMorePages stays false, so the job ends.
                                if (this.wGroupID == stItem.wGroupID)
                                {
                                    IBaseEditorControl ctrl = owner.BaseEditorCtrl;
                                    stDispPatternInfo.wGroupID = stItem.wGroupID;
                                    // First tries the next document of the same group. False asks
                                    // for a continuation, and the shared detail index tells the
                                    // editor where to resume.
                                    pdActive = ctrl.PrintDocument(false, ref owner.m_iDetailItemIndex, ref stDispPatternInfo);
                                    // A plain document (not a sub-document) advances the detail
                                    // index and resets the pattern to a single display, index 0 of
                                    // count 1.
                                    if (!stDispPatternInfo.bGetSubPrintDocument)
                                    {
                                        owner.m_iDetailItemIndex++;
                                        stDispPatternInfo.iCurrentDispIndex = 0;
                                        stDispPatternInfo.iDispPatternCount = 1;
                                    }
                                    if (pdActive != null)
                                    {
                                        if (owner.strOriginalHeadder1 != string.Empty)
                                        {
                                            owner.strOriginalHeadder2 = owner.strOriginalHeadder1 + " : " + stItem.strCategoryLabel;
                                        }
                                        else
                                        {
                                            owner.strOriginalHeadder2 = stItem.strCategoryLabel;
                                        }

                                        if (0 < stDispPatternInfo.szSubItemNameList.Count)
                                        {
                                            foreach (string strSubItemName in stDispPatternInfo.szSubItemNameList)
                                            {
                                                owner.szSubItemNameList.Add(strSubItemName);
                                            }
                                        }

                                        if (0 < stDispPatternInfo.szOptionList.Count)
                                        {
                                            foreach (string strOption in stDispPatternInfo.szOptionList)
                                            {
                                                owner.szOptionList.Add(strOption);
                                            }
                                        }

                                        // Another inner document exists, so the outer job asks for
                                        // one more page; the next page then comes from the new
                                        // document.
                                        e.HasMorePages = true;

                                        // stBaseEditorCtrl.PrintDocument()から返ってきたらOnBeginPrint()実行すること
                                        owner.miOnBeginPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                                        e.Cancel = eLastPrintEventArgs.Cancel;
                                    }
                                    else if (!stDispPatternInfo.bRemainder)
                                    {
                                        ushort wConformityGroup = this.wGroupID;
                                        // wConformityGroup skips entries whose group ID was just
                                        // checked. With IDs [3, 5, 5, 7] and current 3: the first
                                        // 5 is tested; if it has no display items, the second 5 is
                                        // skipped and 7 is tested.
                                        while (this.enumerator.MoveNext())
                                        {
                                            stItem = (ST_PARAMETER_GROUP)this.enumerator.Current;
                                            if ((this.wGroupID != stItem.wGroupID) && (wConformityGroup != stItem.wGroupID))
                                            {
                                                wConformityGroup = stItem.wGroupID;
                                                if (owner.IsExistDispItem(wConformityGroup))
                                                {
                                                    stDispPatternInfo.bGetSubPrintDocument = false;
                                                    stDispPatternInfo.wGroupID = stItem.wGroupID;
                                                    // The only place HasMorePages becomes true in this
                                                    // branch, so the block below runs only when a
                                                    // printable group was found.
                                                    e.HasMorePages = true;
                                                    this.wGroupID = stItem.wGroupID;
                                                    if (owner.strOriginalHeadder1 != string.Empty)
                                                    {
                                                        owner.strOriginalHeadder2 = owner.strOriginalHeadder1 + " : " + stItem.strCategoryLabel;
                                                    }
                                                    else
                                                    {
                                                        owner.strOriginalHeadder2 = stItem.strCategoryLabel;
                                                    }
                                                    break;
                                                }
                                            }
                                        }

                                        if (e.HasMorePages)
                                        {
                                            // Switches the editor to the new group before asking
                                            // for its first document.
                                            owner.DisplayParameterData(this.wGroupID);
                                            ctrl = owner.BaseEditorCtrl;
                                            int iDetailItemIndex = 0;
                                            // True requests a fresh start. The index begins at 0
                                            // for the new group and is then stored back into the
                                            // shared detail index.
                                            pdActive = ctrl.PrintDocument(true, ref iDetailItemIndex, ref stDispPatternInfo);
                                            owner.m_iDetailItemIndex = iDetailItemIndex;

                                            if (pdActive != null)
                                            {
                                                owner.miOnBeginPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                                                e.Cancel = eLastPrintEventArgs.Cancel;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Page settings are queried on the inner document only while one is active; otherwise
            /// the outer settings stay as they are.
            /// </summary>
            internal void OnQueryPageSettings(object sender, QueryPageSettingsEventArgs e)
            {
                if (pdActive != null)
                {
                    owner.miOnQueryPageSettings.Invoke(pdActive, new object[] { e });
                }
            }
        }
    }
}

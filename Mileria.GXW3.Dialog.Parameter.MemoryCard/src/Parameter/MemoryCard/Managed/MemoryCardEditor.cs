/*
 * Hosts one parts editor for the memory card parameters of a data element inside the shared
 * EditorControl frame. Initialize runs a fixed chain: it loads the element's "MemoryCard" groups
 * into m_stGroupArray, shows them, builds the parts editor and wires its events through the
 * EventTransfer, makes the first group active, then shows that group and adjusts the parameter
 * tree. Each step returns false on failure, and the chain stops there. Later, events raised for
 * the element ID reach this control's handlers, and IsModified asks the parts editor whether
 * anything changed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.Dialog.Parameter.MemoryCard.Managed
{
    public class MemoryCardEditor : EditorControl
    {
        private UInt64 m_llDataElementID;

        private System.ComponentModel.IContainer components;

        public MemoryCardEditor(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
            InitializeComponent();
            // The base control's OK button is hidden, while OnOKButton below stays callable from
            // outside.
            OKButton.Visible = false; 
        }

        public override bool Initialize(ulong llDataElementID)
        {
            m_llDataElementID = llDataElementID;

            if (!CreateGroupInfo(m_llDataElementID))
            {
                return false;
            }

            if (!DisplayParameterGroup())
            {
                return false;
            }

            // PreparePartsEditors must succeed before DisplayParameterData, which casts
            // m_BaseEditorCtrl to IBaseEditorControl and uses it.
            if (!PreparePartsEditors(m_llDataElementID))
            {
                return false;
            }

            // An element with no groups fails here, so m_stActiveGroup is always set before
            // DisplayParameterData reads its dwJumpRow.
            if (0 < m_stGroupArray.Count)
            {
                m_stActiveGroup = m_stGroupArray[0];
            }
            else
            {
                return false;
            }

            if (!DisplayParameterData(m_stActiveGroup.wGroupID))
            {
                return false;
            }

            // ツリーコントロールのカスタマイズ
            CustomizeParamTreeView();

            //パラメータツリーウインドウに状態表示
            UpdateParameterTreeStatus();

            return true;
        }

        public bool OnOKButton()
        {
            return base.OnOKButton();
        }

        private bool CreateGroupInfo(UInt64 llElementID)
        {
            ParameterDataAccessor clsParameterData = new ParameterDataAccessor();

            if (!clsParameterData.ConnectParameterData(llElementID))
            {
                return false;
            }

            // The array is cleared before the unit name is read, so if GetUnitName or GetGroupInfo
            // fails, the previous groups are already gone and Initialize stops.
            m_stGroupArray.Clear();

            String strUnitName;
            if (!EntityAccessor.GetUnitName(llElementID, out strUnitName))
            {
                return false;
            }

            if (!clsParameterData.GetGroupInfo(strUnitName, "MemoryCard", ref m_stGroupArray))
            {
                return false;
            }

            return true;
        }

        private void CustomizeParamTreeView()
        {
            // Scrollable is turned off while the first root node is selected and brought into
            // view, then turned back on. Nodes[0] needs at least one node in the tree, or it
            // throws.
            TreeView_Parameter.Scrollable = false;
            TreeView_Parameter.HideSelection = false;
            TreeView_Parameter.SelectedNode = TreeView_Parameter.Nodes[0];
            TreeView_Parameter.Nodes[0].EnsureVisible();
            TreeView_Parameter.Scrollable = true;
        }

        #region パートエディタ処理

        protected override bool DisplayParameterData(ushort wGroupID)
        {
            IBaseEditorControl PartsEditor = (IBaseEditorControl)m_BaseEditorCtrl;

            // The jump row comes from m_stActiveGroup, not from wGroupID, so callers set
            // m_stActiveGroup to the matching group first; the result is true whatever the parts
            // editor does.
            PartsEditor.SwitchingShowGroup(wGroupID, true);
            PartsEditor.JumpCursor(m_stActiveGroup.dwJumpRow);

            return true;
        }

        ///<summary>対象セルの位置に移動する</summary>
        ///<param name="dwColumn">[in]2バイターの時は0、1バイトターの時は対象セルの列番号</param>
        ///<param name="dwHorizontal">[in]対象セルの行番号</param>
        protected override void JumpCursor(UInt32 dwColumn, UInt32 dwHorizontal)
        {
            IBaseEditorControl PartsEditor = (IBaseEditorControl)m_BaseEditorCtrl;

            // dwColumn is not passed on; only the row reaches the parts editor.
            PartsEditor.JumpCursor(dwHorizontal);
        }

        protected override bool PreparePartsEditors(ulong llDataElementID)
        {
            ParameterDataAccessor clsParameterData = new ParameterDataAccessor();

            //パラーメータデータアクセサへIF接続
            if (!clsParameterData.ConnectParameterData(llDataElementID))
            {
                return false;
            }

            //パートエディタ情報取得
            List<ST_PARTSEDITOR_INFO> PartsEditorInfo = new List<ST_PARTSEDITOR_INFO>();
            if (!clsParameterData.GetPartsEditorInfo(ref PartsEditorInfo))
            {
                return false;
            }

            if (0 == PartsEditorInfo.Count)
            {
                return false;
            }

            // Only the first entry is used. It is copied out, adjusted by
            // ChangeToPrintBaseEditorClassName by reference and written back, so the list holds
            // the adjusted entry when CreatePartsEditorObject reads it.
            ST_PARTSEDITOR_INFO PartsEditorInfoStruct = new ST_PARTSEDITOR_INFO();
            PartsEditorInfoStruct = PartsEditorInfo[0];
            this.ChangeToPrintBaseEditorClassName(ref PartsEditorInfoStruct);
            PartsEditorInfo[0] = PartsEditorInfoStruct;

            //パートエディタ生成
            m_BaseEditorCtrl = CommonFunction.CreatePartsEditorObject(PartsEditorInfo[0], m_EventTransferInstance);
            if (null == m_BaseEditorCtrl)
            {
                return false;
            }

            //コントロールを親へ配置
            this.FlexGrid_PosCtrl.Controls.Add((Control)m_BaseEditorCtrl);
            // The new editor becomes visible inside FlexGrid_PosCtrl and takes focus as the active
            // control.
            m_BaseEditorCtrl.Visible = true;

            this.ActiveControl = (Control)m_BaseEditorCtrl;

            //イベントライブラリを作成し、データコントローラのイベントを登録し、更新通知ノードを追加する。
            m_EventTransferInstance.AddEventLibrary(llDataElementID);
            m_EventTransferInstance.AddNotifyNode(llDataElementID);
            m_EventTransferInstance.AddMenuHandler(llDataElementID);

            //下位へのNotifyをベースエディタで受けるとき
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateData, new EventFuncVoid(this.UpdateData));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateGuidance, new EventFuncString(this.UpdateGuidance));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ChangeTreeSelection, new EventFuncUInt16(this.ChangeTreeSelection));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ReinitializeParamEditor, new EventFuncVoid(this.Reinitialize));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateParamTreeStatus, new EventFuncVoid(this.UpdateParameterTreeStatus));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.DisplayContextMenu, new EventFuncPoint(this.ShowContextMenu));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.RegistOperationData, new EventFuncOPData(this.RegistOperationData));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateParamTree, new EventFuncUInt32List(this.UpdateParameterTree));
            
            // parameter dialog change event map to common editor events
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.LoadMemoryCard, new EventFuncParamArgs(this.ActiveParameter));

            //パートエディタ側で使用するイベント関数を登録
            ((IBaseEditorControl)m_BaseEditorCtrl).InitializeControl(llDataElementID);

            return true;
        }

        #endregion

        #region パート・エディタ以外に関する処理

        //パートエディタの変更有無を返す
        public bool IsModified()
        {
            IBaseEditorControl PartsEditor = (IBaseEditorControl)m_BaseEditorCtrl;

            return PartsEditor.IsModified();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing from code; base.Dispose runs
            // in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        }
        #endregion
    }
}

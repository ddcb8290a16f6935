/*
 * Builds an editor control for one kind of parameter data on top of the shared PVD editor base.
 * Initialize first sets the display and support options, then creates an entity accessor for the
 * given data element, runs base initialization, and builds the control only if that succeeded. The
 * remaining overrides hand cursor jumps and group switching to the base editor control, cast to
 * IPVDBaseEditorControl. Parameter checks here always pass.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.PVDParameter.Common;

namespace Mileria.GXW3.WorkWindow.PVDParameter.AddonParameter.Editor
{
    public class AddonParameterControl : PVDEditorControl
    {
        /// <summary>
        /// Uses the shared PVDEventTransfer instance; the protected constructor lets a subclass
        /// supply a different one.
        /// </summary>
        public AddonParameterControl()
            : this(PVDEventTransfer.Instance)
        {
        }

        protected AddonParameterControl(PVDEventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            InitializeComponent();
        }
        
        public override bool Initialize(UInt64 llDataElementID, UInt64 llTreeViewID, UInt64 llSelectedTreeViewID, UInt64 llTopElementID)
        {
            bool bRtn = false;
            
            _setInitialValue();
            
            m_gcEntityAccessor = new EntityAccessorAddonParameter();
            m_gcEntityAccessor.Initialize(llDataElementID);

            // BuildControl runs only when base initialization returns true; otherwise the false
            // result is returned without building.
            bRtn = base.Initialize(llDataElementID, llTreeViewID, llSelectedTreeViewID, llTopElementID);

            if (true == bRtn)
            {
                bRtn = base.BuildControl();
            }

            return bRtn;
        }

        private void _setInitialValue()
        {
            // Prefix
            m_szLabelPrefix = StrDefine.prefix;
            
            // Support
            m_stSupport.bReadWriteCom = false;
            // Only default values and apply are supported; COM read/write is off, and the instance
            // count cannot grow.
            m_stSupport.bGetInstanceFromJson = false;
            m_stSupport.bSetDefault = true;
            m_stSupport.bSetApply = true;
            m_stSupport.bInstanceNumGrowable = false;

            // AutoSave
            m_ulPVDAutoSave = 0;

            // auto setting of column width
            m_bAutoColWidth = true;

            // display title as element name
            m_bColTitleEleName = false;

        }

        protected override bool DisplayParameterData(string szDeclName)
        {
            IPVDBaseEditorControl pvdBaseEditor = (IPVDBaseEditorControl)m_BaseEditorCtrl;

            // Shows the active group's parameters, then places the cursor on that group's stored
            // jump row at column 1.
            pvdBaseEditor.SwitchingShowGroup(szDeclName, m_stActiveGroup.wGroupID, true, false, false);

            pvdBaseEditor.JumpCursor((int)m_stActiveGroup.dwJumpRow, 1, true);
            return true;
        }

        protected override void JumpCursor(int iRowNo, int iColNo)
        {
            ((IPVDBaseEditorControl)m_BaseEditorCtrl).JumpCursor(iRowNo, iColNo, true);
        }

        /// <summary>
        /// The base editor's result is not used, so this always reports success.
        /// </summary>
        protected override bool SwitchingCheckParameter(UInt16 wGroupID)
        {
            ((IPVDBaseEditorControl)m_BaseEditorCtrl).SwitchingCheckParameter(wGroupID);

            return true;
        }

        protected override void ClearEvent()
        {
            // Clears only the events for this control's data element ID.
            m_EventTransferInstance.ClearEvent(m_llDataElementID);
        }

        protected override bool CheckParameter()
        {
            return true;
        }
        
        private static class StrDefine
        {
            public const string prefix = "AddonParameter";
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent is empty, so components stays null here and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        #endregion
    }
}

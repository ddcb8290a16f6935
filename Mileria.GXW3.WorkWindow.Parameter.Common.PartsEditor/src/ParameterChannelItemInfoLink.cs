/*
 * Ties a grid cell to a separate sub-editor control. InitializeItem finds the sub-editor entry
 * whose type matches EditorType in the parameter data and lets subclasses adjust it. It then
 * creates the control, holds it with a GCHandle and adds it hidden to the editor container, and
 * TerminateItem undoes these steps. The other operations cast the control to IPartsEditorControl
 * and forward to it, giving a fixed answer when no control exists. The checker accessor set
 * through SetCheckerAccessor is passed on when the control registers and checks its values.
 */
using System.Windows;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Grid item whose cell opens a hosted sub-editor control. All value operations are forwarded
    /// to that control. When no control was created, most checks return true, but IsModified and
    /// IsIncludeNodeID return false.
    /// </summary>
    public class ParameterChannelItemInfoLink : ParameterChannelItemInfo
    {
        /// <summary>
        /// Stays null when no matching entry is found or creation returns null, and again after
        /// TerminateItem. The forwarding methods test it before every call.
        /// </summary>
        protected UserControl m_PartsEditorCtrl;

        /// <summary>
        /// Set only through SetCheckerAccessor. It is null until then and is passed as it is to the
        /// control's RegistEditValue and CheckEditValue.
        /// </summary>
        private CheckerAccessor m_CheckerAccessor;

        /// <summary>
        /// Allocated only when a control was created. TerminateItem frees it only while
        /// m_PartsEditorCtrl is non-null.
        /// </summary>
        private GCHandle m_GCHandle;

        /// <summary>
        /// The setter replaces the control directly, without the container, handle or
        /// initialization steps of InitializeItem.
        /// </summary>
        public UserControl LinkEditor
        {
            get
            {
                return this.m_PartsEditorCtrl;
            }
            set
            {
                this.m_PartsEditorCtrl = value;
            }
        }

        public ParameterChannelItemInfoLink(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// Returns false when the parameter data cannot be connected, when the editor list cannot
        /// be read, or when the control lacks IChannelPartsEditorControl. In all other cases with a
        /// control, the control's InitializeControl result decides.
        /// </summary>
        public override bool InitializeItem()
        {
            ParameterDataAccessor parameterDataAccessor = new ParameterDataAccessor();
            bool flag = !parameterDataAccessor.ConnectParameterData(this.m_EntityAccessor.ConnectElementID);
            bool result;
            if (flag)
            {
                result = false;
            }
            else
            {
                List<ST_PARTSEDITOR_INFO> infos = new List<ST_PARTSEDITOR_INFO>();
                bool flag2 = !parameterDataAccessor.GetPartsEditorInfo(ref infos);
                if (flag2)
                {
                    result = false;
                }
                else
                {
                    // Finds the sub-editor entry whose editor type matches this item.
                    int num = infos.FindIndex(delegate(ST_PARTSEDITOR_INFO PartsInfo)
                    {
                        return this.EditorType == PartsInfo.dwEditorType;
                    });
                    bool flag3 = -1 == num;
                    if (flag3)
                    {
                        // No matching entry is not an error. The item simply has no sub-editor.
                        result = true;
                    }
                    else
                    {
                        ST_PARTSEDITOR_INFO stPartsEditorInfo = infos[num];
                        // Subclasses can change the class name before the control is created. For
                        // example, the print variant adds "Print".
                        this.ChangeToPartsEditorClassName(ref stPartsEditorInfo);
                        // The adjusted entry is stored back into the list, and the control is
                        // created from that list entry.
                        infos[num] = stPartsEditorInfo;
                        this.m_PartsEditorCtrl = CommonFunction.CreatePartsEditorObject(infos[num], this.m_EventTransferInstance);
                        bool flag4 = this.m_PartsEditorCtrl == null;
                        if (flag4)
                        {
                            result = true;
                        }
                        else
                        {
                            // The handle keeps the control alive and is freed in TerminateItem.
                            // Free must be called once for each Alloc.
                            this.m_GCHandle = GCHandle.Alloc(this.m_PartsEditorCtrl);
                            this.m_EditorContainer.Controls.Add(this.m_PartsEditorCtrl);
                            // The control is added to the container hidden, and ShowEditorControl
                            // shows it later.
                            this.m_PartsEditorCtrl.Visible = false;
                            IChannelPartsEditorControl channelPartsEditorControl = this.m_PartsEditorCtrl as IChannelPartsEditorControl;
                            bool flag5 = channelPartsEditorControl == null;
                            if (flag5)
                            {
                                // A control that does not implement IChannelPartsEditorControl
                                // fails initialization but stays in the container.
                                result = false;
                            }
                            else
                            {
                                // The control receives the element ID, child element name, group,
                                // category and item IDs of this item.
                                result = ((IPartsEditorDialogControlFXV)channelPartsEditorControl).InitializeControl(this.m_EntityAccessor.ConnectElementID, this.m_EntityAccessor.ConnectChildElementName, this.GroupID, base.CategoryID, this.ItemID);
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// A second call finds the field null and does nothing, so the handle is freed only once
        /// for its single allocation.
        /// </summary>
        public override void TerminateItem()
        {
            bool flag = this.m_PartsEditorCtrl != null;
            // Terminate runs before Dispose so the control can finish its own cleanup first.
            if (flag)
            {
                (this.m_PartsEditorCtrl as IChannelPartsEditorControl)?.Terminate();
                this.m_PartsEditorCtrl.Dispose();
                this.m_PartsEditorCtrl = null;
                this.m_GCHandle.Free();
            }
        }

        /// <summary>
        /// The hosted control is shown and focused only when it exists and does not report itself
        /// unavailable.
        /// </summary>
        public override void ShowLinkEditor(Control ParentControl)
        {
            bool flag = !this.PreCheckShowLinkEditor();
            if (!flag)
            {
                bool flag2 = !this.IsAvailablePartsControlInterface();
                if (!flag2)
                {
                    CommonFunction.ShowEditorControl(this.m_EditorContainer, this.m_PartsEditorCtrl);
                    this.m_PartsEditorCtrl.Focus();
                }
            }
        }

        /// <summary>
        /// Returns an empty EdittingData when there is no control or the control reports no change.
        /// Otherwise the control's OperationData goes into LinkOperationData instead of before and
        /// after strings.
        /// </summary>
        public override EdittingData RestoreDefaultValue()
        {
            EdittingData result = new EdittingData();
            IPartsEditorControl partsEditorControl = (IPartsEditorControl)this.m_PartsEditorCtrl;
            bool flag = partsEditorControl == null;
            EdittingData result2;
            if (flag)
            {
                result2 = result;
            }
            else
            {
                OperationData Operation = new OperationData();
                bool flag2 = partsEditorControl.RestoreDefaultValue(ref Operation);
                if (flag2)
                {
                    result.Col = base.DispCol;
                    result.Row = base.DispRow;
                    result.LinkOperationData = Operation;
                }
                result2 = result;
            }
            return result2;
        }

        /// <summary>
        /// The cell shows a fixed resource string in place of a value.
        /// </summary>
        public override void GetValueString(ref string szString)
        {
            szString = StringResource.Instance.GetString(GXW3StringID.__10013);
        }

        public override bool ApplyEditValue()
        {
            IPartsEditorControl partsEditorControl = (IPartsEditorControl)this.m_PartsEditorCtrl;
            bool flag = partsEditorControl == null;
            // With no sub-editor, the apply counts as successful.
            return flag || partsEditorControl.ApplyEditValue();
        }

        public override bool RegistEditValue()
        {
            IPartsEditorControl partsEditorControl = (IPartsEditorControl)this.m_PartsEditorCtrl;
            bool flag = partsEditorControl == null;
            return flag || partsEditorControl.RegistEditValue(this.m_CheckerAccessor);
        }

        public override bool IsDefaultValue()
        {
            IPartsEditorControl partsEditorControl = (IPartsEditorControl)this.m_PartsEditorCtrl;
            bool flag = partsEditorControl == null;
            return flag || partsEditorControl.IsDefaultValue(false);
        }

        public override bool CheckEditValue(bool bCheckOnly)
        {
            IPartsEditorControl partsEditorControl = (IPartsEditorControl)this.m_PartsEditorCtrl;
            bool flag = partsEditorControl == null;
            return flag || partsEditorControl.CheckEditValue(bCheckOnly, this.m_CheckerAccessor);
        }

        public override bool IsModified()
        {
            IPartsEditorControl partsEditorControl = (IPartsEditorControl)this.m_PartsEditorCtrl;
            bool flag = partsEditorControl == null;
            return !flag && partsEditorControl.IsModified();
        }

        /// <summary>
        /// Returns 0 when there is no control. Otherwise the control is asked with the argument
        /// false, where the open-link variant passes true.
        /// </summary>
        public override ushort CheckDataStatus()
        {
            IPartsEditorControl partsEditorControl = (IPartsEditorControl)this.m_PartsEditorCtrl;
            bool flag = partsEditorControl == null;
            ushort result;
            if (flag)
            {
                result = 0;
            }
            else
            {
                result = partsEditorControl.CheckDataStatus(false);
            }
            return result;
        }

        /// <summary>
        /// Unlike ShowLinkEditor, this shows the control without any availability check and then
        /// passes the event on.
        /// </summary>
        public override void ActiveParameter(ParamEventArgs args)
        {
            bool flag = this.m_PartsEditorCtrl == null;
            if (!flag)
            {
                CommonFunction.ShowEditorControl(this.m_EditorContainer, this.m_PartsEditorCtrl);
                ((IPartsEditorControl)this.m_PartsEditorCtrl).ActiveParameter(args);
            }
        }

        public override bool IsIncludeNodeID(uint dwNodeID)
        {
            IPartsEditorControl partsEditorControl = (IPartsEditorControl)this.m_PartsEditorCtrl;
            bool flag = partsEditorControl == null;
            return !flag && partsEditorControl.IsIncludeNodeID(dwNodeID);
        }

        public override void RestoreEditOperation(OperationData OperationData)
        {
            IPartsEditorControl partsEditorControl = (IPartsEditorControl)this.m_PartsEditorCtrl;
            bool flag = partsEditorControl == null;
            if (!flag)
            {
                partsEditorControl.RestoreEditOperation(OperationData);
            }
        }

        /// <summary>
        /// The new accessor affects only later RegistEditValue and CheckEditValue calls.
        /// </summary>
        public override void SetCheckerAccessor(CheckerAccessor Checker)
        {
            this.m_CheckerAccessor = Checker;
        }

        /// <summary>
        /// Virtual so subclasses can use a different test. Here any non-null control passes.
        /// </summary>
        protected virtual bool PreCheckShowLinkEditor()
        {
            bool result;
            bool flag = this.m_PartsEditorCtrl == null;
            if (flag)
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// ShowLinkEditor uses this as its second check, after PreCheckShowLinkEditor.
        /// </summary>
        protected bool IsAvailablePartsControlInterface()
        {
            IAvailabilityConfirmation availabilityConfirmation = this.m_PartsEditorCtrl as IAvailabilityConfirmation;
            // Controls that do not implement IAvailabilityConfirmation always count as available.
            bool flag = availabilityConfirmation != null && !availabilityConfirmation.IsAvailable();
            return !flag;
        }
    }
}

/*
 * A link item that opens its sub-editor in a separate window through ShowSubWindow instead of
 * inside the container. It passes true to the sub-editor's default and status checks. A second
 * ShowLinkEditor overload takes an I/O check map. For high-speed I/O units, that overload fires
 * confirmation events to the listed elements before it opens. The nested confirm-link class keeps
 * all of this and changes only the cell label.
 */
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Link item that opens its sub-editor as a separate sub-window instead of showing it inside
    /// the container.
    /// </summary>
    public class ParameterChannelItemInfoOpenLink : ParameterChannelItemInfoLink
    {
        /// <summary>
        /// Hides the base property with new but reads and writes the same field, so both views of
        /// LinkEditor return the same control.
        /// </summary>
        public new UserControl LinkEditor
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

        public ParameterChannelItemInfoOpenLink(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// Opens the sub-window only when the control implements IPartsEditorControl and does not
        /// report itself unavailable. The editor container is passed to ShowSubWindow.
        /// </summary>
        public override void ShowLinkEditor(Control ParentControl)
        {
            IPartsEditorControl linkEditor = (IPartsEditorControl)this.LinkEditor;
            bool flag = !this.PreCheckShowLinkEditor();
            if (!flag)
            {
                IAvailabilityConfirmation availabilityConfirmation = this.LinkEditor as IAvailabilityConfirmation;
                bool flag2 = availabilityConfirmation != null && !availabilityConfirmation.IsAvailable();
                if (!flag2)
                {
                    linkEditor.ShowSubWindow(this.m_EditorContainer);
                }
            }
        }

        public override void ShowLinkEditor(Control ParentControl, IOCheckMap IOCheckLibrary)
        {
            IChannelPartsEditorControl linkEditor = (IChannelPartsEditorControl)this.LinkEditor;
            bool flag = !this.PreCheckShowLinkEditor();
            if (!flag)
            {
                IAvailabilityConfirmation availabilityConfirmation = this.LinkEditor as IAvailabilityConfirmation;
                bool flag2 = availabilityConfirmation != null && !availabilityConfirmation.IsAvailable();
                if (!flag2)
                {
                    // For high-speed I/O items, each listening element first gets an input
                    // confirmation event (0) and then an output confirmation event (1), and only
                    // after that does the sub-window open with the I/O check map.
                    bool flag3 = "HighSpeedIO" == base.UnitKind;
                    if (flag3)
                    {
                        // CheckSubEventLibrary is tested for each function separately. An element
                        // registered for only one of the two functions gets only that event.
                        foreach (ulong num in HighSpeedIOAddition.GetHighSpeedIOElementIDArray())
                        {
                            bool flag4 = base.m_EventTransferInstance.CheckSubEventLibrary(num, (uint)FunctionID.InputConfirmFunID);
                            if (flag4)
                            {
                                base.m_EventTransferInstance.FireEvent<ushort>(num, (uint)FunctionID.InputConfirmFunID, EventType.ErrorOccurred, 0);
                            }
                            bool flag5 = base.m_EventTransferInstance.CheckSubEventLibrary(num, (uint)FunctionID.OutputConfirmFunID);
                            if (flag5)
                            {
                                base.m_EventTransferInstance.FireEvent<ushort>(num, (uint)FunctionID.OutputConfirmFunID, EventType.ErrorOccurred, 1);
                            }
                        }
                        // Only this high-speed I/O path passes IOCheckLibrary on. Other unit kinds
                        // open the plain sub-window without the map.
                        linkEditor.ShowSubWindow(this.m_EditorContainer, IOCheckLibrary);
                    }
                    else
                    {
                        ((IPartsEditorControl)linkEditor).ShowSubWindow(this.m_EditorContainer);
                    }
                }
            }
        }

        /// <summary>
        /// Repeats the base label. The nested confirm-link class overrides it again.
        /// </summary>
        public override void GetValueString(ref string szString)
        {
            szString = StringResource.Instance.GetString(GXW3StringID.__10013);
        }

        public override bool IsDefaultValue()
        {
            IPartsEditorControl partsEditorControl = (IPartsEditorControl)this.LinkEditor;
            bool flag = partsEditorControl == null;
            // Passes true where the base Link class passes false, so the sub-editor runs its check
            // in sub-window mode.
            return flag || partsEditorControl.IsDefaultValue(true);
        }

        /// <summary>
        /// Returns 0 when there is no control. Otherwise it asks the control in the same sub-window
        /// mode as IsDefaultValue.
        /// </summary>
        public override ushort CheckDataStatus()
        {
            IPartsEditorControl partsEditorControl = (IPartsEditorControl)this.LinkEditor;
            bool flag = partsEditorControl == null;
            ushort result;
            if (flag)
            {
                result = 0;
            }
            else
            {
                result = partsEditorControl.CheckDataStatus(true);
            }
            return result;
        }

        /// <summary>
        /// Only needs the control to implement IPartsEditorControl, which is stricter than the base
        /// null check.
        /// </summary>
        protected override bool PreCheckShowLinkEditor()
        {
            IPartsEditorControl partsEditorControl = this.LinkEditor as IPartsEditorControl;
            bool flag = partsEditorControl == null;
            return !flag;
        }

        /// <summary>
        /// The event reaches the control before the sub-window opens. Both steps are skipped when
        /// the precheck fails or the control reports itself unavailable.
        /// </summary>
        public override void ActiveParameter(ParamEventArgs args)
        {
            bool flag = !this.PreCheckShowLinkEditor();
            if (!flag)
            {
                IAvailabilityConfirmation availabilityConfirmation = this.LinkEditor as IAvailabilityConfirmation;
                bool flag2 = availabilityConfirmation != null && !availabilityConfirmation.IsAvailable();
                if (!flag2)
                {
                    IPartsEditorControl partsEditorControl = (IPartsEditorControl)this.m_PartsEditorCtrl;
                    partsEditorControl.ActiveParameter(args);
                    partsEditorControl.ShowSubWindow(this.m_EditorContainer);
                }
            }
        }

        /// <summary>
        /// Same behavior as the open link, with a different cell label.
        /// </summary>
        public class ParameterChannelItemInfoConfirmLink : ParameterChannelItemInfoOpenLink
        {
            public ParameterChannelItemInfoConfirmLink(EventTransfer EventTransferInstance) : base(EventTransferInstance)
            {
            }

            /// <summary>
            /// Only the resource string differs from the open link. All value and window behavior
            /// is inherited unchanged.
            /// </summary>
            public override void GetValueString(ref string szString)
            {
                szString = StringResource.Instance.GetString(GXW3StringID.__10018);
            }
        }
    }
}

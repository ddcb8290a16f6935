using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.SOLNORIA.Common;



namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// Messages viewer class
    /// </summary>
    public class MILALIAMessageViewer : SOLNORIAMessageViewer
    {
        /// <summary>
        /// Message information dictionary
        /// </summary>
        private static readonly Dictionary<UInt32, SOLNORIAMessageInfo> m_MessageInfoDictionary = new Dictionary<uint, SOLNORIAMessageInfo>()
        {
            {MILALIAMessageID.MSGID_00030001, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00030001, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00030002, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00030002, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 2, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00030003, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00030003, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040003, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040003, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 2, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040004, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040004, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 2, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040007, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040007, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 1, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040010, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040010, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 1, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040011, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040011, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 1, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040012, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040012, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040013, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040013, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040014, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040014, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040015, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040015, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 2, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040016, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040016, Buttons = MessageBoxButtons.YesNo, Icon = MessageBoxIcon.Warning, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button2}},
            {MILALIAMessageID.MSGID_00040017, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040017, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040018, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040018, Buttons = MessageBoxButtons.YesNo, Icon = MessageBoxIcon.Warning, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button2}},
            {MILALIAMessageID.MSGID_00040019, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040019, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040020, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040020, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040021, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040021, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040022, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040022, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040023, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040023, Buttons = MessageBoxButtons.YesNo, Icon = MessageBoxIcon.Warning, ArgCount = 1, DefaultButton = MessageBoxDefaultButton.Button2}},
            {MILALIAMessageID.MSGID_00040024, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040024, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040025, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040025, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040026, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040026, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040027, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040027, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00040028, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00040028, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00050001, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00050001, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 1, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00050002, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00050002, Buttons = MessageBoxButtons.YesNo, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button2}},
            {MILALIAMessageID.MSGID_00050005, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00050005, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00050006, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00050006, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 1, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00060001, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00060001, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 2, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00060002, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00060002, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00060003, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00060003, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00060004, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00060004, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00060006, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00060006, Buttons = MessageBoxButtons.YesNo, Icon = MessageBoxIcon.Warning, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button2}},
            {MILALIAMessageID.MSGID_00060007, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00060007, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 5, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00060008, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00060008, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 1, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00060009, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00060009, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00060010, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00060010, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00060011, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00060011, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00060012, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00060012, Buttons = MessageBoxButtons.YesNo, Icon = MessageBoxIcon.Warning, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button2}},
            {MILALIAMessageID.MSGID_00060013, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00060013, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00060014, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00060014, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00060015, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00060015, Buttons = MessageBoxButtons.OK, Icon = MessageBoxIcon.Information, ArgCount = 0, DefaultButton = MessageBoxDefaultButton.Button1}},
            {MILALIAMessageID.MSGID_00060016, new SOLNORIAMessageInfo() {Message = Properties.Resources.MSTSTRING_00060016, Buttons = MessageBoxButtons.YesNo, Icon = MessageBoxIcon.Warning, ArgCount = 1, DefaultButton = MessageBoxDefaultButton.Button2}}
        };
        

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="in_cCoreCtrl">Instance of SOLNORIACoreCtrl</param>
        public MILALIAMessageViewer(SOLNORIACoreCtrl in_cCoreCtrl) : base(in_cCoreCtrl)
        {

        }

        /// <see cref="SOLNORIAMessageViewer::Show(IWin32Window)"/>
        public override DialogResult Show(IWin32Window cOwner)
        {
            // Forwards the core control and message ID held by the base viewer, plus the arguments
            // returned by GetMsgArgArray, to the static overload below. An ID set on an instance
            // therefore goes through the same module-table lookup and fallback as a direct static
            // call. Inside this class the four-argument call binds to this class's static Show,
            // not the base overload, so the module table is not skipped.
            return Show(cCoreCtrl, cOwner, uiMessageID, GetMsgArgArray());
        }

        /// <see cref="SOLNORIAMessageViewer::Show(SOLNORIACoreCtrl, IWin32Window, UInt32, params object[])"/>
        public static DialogResult Show(SOLNORIACoreCtrl in_cCoreCtrl, IWin32Window cOwner, UInt32 uiMessageID, params object[] objArgs)
        {
            // Set by the base call through an out parameter, so it needs no initial value. The
            // compiler guarantees it is assigned before it is tested below.
            bool bIsInProtocolModule;
            
            // Holds the dialog result of whichever Show call runs last. The value returned to the
            // caller comes from the second call when the fallback runs.
            DialogResult result; 
            
            // The first attempt passes this module's message table, so IDs listed above get their
            // configured text, buttons, icon and default button. For example, MSGID_00040016
            // appears as a Yes/No warning with No as the default button. The objArgs array is
            // passed through unchanged, and the table's ArgCount travels with the entry into the
            // base method.
            result = SOLNORIAMessageViewer.Show(in_cCoreCtrl, m_MessageInfoDictionary, out bIsInProtocolModule, cOwner, uiMessageID, objArgs);

            // The fallback depends only on the flag, not on the first result, so a real answer
            // such as No from the first dialog is never overridden. The first result is replaced
            // only when the flag is false.
            if (bIsInProtocolModule == false)
            {
                // Second attempt through the base overload that takes no table, with the same
                // owner, ID and arguments. When it runs, its result replaces whatever the first
                // call returned. A message that the first call reports through the flag as outside
                // this module is therefore still shown by this path.
                result = SOLNORIAMessageViewer.Show(in_cCoreCtrl, cOwner, uiMessageID, objArgs);
            }

            // Callers of Yes/No entries can branch on DialogResult.Yes or DialogResult.No. Callers
            // of OK entries can ignore the value. If the user accepts a Yes/No prompt with Enter
            // without moving focus, the result is No, because those entries default to Button2.
            return result;
        }

    }
}

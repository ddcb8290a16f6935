/*
 * Maps message IDs to their text, buttons, icon and argument count, and shows them in a standard
 * message box. Every show goes through the table overload. That overload looks up the ID, pads or
 * trims the arguments to the entry's ArgCount, formats the text, and picks the caption from the
 * core control or a resource. The shorter static overload passes the shared table. An instance
 * stores one ID and its arguments through SetMessage, and its Show forwards them to the shared
 * table later.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.SOLNORIA.Common.Properties;

namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// How one message is shown: its text (a format taking ArgCount arguments), buttons and icon.
    /// </summary>
    public class SOLNORIAMessageInfo
    {
        /// <summary>
        /// Message is a string.Format pattern, and Show hands it exactly ArgCount arguments, so
        /// ArgCount has to cover every placeholder index the text uses, or formatting fails.
        /// </summary>
        public string Message { get; set; }
        public MessageBoxButtons Buttons { get; set; }
        public MessageBoxIcon Icon { get; set; }
        public int ArgCount { get; set; }
        public MessageBoxDefaultButton DefaultButton { get; set; }
    }

    /// <summary>
    /// Shows messages by ID in a message box. The static Show uses the table of shared messages;
    /// a protocol passes its own table to the other overload. An instance collects one message
    /// (SetMessage) for the caller to show later.
    /// </summary>
    public class SOLNORIAMessageViewer : IMNCMessageViewer
    {
        /// <summary>
        /// The table is built once, when the class is first used. Info calls each text lambda right
        /// away, so every resource string is read at that moment and not again on each Show.
        /// </summary>
        private static readonly Dictionary<uint, SOLNORIAMessageInfo> m_cSharedMessageInfo = new Dictionary<uint, SOLNORIAMessageInfo>()
        {
            { SOLNORIAMessageID.MSGID_00010001, Info(() => Resources.MSTSTRING_00010001, MessageBoxButtons.OK, MessageBoxIcon.Error, 0) },
            { SOLNORIAMessageID.MSGID_00010002, Info(() => Resources.MSTSTRING_00010002, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, 0) },
            { SOLNORIAMessageID.MSGID_00010003, Info(() => Resources.MSTSTRING_00010003, MessageBoxButtons.OK, MessageBoxIcon.Error, 0) },
            { SOLNORIAMessageID.MSGID_00010004, Info(() => Resources.MSTSTRING_00010004, MessageBoxButtons.OK, MessageBoxIcon.Error, 0) },
            { SOLNORIAMessageID.MSGID_00010005, Info(() => Resources.MSTSTRING_00010005, MessageBoxButtons.OK, MessageBoxIcon.Error, 0) },
            { SOLNORIAMessageID.MSGID_00010006, Info(() => Resources.MSTSTRING_00010006, MessageBoxButtons.OK, MessageBoxIcon.Error, 0) },
            { SOLNORIAMessageID.MSGID_00010007, Info(() => Resources.MSTSTRING_00010007, MessageBoxButtons.OK, MessageBoxIcon.Error, 0) },
            { SOLNORIAMessageID.MSGID_00010008, Info(() => Resources.MSTSTRING_00010008, MessageBoxButtons.OK, MessageBoxIcon.Error, 0) },
            { SOLNORIAMessageID.MSGID_00010009, Info(() => Resources.MSTSTRING_00010009, MessageBoxButtons.OK, MessageBoxIcon.Error, 0) },
            { SOLNORIAMessageID.MSGID_00010010, Info(() => Resources.MSTSTRING_00010010, MessageBoxButtons.OK, MessageBoxIcon.Error, 0) },
            { SOLNORIAMessageID.MSGID_00020001, Info(() => Resources.MSTSTRING_00020001, MessageBoxButtons.OK, MessageBoxIcon.Error, 1) },
            { SOLNORIAMessageID.MSGID_00020003, Info(() => Resources.MSTSTRING_00020003, MessageBoxButtons.OK, MessageBoxIcon.Error, 1) },
            { SOLNORIAMessageID.MSGID_00020004, Info(() => Resources.MSTSTRING_00020004, MessageBoxButtons.OK, MessageBoxIcon.Error, 2) },
            { SOLNORIAMessageID.MSGID_00020005, Info(() => Resources.MSTSTRING_00020005, MessageBoxButtons.OK, MessageBoxIcon.Error, 1) },
            { SOLNORIAMessageID.MSGID_00020006, Info(() => Resources.MSTSTRING_00020006, MessageBoxButtons.OK, MessageBoxIcon.Error, 1) },
            { SOLNORIAMessageID.MSGID_00030004, Info(() => Resources.MSTSTRING_00030004, MessageBoxButtons.OK, MessageBoxIcon.Warning, 2) },
            { SOLNORIAMessageID.MSGID_00030005, Info(() => Resources.MSTSTRING_00030005, MessageBoxButtons.YesNo, MessageBoxIcon.Question, 0) },
            { SOLNORIAMessageID.MSGID_00030006, Info(() => Resources.MSTSTRING_00030006, MessageBoxButtons.YesNo, MessageBoxIcon.Question, 0) },
            { SOLNORIAMessageID.MSGID_00080001, Info(() => Resources.MSTSTRING_00080001, MessageBoxButtons.OK, MessageBoxIcon.Warning, 1) },
            { SOLNORIAMessageID.MSGID_00080002, Info(() => Resources.MSTSTRING_00080002, MessageBoxButtons.YesNo, MessageBoxIcon.Question, 1) },
            { SOLNORIAMessageID.MSGID_00080003, Info(() => Resources.MSTSTRING_00080003, MessageBoxButtons.OK, MessageBoxIcon.Information, 0) },
            { SOLNORIAMessageID.MSGID_00080004, Info(() => Resources.MSTSTRING_00080004, MessageBoxButtons.YesNo, MessageBoxIcon.Question, 1) },
            { SOLNORIAMessageID.MSGID_00110001, Info(() => Resources.MSTSTRING_00110001, MessageBoxButtons.OK, MessageBoxIcon.Error, 0) },
            { SOLNORIAMessageID.MSGID_00140001, Info(() => Resources.MSTSTRING_00140001, MessageBoxButtons.OK, MessageBoxIcon.Warning, 0) },
            { SOLNORIAMessageID.MSGID_00140002, Info(() => Resources.MSTSTRING_00140002, MessageBoxButtons.OK, MessageBoxIcon.Information, 0) },
            { SOLNORIAMessageID.MSGID_00140003, Info(() => Resources.MSTSTRING_00140003, MessageBoxButtons.OK, MessageBoxIcon.Warning, 0) },
            { SOLNORIAMessageID.MSGID_00140004, Info(() => Resources.MSTSTRING_00140004, MessageBoxButtons.OK, MessageBoxIcon.Warning, 0) },
            { SOLNORIAMessageID.MSGID_00140005, Info(() => Resources.MSTSTRING_00140005, MessageBoxButtons.OK, MessageBoxIcon.Warning, 0) },
        };

        /// <summary>
        /// Starts empty so that an instance shown before SetMessage formats with no arguments.
        /// uiMessageID is 0 in that case, which is not in the shared table, so nothing is shown.
        /// </summary>
        private object[] m_objArgs = new object[0];

        public SOLNORIAMessageViewer(SOLNORIACoreCtrl cCoreCtrl)
        {
            this.cCoreCtrl = cCoreCtrl;
        }

        protected SOLNORIACoreCtrl cCoreCtrl { get; private set; }

        /// <summary>
        /// The message set last.
        /// </summary>
        public uint uiMessageID { get; private set; }

        /// <summary>
        /// Whether a message has been set.
        /// </summary>
        public bool bMessageIsRegisterd { get; private set; }

        public void SetMessage(uint uiMessageID, params object[] strArgs)
        {
            this.uiMessageID = uiMessageID;
            // A caller that passes null explicitly for the params array gets an empty array
            // instead, so later code can always read Length.
            m_objArgs = strArgs ?? new object[0];
            bMessageIsRegisterd = true;
        }

        protected object[] GetMsgArgArray()
        {
            return m_objArgs;
        }

        /// <summary>
        /// Shows the message set.
        /// </summary>
        public virtual DialogResult Show(IWin32Window cOwner)
        {
            // This looks only in the shared table, so an ID that only a protocol's table holds
            // shows nothing here and returns DialogResult.None. The method is virtual, so a
            // derived viewer can route the lookup elsewhere.
            return Show(cCoreCtrl, cOwner, uiMessageID, GetMsgArgArray());
        }

        public static DialogResult Show(SOLNORIACoreCtrl cCoreCtrl, IWin32Window cOwner, uint uiMessageID, params object[] objArgs)
        {
            bool bFound;
            return Show(cCoreCtrl, m_cSharedMessageInfo, out bFound, cOwner, uiMessageID, objArgs);
        }

        /// <summary>
        /// Shows the message of the table; bFound tells whether the table holds the ID (nothing is
        /// shown when it does not).
        /// </summary>
        public static DialogResult Show(SOLNORIACoreCtrl cCoreCtrl, Dictionary<uint, SOLNORIAMessageInfo> cMessageInfo, out bool bFound, IWin32Window cOwner, uint uiMessageID, params object[] objArgs)
        {
            SOLNORIAMessageInfo cInfo;
            // A null table counts as not found, so no exception is thrown for it.
            bFound = cMessageInfo != null && cMessageInfo.TryGetValue(uiMessageID, out cInfo);
            if (!bFound)
            {
                return DialogResult.None;
            }
            // cInfo is not definitely assigned after the short-circuiting && above, so the lookup
            // is repeated here to fill it.
            cMessageInfo.TryGetValue(uiMessageID, out cInfo);
            object[] args = new object[cInfo.ArgCount];
            for (int i = 0; i < args.Length; i++)
            {
                // Missing arguments become empty strings and extra ones are dropped. For example,
                // with ArgCount 2 and objArgs {"a"}, args becomes {"a", ""}, so string.Format
                // never runs short of arguments.
                args[i] = (objArgs != null && i < objArgs.Length) ? objArgs[i] : string.Empty;
            }
            string strText = string.Format(cInfo.Message ?? string.Empty, args);
            // With no core control, the caption falls back to the resource text
            // MESSAGEBOX_CAPTION.
            string strCaption = cCoreCtrl != null ? cCoreCtrl.GetApplicationName() : Resources.MESSAGEBOX_CAPTION;
            // The caller's window (a window of another process, given by handle) owns the box
            // only where the platform can parent to such a window.
            if (cOwner != null && Control.FromHandle(cOwner.Handle) == null && Environment.OSVersion.Platform == PlatformID.Unix)
            {
                cOwner = null;
            }
            // The entry's DefaultButton is always Button1 here, because Info sets it that way for
            // every row of the table.
            return MessageBox.Show(cOwner, strText, strCaption, cInfo.Buttons, cInfo.Icon, cInfo.DefaultButton);
        }

        /// <summary>
        /// Shows the error for a value the user entered that is not valid (MSGID_00010003).
        /// </summary>
        public static DialogResult ShowInvalidError(SOLNORIACoreCtrl cCoreCtrl, IWin32Window cOwner)
        {
            // The shared entry for this ID takes no arguments and shows an OK button with the
            // Error icon.
            return Show(cCoreCtrl, cOwner, SOLNORIAMessageID.MSGID_00010003);
        }

        private static SOLNORIAMessageInfo Info(Func<string> cText, MessageBoxButtons eButtons, MessageBoxIcon eIcon, int iArgCount)
        {
            // DefaultButton is fixed to Button1 for every entry built through this helper.
            return new SOLNORIAMessageInfo { Message = cText(), Buttons = eButtons, Icon = eIcon, ArgCount = iArgCount, DefaultButton = MessageBoxDefaultButton.Button1 };
        }
    }
}

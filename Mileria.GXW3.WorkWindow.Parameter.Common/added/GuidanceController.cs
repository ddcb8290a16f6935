// Missing from this assembly's files: the parameter window's guidance-link controller
// (EditorControl.UpdateLinkConnection / linkLabelConnection_LinkClicked), written from those calls.
// The links come from the product's guidance data, which the first commit does not carry, so the
// table starts empty and the link panel stays collapsed.
using System.Collections.Generic;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public class GuidanceController
    {
        /// <summary>A link shown under the guidance: its text and the item it jumps to.</summary>
        public class Link
        {
            public GXW3StringID LinkText { get; set; }

            public uint JumpItemID { get; set; }

            /// <summary>A link applies while an editor is there to jump in.</summary>
            public bool CheckConditions(IBaseEditorControl ctrl)
            {
                return ctrl != null;
            }

            public void DoJump(IBaseEditorControl ctrl)
            {
                if (ctrl != null)
                {
                    ctrl.JumpCursor(JumpItemID);
                }
            }
        }

        private readonly Dictionary<uint, List<Link>> m_LinkTable = new Dictionary<uint, List<Link>>();
        private List<Link> m_CurrentLinks = new List<Link>();

        /// <summary>The links of the item selected by the last GetGuidanceInfo.</summary>
        public IEnumerable<Link> CurrentGuidanceLinks
        {
            get { return m_CurrentLinks; }
        }

        /// <summary>Selects the links of the item in Arg.dwParam1; false when it has none.</summary>
        public bool GetGuidanceInfo(ParamEventArgs Arg)
        {
            List<Link> links;
            if (Arg == null || !m_LinkTable.TryGetValue(Arg.dwParam1, out links))
            {
                m_CurrentLinks = new List<Link>();
                return false;
            }
            m_CurrentLinks = links;
            return links.Count > 0;
        }

        /// <summary>
        /// Shows the item of the given ID in the parameter window of the element (the high-speed
        /// I/O editor's input response time question): the window's editor takes it as an
        /// activation of that item.
        /// </summary>
        public static void JumpGuidanceView(uint dwItemID, Mileria.GXW3.Entity.Managed.Framework.IElement element)
        {
            if (element == null)
            {
                return;
            }
            ParamEventArgs args = new ParamEventArgs();
            args.dwParam1 = dwItemID;
            EventTransfer.Instance.FireEvent(element.Id, EventType.ActiveParameter, args);
        }
    }
}

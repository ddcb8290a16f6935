/*
 * Serializable link that performs a guidance jump by delegating to whichever jump object the XML
 * supplied.
 */
using System;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControlBridge;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;

using Mileria.GXW3.ServiceBus.Managed;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    [Serializable]
    public class Link : ILink
    {
        [XmlElement("JumpType")]
        public GuidanceCommonDef.JumpKind JumpType { get; set; }

        /// <summary>
        /// The element name used in the XML, ParameterJump or MenuJump, decides which type is
        /// deserialized into JumpInfo.
        /// </summary>
        [XmlElement("ParameterJump", typeof(ParameterJump))]
        [XmlElement("MenuJump", typeof(MenuJump))]
        public object JumpInfo { get; set; }

        /// <summary>
        /// Returns false when JumpInfo is absent or is not an IJump; JumpType is not consulted
        /// here.
        /// </summary>
        public bool DoJump()
        {
            IJump jump = this.JumpInfo as IJump;

            return (jump != null) && (jump.DoJump());
        }
    }
}

/*
 * Describes a jump to a parameter item as XML-serializable data, and performs it. DoJump finds the
 * project root element for the stored element type, and optionally a child of the stored child
 * type. It packs their IDs, together with the stored node, item and sub-info strings, into one
 * parameter string. That string is handed to the IJumpAction service obtained from a new
 * ServiceProvider. Every failure returns false, and only unexpected exceptions also show a message
 * box.
 */
using System;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;

using Mileria.GXW3.ServiceBus.Managed;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

using Mileria.GXW3.Utility.Managed.Parameter;

using Mileria.GXW3.HardwareInfo.Managed;

using System.Xml.Serialization;
using System.Windows.Forms;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    [Serializable]
    public class ParameterJump : IJump
    {
        /// <summary>
        /// Name passed with dwElementType to FindFirstElement to locate the root under which the
        /// child is searched.
        /// </summary>
        private const string PROJECT_ROOT_NAME = "Project";

        /// <summary>
        /// The XmlElement names fix the element names of the serialized jump definition, so
        /// changing these strings stops existing data from mapping onto the properties.
        /// </summary>
        [XmlElement("ElementType")]
        public uint    dwElementType { get; set; }

        [XmlElement("ChildElementType")]
        public string szChildElementType { get; set; }

        [XmlElement("NodeID")]
        public string szNodeID { get; set; }

        [XmlElement("ItemID")]
        public string szItemID { get; set; }

        [XmlElement("SubInfo")]
        public string szSubInfo { get; set; }

        [XmlElement("SubInfo2")]
        public string szSubInfo2 { get; set; }

        /// <summary>
        /// Copied unchanged into the T= section, where a null value concatenates as an empty
        /// string.
        /// </summary>
        [XmlElement("JumpKind")]
        public string szJumpKind { get; set; }
        /// <summary>
        /// Returns true only after Jump returns without throwing, and false in every other case.
        /// </summary>
        public bool DoJump()
        {
            try
            {
                // Looks up the project root for the element type; a missing root, ItemID or NodeID
                // ends the jump without a message.
                EntityProvider provider = new EntityProvider();

                IElement RootElement = provider.FindFirstElement(this.dwElementType, PROJECT_ROOT_NAME);

                // ChildElementType, SubInfo, SubInfo2 and JumpKind may be null, but these two IDs
                // are required.
                if ((null == RootElement) || (null == this.szItemID) || (null == this.szNodeID))
                {
                    return false;
                }

                // A missing child element is allowed and sends an empty ChildElementID.
                IElement ChildElement = RootElement.FindChild(this.szChildElementType);
                string szChildElementID = string.Empty;

                if (null != ChildElement)
                {
                    szChildElementID = ChildElement.Id.ToString();
                }

                // Builds tab-separated sections ID=, PI= and T=, with comma-separated key=value
                // pairs inside PI. For example:
                // "ID=5\tPI=ChildElementID=7,NodeID=N,SubInfo=,SubInfo2=,ItemID=I\tT=K". Null
                // SubInfo values become empty.
                string szParams = "ID=" + RootElement.Id.ToString() + "";
                szParams += "\t" + "PI=" + "ChildElementID=" + szChildElementID;
                szParams += "," + "NodeID=" + this.szNodeID;
                szParams += "," + "SubInfo=" + this.szSubInfo;
                szParams += "," + "SubInfo2=" + this.szSubInfo2;
                szParams += "," + "ItemID=" + this.szItemID;
                szParams += "\t" + "T=" + this.szJumpKind;

                IJumpAction IJump = null;
                // If no IJumpAction service is provided, the call below throws and goes to the
                // general handler.
                new ServiceProvider().ProvideService(out IJump);
                IJump.Jump( szParams );
                return true;
            }
            catch (ActionApplicationException)
            {
                // Application and system action exceptions end the jump quietly with false, unlike
                // the general handler below.
                return false;
            }
            catch (ActionSystemException)
            {
                return false;
            }
            catch (System.Exception )
            {
                // Shows a generic exception message titled with the application name, and disposes
                // the string table before false is returned.
                using (StringTable st = StringTable.CreateStringTable(this))
                {
                    string message = st.GetString(StringID.IDS_COMMON_MSG_EXCEPTION);
                    string title = st.GetString(StringID.IDS_COMMON_APPNAME);

                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                return false;
            }
        }
    }
}

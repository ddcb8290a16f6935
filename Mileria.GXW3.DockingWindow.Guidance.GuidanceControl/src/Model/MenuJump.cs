/*
 * Jump that runs a main-frame menu command by its numeric ID. When the command cannot be run, it
 * tells the user through an information box whose texts come from the string table.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControlBridge;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Xml.Serialization;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    [Serializable]
    public class MenuJump : IJump
    {
        [XmlElement("MenuID")]
        public uint dwMenuID { get; set; }

        public bool DoJump()
        {
            // Since the ID is unsigned, this check only rejects zero, which is treated as no menu
            // set.
            if (dwMenuID <= 0)
            {
                return false;
            }

            if (!MainframeBridge.ExecuteMenuItem(dwMenuID))
            {
                // The using block disposes the string table once the modal message box has been
                // dismissed.
                using (StringTable stringTable = StringTable.CreateStringTable(this))
                {
                    string title = stringTable.GetString(StringID.IDS_COMMON_APPNAME);
                    string message = stringTable.GetString(GuidanceControlPanel.GuidanceStringID.IDS_INFO_NOT_FOUND_ITEM);
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return false;
            }
            return true;
        }
    }
}

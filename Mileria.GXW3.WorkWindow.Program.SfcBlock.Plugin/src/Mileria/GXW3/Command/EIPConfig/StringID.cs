/*
 * Holds sequentially numbered message identifiers, starting at 2000001, as public static integer
 * fields.
 */
using System.Windows.Forms;
using System.Xml.XPath;



namespace Mileria.GXW3.Command.EIPConfig
{
    public class StringID
    {
        // Message ID -------------------------------------------------
        public static int IDS_MSG_NOTICE_NOT_LAYOUT = 2000001;
        /// <summary>
        /// These are static fields rather than constants, so any code can reassign them while
        /// running.
        /// </summary>
        public static int IDS_MSG_ERR_INVALID_VERSION = 2000002;
        public static int IDS_MSG_NOTICE_AUTOREFRESH = 2000003;
    }
}

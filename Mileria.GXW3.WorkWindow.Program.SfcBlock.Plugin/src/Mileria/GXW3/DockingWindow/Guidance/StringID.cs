/*
 * Static integer IDs stand for guidance strings: the title, the guide-list and flow tab labels,
 * the optional and necessary detail kinds, and a jump error message.
 */
namespace Mileria.GXW3.DockingWindow.Guidance
{
	public class StringID
	{
		public StringID()
		{
		}
		public static int IDS_GUIDANCE_TITLE = 1001;
		public static int IDS_GUIDANCE_BUILTLN_CPU = 1003;
		public static int IDS_GUIDANCE_TAB_GUIDELIST = 1501;
		public static int IDS_GUIDANCE_TAB_FLOW = 1502;
		public static int IDS_GUIDANCE_DETAIL_KIND_OPTIONAL = 14001;
		public static int IDS_GUIDANCE_DETAIL_KIND_NECESSARY = 14002;
		public static int IDS_GUIDANCE_MSG_ERR_JUMP = 20000;
	}
}

// Written from its callers: LDMonitorHtml indexes each cell's monitor tag list (LDMonitorHtml.7.cs) with these.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html
{
    /// <summary>
    /// Definitions of the HTML export.
    /// </summary>
    internal static class DefHtml
    {
        /// <summary>
        /// Position of each tag in a cell's monitor tag list.
        /// </summary>
        internal enum E_MONITOR_INSTACE_ORDER
        {
            CELLKEY = 0,
            LAYOUT = 1,
            SHAPE = 2,
            DEVCELL = 3,
            MONITORSPAN = 4,
            MONITORPRE = 5,
            MONITORCODE = 6,
            DEVLBLCELL = 7,
            CELLCOMMENT = 8,
            COMMENTCELL = 9,
            DEVCELL_MONVAL = 10,
        }
    }
}

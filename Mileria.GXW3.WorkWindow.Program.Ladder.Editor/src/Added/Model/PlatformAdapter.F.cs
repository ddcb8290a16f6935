// Written from its callers: the grid refuses statement note edits while the project option
// "ExecuteOnlineChangeWhenCompile" (write during RUN on convert) is on.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    public partial class PlatformAdapter
    {
        /// <summary>
        /// Whether converting also writes the change to the running controller (the common option
        /// WritingByConverting).
        /// </summary>
        internal bool GetWritingDuringExecutionOnConvert()
        {
            return CommonOptionAccessor.WritingByConverting;
        }
    }
}

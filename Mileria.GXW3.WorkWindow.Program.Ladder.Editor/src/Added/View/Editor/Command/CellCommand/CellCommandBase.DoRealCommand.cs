// Written from its callers: CellCommandBase's command table (m_methodMappingDictionary) and its handlers.
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    internal partial class CellCommandBase
    {
        /// <summary>One handler of the command table: runs a command with its parameter.</summary>
        internal delegate void DoRealCommand(CommandParamBase commandParam);
    }
}

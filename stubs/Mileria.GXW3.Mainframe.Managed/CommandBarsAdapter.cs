// Stand-in for the main frame's command bars adapter (the native main window's menus, tool bars and
// their shortcut key tables, one table a work window kind: the ladder editor's is 2000). Written from
// its caller, the ladder editor's PlatformAdapter.GetCommand. The suite's main window here has no
// command bars, so no shortcut table binds a key to a menu command.
using System.Windows.Forms;

namespace Mileria.GXW3.Mainframe.Managed
{
    public class CommandBarsAdapter
    {
        /// <summary>The menu command ID the key stands for in the shortcut table; 0 when it stands for none.</summary>
        public ushort GetCommand(int shortcutTableId, Keys keyData)
        {
            return 0;
        }
    }
}

/*
 * Passes a full file path to an import or export command, on top of the shared cell context; the
 * path is set only by the constructor and is exposed read-only.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// ImportExport
    /// </summary>
    internal class ImportExportCommandParam : CellCommandParamBase
    {
        internal string FullPath
        {
            get { return m_szFullPath; }
        }

        string m_szFullPath = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        internal ImportExportCommandParam(string szFullPath)
        {
            // A null argument replaces the empty-string default, so FullPath can be null.
            m_szFullPath = szFullPath;
        }
    }
}

// Written from its callers: LDEditorControl's monitoring flag (Off until first started, Running/Stop
// as StartMonitor/StopMonitor set it) and the grid's row height query, which passes Running or Stop
// to renderers that test for Running.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// Monitoring state of a ladder editor.
    /// </summary>
    public enum Monitoring
    {
        /// <summary>Monitoring never started.</summary>
        Off = 0,
        /// <summary>Monitoring is running.</summary>
        Running = 1,
        /// <summary>Monitoring was stopped.</summary>
        Stop = 2,
    }
}

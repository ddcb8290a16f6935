// Written from its callers: the monitoring state of a ladder editor (LDEditorControl.Monitoring, the renderers' row heights).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Monitoring.Contents
{
    /// <summary>
    /// Monitoring state of the editor.
    /// </summary>
    public enum Monitoring
    {
        /// <summary>Monitoring is stopped.</summary>
        Stop = 0,

        /// <summary>Monitoring is running.</summary>
        Running = 1,
    }
}

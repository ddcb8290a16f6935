/*
 * Looks up the editor's ST body by StBodyID through a short-lived ElementFinder and reports that
 * body's bit monitor mode.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Program.ST.Model;

namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    public partial class StEditorControl
    {
        /// <summary>Whether the edited ST body is set to bit monitoring (SetBitMonitorMode).</summary>
        public bool GetBitMonitorMode()
        {
            IStBody programSource;
            using (ElementFinder finder = new ElementFinder())
            {
                programSource = finder.Provider.FindElement(this.StBodyID) as IStBody;
            }
            // A body that is not found, or is not an IStBody, yields false instead of throwing.
            return programSource != null && programSource.GetBitMonitorMode();
        }
    }
}

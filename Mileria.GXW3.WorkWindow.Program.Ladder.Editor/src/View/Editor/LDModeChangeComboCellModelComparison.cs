/*
 * Plugs the comparison renderer into the mode-change combo cell. The constructor only forwards the
 * Syncfusion grid and the ladder editor grid model to the base cell model. CreateRenderer is the
 * override the Syncfusion grid calls to get a renderer for a control, and it hands that renderer
 * this cell model and its Gridmodel value.
 */
using Syncfusion.Windows.Forms.Grid;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// Cell model that supplies the comparison variant of the mode-change combo renderer.
    /// </summary>
    internal class LDModeChangeComboCellModelComparison : LDModeChangeComboCellModel
    {
        /// <summary>
        /// Adds no state of its own; both arguments go straight to the base constructor, so any
        /// setup they drive happens there.
        /// </summary>
        public LDModeChangeComboCellModelComparison(GridModel grid, LDEditorGridModel model)
            : base(grid, model)
        {
        }

        /// <summary>
        /// Passes this grid model so the renderer works against the comparison model.
        /// </summary>
        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            // A new renderer is built on each call, and nothing is cached here.
            return new LDModeChangeComboCellRendererComparison(control, this, this.Gridmodel);
        }
    }
}

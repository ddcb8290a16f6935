/*
 * Wraps a NOP model cell for the ladder grid view, keeping a back-reference to the model cell and
 * the Nop it carries; the parameterless constructor leaves both properties unset.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// NOP Cell
    /// </summary>
    public class NopViewCell : ViewCell
    {
        public Nop Nop
        {
            get;
            set;
        }

        internal NopViewCell()
        {
        }

        internal NopViewCell(NopCell cell)
        {
            ModelCell = cell;
            Nop = cell.Nop;
        }

    }
}

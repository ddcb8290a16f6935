/*
 * Bundles a block id, a model grid position and a vertical-line-connected flag into one settable
 * object. The flag is false when the constructor is not given it.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common
{
    internal class ShiftModelPos
    {
        internal Id blockId { get; set; }
        internal GridPos modelPos { get; set; }
        internal bool isVLineConnected { get; set; }

        internal ShiftModelPos(Id blockId, GridPos modelPos, bool isVLineConnected = false)
        {
            this.blockId = blockId;
            this.modelPos = modelPos;
            this.isVLineConnected = isVLineConnected;
        }
    }
}

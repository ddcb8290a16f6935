/*
 * Holds a block id and a view grid position together; its constructor and setters are internal, so
 * only code with internal access can create or change one.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    public partial class GridModelCommon
    {
        public class CircuitShiftPos
        {
            internal Id BlockId { get; set; }

            internal GridPos ViewPos { get; set; }

            internal CircuitShiftPos(Id blockId, GridPos viewPos)
            {
                this.BlockId = blockId;
                this.ViewPos = viewPos;
            }
        }
    }
}

/*
 * A thin subclass of the library's Rectangle shape that passes position and size straight to the
 * base constructor.
 */
#region ---- using ----
using Syncfusion.Windows.Forms.Diagram;
#endregion

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// It adds no members, so it behaves as the base Rectangle but is a distinct type.
    /// </summary>
    internal class ProgramStructureRectangle : Rectangle
    {
        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public ProgramStructureRectangle(float x, float y, float width, float height)
            : base(x, y, width, height)
        {
        }
    }
}

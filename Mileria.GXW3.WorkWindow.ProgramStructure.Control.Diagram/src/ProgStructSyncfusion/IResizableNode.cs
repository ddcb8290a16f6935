/*
 * Contract for a resizable node: it can create a shadow object and report its layout rectangle.
 */
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// リサイズ対象のノード
    /// </summary>
    internal interface IResizableNode
    {
        object CreateShadow();

        RectangleF GetLayoutRectangle();
    }
}

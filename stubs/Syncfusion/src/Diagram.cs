// Stand-in for Syncfusion.Windows.Forms.Diagram.Controls.Diagram: the diagram control, a plain
// Windows Forms control that draws its model's nodes.
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Diagram.Controls
{
    public class Diagram : Control
    {
        public Diagram()
        {
            DoubleBuffered = true;
        }
    }
}

/*
 * Walks a control tree depth-first and clears UseCompatibleTextRendering on labels, buttons, check
 * boxes, radio buttons and group boxes, so they draw text with GDI (TextRenderer) instead of GDI+.
 */
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.SimulationDialogFXV
{
	public class IntelliTextRenderCtrl
	{
		public static void ChgTextRender ( Control.ControlCollection ctrls )
		{
			// A null collection returns at once and ends that branch.
			if ( null == ctrls ) { return; }

			foreach ( Control ctrl in ctrls )
			{
				if ( ctrl is Label) { (ctrl as Label).UseCompatibleTextRendering = false; }
				if ( ctrl is Button) { (ctrl as Button).UseCompatibleTextRendering = false; }
				if ( ctrl is CheckBox) { (ctrl as CheckBox).UseCompatibleTextRendering = false; }
				if ( ctrl is RadioButton) { (ctrl as RadioButton).UseCompatibleTextRendering = false; }
				if ( ctrl is GroupBox ) { (ctrl as GroupBox).UseCompatibleTextRendering = false; }
				// Recurses into every control, matched type or not, so children of panels and
				// group boxes are reached too.
				ChgTextRender ( ctrl.Controls );
			}
		}
	}
}

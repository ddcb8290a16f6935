/*
 * Walks a Windows Forms control tree depth-first and turns off GDI+ compatible text rendering on
 * labels, buttons, check boxes, radio buttons and group boxes.
 */
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PresetR
{
public class IntelliTextRenderCtrl {
	public static void ChgTextRender (Control.ControlCollection ctrls) {
		if (ctrls == null) return;
		foreach (Control ctrl in ctrls) {
			if (ctrl is Label) (ctrl as Label).UseCompatibleTextRendering = false;
			if (ctrl is Button) (ctrl as Button).UseCompatibleTextRendering = false;
			if (ctrl is CheckBox) (ctrl as CheckBox).UseCompatibleTextRendering = false;
			if (ctrl is RadioButton) (ctrl as RadioButton).UseCompatibleTextRendering = false;
			if (ctrl is GroupBox) (ctrl as GroupBox).UseCompatibleTextRendering = false;
			// Recurses for every child, matched or not, so controls nested inside panels or other
			// containers are reached too.
			ChgTextRender (ctrl.Controls);
		}
	}
}
//end class
}
//end namespace

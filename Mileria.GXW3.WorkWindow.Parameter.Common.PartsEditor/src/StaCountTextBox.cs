/*
 * Text box that lets only digits and a few control characters through, and replaces the default
 * context menu with an empty one.
 */
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	class StaCountTextBox : TextBox
	{
		public StaCountTextBox()
		{
            this.ContextMenu = new ContextMenu();
		}
		protected override void OnKeyPress(KeyPressEventArgs e)
		{

			// Character codes 7 and 8 and Enter return early, so they are never blocked.
			if(7 == e.KeyChar || 8 == e.KeyChar || '\r' == e.KeyChar)
			{
				return;
			}

			// 入力チェック
			if('0' > e.KeyChar || '9' < e.KeyChar)
			{
				e.Handled = true;
			}
		}
	}
}

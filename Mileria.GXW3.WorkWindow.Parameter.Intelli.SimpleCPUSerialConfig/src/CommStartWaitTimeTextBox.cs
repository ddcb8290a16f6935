using System;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>
    /// Class extends from textbox for inputing communcation start wait time.
    /// </summary>
    internal class CommStartWaitTimeTextBox : TextBox
    {
        /// <summary>
        /// Constructor, initialize its property.
        /// </summary>
        public CommStartWaitTimeTextBox()
        {
            // An empty menu replaces the default edit menu, so right-click offers no Paste that
            // would bypass the key filter.
            ContextMenu = new ContextMenu();
        }

        /// <summary>
        /// Filter input key except backspace, enter and 0~9 number key.
        /// </summary>
        /// <param name="e">Key press event argument.</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // Keys.Back and Keys.Enter have the values of the backspace and carriage-return
            // characters, so they can be compared directly with KeyChar.
            if ((int)Keys.Back == e.KeyChar || (int)Keys.Enter == e.KeyChar)
            {
                return;
            }
            else if ('0' > e.KeyChar || '9' < e.KeyChar)
            {
                // Marking the event handled stops the character from reaching the text.
                e.Handled = true;
            }
        }
    }
}

/*
 * A Windows Forms text box that selects all of its text whenever it gains focus, by hooking its
 * own Enter event in the constructor.
 */
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Common.View.Dialog.Forms.Parts
{
    public class GXWorks3TextBox: TextBox
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GXWorks3TextBox()
        {
            GXWorks3TextBoxComponent();
        }
        private void GXWorks3TextBoxComponent()
        {
            // Subscribed once per instance, so every later focus entry reselects the whole text.
            this.Enter += new EventHandler(GXWorks3TextBox_Enter);
        }
        private void GXWorks3TextBox_Enter(object sender, EventArgs e)
        {
            this.SelectAll();
        }
    }
}

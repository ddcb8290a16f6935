/*
 * Shared grid colors: Light_Blue fills the normal rows and Selected_Blue backs the focused cell.
 * Both are static, so they can be read without creating an instance.
 */
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed;

namespace Mileria.GXW3.Dialog.Parameter.Managed.NetAddressDialog
{
    class ColorDefine
    {
        /// <summary>
        /// Constructor of the ColorDefine
        /// </summary>
        public ColorDefine()
        {
        }

        public static readonly System.Drawing.Color Light_Blue = System.Drawing.Color.FromArgb(227, 234, 255);
        public static readonly System.Drawing.Color Selected_Blue = System.Drawing.Color.FromArgb(51, 153, 255);

    }
}

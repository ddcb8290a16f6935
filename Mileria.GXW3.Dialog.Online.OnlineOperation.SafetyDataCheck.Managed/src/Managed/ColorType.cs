/*
 * Three shared RGB colours, pink, blue and pale yellow, kept as static fields.
 */
using System.Drawing;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck.Managed
{
    public class ColorType
    {
        public static Color pink = Color.FromArgb(255, 153, 204);
        public static Color aqua = Color.FromArgb(51, 153, 255);
        public static Color yellow= Color.FromArgb(255, 255, 153);
    }
}

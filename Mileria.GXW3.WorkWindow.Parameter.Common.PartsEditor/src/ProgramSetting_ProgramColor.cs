/*
 * Exposes one shared color, light gray, named for read-only backgrounds.
 */
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class ProgramSetting_ProgramColor
    {
        public static readonly Color BackColor_ReadOnly = Color.LightGray;
    }
}

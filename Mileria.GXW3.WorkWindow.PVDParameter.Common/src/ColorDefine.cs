/*
 * Shared palette of static readonly colors for tree views, grid cells, borders, text and icons.
 * Several entries are the same color under different names, for example both default backgrounds
 * use SystemColors.Window and both error backgrounds are red, so callers pick by meaning rather
 * than by value.
 */
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public class ColorDefine
    {
        public static readonly Color TreeView_BackColor_Default = SystemColors.Window;
        public static readonly Color TreeView_BackColor_Error = Color.Red;
        public static readonly Color TreeView_BackColor_Select = SystemColors.Control;

        public static readonly Color BackColor_Default = SystemColors.Window;
        public static readonly Color BackColor_Error = Color.Red;
        public static readonly Color BackColor_Mask = Color.Silver;
        /// <summary>
        /// Opaque color with red 214, green 232, blue 255. BackColorDictionary returns it as its
        /// fallback for every type code.
        /// </summary>
        public static readonly Color BackColor_Control  = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
        public static readonly Color BackColor_Repeat = Color.HotPink;
        public static readonly Color BackColor_InputAnswerTimeRepeat = Color.Yellow;
        public static readonly Color BackColor_ModbusDevice = SystemColors.Control;

        public static readonly Color BackColor_Safety = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
        public static readonly Color BackColor_Warning = Color.Yellow;
        
        public static readonly Color Boder_Color_Default = SystemColors.Control;
        public static readonly Color Boder_Color_Fixed = SystemColors.ControlDark;

        public static readonly Color ForeColor_Black = Color.Black;
        /// <summary>
        /// Same value as ForeColor_Black, so read-only text is not told apart by text color alone.
        /// </summary>
        public static readonly Color ForeColor_ReadOnly = Color.Black;
        public static readonly Color ForeColor_Error = Color.White;
        public static readonly Color ForeColor_Default = Color.Blue;

        /// <summary>
        /// Color that an icon bitmap treats as see-through.
        /// </summary>
        public static readonly Color Icon_TransparentColor = Color.Magenta;
    }
}

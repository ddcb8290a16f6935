/*
 * Holds shared grid settings: an input length keyed by row index, and the background and text
 * colors that GridEditControl applies to its cells.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.GXW3.Dialog.Parameter.Managed.SlaveObjectDialog
{
    public static class GridDefine
    {
        /// <summary>
        /// Maps a RowType row index to an input length; only RowType.Source is listed.
        /// </summary>
        public static readonly Dictionary<int, short> InputLengthMap = new Dictionary<int, short>()
        {
            { RowType.Source, 2000 }
        };

        /// <summary>表示色：行ヘッダ・項目列セル背景色</summary>
        public static readonly Color BackColor_Control = Color.FromArgb(240, 240, 240);
        /// <summary>表示色：設定列セル背景色</summary>
        public static readonly Color BackColor_Default = SystemColors.Window;
        /// <summary>背景色：マスク</summary>
        public static readonly Color BackColor_Mask = Color.Silver;

        /// <summary>表示色：設定値の文字色(通常)</summary>
        public static readonly Color FontColor_Normal = Color.Black;
        /// <summary>表示色：設定値の文字色(初期値)</summary>
        public static readonly Color FontColor_Default = Color.Blue;
    }
}

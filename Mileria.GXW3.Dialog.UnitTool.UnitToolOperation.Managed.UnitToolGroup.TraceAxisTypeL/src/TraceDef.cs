namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    using System;
    using System.Drawing;

    /// <summary>
    /// The axis trace's definitions (not in the first commit; written from their callers): the
    /// trace colours, the grid cells' key filters, the data types, and the layout of the trace
    /// area in the unit's buffer memory (word addresses). The trace area starts at the base the
    /// unit reports at 0x31D0: a communication block of INTELLITRACE_TR_COMM_SIZE words (the axis
    /// interface, its start/stop request words at 6 and 7), then one block per axis: the axis
    /// settings, then its samples, four words (one Int64) each.
    /// </summary>
    public static class TraceDef
    {
        public static readonly Color INTELLITRACE_COLOR_BLACK = Color.Black;
        public static readonly Color INTELLITRACE_COLOR_WHITE = Color.White;
        public static readonly Color INTELLITRACE_COLOR_GRAY = Color.FromArgb(192, 192, 192);
        public static readonly Color INTELLITRACE_COLOR_YELLOW = Color.FromArgb(255, 255, 0);
        public static readonly Color INTELLITRACE_COLOR_RED = Color.FromArgb(255, 0, 0);
        public static readonly Color INTELLITRACE_COLOR_BLUE = Color.FromArgb(0, 0, 255);
        public static readonly Color INTELLITRACE_COLOR_GREEN = Color.FromArgb(0, 128, 0);
        public static readonly Color INTELLITRACE_COLOR_PURPLE = Color.FromArgb(128, 0, 128);

        /// <summary>The colour the mark bitmaps are drawn on, made transparent when they are loaded.</summary>
        public static readonly Color INTELLITRACE_COLOR_TRANSPARENT = Color.FromArgb(0, 0, 0, 0);

        /// <summary>A grid cell's background: white when its value is in range, red when not.</summary>
        public static Color INTELLITRACE_BKCOLOR(bool inRange)
        {
            return inRange ? INTELLITRACE_COLOR_WHITE : INTELLITRACE_COLOR_RED;
        }

        /// <summary>The key filters of the condition grid's cells (CheckKeyPressEdit).</summary>
        public const int INTELLITRACE_CHKVSINPUT_NUMERIC = 0;
        public const int INTELLITRACE_CHKVSINPUT_ALPHNUMERIC = 1;
        public const int INTELLITRACE_CHKVSINPUT_HEXANUMERIC = 2;

        public static bool INTELLITRACE_CHKVSINPUT_CHAR_NUM(char c)
        {
            return (c >= '0' && c <= '9') || c == '\b';
        }

        public static bool INTELLITRACE_CHKVSINPUT_CHAR_NUM_HEX(char c)
        {
            return INTELLITRACE_CHKVSINPUT_CHAR_NUM(c) || (c >= 'A' && c <= 'F') || (c >= 'a' && c <= 'f');
        }

        /// <summary>Digits and letters (small ones too).</summary>
        public static bool INTELLITRACE_CHKVSINPUT_CHAR_NUM_SNALL(char c)
        {
            return INTELLITRACE_CHKVSINPUT_CHAR_NUM(c) || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z');
        }

        /// <summary>The graph types (the common header's wWndType).</summary>
        public const ushort INTELLITRACE_DATATYPE_S_LOCUS = TraceData.TRACEDATA_TYPE_LOCUS;
        public const ushort INTELLITRACE_DATATYPE_S_WAVE = TraceData.TRACEDATA_TYPE_WAVE;

        /// <summary>Label slots per axis label bar.</summary>
        public const int INTELLITRACE_AXISLABEL_MAXCNT = 2;

        /// <summary>The 32-bit value of two words, low word first.</summary>
        public static uint MAKELONG(ushort low, ushort high)
        {
            return (uint)(low | (high << 16));
        }

        /// <summary>Words of the communication block (the axis interface structure).</summary>
        public const uint INTELLITRACE_TR_COMM_SIZE = 16;

        /// <summary>Words of an axis' settings (ST_INTELLI_TRACE_SETTINGS_IF) ahead of its samples.</summary>
        public const uint INTELLITRACE_TR_AX_HEAD_SIZE = 16;

        public static uint INTELLITRACE_CALC_TR_COMM_AREA(uint dwBase, uint wOffset)
        {
            return dwBase + wOffset;
        }

        /// <summary>Word address of wOffset in the block of axis wAxis (0-based).</summary>
        public static uint INTELLITRACE_CALC_TR_AX_AREA(uint dwBase, uint wAxis, uint wOffset)
        {
            return dwBase + INTELLITRACE_TR_COMM_SIZE + wAxis * (INTELLITRACE_TR_AX_HEAD_SIZE + TraceStr.INTELLITRACE_WAVE_DATA_MAX * 4u) + wOffset;
        }

        public static uint INTELLITRACE_CALC_TR_AX_AREA_L(uint dwBase, uint wAxis, uint wOffset)
        {
            return dwBase + INTELLITRACE_TR_COMM_SIZE + wAxis * (INTELLITRACE_TR_AX_HEAD_SIZE + TraceStr.INTELLITRACE_WAVE_DATA_MAX_L * 4u) + wOffset;
        }

        /// <summary>Word address of sample dwPoint of axis wAxis.</summary>
        public static uint INTELLITRACE_CALC_TR_AX_DATA_AREA(uint dwBase, uint wAxis, uint dwPoint)
        {
            return INTELLITRACE_CALC_TR_AX_AREA(dwBase, wAxis, INTELLITRACE_TR_AX_HEAD_SIZE + dwPoint * 4u);
        }

        public static uint INTELLITRACE_CALC_TR_AX_DATA_AREA_L(uint dwBase, uint wAxis, uint dwPoint)
        {
            return INTELLITRACE_CALC_TR_AX_AREA_L(dwBase, wAxis, INTELLITRACE_TR_AX_HEAD_SIZE + dwPoint * 4u);
        }

        /// <summary>The words of an axis' unit parameters, read from INTELLITRACE_AXIS_TRACE_UNIT_ADDRESS.</summary>
        public enum AXIS_TRACE_UNIT_OFS
        {
            AXIS_TRACE_UNIT_ENUM,
            AXIS_TRACE_UNIT_REV,
            AXIS_TRACE_UNIT_R,
            AXIS_TRACE_UNIT_RING,
            AXIS_TRACE_UNIT_MAX
        }

        /// <summary>Buffer memory address of each axis' unit parameters (150 words an axis).</summary>
        public static readonly uint[] INTELLITRACE_AXIS_TRACE_UNIT_ADDRESS = { 0, 150, 300, 450 };

        /// <summary>How many scale steps a guide line moves for one arrow key.</summary>
        public enum GUIDELINE_WEIGHT
        {
            GUIDELINE_WEIGHT_SHIFT = 1
        }
    }
}

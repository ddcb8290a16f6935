using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR.Ver100.UnitToolOperation
{
    /// <summary>
    /// Text IDs of the point value dialog (MakeWaveformPointDispDlg), in StringID's numbering: the
    /// point value dialog's base 2100000, its captions at 2100000 and its grid heads at 2100100.
    /// </summary>
    static class Managed
    {
        public const GXW3StringID MAKEWAVEFORM_POINT_DISP_TITLE_ID = (GXW3StringID)2100000 + 1;
        public const GXW3StringID MAKEWAVEFORM_POINT_DISP_CLOSE_ID = (GXW3StringID)2100000 + 2;
        public const GXW3StringID MAKEWAVEFORM_POINT_GUIDE_ID = (GXW3StringID)2100000 + 3;
        public const GXW3StringID COMPART_GRID_RESULT_TABLE_NAME_ID = (GXW3StringID)2100100 + 1;
        public const GXW3StringID MAKEWAVEFORM_POINT_DISP_GRID_HEAD_VALUE_ID = (GXW3StringID)2100100 + 2;
        public const GXW3StringID MAKEWAVEFORM_POINT_DISP_GRID_HEAD_PULSE_ID = (GXW3StringID)2100100 + 3;
    }
}

using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// The FXV waveform tool's own names (written from their callers): the channel count of the
    /// unit, the check results of the channel grid and how a pattern is restored from the
    /// parameter's waveform data.
    /// </summary>
    public partial class MakeWaveformCommon
    {
        /// <summary>Unit code and extended (core) code of the unit the parameter names; the pattern files carry them.</summary>
        public static ushort UnitCode { get; set; }

        public static ushort UnitCoreCode { get; set; }

        /// <summary>
        /// Pattern grid rows (number, name, range, points, comment) that stay editable while the
        /// pattern's breakpoints cannot be edited: its name and comment.
        /// </summary>
        public static readonly bool[] ChInfoItemEnableTable = { false, true, false, false, true };

        /// <summary>The channel data is read, not changed: the same conversion as the ref form.</summary>
        public static uint MakeWFPtDataForCSV(List<WfChSetting> wfCSVChSettingAry, ref List<short> wfCSVData, ref List<WaveInfEx> wfCSVPtInfEX)
        {
            return MakeWFPtDataForCSV(ref wfCSVChSettingAry, ref wfCSVData, ref wfCSVPtInfEX);
        }

        /// <summary>Brush the graph area is masked with while no pattern is shown.</summary>
        public static readonly Brush GRAPH_MASK_BRUSH = new SolidBrush(NO_HIGHLIGHT_COLOR);

        /// <summary>Sets the channel count of the unit (CHANNEL_MAX) for the whole tool.</summary>
        public static void SetChannelNum(int chNum)
        {
            CHANNEL_MAX = chNum;
            CHANNEL_4CH = chNum < CHANNEL_4CH ? chNum : CHANNEL_4CH;
        }

        /// <summary>Bytes the text takes in the current culture's ANSI code page.</summary>
        public static int GetMbscByteSize(string text)
        {
            return Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage).GetByteCount(text ?? string.Empty);
        }

        /// <summary>
        /// Check results of the channel settings grid, most important first; the controller's
        /// GetErrStr turns each into its message (0 is SUCCESS).
        /// </summary>
        public enum ErrorPriority : uint
        {
            Error_ChkCanNotUseTDScope = 1,
            Error__ChkDataSetOnce,
            Error_ChkNonChnWavePt,
            Error_ChkOverlap,
            Error_ChkPTMemoryOverFlow,
            Error_ChkKijyunIchi,
            Error_ChkMakeChk,
            Error_ChkMakeCkt,
            Error_ChkCommonAreaSyoukyo,
            Error_ChkCircuitWorkWaveConst,
            Error_ChkFactchecktWaveType,
            Error_ChkForcedChangeSineWave,
            Error_ChkSineWaveEdit,
            Error_ChkCanNotEditSinWave,
        }

        /// <summary>Where a pattern is restored from: nowhere, a channel's point data, or its own breakpoints.</summary>
        public enum RESTORE_PATTERN
        {
            NONE = 0,
            WAVE_DATA,
            WAVE_DETAIL_DATA,
        }

        /// <summary>A pattern's restore source: its channel (1-based) and its slice of that channel's points.</summary>
        public struct RestorePattern
        {
            public RESTORE_PATTERN pattern;
            public int chNo;
            public int startPos;
            public int length;
        }
    }

    /// <summary>Text IDs of the waveform tool's file types (in StringID's numbering of the R tool).</summary>
    public static class GXW3StringTable
    {
        public enum Strings
        {
            FILE_TYPE_WDN = 2011300 + 1,
        }
    }
}

// The waveform graph's renderer is the R type tool's (093): the same drawing for the same data.
global using MakeWaveformGraphRender = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR.MakeWaveformGraphRender;

using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// The FXV waveform tool's limits, error codes and data shapes: those of the R type tool's
    /// MakeWaveformCommon (093), whose files read and write the same waveform data, with the FXV
    /// tool's own names (written from their callers): the channel count of the unit, the unit codes
    /// the pattern files carry, the pattern grid's editable rows and how a pattern is restored from
    /// the parameter's waveform data. The channel count is this tool's own, so the R tool keeps its
    /// eight channels.
    /// </summary>
    public class MakeWaveformCommon : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR.MakeWaveformCommon
    {
        /// <summary>Channels of the unit (SetChannelNum); 8 until the tool is initialised.</summary>
        public static new int CHANNEL_MAX = 8;

        /// <summary>A unit with this channel count must leave the upper channels empty in the CSV.</summary>
        public static new int CHANNEL_4CH = 4;

        /// <summary>The R tool's check, with this unit's channel counts.</summary>
        public static new uint CheckReadDataForCSV(ref List<WfChSetting> wfCSVChSettingAry, ref List<short> wfCSVData, ref uint wfCSVDataSize, int chCount)
        {
            return CheckReadDataForCSV(ref wfCSVChSettingAry, ref wfCSVData, ref wfCSVDataSize, chCount, CHANNEL_MAX, CHANNEL_4CH);
        }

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

        /// <summary>Sets the channel count of the unit (CHANNEL_MAX) for the whole tool.</summary>
        public static void SetChannelNum(int chNum)
        {
            CHANNEL_MAX = chNum;
            CHANNEL_4CH = chNum < CHANNEL_4CH ? chNum : CHANNEL_4CH;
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

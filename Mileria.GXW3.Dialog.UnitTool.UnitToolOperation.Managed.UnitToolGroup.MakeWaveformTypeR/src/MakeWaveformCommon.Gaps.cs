using System.Drawing;
using System.Globalization;
using System.Text;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    /// <summary>
    /// The names the waveform controller and canvas use that this version of MakeWaveformCommon
    /// does not hold (written from their callers).
    /// </summary>
    public partial class MakeWaveformCommon
    {
        /// <summary>Brush the graph area is masked with while no pattern is shown.</summary>
        public static readonly Brush GRAPH_MASK_BRUSH = new SolidBrush(NO_HIGHLIGHT_COLOR);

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

        /// <summary>Bytes the text takes in the current culture's ANSI code page.</summary>
        public static int GetMbscByteSize(string text)
        {
            return Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage).GetByteCount(text ?? string.Empty);
        }
    }
}

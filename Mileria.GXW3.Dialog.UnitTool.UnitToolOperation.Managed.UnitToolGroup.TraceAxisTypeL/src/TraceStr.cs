/*
 * Declares the data shapes for a trace feature, in three groups. Packed sequential classes and
 * structs give byte-exact layouts for marshaling to and from unmanaged memory. Plain classes hold
 * graph drawing state, where a graph line owns two line-info objects and passes its Dispose call
 * on to them. Small request objects each carry a shared header that records an event code and a
 * sequence number taken from a static counter.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    using Mileria.GXW3.Resource.StringTable.Managed;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class TraceStr
    {
        /// <summary>
        /// Boolean aliases so that ported code using these names compiles unchanged.
        /// </summary>
        private const bool FALSE = false;
        private const bool TRUE = true;

        /// <summary>
        /// Identity wrapper. It returns its argument as-is, so wrapping a literal changes neither
        /// its value nor its encoding.
        /// </summary>
        public static string _T(string s)
        {
            return s;
        }

        /// <summary>
        /// With Pack=1 there is no padding, so the layout is 4 ushorts (8 bytes), a uint (4), 3
        /// ushorts (6) and a 7-element ushort array (14), which is 32 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public class ST_INTELLI_TRACE_AXIS_IF
        {
            public ushort wStatus;
            public ushort wStartCond;
            public ushort wStopCond;
            public ushort wInterval;
            public uint dwTracePoint;
            public ushort wStartReq;
            public ushort wStopReq;
            public ushort wWaveTraceFlg;
            /// <summary>
            /// Every ByValArray field must hold exactly SizeConst elements when marshaled out, or
            /// StructureToPtr rejects the instance.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=7, ArraySubType=UnmanagedType.U2)]
            private ushort[] wYobi;
        }

        /// <summary>
        /// Packed size is 2 + 2 + 4 + 4 + 20 = 32 bytes. The same fields and size appear in
        /// ST_INTELLITRACE_SAVE_QP_L.STTRAXIS.STTRAXISINF.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public class ST_INTELLI_TRACE_SETTINGS_IF
        {
            public ushort wAxis;
            public ushort wTraceType;
            public uint dwFrontPoint;
            public uint dwEndPoint;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=10, ArraySubType=UnmanagedType.U2)]
            public ushort[] wYobi;
        }

        /// <summary>
        /// Two ushorts, so the packed size is 4 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public class ST_INTELLI_TRACE_MONIINF_IF
        {
            public ushort wMoniBuffStartAddr;
            public ushort wMoniBuffAddrSize;
        }

        /// <summary>
        /// Embeds a settings block as its first field, followed by packed uint, ushort and int
        /// fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public class ST_INTELLI_AXISTRACE_INFO
        {
            public TraceStr.ST_INTELLI_TRACE_SETTINGS_IF stIntelliTraceSetting;
            public uint dwReadStart;
            public uint dwReadEnd;
            public ushort wReadRange;
            public int nDataSize;
            public int nRedDataSize;
        }

        /// <summary>
        /// Packed size is 12 (six ushorts) + 18 (name bytes) + 12 (six ushorts) + 4 (uint) + 10
        /// (trailing bytes) = 56 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public class ST_INTELLITRACE_COMMONHEADER
        {
            public ushort wWndType;
            public ushort wVersion;
            public ushort wUnitCode;
            public ushort wUnitCodeEx;
            public ushort wUnitAddress;
            public ushort wSlotNo;
            /// <summary>
            /// A fixed 18-byte buffer. Text placed here must be encoded to bytes and padded or cut
            /// to exactly 18 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x12)]
            public byte[] szUnitName;
            public ushort wYear;
            public ushort wMonth;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public uint dwTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=10)]
            public byte[] wYobi;
        }

        /// <summary>
        /// Packed size is 2 + 2 + 2 + 4 + 14 = 24 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public class ST_INTELLITRACE_AXISHEADER
        {
            public ushort wStartCond;
            public ushort wStopCond;
            public ushort wInterval;
            public uint dwTracePoint;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=14)]
            public byte[] wYobi;
        }

        /// <summary>
        /// A header followed by exactly four inline axis records. Each record carries 0x2000
        /// samples.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public class ST_INTELLITRACE_AXIS_HEADDATA
        {
            public TraceStr.ST_INTELLITRACE_AXISHEADER stAxisHeader;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
            public TraceStr.ST_INTELLITRACE_AXISDATA[] stAxisData;
        }

        /// <summary>
        /// Same shape as ST_INTELLITRACE_AXIS_HEADDATA, except that each of the four records uses
        /// the _L axis type with 0x4000 samples.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public class ST_INTELLITRACE_AXIS_HEADDATA_L
        {
            public TraceStr.ST_INTELLITRACE_AXISHEADER stAxisHeader;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
            public TraceStr.ST_INTELLITRACE_AXISDATA_L[] stAxisData;
        }

        /// <summary>
        /// The common block comes first, followed by four inline axis blocks of 0x2000 longs each.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public class ST_INTELLITRACE_SAVE_QP
        {
            public TraceStr.ST_INTELLITRACE_SAVE_QP.STTRCOMMON stTrComn;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
            public TraceStr.ST_INTELLITRACE_SAVE_QP.STTRAXIS[] stTrAxis;

            /// <summary>
            /// Packed size is 8 + 4 + 4 + 16 = 32 bytes.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public class STTRCOMMON
            {
                public ushort wStatus;
                public ushort wStartCond;
                public ushort wStopCond;
                public ushort wInterval;
                public uint dwTracePoint;
                public ushort wStartReq;
                public ushort wStopReq;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
                public ushort[] wYobi;
            }

            /// <summary>
            /// A struct, so an array of these stores values, not references. Each element still
            /// needs its own info object and a data array of exactly 0x2000 elements before
            /// marshaling.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct STTRAXIS
            {
                public TraceStr.ST_INTELLITRACE_SAVE_QP.STTRAXIS.STTRAXISINF stTrAxisInf;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x2000)]
                public long[] i64TraceData;

                /// <summary>
                /// Packed size is 2 + 2 + 4 + 4 + 16 = 28 bytes, which is 4 less than the _L
                /// counterpart because its trailing array has 8 elements instead of 10.
                /// </summary>
                [StructLayout(LayoutKind.Sequential, Pack=1)]
                public class STTRAXISINF
                {
                    public ushort wAxis;
                    public ushort wTraceType;
                    public uint dwFrontPoint;
                    public uint dwEndPoint;
                    [MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
                    public ushort[] wYobi;
                }
            }
        }

        /// <summary>
        /// Same structure as ST_INTELLITRACE_SAVE_QP, but each axis holds 0x4000 longs (131072
        /// bytes) instead of 0x2000.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public class ST_INTELLITRACE_SAVE_QP_L
        {
            public TraceStr.ST_INTELLITRACE_SAVE_QP_L.STTRCOMMON stTrComn;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
            public TraceStr.ST_INTELLITRACE_SAVE_QP_L.STTRAXIS[] stTrAxis;

            /// <summary>
            /// Adds w75Type and shortens the trailing array from 8 to 7 ushorts. The block
            /// therefore stays at 32 bytes, and the offsets of the earlier fields match the non-_L
            /// version.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public class STTRCOMMON
            {
                public ushort wStatus;
                public ushort wStartCond;
                public ushort wStopCond;
                public ushort wInterval;
                public uint dwTracePoint;
                public ushort wStartReq;
                public ushort wStopReq;
                public ushort w75Type;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst=7)]
                public ushort[] wYobi;
            }

            [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct STTRAXIS
            {
                public TraceStr.ST_INTELLITRACE_SAVE_QP_L.STTRAXIS.STTRAXISINF stTrAxisInf;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x4000)]
                public long[] i64TraceData;

                [StructLayout(LayoutKind.Sequential, Pack=1)]
                public class STTRAXISINF
                {
                    public ushort wAxis;
                    public ushort wTraceType;
                    public uint dwFrontPoint;
                    public uint dwEndPoint;
                    [MarshalAs(UnmanagedType.ByValArray, SizeConst=10)]
                    public ushort[] wYobi;
                }
            }
        }

        /// <summary>
        /// The constructor takes the select ID first and the additional ID second, which is the
        /// reverse of the field declaration order. Check argument order when calling it.
        /// </summary>
        public class ST_INTELLITRACE_CONDTEXTID
        {
            public GXW3StringID dwAdditionalTextID;
            public GXW3StringID dwSelectTextID;
            public ushort wSetting;

            public ST_INTELLITRACE_CONDTEXTID(GXW3StringID pdwSelectTextID, GXW3StringID pdwAdditionalTextID, ushort pwSetting)
            {
                this.dwSelectTextID = pdwSelectTextID;
                this.dwAdditionalTextID = pdwAdditionalTextID;
                this.wSetting = pwSetting;
            }
        }

        /// <summary>
        /// The constructor takes the start value before the end value. No check is made that start
        /// is less than or equal to end.
        /// </summary>
        public class ST_INTELLITRACE_CONDRANGE
        {
            public int nEndValue;
            public int nStartValue;

            public ST_INTELLITRACE_CONDRANGE(int svalue, int evalue)
            {
                this.nStartValue = svalue;
                this.nEndValue = evalue;
            }
        }

        /// <summary>
        /// Defaults to a visible black line with data ID 0 and two empty line-info objects for X
        /// and Y.
        /// </summary>
        public class ST_INTELLITRACE_GRAPH_LINE
        {
            public bool bVisible;
            public Color dwColorRef;
            public int nDataID;
            public ST_INTELLITRACE_LINEINFO stLineInfoX;
            public ST_INTELLITRACE_LINEINFO stLineInfoY;

            public ST_INTELLITRACE_GRAPH_LINE()
            {
                this.nDataID = 0;
                this.dwColorRef = TraceDef.INTELLITRACE_COLOR_BLACK;
                this.bVisible = true;
                this.stLineInfoX = new TraceStr.ST_INTELLITRACE_LINEINFO();
                this.stLineInfoY = new TraceStr.ST_INTELLITRACE_LINEINFO();
            }

            /// <summary>
            /// Clears both line-infos' data lists and drops the references. A repeated call does
            /// nothing because of the null checks, but any later access to stLineInfoX or
            /// stLineInfoY throws, so do not reuse the object after this call.
            /// </summary>
            public void Dispose()
            {
                if (this.stLineInfoX != null)
                {
                    this.stLineInfoX.Dispose();
                    this.stLineInfoX = null;
                }
                if (this.stLineInfoY != null)
                {
                    this.stLineInfoY.Dispose();
                    this.stLineInfoY = null;
                }
            }
        }

        /// <summary>
        /// Always creates exactly two label entries. mfcBitmap is left null for callers to assign.
        /// </summary>
        public class ST_INTELLITRACE_AXISLABEL
        {
            public Bitmap mfcBitmap;
            public System.Windows.Forms.Label mfcStatic;
            public TraceStr.ST_INTELLITRACE_AXISLABEL_DATA[] stLabelData;

            public ST_INTELLITRACE_AXISLABEL(System.Windows.Forms.Label picControl)
            {
                this.mfcStatic = picControl;
                this.stLabelData = new TraceStr.ST_INTELLITRACE_AXISLABEL_DATA[2];
                for (int i = 0; i < 2; i++)
                {
                    this.stLabelData[i] = new TraceStr.ST_INTELLITRACE_AXISLABEL_DATA();
                }
            }
        }

        public class ST_INTELLITRACE_AXISLABEL_DATA
        {
            public bool bUse;
            public Color dwColor;
            public string szText;

            /// <summary>
            /// new Color() is Color.Empty: ARGB 0 with IsEmpty true, which is not equal to black
            /// from Color.FromArgb(0, 0, 0).
            /// </summary>
            public ST_INTELLITRACE_AXISLABEL_DATA()
            {
                this.szText = TraceStr._T("");
                this.dwColor = new Color();
                this.bUse = false;
            }
        }

        public class ST_INTELLI_TRACE_GRAPH_INFO
        {
            public Rectangle mfcFrameRect;
            public Rectangle mfcGraphRect;
            public Rectangle rectFrame;
            public Color dwFrameRef;
            public Color dwGraphRef;
            public Color dwGraphFrameRef;
            public Color dwVerticalGridColor;
            public Color dwHorizontalGridColor;

            /// <summary>
            /// rectFrame starts at (40, 40) with zero size. Every color starts as opaque black,
            /// because FromArgb with three arguments sets alpha to 255.
            /// </summary>
            public ST_INTELLI_TRACE_GRAPH_INFO()
            {
                this.mfcFrameRect = new Rectangle(0, 0, 0, 0);
                this.mfcGraphRect = new Rectangle(0, 0, 0, 0);
                this.rectFrame.Y = 40;
                this.rectFrame.X = 40;
                this.rectFrame.Width = 0;
                this.rectFrame.Height = 0;
                this.dwFrameRef = Color.FromArgb(0, 0, 0);
                this.dwGraphRef = Color.FromArgb(0, 0, 0);
                this.dwGraphFrameRef = Color.FromArgb(0, 0, 0);
                this.dwVerticalGridColor = Color.FromArgb(0, 0, 0);
                this.dwHorizontalGridColor = Color.FromArgb(0, 0, 0);
            }
        }

        /// <summary>
        /// All scale values start at zero. n64StartPos is an int, while the min and max fields are
        /// long.
        /// </summary>
        public class ST_INTELLI_TRACE_GRAPH_SCALE
        {
            public double dExRate;
            public double dRealPerTheory;
            public long n64Max;
            public long n64Min;
            public int n64StartPos;

            public ST_INTELLI_TRACE_GRAPH_SCALE()
            {
                this.dExRate = 0.0;
                this.n64StartPos = 0;
                this.n64Max = 0L;
                this.n64Min = 0L;
                this.dRealPerTheory = 0.0;
            }
        }

        public class ST_INTELLITRACE_GUIDELINE
        {
            public bool IsDraging;
            public bool IsEnable;
            public bool IsVertical;
            public long n64OldPos;
            public long n64Pos;
            public Size oTextSize;
            public uint unNameID;
            public uint unNameIDFocused;
            public Color rgbLineColor;

            /// <summary>
            /// A new guide line is disabled, horizontal and not being dragged, at position 0. Its
            /// color is opaque white (255, 255, 255).
            /// </summary>
            public ST_INTELLITRACE_GUIDELINE()
            {
                this.rgbLineColor = Color.FromArgb(0xff, 0xff, 0xff);
                this.n64Pos = 0L;
                this.unNameID = 0;
                this.IsDraging = false;
                this.IsEnable = false;
                this.IsVertical = false;
                this.n64OldPos = 0L;
                this.unNameIDFocused = 0;
            }
        }

        /// <summary>
        /// Holds one axis's samples along with three min/max ranges, all zero at the start, and two
        /// guide position values.
        /// </summary>
        public class ST_INTELLITRACE_LINEINFO
        {
            public long nGuidPosValueA;
            public long nGuidPosValueB;
            public List<long> n64Data;
            public TraceStr.ST_INTELLITRACE_MINMAX stDrawRange;
            public TraceStr.ST_INTELLITRACE_MINMAX stMinMaxAll;
            public TraceStr.ST_INTELLITRACE_MINMAX stMinMaxGuild;

            public ST_INTELLITRACE_LINEINFO()
            {
                this.n64Data = new List<long>();
                this.nGuidPosValueA = 0L;
                this.nGuidPosValueB = 0L;
                this.stMinMaxAll = new TraceStr.ST_INTELLITRACE_MINMAX();
                this.stMinMaxGuild = new TraceStr.ST_INTELLITRACE_MINMAX();
                this.stDrawRange = new TraceStr.ST_INTELLITRACE_MINMAX();
            }

            /// <summary>
            /// Empties and drops the sample list, but keeps the min/max objects. A second call
            /// finds null and returns.
            /// </summary>
            public void Dispose()
            {
                if (this.n64Data != null)
                {
                    this.n64Data.Clear();
                    this.n64Data = null;
                }
            }
        }

        /// <summary>
        /// Both bounds start at 0. Nothing here enforces that the minimum is no greater than the
        /// maximum.
        /// </summary>
        public class ST_INTELLITRACE_MINMAX
        {
            public long n64Max;
            public long n64Min;

            public ST_INTELLITRACE_MINMAX()
            {
                this.n64Min = 0L;
                this.n64Max = 0L;
            }
        }

        public class ST_INTELLITRACE_SCROLLBAR
        {
            public uint dwAddStyle;
            public System.Windows.Forms.ScrollBar lpScrollBar;
            public int nScrollMargin;
            public int nScrollSize;
            public uint unID;

            /// <summary>
            /// No scroll bar is attached at the start. Callers assign lpScrollBar before using it.
            /// </summary>
            public ST_INTELLITRACE_SCROLLBAR()
            {
                this.unID = 0;
                this.lpScrollBar = null;
                this.nScrollSize = 0;
                this.nScrollMargin = 0;
                this.dwAddStyle = 0;
            }
        }

        /// <summary>
        /// Packed size is 38 bytes of header fields plus 0x2000 × 8 = 65536 bytes of samples, which
        /// is 65574 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct ST_INTELLITRACE_AXISDATA
        {
            public ushort wAxis;
            public ushort wTraceType;
            public uint dwFrontPoint;
            public uint dwEndPoint;
            public ushort wUnit;
            public ushort wRevPls;
            public ushort wRevMove;
            public ushort wUniMagni;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x12)]
            public byte[] wYobi;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x2000)]
            public long[] n64TraceData;
        }

        /// <summary>
        /// Identical to ST_INTELLITRACE_AXISDATA except that the sample array is 0x4000 longs,
        /// giving 38 + 131072 = 131110 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct ST_INTELLITRACE_AXISDATA_L
        {
            public ushort wAxis;
            public ushort wTraceType;
            public uint dwFrontPoint;
            public uint dwEndPoint;
            public ushort wUnit;
            public ushort wRevPls;
            public ushort wRevMove;
            public ushort wUniMagni;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x12)]
            public byte[] wYobi;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x4000)]
            public long[] n64TraceData;
        }

        /// <summary>
        /// The field initializer builds the header before any derived constructor body runs. This
        /// ordering is what lets subclasses set lpHeader.dwEvent in their constructors.
        /// </summary>
        public class ST_INTELLI_TRACE_DZ_PRM
        {
            public ST_INTELLI_TRACE_DZ_PRM_COMMON lpHeader = new ST_INTELLI_TRACE_DZ_PRM_COMMON();
        }

        public class ST_INTELLI_TRACE_DZ_PRM_ABORT_TRACE : TraceStr.ST_INTELLI_TRACE_DZ_PRM
        {
            public ST_INTELLI_TRACE_DZ_PRM_ABORT_TRACE()
            {
                // The literal 3 matches EEVENT.ABORT_TRACE. It is not tied to the enum, so
                // changing the enum value does not change what is set here.
                base.lpHeader.dwEvent = 3;
            }
        }

        public class ST_INTELLI_TRACE_DZ_PRM_COMMON
        {
            /// <summary>
            /// A single counter shared by every header instance. Each construction advances it by
            /// one.
            /// </summary>
            private static uint m_dwSeqNo;
            public uint dwErrorCode;
            public uint dwEvent;
            public uint dwSeqNo;
            public Control lpWnd;

            public ST_INTELLI_TRACE_DZ_PRM_COMMON()
            {
                // Each new header takes the next number. The first header ever created gets 0, the
                // next gets 1, and so on.
                this.dwSeqNo = GetNextSeqNo();
                this.dwEvent = 0;
                this.lpWnd = null;
                this.dwErrorCode = 0;
            }

            private static uint GetNextSeqNo()
            {
                // Post-increment returns the old value and then bumps the counter. In the default
                // unchecked context, the counter wraps back to 0 after uint.MaxValue.
                return m_dwSeqNo++;
            }

            public enum EEVENT
            {
                ABORT_TRACE = 3,
                AWAKE = 5,
                GET_DATA = 4,
                NO_EVENT = 0,
                START_TRACE = 1,
                STOP_TRACE = 2
            }
        }

        public class ST_INTELLI_TRACE_DZ_PRM_START_TRACE : TraceStr.ST_INTELLI_TRACE_DZ_PRM
        {
            public bool bAbortTrace;

            public ST_INTELLI_TRACE_DZ_PRM_START_TRACE()
            {
                this.bAbortTrace = false;
                // Sets the header event to 1, matching EEVENT.START_TRACE. bAbortTrace starts
                // false.
                base.lpHeader.dwEvent = 1;
            }
        }

        public class ST_INTELLI_TRACE_DZ_PRM_STOP_TRACE : TraceStr.ST_INTELLI_TRACE_DZ_PRM
        {
            public ST_INTELLI_TRACE_DZ_PRM_STOP_TRACE()
            {
                // Sets the header event to 2, matching EEVENT.STOP_TRACE. As with the other
                // request types, it uses a literal rather than the enum.
                base.lpHeader.dwEvent = 2;
            }
        }
    }
}

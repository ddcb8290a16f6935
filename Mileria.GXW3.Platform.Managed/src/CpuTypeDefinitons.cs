/*
 * Declares value types that mirror native structures so the interop marshaler can copy them to and
 * from unmanaged memory. Every struct uses sequential layout, so fields keep their declared order
 * and are padded to natural alignment. Fixed-length text is copied inline through ByValTStr
 * buffers and fixed-length data through ByValArray buffers. String fields without an attribute
 * travel as pointers, and bool fields travel as 4-byte values. Several types repeat another's
 * layout under a new name, and the skip, break, step-run and device structs embed a step-name
 * struct, so all the rules here live in sizes, field order and marshaling attributes.
 */
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// Structure Definitions
    /// All structures used for parameters in methods are defined here.
    /// </summary>

    #region CpuTypeDefinitions.h

    [StructLayout(LayoutKind.Sequential)]
    public struct ST_CPUTYPE_DATA
    {
        /// <summary>
        /// The string has no MarshalAs attribute, so it travels as a pointer to a separately
        /// marshaled string rather than inline. The struct size therefore depends on process
        /// bitness: a pointer plus two ushorts gives 8 bytes in a 32-bit process, and 16 in a
        /// 64-bit one (12 rounded up to 8-byte alignment).
        /// </summary>
        public string szCpuTypeString;
        public ushort usProperCode;
        public ushort usEquivalentCode;
    }
    #endregion

    #region CpuUtilitiesDefinition.h

    /// <summary>
    /// Native size is 16 bytes: the int takes 4 and the five ushorts take 10, and the total of 14
    /// is rounded up to the int's 4-byte alignment. ST_CPUSTATUS_PCEASY further down declares the
    /// same fields in the same order and so has the same layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_CPU_STATUS
    {
        public int lStructSize;
        public ushort usCpuOperatingState;
        public ushort usCpuKeySwitch;
        public ushort usMinScanTime;
        public ushort usScanTime;
        public ushort usMaxScanTime;
    }


    /// <summary>
    /// Four 32-bit fields give a fixed 16-byte layout. ST_DRIVEINFORMATION below is identical field
    /// for field, but C# treats the two as distinct types, so a value of one must be copied field
    /// by field into the other.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_DRIVE_INFORMATION
    {
        public int lStructSize;
        public uint ulDriveSize;
        public uint ulFreeSize;
        public uint ulSerialSize;
    }


    /// <summary>
    /// Same 16-byte layout as ST_DRIVE_INFORMATION. ST_DRIVEINFORMATION_EX further down starts with
    /// these four fields and appends two more.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_DRIVEINFORMATION
    {
        public int lStructSize;
        public uint ulDriveSize;
        public uint ulFreeSize;
        public uint ulSerialSize;
    }


    /// <summary>
    /// Sixteen ints fill offsets 0 to 64 and the inline host-address buffer runs from 64 to 324.
    /// Four more ints end at 340, and after the ushort and its padding the last ten ints run from
    /// 344, giving 384 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_CNCTDATA
    {
        public int lStructSize;
        public int lNetworkNumber;
        public int lStationNumber;
        public int lUnitNumber;
        public int lConnectUnitNumber;
        public int lIONumber;
        public int lCpuType;
        public int lUnitType;
        public int lPacketType;
        public int lProtocolType;
        public int lPortNumber;
        public int lBaudRate;
        public int lDataBits;
        public int lParity;
        public int lStopBits;
        public int lControl;

        /// <summary>
        /// ByValTStr copies the text inline into a 260-character buffer, one byte per character
        /// under the default ANSI character set, leaving room for 259 characters before the
        /// terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string lpszHostAddress;
        public int lCpuTimeOut;
        public int lTimeOut;
        public int lBufferSize;
        public int lSumCheck;
        /// <summary>
        /// This is the only field narrower than an int. The marshaler adds two padding bytes after
        /// it so lSourceNetworkNumber stays on a 4-byte boundary at offset 344.
        /// </summary>
        public ushort usDeviceSet;
        public int lSourceNetworkNumber;
        public int lSourceStationNumber;
        public int lDestinationPortNumber;
        public int lDestinationIONumber;
        public int lConnectChannelNumber;
        public int lMultiDropChannelNumber;
        public int lThroughNetworkType;
        public int lIntelligentPreferenceBit;
        public int lDidPropertyBit;
        public int lDsidPropertyBit;
    }

    /// <summary>
    /// Declares exactly the fields of ST_CNCTDATA in the same order, so its native layout is the
    /// same 384 bytes. Neither struct refers to the other, so a field added to one leaves the other
    /// unchanged.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_CNCTDATA_MON
    {
        public int lStructSize;
        public int lNetworkNumber;
        public int lStationNumber;
        public int lUnitNumber;
        public int lConnectUnitNumber;
        public int lIONumber;
        public int lCpuType;
        public int lUnitType;
        public int lPacketType;
        public int lProtocolType;
        public int lPortNumber;
        public int lBaudRate;
        public int lDataBits;
        public int lParity;
        public int lStopBits;
        public int lControl;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string lpszHostAddress;
        public int lCpuTimeOut;
        public int lTimeOut;
        public int lBufferSize;
        public int lSumCheck;
        public ushort usDeviceSet;
        public int lSourceNetworkNumber;
        public int lSourceStationNumber;
        public int lDestinationPortNumber;
        public int lDestinationIONumber;
        public int lConnectChannelNumber;
        public int lMultiDropChannelNumber;
        public int lThroughNetworkType;
        public int lIntelligentPreferenceBit;
        public int lDidPropertyBit;
        public int lDsidPropertyBit;
    }

    /// <summary>
    /// A third copy of the ST_CNCTDATA field list with the same 384-byte layout; a change to any of
    /// the three connection structs affects only that struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_CNCTDATA_SLICE
    {
        public int lStructSize;
        public int lNetworkNumber;
        public int lStationNumber;
        public int lUnitNumber;
        public int lConnectUnitNumber;
        public int lIONumber;
        public int lCpuType;
        public int lUnitType;
        public int lPacketType;
        public int lProtocolType;
        public int lPortNumber;
        public int lBaudRate;
        public int lDataBits;
        public int lParity;
        public int lStopBits;
        public int lControl;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string lpszHostAddress;
        public int lCpuTimeOut;
        public int lTimeOut;
        public int lBufferSize;
        public int lSumCheck;
        public ushort usDeviceSet;
        public int lSourceNetworkNumber;
        public int lSourceStationNumber;
        public int lDestinationPortNumber;
        public int lDestinationIONumber;
        public int lConnectChannelNumber;
        public int lMultiDropChannelNumber;
        public int lThroughNetworkType;
        public int lIntelligentPreferenceBit;
        public int lDidPropertyBit;
        public int lDsidPropertyBit;
    }

    /// <summary>
    /// Layout is 44 bytes: an int at 0, a 32-byte inline title at 4 (31 characters plus null), and
    /// two ints at 36 and 40. ST_COMMON_HEADER_SP and ST_COMMON_HEADER_PCEASY repeat this layout
    /// exactly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_COMMON_HEADER
    {
        public int lStructSize;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szTitle;
        public int lCpuType;
        public int lProgramType;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ST_FILELIST
    {
        public ushort usFileType;
        /// <summary>
        /// szFileName has no MarshalAs attribute and is marshaled as a pointer, while szLFileName
        /// and szTitleData are inline buffers. Because of this mix, the offsets of all later fields
        /// depend on pointer size; for example, szLFileName starts at offset 8 in a 32-bit process
        /// and at 16 in a 64-bit one.
        /// </summary>
        public string szFileName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szLFileName;
        /// <summary>
        /// One padding byte follows bAttribute so usLastTime is 2-byte aligned. After usLastDay,
        /// two more padding bytes move lFileSize to a 4-byte boundary.
        /// </summary>
        public byte bAttribute;
        public ushort usLastTime;
        public ushort usLastDay;
        public int lFileSize;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szTitleData;
    }

    /// <summary>
    /// Every field is a byte or signed-byte array, so no padding is inserted and the struct is
    /// exactly 80 bytes (4 + 4 + 6 + 17 + 17 + 32). Each managed array needs at least its SizeConst
    /// elements for marshaling to native memory to succeed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_CPULIST
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] bIPAddress;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] bSubNetMask;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] bMacAddress;

        /// <summary>
        /// The name, label and comment are kept as raw signed bytes, so no character-set conversion
        /// happens during marshaling. Turning them into text, and finding where the text ends
        /// within the 17 or 32 bytes, is left to the code that reads them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public sbyte[] cCpuName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public sbyte[] cLabel;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public sbyte[] cComment;
    }

    /// <summary>
    /// Seven consecutive ushorts occupy 14 bytes with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_CPU_TIME
    {
        public ushort usYear;
        public ushort usMonth;
        public ushort usDay;
        public ushort usDayOfWeek;
        public ushort usHour;
        public ushort usMinute;
        public ushort usSecond;
    }

    /// <summary>
    /// Native layout is 148 bytes: three ints (12 bytes), a 128-byte inline file name, then two
    /// ints at offsets 140 and 144. ST_STEPRUN_STATUS shares the first 140 bytes and places a
    /// step-name struct where this one has lBreakStepNo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_PARTS_RUNSTATUS
    {
        public int lStructSize;
        public int lFlag;
        public int lBreakFactor;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szFileName;
        public int lBreakStepNo;
        public int lRestLoop;
    }

    /// <summary>
    /// Layout is 20 bytes: an int at 0, an 8-byte inline language buffer at 4 (7 characters plus
    /// null), and two uints at 12 and 16. The 2 and 3 variants below keep this prefix unchanged and
    /// each append one uint, giving 24 and 28 bytes, so earlier fields sit at the same offsets in
    /// every variant.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_DZAPPLICATION_PARAMETER
    {
        public int lApplicationType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string szLanguageType;
        public uint ulUICodePage;
        public uint ulCodePage;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ST_DZAPPLICATION_PARAMETER2
    {
        public int lApplicationType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string szLanguageType;
        public uint ulUICodePage;
        public uint ulCodePage;
        public uint ulLimitCPUSeries;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ST_DZAPPLICATION_PARAMETER3
    {
        public int lApplicationType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string szLanguageType;
        public uint ulUICodePage;
        public uint ulCodePage;
        public uint ulLimitCPUSeries;
        public uint ulLimitCPUTypes;
    }

    /// <summary>
    /// The ulong sets 8-byte alignment; the ten uints after it bring the struct to 48 bytes (8 +
    /// 40) with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_DZOBJID
    {
        public ulong ullMainID;
        public uint ulSubID0;
        public uint ulSubID1;
        public uint ulSubID2;
        public uint ulSubID3;
        public uint ulSubID4;
        public uint ulSubID5;
        public uint ulSubID6;
        public uint ulSubID7;
        public uint ulSubID8;
        public uint ulSubID9;
    }
    #endregion

    #region CpuUtilitiesDefinition_Internal.h

    /// <summary>
    /// Six ints, 24 bytes, with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_DUPLEX_CNCTDATA
    {
        public int lFileWriteAttribute;
        public int lFileChangeAttribute;
        public int lMonChangeAttribute;
        public int lComWriteAttribute;
        public int lComChangeAttribute;
        public int lFunctionSupport;
    }

    /// <summary>
    /// The three inline text buffers of 36, 48 and 16 bytes total 100, which is already 4-byte
    /// aligned. The two ints therefore sit at offsets 100 and 104, and the struct is 108 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_DZPROJECT_PARAMETER
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)]
        public string szCpuTypeName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 48)]
        public string szProjectName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szSeriesName;
        public int lCodePage;
        public int lProjectMode;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ST_PROGRAM_INFORMATION_LIST
    {
        public sbyte[] cProgramName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]

        public byte bAttribute;
        public ushort usInformationBit;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte bProgramType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] bData;
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_COMMON_HEADER_SP
    {
        public int lStructSize;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szTitle;
        public int lCpuType;
        public int lProgramType;
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_COMMON_HEADER_PCEASY
    {
        public int lStructSize;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szTitle;
        public int lCpuType;
        public int lProgramType;
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_CPUSTATUS_PCEASY
    {
        public int lStructSize;
        public ushort usCpuOperatingState;
        public ushort usCpuKeySwitch;
        public ushort usMinScanTime;
        public ushort usScanTime;
        public ushort usMaxScanTime;
    }

    #endregion

    #region CpuDevDefinition.h

    /// <summary>
    /// Two bytes followed by two ushorts pack into 6 bytes with no padding, because the ushorts
    /// already land on even offsets.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_DEVNAME
    {
        public byte bDevCode;
        public byte bExtCode;
        public ushort usDevNo;
        public ushort usExtNo;
    };
    #endregion

    #region CpuAdvBrkSkpDefinition.h

    /// <summary>
    /// szFileName is a pointer-sized string reference and each embedded ST_STEPNAME is 12 bytes.
    /// The struct is therefore 28 bytes in a 32-bit process and 32 in a 64-bit one. ST_STEPRUN_DATA
    /// below has the same layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_SKIP_RANGE
    {
        public string szFileName;
        public ST_STEPNAME stStartStepName;
        public ST_STEPNAME stEndStepName;
    }

    /// <summary>
    /// After the 12-byte step name, bCondition takes one byte and a padding byte precedes usLoop.
    /// The total is 20 bytes in a 32-bit process and 24 in a 64-bit one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_BREAK_POINT
    {
        public string szFileName;
        public ST_STEPNAME stStepName;
        public byte bCondition;
        public ushort usLoop;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ST_STEPRUN_DATA
    {
        public string szFileName;
        public ST_STEPNAME stStartStepName;
        public ST_STEPNAME stEndStepName;
    }

    /// <summary>
    /// The embedded ST_STEPNAME starts at offset 140, right after the 128-byte name, and occupies
    /// 12 bytes. That leaves lIndex at 152 and a total of 156 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_STEPRUN_STATUS
    {
        public int lStructSize;
        public int lFlag;
        public int lBreakFactor;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szFileName;
        public ST_STEPNAME stStepName;
        public int lIndex;
    }
    #endregion

    #region CpuAdvRamDefinition.h

    /// <summary>
    /// Both code buffers are marshaled at their full 30720 bytes however many bytes the int after
    /// each one reports, so the struct is always 61456 bytes (8 + 30720 + 4 + 30720 + 4). The
    /// managed arrays must hold 30720 elements before the struct is marshaled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_RUNWRITE_BLOCKS
    {
        public int lStartStep;
        public int lOffsetStep;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30720)]
        public byte[] bPreCode;
        public int lPreSize;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30720)]
        public byte[] bChgCode;
        public int lChgSize;
    }

    /// <summary>
    /// Opens with the four ST_STEPNAME fields written inline rather than nested, which gives the
    /// same 12-byte prefix, including two padding bytes before ulSequenceStepNumber. The
    /// lOffsetStep-onward fields of ST_RUNWRITE_BLOCKS follow, for 61464 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_TCSETVALUE_NAME
    {
        public System.UInt16 usPattern;
        public System.UInt16 usSfcBlockNumber;
        public System.UInt16 usSfcStepNumber;
        public System.UInt32 ulSequenceStepNumber;
        public int lOffsetStep;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30720)]
        public byte[] bPreTCCode;
        public int lPreSize;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30720)]
        public byte[] bChgTCCode;
        public int lChgSize;
    }
    #endregion

    #region CpuMonDefinition.h

    /// <summary>
    /// Three ushorts occupy offsets 0 to 6, and two padding bytes follow so the uint lands at
    /// offset 8, making the struct 12 bytes. ST_STEPNAME and ST_STEPNAME_MON below repeat this
    /// layout, but they are separate C# types and the compiler will not convert between them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_STEPNAME_HIGH
    {
        public System.UInt16 usPattern;
        public System.UInt16 usSfcBlockNumber;
        public System.UInt16 usSfcStepNumber;
        public System.UInt32 ulSequenceStepNumber;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ST_STEPNAME
    {
        public System.UInt16 usPattern;
        public System.UInt16 usSfcBlockNumber;
        public System.UInt16 usSfcStepNumber;
        public System.UInt32 ulSequenceStepNumber;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ST_STEPNAME_MON
    {
        public System.UInt16 usPattern;
        public System.UInt16 usSfcBlockNumber;
        public System.UInt16 usSfcStepNumber;
        public System.UInt32 ulSequenceStepNumber;
    }

    /// <summary>
    /// Both string fields travel as pointers, so the layout depends on bitness. In a 64-bit process
    /// the ushort sits at 8, padding puts the step name at 12 and the second pointer at 24, the two
    /// bytes sit at 32 and 33, and the value buffer runs from 34 to 42, rounded to 48. In a 32-bit
    /// process the same fields end at 34, rounded to 36.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_DEVICE_OPERATION
    {
        public string szFileName;
        public System.UInt16 usOperationTiming;
        /// <summary>
        /// The embedded type is ST_STEPNAME_MON, so a value built as ST_STEPNAME or
        /// ST_STEPNAME_HIGH must be copied here field by field.
        /// </summary>
        public ST_STEPNAME_MON stStepName;
        public string szDeviceName;
        public byte cRadixType;
        public byte cDataType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] bDeviceValue;
    }
    #endregion

    #region CpuInternalMonDefinition.h

    /// <summary>
    /// Built only from bytes and byte arrays, so no padding is inserted and the struct is exactly
    /// 3858 bytes. That is 3 single bytes plus arrays of 512, 32, 31, 64, 1024, 512, 512, 128, 16
    /// and 1024 bytes, each copied inline at its SizeConst length.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_PROFIBUS_SIDE_MONITOR_DATA
    {
        public byte bMaxIORangeInf;
        public byte bWordDataSize;
        public byte bWordInDataSize;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] bBitOutputArea;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] bErrClearBitArea;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] bReserve;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] bCommandArea;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] bWordOutputArea;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] bBitInputArea;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] bErrInfArea;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] bExistenceInf;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] bCommandResult;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] bWordInputArea;
    }

    /// <summary>
    /// Byte arrays need no alignment, and the leading ushort only requires an even total. The sum 2
    /// + 4 + 576 + 32 + 30 + 2048 + 512 + 512 + 64 + 1024 + 128 + 2048 gives 6980 bytes with no
    /// padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_MODULE_MONITOR_DATA
    {
        public ushort usSliceNumber;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] bVersionInf;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 576)]
        public byte[] bBitOutputData;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] bErrClearBitData;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] bEmpty;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
        public byte[] bWordOutputData;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] bBitInputData;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] bErrInfBitData;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] bModuleStatus;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] bWordInputData;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] bSMStatus;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
        public byte[] bSMDetailErrInf;
    }

    /// <summary>
    /// A ushort followed by seven bytes is 9 bytes of data, padded to 10 so each element of an
    /// array of this struct keeps its ushort 2-byte aligned.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_MODULE_INFORMATION
    {
        public System.UInt16 usSMInfCode;
        public byte bStartSliceNumber;
        public byte bStartBitIOAddr;
        public byte bStartWordInputAddr;
        public byte bStartWordOutputAddr;
        public byte bIORange;
        public byte bWordInputRange;
        public byte bWordOutputRange;
    }

    /// <summary>
    /// Two padding bytes follow the ushort at offset 4 so lStatus starts at 8, and the struct is 24
    /// bytes. ST_REMOTE_STATUS2 has the same layout and differs only in the name of its last int.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_REMOTE_STATUS
    {
        public int lStructSize;
        public System.UInt16 usAllStation;
        public int lStatus;
        public int lClearMode;
        public int lSignalMode;
        public int lTargetUnit;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ST_REMOTE_STATUS2
    {
        public int lStructSize;
        public System.UInt16 usAllStation;
        public int lStatus;
        public int lClearMode;
        public int lSignalMode;
        public int lNetworkNumber;
    }

    /// <summary>
    /// Byte fields fill offsets 0 to 10, usPresentError sits at 10 and bHeadErrorLogNum at 12. One
    /// padding byte then puts the ushort array at 14. The trailing byte and 128-byte array end at
    /// 2159, and the total is rounded to 2160 for 2-byte alignment.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_HEAD_MODULE_MONITOR_DATA
    {
        public byte bCommSideStation;
        public byte bConnectionStatus;
        public byte bBaudRate;
        public byte bTotalSliceNumber;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] bVersionInf;
        public byte bBitOutputData;
        public byte bErrClearBit;
        public byte bBitInputData;
        public byte bErrInfBit;
        public System.UInt16 usPresentError;
        public byte bHeadErrorLogNum;

        /// <summary>
        /// SizeConst counts elements, not bytes, so these 1008 ushorts take 2016 bytes of native
        /// memory.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1008)]
        public System.UInt16[] usHeadErrorInf;
        public byte bOnlineChangeModule;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] bForceOutModule;
    }
    #endregion

    #region CpuInternalCtrlDefinition.h

    /// <summary>
    /// A bool field marshals by default as a 4-byte Win32 BOOL, with true and false becoming
    /// nonzero and zero. After the ushort and two padding bytes, the struct is therefore 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_NET10_RMASTER_STATUS
    {
        public System.UInt16 usUnitNo;
        public bool bNet10RMasterIOStatus;
    }

    /// <summary>
    /// usNetworkParam is always marshaled as 512 ushorts (1024 bytes) whatever usParamSize holds,
    /// giving 1026 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_NETWORK_PARAM_MONITOR_DATA
    {
        public System.UInt16 usParamSize;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public System.UInt16[] usNetworkParam;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ST_PARAMETER_ADDRESS
    {
        public int lStructSize;
        public int lParameterAddress;
        public int lMnet2ParameterAddress;
        public int lMnet10ParameterAddress;
    }

    /// <summary>
    /// The three inline text buffers take 304 bytes (36 + 8 + 260), lMonCycleTime sits at 304, and
    /// the 32-element status array, 8 bytes per element, occupies 308 to 564. The pointer fields
    /// make the remainder bitness-dependent: the total is 852 bytes in a 32-bit process and 872 in
    /// a 64-bit one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_FOREIGN_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)]
        public string szCpuTypeString;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string szLanguageString;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szMakerString;
        public int lMonCycleTime;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public ST_NET10_RMASTER_STATUS[] stNet10RMasterStatus;
        public System.UInt16 usMaxIONum;
        /// <summary>
        /// The four IntPtr fields are copied as plain address values. The marshaler neither
        /// allocates nor frees what they point at, so that memory must stay valid for as long as
        /// native code uses the struct.
        /// </summary>
        public System.IntPtr ipPCDiagPtr;
        public System.IntPtr ipCnctMgr;
        public System.IntPtr ipPrgList;
        public System.IntPtr ipTelMgr;
        /// <summary>
        /// Both bool fields here are 4-byte BOOL values. bMonFlg therefore takes four bytes after
        /// the last pointer, and bUsbSprtFlg is aligned to 4 after the install path.
        /// </summary>
        public bool bMonFlg;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szInstallPath;
        public bool bUsbSprtFlg;
    }

    /// <summary>
    /// The first three 36-byte inline names end at 108 and the three ushorts take 108 to 114. The
    /// last 36-byte buffer ends at 150, and since only 2-byte alignment is needed the struct is 150
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_CPUTYPE_DATA_ALL
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)]
        public string szCpuSeriesName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)]
        public string szGD_CpuTypeName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)]
        public string szES_CpuTypeName;
        public ushort usGD_CpuTypeID;
        public ushort usES_CpuTypeID;
        public ushort usDispType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)]
        public string szLanguageString;
    }
    #endregion

    #region CpuUtilitiesInternalDefinition.h

    /// <summary>
    /// Three ushorts take 6 bytes, and two padding bytes align ulDriveSize to offset 8, so the
    /// struct is 16 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_DRIVE_CAPACITYINFORMATION
    {
        public System.UInt16 usClusterSize;
        public System.UInt16 usRootDirectryEntryCount;
        public System.UInt16 usRootDirectryEntryFreeCount;
        public System.UInt32 ulDriveSize;
        public System.UInt32 ulFreeSize;
    }

    /// <summary>
    /// Marshaling copies the full 528384-byte buffer every time, giving a struct of 528516 bytes
    /// (128 + 528384 + 4). The managed bFileData array needs that many elements even when fewer
    /// bytes are meaningful.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_LOGGING_PARA_FILE
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szFileName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 528384)]
        public byte[] bFileData;
        public int lFileDataSize;
    }
    #endregion

    #region CpuNetworkTestDefinition.h

    /// <summary>
    /// Four ushorts, 8 bytes; ST_FORCE_OUTPUT_TEST_REQUEST has the same layout.
    /// ST_SLICE_COMMAND_RESULT, ST_FORCE_OUTPUT_TEST_RESULT and ST_INTEL_PARAM_WRITE_RESULT each
    /// pack two bytes and three ushorts into 8 bytes as well.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_SLICE_COMMAND
    {
        public System.UInt16 usSliceNumber;
        public System.UInt16 usCommandNumber;
        public System.UInt16 usFirstArgument;
        public System.UInt16 usSecondArgument;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ST_SLICE_COMMAND_RESULT
    {
        public byte bSliceNumber;
        public byte bCommandResult;
        public System.UInt16 usCommandNumber;
        public System.UInt16 usFirstArgument;
        public System.UInt16 usSecondArgument;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ST_FORCE_OUTPUT_TEST_REQUEST
    {
        public System.UInt16 usSliceNumber;
        public System.UInt16 usCommandNumber;
        public System.UInt16 usFirstArgument;
        public System.UInt16 usSecondArgument;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ST_FORCE_OUTPUT_TEST_RESULT
    {
        public byte bSliceNumber;
        public byte bCommandResult;
        public System.UInt16 usCommandNumber;
        public System.UInt16 usFirstArgument;
        public System.UInt16 usSecondArgument;
    }

    /// <summary>
    /// Both arrays are sized in ushort elements, so 128 and 16384 entries take 256 and 32768 bytes.
    /// With the four leading ushorts, the struct is 33032 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_INTEL_PARAM_WRITE
    {
        public System.UInt16 usSliceNumber;
        public System.UInt16 usCommandNumber;
        public System.UInt16 usChannel;
        public System.UInt16 usArgument;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public System.UInt16[] usParamInf;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16384)]
        public System.UInt16[] usIntelParam;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ST_INTEL_PARAM_WRITE_RESULT
    {
        public byte bSliceNumber;
        public byte bCommandResult;
        public System.UInt16 usCommandNumber;
        public System.UInt16 usFirstArgument;
        public System.UInt16 usSecondArgument;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ST_INTEL_PARAM_READ
    {
        public System.UInt16 usSliceNumber;
        public System.UInt16 usTargetMemory;
        public System.UInt16 usChannel;
        public System.UInt16 usSecondArgument;
    }

    /// <summary>
    /// Two bytes and three ushorts fill the first 8 bytes and the 16384-element array adds 32768,
    /// for 32776 bytes. The whole array is copied whatever usParamSize holds.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_INTEL_PARAM_READ_RESULT
    {
        public byte bSliceNumber;
        public byte bCommandResult;
        public System.UInt16 usTargetMemory;
        public System.UInt16 usChannel;
        public System.UInt16 usParamSize;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16384)]
        public System.UInt16[] usIntelParamData;
    }

    /// <summary>
    /// A ushort followed by byte arrays of 64 and 2048 bytes gives 2114 bytes with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_QNPRH_PAIRINFO
    {
        public System.UInt16 usUnitValidBit;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] bOffset;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
        public byte[] bPairData;
    }
    #endregion

    #region CpuUtilitiesInternalCtrlDefinition.h

    [StructLayout(LayoutKind.Sequential)]
    public struct ST_DRIVEINFORMATION_LARGESIZE
    {
        public System.UInt64 ullDriveSize;
        public System.UInt64 ullFreeSize;
    }

    /// <summary>
    /// Begins with the same four 32-bit fields as ST_DRIVEINFORMATION and adds two uints, for 24
    /// bytes; the first 16 bytes match that struct's layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_DRIVEINFORMATION_EX
    {
        public int lStructSize;
        public uint ulDriveSize;
        public uint ulFreeSize;
        public uint ulSerialSize;
        public uint ulClusterSize;
        public uint ulUserDriveSize;
    }

    #endregion

    #region CpuAdvSimulationDefinition.h

    /// <summary>
    /// szDrivePath is a pointer, so the struct is 8 bytes in a 32-bit process and 16 in a 64-bit
    /// one, where four padding bytes follow the uint.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_SIMULATION_DRIVEINFO
    {
        public string szDrivePath;
        public uint usDriveSize;
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_SIMULATION_ID
    {
        public ushort usSystemNo;
        public ushort usOwnCpuNo;
    }
    /// <summary>
    /// The 12-element array embeds the drive-info structs inline, each carrying its own string
    /// pointer. The total is 104 bytes in a 32-bit process (4 + 96 + 4). In a 64-bit process it is
    /// 208: 4 padding bytes after usSize, 192 for the array, 4 for usExSRAMSize and 4 trailing.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_SIMULATION_STARTINFO
    {
        public uint usSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public ST_SIMULATION_DRIVEINFO[] stDriveInfoArray;
        public uint usExSRAMSize;
    }
    /// <summary>
    /// Embeds the 4-byte ST_SIMULATION_ID at offset 0 and appends one ushort, 6 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_SIMULATION_EXECINFO
    {
        public ST_SIMULATION_ID stID;
        public ushort usEsCpuCode;
    }

    #endregion

    #region CpuPerformanceMonitorDefinition.h

    /// <summary>
    /// A ushort at 0, two padding bytes, ulReadSize at 4 and a 65535-byte buffer from offset 8 give
    /// 65543 bytes of fields, rounded to 65544. The whole buffer is copied on each marshal
    /// regardless of ulReadSize.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_PERFORMANCEINFO
    {
        public ushort usInfoNumber;
        public uint ulReadSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65535)]
        public byte[] bInfoData;
    }

    /// <summary>
    /// Natural alignment inserts padding in three places. One byte follows ucReserve so
    /// usCurrentCount starts at 4. Two bytes precede ulPRGMaxTimePRGInfoAreaSize so it starts at
    /// 40, and two more put ulMaxScanTimePRGInfoAreaSize at 56. The struct is 60 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_PERFORMANCE_HEADERINFO
    {
        public ushort usVersion;
        public byte ucReserve;
        public ushort usCurrentCount;
        public ushort usCurrentPRGInfoAreaCount;
        public ushort usPRGMaxTimeCount;
        public ushort usPRGMaxTimePRGInfoAreaCount;
        public ushort usENDProcessMaxTimeCount;
        public ushort usMaxScanTimeCount;
        public ushort usMaxScanTimePRGInfoAreaCount;
        public ushort usPRGMiniTimeCount;
        public ushort usENDMiniTimeCount;
        public ushort usMiniScanTimeTimeCount;
        public ushort usCurrentCoreTimeRatioAreaSize;
        public ushort usCurrentCoreTimeAreaSize;
        public ushort usCurrentPRGDetailAreaSize;
        public ushort usCurrentENDProcessAreaSize;
        public uint ulCurrentPRGInfoAreaSize;
        public ushort usPRGMaxTimePRGDetailAreaSize;
        public uint ulPRGMaxTimePRGInfoAreaSize;
        public ushort usENDMaxTimeENDProcessAreaSize;
        public ushort usMaxScanTimeCoreTimeRatioAreaSize;
        public ushort usMaxScanTimeCoreTimeAreaSize;
        public ushort usMaxScanTimePRGDetailAreaSize;
        public ushort usMaxScanTimeENDProcessAreaSize;
        public uint ulMaxScanTimePRGInfoAreaSize;
    }
    #endregion

    #region LogicTestModeDefinition.h

    /// <summary>
    /// Three ushorts end at offset 6, and the byte at 6 plus four byte arrays follow without
    /// padding up to 2887. bWordOutDataSize sits at 2887 and usWordOutInf is aligned to 2888. The
    /// 1024-element ushort array then takes 2048 bytes, for 4938 in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_FORCE_OUTPUT_TEST_DATA
    {
        public System.UInt16 usSliceNumber;
        public System.UInt16 usCommandNumber;
        public System.UInt16 usFirstArgument;
        public byte bBitOutDataSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] bBitOutInf;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 576)]
        public byte[] bBitOutputData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] bErrorClearBitInf;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
        public byte[] bErrorClearBitData;
        public byte bWordOutDataSize;
        public System.UInt16 usWordOutInf;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public System.UInt16[] usWordOutData;
    }
    #endregion

}

/*
 * Connects to a controller through numbered DNavi handles, reads the CPU identity, the connection
 * data and blocks of system information, and turns them, together with profile entries, into
 * display strings for a profile analyzer view. Initialize drives the setup. A temporary DNavi is
 * probed for the CPU type (CheckConnect) and for the slot, CPU number and start I/O (GetCpuNo). A
 * DNavi keyed by the slot then replaces it, and MakeDispData loads the profile's common entries.
 * AnalysisLED and AnalysisData later match those entries against LED words, or GetDeviceData reads
 * them as live devices by running MonitorOpen, MMRandomDeviceMonitorStart, MonitorGetValue and
 * MonitorClose in that order. Methods that take no DNavi argument rely on m_IDNavi and on the
 * cached fields that Initialize sets, and Terminate deletes the slot DNavi.
 */
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzerOnline
{

    public partial class ProfileAnalyzerModel : IProfileAnalyzerModel
    {
        /// <summary>
        /// Every DNavi handle in this class uses main number 150. Initialize probes sub numbers
        /// from 1000 upward for its short-lived handle and keys the lasting handle by slot number.
        /// The two kinds of key can only coincide if a slot number reaches 1000 or more.
        /// </summary>
        private const int m_iDNaviMainNum = 150;
        private const int m_iDNaviSubNum = 1000;
        /// <summary>
        /// Numbers that identify dialog kinds. They are not contiguous: 5 is not assigned and the
        /// net dialog is -1. A table indexed by these values therefore cannot assume a dense range
        /// that starts at 0.
        /// </summary>
        private const int m_iFieldDialog = 1;
        private const int m_iControlDialog = 2;
        private const int m_iControlMetalDialog = 3;
        private const int m_iEtherDialog = 4;
        private const int m_iCCLinkDialog = 6;
        private const int m_iNetDialog = -1;
        private const uint m_uiESCOMM_ERRORINFORMATION_FAIL_ERR = 0x018020A5;        //エラー履歴情報取得に失敗しました。
        /// <summary>
        /// The "\0" delimiter has two uses. GetDeviceReadInfo joins the device names of one size
        /// class with it, so "D100" and "D200" become "D100\0D200". AnalysisFWVersion appends it
        /// after each one-character hardware or booter version string.
        /// </summary>
        private const string m_DeviceNameDelimiter = "\0";
        /// <summary>
        /// CPU series numbers, with 5, 8 and 9 left unassigned. Series_FXV (10) is public and also
        /// sets the length of iParamTargetNoList in the stProfileJumpInfo constructor, so changing
        /// it resizes that array as well.
        /// </summary>
        private const int Series_A       = 0;
        private const int Series_QnA     = 1;
        private const int Series_Qn      = 2;
        private const int Series_QnX     = 3;
        private const int Series_L       = 4;
        private const int Series_iQL     = 6;
        private const int Series_Unknown = 7;
        public const int Series_FXV      = 10;

        /// <summary>
        /// Profile series numbers. They form a separate range from the Series_ values, so a Series_
        /// number must not be compared directly with one of these. ProfileSeries_FXV is public,
        /// like Series_FXV.
        /// </summary>
        private const int ProfileSeries_R     = 121;
        private const int ProfileSeries_Q     = 122;
        private const int ProfileSeries_M2G   = 127;
        public const int ProfileSeries_FXV    = 131;
        private const int ProfileSeries_iQL   = 151;
        private const int ProfileSeries_L     = 152;

        /// <summary>
        /// Start I/O addresses for each CPU of a multi-CPU system, spaced 0x10 apart, so CPU n gets
        /// 0x3E00 + 0x10 * (n - 1). GetCpuNo picks one of them for CPU numbers 1 to 4, and
        /// Initialize shifts the result right by 4, which yields start I/O numbers 0x3E0 to 0x3E3.
        /// </summary>
        private const uint m_uiCPU1IO = 0x3E00;
        private const uint m_uiCPU2IO = 0x3E10;
        private const uint m_uiCPU3IO = 0x3E20;
        private const uint m_uiCPU4IO = 0x3E30;

        /// <summary>
        /// Read class tags. GetDeviceReadInfo records one of them in szDeviceReadList for each
        /// device, in the order the devices are added. "WORD" and "DWORD" also select hex output in
        /// MultiplyByMinInc and IsHexNumber; "BIT" and "QWORD" do not.
        /// </summary>
        private const string m_szDeviceReadType_Bit = "BIT";
        private const string m_szDeviceReadType_Word = "WORD";
        private const string m_szDeviceReadType_Dword = "DWORD";
        private const string m_szDeviceReadType_Qword = "QWORD";

        //エラーステータス
        private const int Error_Status_Non = 0x00;     //エラーなし
        /// <summary>
        /// Error severity levels from 0 to 3. Because "none" is 0, a status field that was never
        /// set reads as no error.
        /// </summary>
        private const int Error_Status_Minor = 0x01;   //ステータスマイナー
        private const int Error_Status_Moderate = 0x02;//ステータスモデレート
        private const int Error_Status_Major = 0x03;   //ステータスメジャ

        #region NodeID定義
        // ユニット構成情報
        private const uint NID_UnitIOSetting = 100;
        /// <summary>
        /// Unit configuration nodes sit at 101 to 119, and base, cable and power entries at 200 to
        /// 225. The jump tables below list raw numbers rather than these names, so changing a
        /// constant here does not change the tables.
        /// </summary>
        private const uint NID_IOLayout = 101;
        private const uint NID_IOL_BaseNo = 102;
        private const uint NID_IOL_SlotPosition = 103;
        private const uint NID_IOL_Address = 104;
        private const uint NID_IOL_OccupationPoint = 105;
        private const uint NID_IOL_OccupationSlot = 106;
        private const uint NID_IOL_OccupationSlotCount = 107;
        private const uint NID_Unit_Info = 108;
        private const uint NID_Unit_ValidityInfo = 109;
        private const uint NID_Unit_Kind = 110;
        private const uint NID_Unit_MasterCpu = 111;
        private const uint NID_Unit_CPUSeries = 112;
        private const uint NID_Unit_CodeKind = 113;
        private const uint NID_Unit_Code = 114;
        private const uint NID_Unit_ExCode = 115;
        private const uint NID_Unit_ActMode = 116;
        private const uint NID_Unit_TypeName = 117;
        private const uint NID_Unit_UnitInfo1 = 118;
        private const uint NID_Unit_UnitInfo2 = 119;
        private const uint NID_Base_Setting = 200;
        private const uint NID_Base_Info = 201;
        private const uint NID_BaseNo = 202;
        private const uint NID_BaseSlotNum = 203;
        private const uint NID_BaseCodeKind = 204;
        private const uint NID_BaseCode = 205;
        private const uint NID_BaseName = 206;
        private const uint NID_BaseUnitInfo1 = 207;
        private const uint NID_BaseUnitInfo2 = 208;
        private const uint NID_CableInfo = 209;
        private const uint NID_CableCode = 210;
        private const uint NID_CableName = 211;
        private const uint NID_CableUnitInfo1 = 212;
        private const uint NID_CableUnitInfo2 = 213;
        private const uint NID_Power1Info = 214;
        private const uint NID_Power1CodeKind = 215;
        private const uint NID_Power1Code = 216;
        private const uint NID_Power1Name = 217;
        private const uint NID_Power1UnitInfo1 = 218;
        private const uint NID_Power1UnitInfo2 = 219;
        private const uint NID_Power2Info = 220;
        private const uint NID_Power2CodeKind = 221;
        private const uint NID_Power2Code = 222;
        private const uint NID_Power2Name = 223;
        private const uint NID_Power2UnitInfo1 = 224;
        private const uint NID_Power2UnitInfo2 = 225;

        // PCメモリ容量設定
        private const uint NID_PCDev_MemoryCapacityLayout = 1000;
        /// <summary>
        /// Memory capacity nodes. The Log1 to Log10 sizes are 1015 to 1024 and their validity flags
        /// 1030 to 1039, so the validity node for LogN is its size node plus 15. For example, Log3
        /// uses 1017 and 1032.
        /// </summary>
        private const uint NID_PCDev_MemoryCapacity = 1001;
        private const uint NID_PCDev_Device_Capa = 1002;
        private const uint NID_PCDev_Label_Capa = 1003;
        private const uint NID_PCDev_LatchLabel_Capa = 1004;
        private const uint NID_PCDev_FileStore_Capa = 1006;
        private const uint NID_Option_Battery_Setting = 2205;
        private const uint NID_Latch_DevArea_Set = 2206;
        private const uint NID_DevArea_HI = 2209;
        private const uint NID_DevArea_LO = 2210;
        private const uint NID_PCDev_EXSRAM_Capa = 1008;
        private const uint NID_PCDev_RefMemInfo = 1010;
        private const uint NID_PCDev_RefMemInfo_RDCapa = 1011;
        private const uint NID_PCDev_RefMemInfo_LabelCapa = 1012;
        private const uint NID_PCDev_BuiltinCPU_MemSize = 1013;
        private const uint NID_PCDev_MemSize_EXSetExist = 1014;
        private const uint NID_PCDev_MemSize_Log1 = 1015;
        private const uint NID_PCDev_MemSize_Log2 = 1016;
        private const uint NID_PCDev_MemSize_Log3 = 1017;
        private const uint NID_PCDev_MemSize_Log4 = 1018;
        private const uint NID_PCDev_MemSize_Log5 = 1019;
        private const uint NID_PCDev_MemSize_Log6 = 1020;
        private const uint NID_PCDev_MemSize_Log7 = 1021;
        private const uint NID_PCDev_MemSize_Log8 = 1022;
        private const uint NID_PCDev_MemSize_Log9 = 1023;
        private const uint NID_PCDev_MemSize_Log10 = 1024;
        private const uint NID_PCDev_MemSize_MemDump = 1025;
        private const uint NID_PCDev_MemSize_Log1_Validity = 1030;
        private const uint NID_PCDev_MemSize_Log2_Validity = 1031;
        private const uint NID_PCDev_MemSize_Log3_Validity = 1032;
        private const uint NID_PCDev_MemSize_Log4_Validity = 1033;
        private const uint NID_PCDev_MemSize_Log5_Validity = 1034;
        private const uint NID_PCDev_MemSize_Log6_Validity = 1035;
        private const uint NID_PCDev_MemSize_Log7_Validity = 1036;
        private const uint NID_PCDev_MemSize_Log8_Validity = 1037;
        private const uint NID_PCDev_MemSize_Log9_Validity = 1038;
        private const uint NID_PCDev_MemSize_Log10_Validity = 1039;
        private const uint NID_PCDev_SafetyLabel_Capa = 1040;
        private const uint NID_PCDev_SharedLabel_Capa = 1041;
        private const uint NID_PCDev_SafetyDevice_Capa = 1042;

        // デバイス設定
        private const uint NID_DevSetting = 2000;
        /// <summary>
        /// Device range nodes, one per device letter, running from M (2002) to R (2020). The CPU
        /// jump table sends targets 1, 2 and 18 of block 0x3401 to 2002, the first of them.
        /// </summary>
        private const uint NID_DevRangeList = 2001;
        private const uint NID_DevRangeM = 2002;
        private const uint NID_DevRangeL = 2003;
        private const uint NID_DevRangeF = 2004;
        private const uint NID_DevRangeV = 2005;
        private const uint NID_DevRangeS = 2006;
        private const uint NID_DevRangeX = 2007;
        private const uint NID_DevRangeY = 2008;
        private const uint NID_DevRangeB = 2009;
        private const uint NID_DevRangeSB = 2010;
        private const uint NID_DevRangeD = 2011;
        private const uint NID_DevRangeW = 2012;
        private const uint NID_DevRangeSW = 2013;
        private const uint NID_DevRangeT = 2014;
        private const uint NID_DevRangeC = 2015;
        private const uint NID_DevRangeST = 2016;
        private const uint NID_DevRangeLT = 2017;
        private const uint NID_DevRangeLC = 2018;
        private const uint NID_DevRangeLST = 2019;
        private const uint NID_DevRangeR = 2020;
        private const uint NID_DevRangeList_HI = 2021;
        private const uint NID_DevRangeList_LO = 2022;
        private const uint NID_LocalDev_RangeList = 2030;
        private const uint NID_Latch_Setting = 2040;
        private const uint NID_Latch_IntervalSet_Mode = 2041;
        private const uint NID_Latch_IntervalSet_Time = 2042;
        private const uint NID_Latch_RangeList = 2045;
        private const uint NID_Latch_Label_Attribute = 2047;
        private const uint NID_DevIndexRegister = 2100;
        private const uint NID_DevIndexReg_Z_Range = 2101;
        private const uint NID_DevIndexReg_Z_LocalRange = 2102;
        private const uint NID_DevIndexReg_Z_LocalHeadNo = 2103;
        private const uint NID_DevIndexReg_LZ_Range = 2104;
        private const uint NID_DevIndexReg_LZ_LocalRange = 2105;
        private const uint NID_DevIndexReg_LZ_LocalHeadNo = 2106;
        private const uint NID_PointerSetting = 2200;
        private const uint NID_PointerSet_GlobalPoint = 2201;
        private const uint NID_PointerSet_LocalPoint = 2202;
        private const uint NID_PointerSet_LabelPoint = 2203;
        private const uint NID_PointerSet_GlobalNumber = 2204;

        // システム設定
        private const uint NID_PCSystem = 3000;
        /// <summary>
        /// System nodes. Each fixed interrupt has a validity node followed directly by its value
        /// node: I28 uses 3024 and 3025, and I49 uses 3034 and 3035. Timer LO, HI and LONG are 3002
        /// to 3004, which are the targets of block 0x3200.
        /// </summary>
        private const uint NID_PCSys_Timer = 3001;
        private const uint NID_PCSys_Timer_LO = 3002;
        private const uint NID_PCSys_Timer_HI = 3003;
        private const uint NID_PCSys_Timer_LONG = 3004;
        private const uint NID_PCSys_RunPauseRelay = 3005;
        private const uint NID_PCSys_RunRelaySetting_Validity = 3006;
        private const uint NID_PCSys_RunRelaySetting = 3007;
        private const uint NID_PCSys_PauseRelaySetting_Validity = 3008;
        private const uint NID_PCSys_PauseRelaySetting = 3009;
        private const uint NID_PCSys_RemoteReset = 3010;
        private const uint NID_PCSys_OutpuMode_StopRun = 3011;
        private const uint NID_PCSys_SysInterruptSetting = 3017;
        private const uint NID_PCSys_SysInterruptSet_HighSpeed = 3018;
        private const uint NID_PCSys_SysInterruptSet_EvacRet = 3019;
        private const uint NID_PCSys_SysInterruptSet_MultiInterrupt = 3020;
        private const uint NID_PCSys_SysInterruptSet_ExecuteMode = 3021;
        private const uint NID_PCSys_SysInterruptSet_ExecMode_ErrDetect = 3022;
        private const uint NID_PCSys_InterruptSetting = 3023;
        private const uint NID_PCSys_IntS_I28_Validity = 3024;
        private const uint NID_PCSys_IntS_I28 = 3025;
        private const uint NID_PCSys_IntS_I29_Validity = 3026;
        private const uint NID_PCSys_IntS_I29 = 3027;
        private const uint NID_PCSys_IntS_I30_Validity = 3028;
        private const uint NID_PCSys_IntS_I30 = 3029;
        private const uint NID_PCSys_IntS_I31_Validity = 3030;
        private const uint NID_PCSys_IntS_I31 = 3031;
        private const uint NID_PCSys_IntS_I48_Validity = 3032;
        private const uint NID_PCSys_IntS_I48 = 3033;
        private const uint NID_PCSys_IntS_I49_Validity = 3034;
        private const uint NID_PCSys_IntS_I49 = 3035;
        private const uint NID_PCSys_SynchroIntelli = 3036;
        private const uint NID_PCSys_Service = 3037;
        private const uint NID_PCSys_ScantimeRate = 3038;
        private const uint NID_PCSys_ServiceTime = 3039;
        private const uint NID_PCSys_ServiceCount = 3040;
        private const uint NID_PCSys_TimeZone = 3041;
        private const uint NID_PCSys_TimeZone_Minute_Validity = 3042;
        private const uint NID_PCSys_TimeZone_Minute = 3043;
        private const uint NID_PCSys_TimeZone_Comment = 3044;
        private const uint NID_PCSys_PInterruptPriority = 3050;
        private const uint NID_PCSys_PInterruptPriority_FromUnit = 3051;
        private const uint NID_PCSys_PInterruptPriority_Setting = 3052;
        private const uint NID_PCFileSetting = 3100;
        /// <summary>
        /// File setting nodes. The F-register file and device store file groups each have a switch,
        /// a capacity validity, a capacity and a file name node in that order: 3102 to 3105 and
        /// 3114 to 3117. The initial file group puts its drive before its switch.
        /// </summary>
        private const uint NID_PCF_Freg = 3101;
        private const uint NID_PCF_FregFile_Switch = 3102;
        private const uint NID_PCF_FregFile_Capa_Validity = 3103;
        private const uint NID_PCF_FregFile_Capa = 3104;
        private const uint NID_PCF_FregFile_Fname = 3105;
        private const uint NID_PCF_InitFile = 3106;
        private const uint NID_PCF_InitFile_Drive = 3107;
        private const uint NID_PCF_InitFile_Switch = 3108;
        private const uint NID_PCF_InitFile_Fname = 3109;
        private const uint NID_PCF_DevStore = 3113;
        private const uint NID_PCF_DevStoreFile_Switch = 3114;
        private const uint NID_PCF_DevStoreFile_Capa_Validity = 3115;
        private const uint NID_PCF_DevStoreFile_Capa = 3116;
        private const uint NID_PCF_DevStoreFile_Fname = 3117;
        private const uint NID_PCRas = 3200;
        /// <summary>
        /// RAS nodes. Error check items run from 3206 to 3223 and error run mode items from 3254 to
        /// 3278. Block 0x3501 in the CPU jump table maps its targets 1 to 30 into both ranges, but
        /// not in numeric order: target 2 goes to 3208 and target 3 to 3207.
        /// </summary>
        private const uint NID_PCRas_InitScanTime_Validity = 3201;
        private const uint NID_PCRas_InitScanTime = 3202;
        private const uint NID_PCRas_SecondScanTime_Validity = 3203;
        private const uint NID_PCRas_SecondScanTime = 3204;
        private const uint NID_PCRas_ErrorCheck = 3205;
        private const uint NID_PCRas_ErrorCheck_Battery = 3206;
        private const uint NID_PCRas_ErrorCheck_Fuse = 3207;
        private const uint NID_PCRas_ErrorCheck_UnitVerify = 3208;
        private const uint NID_PCRas_ErrorCheck_Duplex = 3209;
        private const uint NID_PCRas_ErrorCheck_DevRange = 3210;
        private const uint NID_PCRas_ErrorCheck_FileRegist = 3211;
        private const uint NID_PCRas_ErrorCheck_MemAccess = 3212;
        private const uint NID_PCRas_ErrorCheck_SDMemAccess = 3213;
        private const uint NID_PCRas_ErrorCheck_I28 = 3214;
        private const uint NID_PCRas_ErrorCheck_I29 = 3215;
        private const uint NID_PCRas_ErrorCheck_I30 = 3216;
        private const uint NID_PCRas_ErrorCheck_I31 = 3217;
        private const uint NID_PCRas_ErrorCheck_I48 = 3219;
        private const uint NID_PCRas_ErrorCheck_I49 = 3220;
        private const uint NID_PCRas_ErrorCheck_InterruptProgInterval = 3222;
        private const uint NID_PCRas_ErrorCheck_InterruptProgSection = 3223;
        private const uint NID_PCRas_ErrorRunMode = 3253;
        private const uint NID_PCRas_ErrorRunMode_Calc = 3254;
        private const uint NID_PCRas_ErrorRunMode_Fuse = 3255;
        private const uint NID_PCRas_ErrorRunMode_ModuleVerify = 3256;
        private const uint NID_PCRas_ErrorRunMode_MemCardAccess = 3258;
        private const uint NID_PCRas_ErrorRunMode_UnitNo = 3263;
        private const uint NID_PCRas_ErrorRunMode_DeviceLabel = 3264;
        private const uint NID_PCRas_ErrorRunMode_FileName = 3265;
        private const uint NID_PCRas_ErrorRunMode_InterruptProgInterval = 3266;
        private const uint NID_PCRas_ErrorRunMode_InterruptProgSection = 3267;
        private const uint NID_PCRas_ErrorRunMode_InterruptCPU = 3278;
        /// <summary>
        /// LED display nodes. Block 0x3502 targets 1 to 4 map to 3302 to 3305 in order, one per
        /// display item.
        /// </summary>
        private const uint NID_PCRas_LED = 3300;
        private const uint NID_PCRas_LED_DispSet = 3301;
        private const uint NID_PCRas_LED_DispSet_Error = 3302;
        private const uint NID_PCRas_LED_DispSet_User = 3303;
        private const uint NID_PCRas_LED_DispSet_Battery = 3304;
        private const uint NID_PCRas_LED_DispSet_Function = 3305;
        private const uint NID_PCRas_LED_ContinueErr = 3306;
        private const uint NID_PCRas_LED_FuncPriority = 3316;
        private const uint NID_PCRas_ConstLinkScan = 3350;
        private const uint NID_PCRas_SecondScanSet_Validity = 3353;
        private const uint NID_PCRas_ConstantScanTime_Second = 3354;
        private const uint NID_PCRas_EventHistory = 3370;
        private const uint NID_PCRas_EventHistory_Drive = 3371;
        private const uint NID_PCRas_EventHistory_SaveCount = 3372;
        private const uint NID_PCRas_EventHistory_FolderName = 3373;
        private const uint NID_PCRas_EventHistory_FileName = 3374;
        private const uint NID_PCRas_DirectChanging = 3380;
        private const uint NID_PcName = 3500;
        private const uint NID_PcN_Label = 3501;
        private const uint NID_PcN_Comment = 3502;
        private const uint NID_ProgramSetting = 3600;
        private const uint NID_ProgramSetting_List = 3601;
        private const uint NID_ProgramSetting_FBNameList = 3602;

        // マルチCPU共通設定情報
        private const uint NID_Cpu_OtherSetting = 3800;
        /// <summary>
        /// Multi-CPU refresh nodes. END_1 to END_4 are 3811 to 3814 and I45_1 to I45_4 are 3821 to
        /// 3824, so the entry for CPU n is its group node plus n.
        /// </summary>
        private const uint NID_CpuSetting_RoutingSetting = 3801;
        private const uint NID_CpuSetting_MultiCpuSetting = 3805;
        private const uint NID_CpuSetting_MultiRefleshDev_END = 3810;
        private const uint NID_CpuSetting_MultiRefleshDev_END_1 = 3811;
        private const uint NID_CpuSetting_MultiRefleshDev_END_2 = 3812;
        private const uint NID_CpuSetting_MultiRefleshDev_END_3 = 3813;
        private const uint NID_CpuSetting_MultiRefleshDev_END_4 = 3814;
        private const uint NID_CpuSetting_MultiRefleshDev_I45 = 3820;
        private const uint NID_CpuSetting_MultiRefleshDev_I45_1 = 3821;
        private const uint NID_CpuSetting_MultiRefleshDev_I45_2 = 3822;
        private const uint NID_CpuSetting_MultiRefleshDev_I45_3 = 3823;
        private const uint NID_CpuSetting_MultiRefleshDev_I45_4 = 3824;

        // マルチCPU間同期通信設定情報
        private const uint NID_MulchCpuSetting = 3880;
        private const uint NID_MulchC_CpuSelfSetting = 3881;
        private const uint NID_MulchC_CpuSelfSetting_No = 3882;
        private const uint NID_MulchC_CpuSelfSetting_LinkAction = 3883;

        // I/O割付設定情報
        private const uint NID_IOAllocate = 3900;
        /// <summary>
        /// Per-slot error operation mode nodes. SlotN is 3901 + N for N from 1 to 64. Slot00 comes
        /// after Slot64 at 3966, not before Slot01, so a loop over slots 0 to 64 cannot compute
        /// every ID with one formula.
        /// </summary>
        private const uint NID_IOAlloc_ErrCPUOperationMode = 3901;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot01 = 3902;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot02 = 3903;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot03 = 3904;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot04 = 3905;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot05 = 3906;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot06 = 3907;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot07 = 3908;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot08 = 3909;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot09 = 3910;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot10 = 3911;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot11 = 3912;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot12 = 3913;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot13 = 3914;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot14 = 3915;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot15 = 3916;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot16 = 3917;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot17 = 3918;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot18 = 3919;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot19 = 3920;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot20 = 3921;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot21 = 3922;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot22 = 3923;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot23 = 3924;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot24 = 3925;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot25 = 3926;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot26 = 3927;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot27 = 3928;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot28 = 3929;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot29 = 3930;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot30 = 3931;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot31 = 3932;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot32 = 3933;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot33 = 3934;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot34 = 3935;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot35 = 3936;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot36 = 3937;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot37 = 3938;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot38 = 3939;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot39 = 3940;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot40 = 3941;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot41 = 3942;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot42 = 3943;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot43 = 3944;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot44 = 3945;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot45 = 3946;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot46 = 3947;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot47 = 3948;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot48 = 3949;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot49 = 3950;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot50 = 3951;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot51 = 3952;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot52 = 3953;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot53 = 3954;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot54 = 3955;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot55 = 3956;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot56 = 3957;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot57 = 3958;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot58 = 3959;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot59 = 3960;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot60 = 3961;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot61 = 3962;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot62 = 3963;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot63 = 3964;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot64 = 3965;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot00 = 3966;

        // CPUアクション設定
        private const uint NID_CpuSetting = 4000;

        // リンク転送設定
        private const uint NID_LinkTransfer = 4500;
        private const uint NID_LinkTransfer_Method = 4501;
        private const uint NID_LinkTransfer_Setting = 4510;

        // メモリカード設定
        private const uint NID_MemoryCard_Setting = 4800;
        private const uint NID_MemoryCard_BootSetting = 4801;
        private const uint NID_MemoryCard_Boot_DirName = 4802;
        private const uint NID_MemoryCard_Boot_MemClear = 4803;
        private const uint NID_MemoryCard_Boot_DataMemTransefer = 4804;
        private const uint NID_MemoryCard_Boot_FileList = 4805;
        private const uint NID_MemoryCard_DataValiditySet = 4810;
        private const uint NID_MemoryCard_DataValidity_Label = 4811;
        private const uint NID_MemoryCard_DataValidity_UnitEx = 4812;

        // ネットワークユニット単体設定情報
        private const uint NID_MELSECNETUnit_Setting = 5000;//MNETユニット設定情報
        /// <summary>
        /// Network unit nodes. In places the numbering does not follow the order of declaration:
        /// the IP address input type (5037) and validity (5038) are declared before the address
        /// itself (5028).
        /// </summary>
        private const uint NID_MNET_UnitParameter = 5001;//ユニットパラメータ
        private const uint NID_MNET_Indispensable_Setting = 5002;//必須設定
        private const uint NID_MNET_StationKind = 5003;//局種別
        private const uint NID_MNET_NetworkNo = 5004;//ネットワーク番号
        private const uint NID_MNET_TotalSlaveNum = 5005;//総局数
        private const uint NID_MNET_StationNo_Switch = 5006;//局番スイッチ使用
        private const uint NID_MNET_StationNo = 5007;//局番
        private const uint NID_MNET_Foundations_Setting = 5008;//基本設定
        private const uint NID_MNET_TransmissionPath_Setting = 5009;
        private const uint NID_MNET_ConnectionSystemSet = 5010;
        private const uint NID_MNET_Applied_Setting = 5011;//応用設定
        private const uint NID_MNET_CyclicAssist_Setting = 5012;//サイクリック支援
        private const uint NID_MNET_DataLinkScanTime = 5013;//リンクスキャンタイム
        private const uint NID_MNET_LinkScanMode = 5014;//リンクスキャンモード
        private const uint NID_MNET_ConstLinkScanTime_Validity = 5015;//定リンクスキャンタイム
        private const uint NID_MNET_ConstLinkScanTime = 5016;//定リンクスキャンタイム
        private const uint NID_MNET_StaUnitSecure = 5017;
        private const uint NID_MNET_DefiniteTenseSecurity = 5018;
        private const uint NID_MNET_MaxTransientNumber_Validity = 5019;//過渡伝送最大数
        private const uint NID_MNET_MaxTransientNumber = 5020;//過渡伝送最大数
        private const uint NID_MNET_InOutMaintenanceSet = 5021;
        private const uint NID_MNET_CPUStop_Output = 5022;//CPU STOP時出力
        private const uint NID_MNET_CPUErr_OutputData = 5023;//CPUエラー時出力
        private const uint NID_MNET_DataLinkErr_InputData = 5024;//データリンクエラー時入力
        private const uint NID_MNET_GroupNo = 5025;//グループ番号
        private const uint NID_MNET_DynamicRoutingSet = 5026;
        private const uint NID_MNET_IPAddressSetting = 5027;//IPアドレス設定情報
        private const uint NID_MNET_IpAddress_InputType = 5037;//IPアドレスの入力形式
        private const uint NID_MNET_IpAddress_Validity = 5038;//IPアドレス
        private const uint NID_MNET_IpAddress = 5028;//IPアドレス
        private const uint NID_MNET_Communicate_mode = 5030;//通信モード
        private const uint NID_MNET_ParameterName = 5031;
        private const uint NID_MNET_MasterResetActSet = 5032;
        private const uint NID_MNET_SettingMode = 5033;
        private const uint NID_MNET_LXLYSetting1_IOMaster = 5034;
        private const uint NID_MNET_LXLYSetting2_IOMaster = 5035;
        private const uint NID_MNET_Composition_Setting = 5100;//局構成情報
        private const uint NID_MNET_RefleshSettingLink = 5110;//リンクリフレッシュ設定情報
        private const uint NID_MNET_RefleshSettingSBSW = 5120;//SB，SWリフレッシュ設定情報
        private const uint NID_MNET_InterruptSetting = 5130;//割込み設定情報
        private const uint NID_MNET_MultiMasterFunc = 5140;
        private const uint NID_MNET_MultiMasterFunc_Type = 5141;
        private const uint NID_MNET_MultiMasterFuncSetting = 5142;
        private const uint NID_MNET_OtherStationEvent = 5150;
        private const uint NID_MNET_SubMasterSetting = 5151;
        private const uint NID_MNET_UnitActionMode = 5152;
        private const uint NID_MNET_SafetyCommunication_Setting = 5302;//安全通信設定
        private const uint NID_MNET_LinkPointExtend = 5496;//リンク点数拡張

        // Ethernet設定情報
        private const uint NID_EthernetUnit_Setting = 6000;
        /// <summary>
        /// Ethernet unit nodes. Where a setting has a validity node, it usually sits one below the
        /// value node, as with the subnet mask (6104 and 6105) and the default gateway (6106 and
        /// 6107).
        /// </summary>
        private const uint NID_ENET_UnitParameter = 6001;
        private const uint NID_ENET_Foundations_Setting = 6100;
        private const uint NID_ENET_OwnNode_Setting = 6101;
        private const uint NID_ENET_OwnNode_IpAddress_InputType = 6102;
        private const uint NID_ENET_OwnNode_IpAddress = 6103;
        private const uint NID_ENET_OwnNode_SubnetMask_Validity = 6104;
        private const uint NID_ENET_OwnNode_SubnetMask = 6105;
        private const uint NID_ENET_OwnNode_DefaultGateway_Validity = 6106;
        private const uint NID_ENET_OwnNode_DefaultGateway = 6107;
        private const uint NID_ENET_OwnNode_CommValidity = 6108;
        private const uint NID_ENET_OwnNode_CommValidity_Setting = 6109;
        private const uint NID_ENET_OwnNode_CommValidity_Setting_NetworkNo_Validity = 6110;
        private const uint NID_ENET_OwnNode_CommValidity_Setting_NetworkNo = 6111;
        private const uint NID_ENET_OwnNode_CommValidity_Setting_StationNo_Validity = 6112;
        private const uint NID_ENET_OwnNode_CommValidity_Setting_StationNo = 6113;
        private const uint NID_ENET_OwnNode_CommValidity_Setting_GroupNo = 6114;
        private const uint NID_ENET_OwnNode_RunWriteSetting = 6115;
        private const uint NID_ENET_OwnNode_IpAddress_Validity = 6116;
        private const uint NID_ENET_ConnectionSetting = 6120;
        private const uint NID_ENET_Connection_CommunicationDataCode = 6121;
        private const uint NID_ENET_Connection_PrgOpenType = 6122;
        private const uint NID_ENET_Connection_PermitRunWrite = 6123;
        private const uint NID_ENET_Reflesh = 6130;
        private const uint NID_ENET_Reflesh_Type = 6131;
        private const uint NID_ENET_RefleshSetting = 6135;
        private const uint NID_ENET_SNTPSetting = 6140;
        /// <summary>
        /// SNTP nodes. The hour, minute and second settings come as validity and value pairs at
        /// 6152 to 6157. The weekday nodes for Sunday to Saturday run from 6162 to 6168 in week
        /// order, and block 0xA039 target 10 points at the first of them.
        /// </summary>
        private const uint NID_ENET_SNTP_SyncTime_Timing = 6141;
        private const uint NID_ENET_SNTP_SyncTime_PowerONResetExec = 6142;
        private const uint NID_ENET_SNTP_SyncTime_ErrAct = 6143;
        private const uint NID_ENET_SNTP_SyncTime_Method = 6144;
        private const uint NID_ENET_SNTP_SyncTime_Method_Type = 6145;
        private const uint NID_ENET_SNTP_SyncTime_Method_ExecPitch = 6146;
        private const uint NID_ENET_SNTP_SyncTime_Method_Month = 6147;
        private const uint NID_ENET_SNTP_SyncTime_Method_MonthAssign = 6148;
        private const uint NID_ENET_SNTP_SyncTime_Method_DayWeek = 6149;
        private const uint NID_ENET_SNTP_SyncTime_Method_DayAssign = 6150;
        private const uint NID_ENET_SNTP_SyncTime_Method_WeekAssign = 6151;
        private const uint NID_ENET_SNTP_SyncTime_Method_Hour_Validity = 6152;
        private const uint NID_ENET_SNTP_SyncTime_Method_Hour = 6153;
        private const uint NID_ENET_SNTP_SyncTime_Method_Min_Validity = 6154;
        private const uint NID_ENET_SNTP_SyncTime_Method_Min = 6155;
        private const uint NID_ENET_SNTP_SyncTime_Method_Sec_Validity = 6156;
        private const uint NID_ENET_SNTP_SyncTime_Method_Sec = 6157;
        private const uint NID_ENET_SNTP_SyncTime_TimeSetup = 6158;
        private const uint NID_ENET_SNTP_SyncTime_IpAddress_Validity = 6159;
        private const uint NID_ENET_SNTP_SyncTime_IpAddress = 6160;
        private const uint NID_ENET_SNTP_SyncTime_Method_ExecPitch_Validity = 6161;
        private const uint NID_ENET_SNTP_SyncTime_Method_WeekAssign_Sun = 6162;
        private const uint NID_ENET_SNTP_SyncTime_Method_WeekAssign_Mon = 6163;
        private const uint NID_ENET_SNTP_SyncTime_Method_WeekAssign_Tue = 6164;
        private const uint NID_ENET_SNTP_SyncTime_Method_WeekAssign_Wed = 6165;
        private const uint NID_ENET_SNTP_SyncTime_Method_WeekAssign_Thu = 6166;
        private const uint NID_ENET_SNTP_SyncTime_Method_WeekAssign_Fri = 6167;
        private const uint NID_ENET_SNTP_SyncTime_Method_WeekAssign_Sat = 6168;
        private const uint NID_ENET_SNTP_SyncTime_Method_WeekAssign_SUN = 6162;

        // アプリケーション設定情報
        private const uint NID_ENET_Applied_Setting = 6200;
        /// <summary>
        /// Application setting nodes. The data communication timers come as value and unit pairs on
        /// consecutive numbers, such as TCP resend at 6252 and 6253. The unit jump table maps
        /// target N of block 0xA038 to 6250 + N for N from 1 to 19.
        /// </summary>
        private const uint NID_ENET_Frame_Setting = 6210;
        private const uint NID_ENET_Frame_Send = 6211;
        private const uint NID_ENET_Frame_Jumbo = 6212;
        private const uint NID_ENET_TransmissionSpeed = 6220;
        private const uint NID_ENET_FTPServer_Setting = 6230;
        private const uint NID_ENET_FTPServer_Func = 6231;
        private const uint NID_ENET_FTPServer_LoginName = 6232;
        private const uint NID_ENET_FTPServer_Password_Setting = 6233;
        private const uint NID_ENET_FTPServer_Password_Now = 6234;
        private const uint NID_ENET_FTPServer_Password_New = 6235;
        private const uint NID_ENET_FTPServer_Password_Confirm = 6236;
        private const uint NID_ENET_FTPServer_Timer = 6237;
        private const uint NID_ENET_FTPServer_Timer_Comand_Val = 6238;
        private const uint NID_ENET_FTPServer_Timer_Comand_Unit = 6239;
        private const uint NID_ENET_FTPServer_Timer_Response_ValA = 6240;
        private const uint NID_ENET_FTPServer_Timer_Response_Unit = 6241;
        private const uint NID_ENET_FTPServer_RunWrite = 6242;
        private const uint NID_ENET_FTPServer_Password = 6243;
        private const uint NID_ENET_DataCommunication_Setting = 6250;
        private const uint NID_ENET_DataComm_TimerChange = 6251;
        private const uint NID_ENET_DataComm_TCPResend_Val = 6252;
        private const uint NID_ENET_DataComm_TCPResend_Unit = 6253;
        private const uint NID_ENET_DataComm_StartPitch_Val = 6254;
        private const uint NID_ENET_DataComm_StartPitch_Unit = 6255;
        private const uint NID_ENET_DataComm_Pitch_Val = 6256;
        private const uint NID_ENET_DataComm_Pitch_Unit = 6257;
        private const uint NID_ENET_DataComm_ConfirmCount = 6258;
        private const uint NID_ENET_DataComm_Response_Val = 6259;
        private const uint NID_ENET_DataComm_Response_Unit = 6260;
        private const uint NID_ENET_DataComm_TCPULP_Val = 6261;
        private const uint NID_ENET_DataComm_TCPULP_Unit = 6262;
        private const uint NID_ENET_DataComm_TCPEnd_Val = 6263;
        private const uint NID_ENET_DataComm_TCPEnd_Unit = 6264;
        private const uint NID_ENET_DataComm_TCPWnd_Val = 6265;
        private const uint NID_ENET_DataComm_TCPWnd_Unit = 6266;
        private const uint NID_ENET_DataComm_IPBuild_Val = 6267;
        private const uint NID_ENET_DataComm_IPBuild_Unit = 6268;
        private const uint NID_ENET_DataComm_RetryCount = 6269;
        private const uint NID_ENET_Security_Setting = 6300;
        /// <summary>
        /// Security nodes: the IP filter group runs from 6310 to 6315, and two connection flags sit
        /// at 6320 and 6321. Block 0xA033 targets 5 and 6 point at those two flags.
        /// </summary>
        private const uint NID_ENET_Security_IPFilter = 6310;
        private const uint NID_ENET_Security_IPFilter_Validity = 6311;
        private const uint NID_ENET_Security_IPFilter_IpAddress_InputType = 6312;
        private const uint NID_ENET_Security_IPFilter_Transparency = 6313;
        private const uint NID_ENET_Security_IPFilterSetting = 6315;
        private const uint NID_ENET_Security_ELVIVIAConnection = 6320;
        private const uint NID_ENET_Security_NetSearchResponse = 6321;

        // ゲートウェイ
        private const uint NID_ENET_Gateway_Setting = 6400;
        /// <summary>
        /// Gateway router entries. Router address N has its validity node at 6409 + 2N and its
        /// value at 6410 + 2N. Sub address N uses 6428 + 2N and 6429 + 2N. For example, router
        /// address 8 gives 6425 and 6426.
        /// </summary>
        private const uint NID_ENET_Gateway_ExceptDefault = 6401;
        private const uint NID_ENET_Gateway_IpAddress_InputType = 6402;
        private const uint NID_ENET_Gateway_RouterInfo = 6410;
        private const uint NID_ENET_Gateway_RouterInfo_IPAddr_1_Validity = 6411;
        private const uint NID_ENET_Gateway_RouterInfo_IPAddr_1 = 6412;
        private const uint NID_ENET_Gateway_RouterInfo_IPAddr_2_Validity = 6413;
        private const uint NID_ENET_Gateway_RouterInfo_IPAddr_2 = 6414;
        private const uint NID_ENET_Gateway_RouterInfo_IPAddr_3_Validity = 6415;
        private const uint NID_ENET_Gateway_RouterInfo_IPAddr_3 = 6416;
        private const uint NID_ENET_Gateway_RouterInfo_IPAddr_4_Validity = 6417;
        private const uint NID_ENET_Gateway_RouterInfo_IPAddr_4 = 6418;
        private const uint NID_ENET_Gateway_RouterInfo_IPAddr_5_Validity = 6419;
        private const uint NID_ENET_Gateway_RouterInfo_IPAddr_5 = 6420;
        private const uint NID_ENET_Gateway_RouterInfo_IPAddr_6_Validity = 6421;
        private const uint NID_ENET_Gateway_RouterInfo_IPAddr_6 = 6422;
        private const uint NID_ENET_Gateway_RouterInfo_IPAddr_7_Validity = 6423;
        private const uint NID_ENET_Gateway_RouterInfo_IPAddr_7 = 6424;
        private const uint NID_ENET_Gateway_RouterInfo_IPAddr_8_Validity = 6425;
        private const uint NID_ENET_Gateway_RouterInfo_IPAddr_8 = 6426;
        private const uint NID_ENET_Gateway_RouterInfo_SubAddr_1_Validity = 6430;
        private const uint NID_ENET_Gateway_RouterInfo_SubAddr_1 = 6431;
        private const uint NID_ENET_Gateway_RouterInfo_SubAddr_2_Validity = 6432;
        private const uint NID_ENET_Gateway_RouterInfo_SubAddr_2 = 6433;
        private const uint NID_ENET_Gateway_RouterInfo_SubAddr_3_Validity = 6434;
        private const uint NID_ENET_Gateway_RouterInfo_SubAddr_3 = 6435;
        private const uint NID_ENET_Gateway_RouterInfo_SubAddr_4_Validity = 6436;
        private const uint NID_ENET_Gateway_RouterInfo_SubAddr_4 = 6437;
        private const uint NID_ENET_Gateway_RouterInfo_SubAddr_5_Validity = 6438;
        private const uint NID_ENET_Gateway_RouterInfo_SubAddr_5 = 6439;
        private const uint NID_ENET_Gateway_RouterInfo_SubAddr_6_Validity = 6440;
        private const uint NID_ENET_Gateway_RouterInfo_SubAddr_6 = 6441;
        private const uint NID_ENET_Gateway_RouterInfo_SubAddr_7_Validity = 6442;
        private const uint NID_ENET_Gateway_RouterInfo_SubAddr_7 = 6443;
        private const uint NID_ENET_Gateway_RouterInfo_SubAddr_8_Validity = 6444;
        private const uint NID_ENET_Gateway_RouterInfo_SubAddr_8 = 6445;

        // 固定バッファ
        private const uint NID_ENET_IPRelationInfo = 6500;
        /// <summary>
        /// Fixed buffer nodes. Block 0xA033 targets 1 to 3 map to 6501, 6504 and 6503, which is not
        /// the declaration order.
        /// </summary>
        private const uint NID_ENET_IPRelationInfo_Type = 6501;
        private const uint NID_ENET_IPRelationInfo_SubnetMask_Validity = 6502;
        private const uint NID_ENET_IPRelationInfo_SubnetMask = 6503;
        private const uint NID_ENET_IPRelationInfo_IpAddress_InputType = 6504;
        private const uint NID_ENET_IPRelationInfoSetting = 6510;
        private const uint NID_ENET_InteuintuptSetting = 6520;

        // IPパケット転送
        private const uint NID_ENET_IPPacketSetting = 6530;
        private const uint NID_ENET_DynamicRoutingSet = 6540;
        private const uint NID_ENET_UnitActionMode = 6550;

        // ユニット情報
        private const uint NID_ENET_PictureData = 6800;
        private const uint NID_OPCUA_UnsecureConnection = 6850;

        // CC-Linkユニット単体設定情報
        private const uint NID_CCLinkUnit_Setting = 7000;
        /// <summary>
        /// Network unit nodes in the 7000 range. The standby master station number is 7031, so 7028
        /// to 7030 carry no name here.
        /// </summary>
        private const uint NID_CNET_UnitParameter = 7001;
        private const uint NID_CNET_Indispensable_Setting = 7002;
        private const uint NID_CNET_StationKind = 7003;
        private const uint NID_CNET_Mode = 7004;
        private const uint NID_CNET_StationNo = 7005;
        private const uint NID_CNET_Foundations_Setting = 7006;
        private const uint NID_CNET_Local_Setting = 7007;
        private const uint NID_CNET_TransmissionSpeed = 7008;
        private const uint NID_CNET_OccupationSlaveNum = 7009;
        private const uint NID_CNET_CyclicSettingEX = 7010;
        private const uint NID_CNET_CCLink_Setting = 7011;
        private const uint NID_CNET_RefleshSettingLink = 7012;
        private const uint NID_CNET_Applied_Setting = 7013;
        private const uint NID_CNET_CyclicAssist_Setting = 7014;
        private const uint NID_CNET_DataLinkErrSetting = 7015;
        private const uint NID_CNET_CPUStop_Output = 7016;
        private const uint NID_CNET_CyclicBlockSecure = 7017;
        private const uint NID_CNET_RetryCount = 7018;
        private const uint NID_CNET_AutoResetNum = 7019;
        private const uint NID_CNET_CPUDown = 7020;
        private const uint NID_CNET_ScanModeSetting = 7021;
        private const uint NID_CNET_InterruptSetting = 7022;
        private const uint NID_CNET_Autodiscover = 7023;
        private const uint NID_CNET_ParameterName = 7024;
        private const uint NID_CNET_TestModeSetting = 7025;
        private const uint NID_CNET_TotalSlaveNum = 7026;
        private const uint NID_CNET_PictureData = 7027;
        private const uint NID_CNET_StandbyMasterStationNo = 7031;

        // システム設定/I/O設定/同期設定
        private const uint NID_System_Setting = 10000;
        /// <summary>
        /// System, I/O and synchronization nodes from 10000 upward. The system jump table maps
        /// blocks 0x100 to 0x203 into this range; for example, target 1 of block 0x100 goes to
        /// 11101, the empty slot count.
        /// </summary>
        private const uint NID_IO_Setting = 11000;
        private const uint NID_IO_EmptySlotNum_Setting = 11100;
        private const uint NID_IO_EmptySlotNum = 11101;
        private const uint NID_IO_BaseSetting = 11200;
        private const uint NID_IO_BaseInfoList = 11201;
        private const uint NID_IO_SlotSetting = 11300;
        private const uint NID_IO_SlotInfoList = 11301;
        private const uint NID_Synchro_Setting = 12000;
        private const uint NID_Synchro_Unit_Setting = 12100;
        private const uint NID_Synchro_Unit_Setting_Validity = 12101;
        private const uint NID_Synchro_CycleSystem = 12102;
        private const uint NID_Synchro_CycleFree = 12103;
        private const uint NID_Synchro_CycleMode = 12104;
        private const uint NID_Synchro_Select_Unit = 12105;
        private const uint NID_Synchro_Slot0to15 = 12106;
        private const uint NID_Synchro_Slot16to31 = 12107;
        private const uint NID_Synchro_Slot32to47 = 12108;
        private const uint NID_Synchro_Slot48to63 = 12109;
        private const uint NID_Synchro_Slot64 = 12110;
        private const uint NID_Synchro_Master_Setting = 12200;
        private const uint NID_Synchro_MasterInfoList = 12201;

        // マルチCPUシステム設定
        private const uint NID_MCpu = 13000;//マルチシステム設定情報
        /// <summary>
        /// Multi-CPU nodes. Per-CPU entries come in runs of four consecutive numbers: area sizes at
        /// 13104 to 13107, stop-all settings at 13302 to 13305, and synchronized start at 13307 to
        /// 13310. The entry for CPU n is the first of its run plus n - 1.
        /// </summary>
        private const uint NID_MCpu_CpuComSetting = 13100;//CPU交信領域設定情報
        private const uint NID_MCpu_UnitUnitData = 13101;
        private const uint NID_MCpu_PeriodicComAreaSetting = 13102;
        private const uint NID_MCpu_ComAreaTotalSize = 13103;//交信エリア設定
        private const uint NID_MCpu_ComAreaSizeSetting_No1 = 13104;//交信エリアサイズ設定
        private const uint NID_MCpu_ComAreaSizeSetting_No2 = 13105;//交信エリアサイズ設定
        private const uint NID_MCpu_ComAreaSizeSetting_No3 = 13106;//交信エリアサイズ設定
        private const uint NID_MCpu_ComAreaSizeSetting_No4 = 13107;//交信エリアサイズ設定
        private const uint NID_MCpu_CpuPeriodicComSetting = 13200;//CPU間定周期
        private const uint NID_MCpu_CpuPeriodicComUse_Validity = 13201;
        private const uint NID_MCpu_PeriodicComCycleSetting = 13202;
        private const uint NID_MCpu_Periodic005msUnitSettig = 13203;
        private const uint NID_MCpu_AdjustUnitSyncFuncSetting = 13204;
        private const uint NID_MCpu_ComCycle005msPeriodicSetting = 13205;
        private const uint NID_MCpu_ComCycleNot005msPeriodicSetting = 13206;
        private const uint NID_MCpu_PeriodicNextCycleDataCheckSetting = 13207;
        private const uint NID_MCpu_RunMode_Setting = 13300;//全体運転モード情報
        private const uint NID_MCpu_CpuErr_Setting = 13301;//エラー・運転モード情報
        private const uint NID_MCpu_CpuErr_StopAllUnit_No1 = 13302;
        private const uint NID_MCpu_CpuErr_StopAllUnit_No2 = 13303;
        private const uint NID_MCpu_CpuErr_StopAllUnit_No3 = 13304;
        private const uint NID_MCpu_CpuErr_StopAllUnit_No4 = 13305;
        private const uint NID_MCpu_SyncLaunchSetting = 13306;
        private const uint NID_MCpu_SyncLaunchSetting_No1 = 13307;//同期起動設定No.1
        private const uint NID_MCpu_SyncLaunchSetting_No2 = 13308;//同期起動設定No.2
        private const uint NID_MCpu_SyncLaunchSetting_No3 = 13309;//同期起動設定No.3
        private const uint NID_MCpu_SyncLaunchSetting_No4 = 13310;//同期起動設定No.4
        private const uint NID_MCpu_OutsideGroupSetting = 13400;
        private const uint NID_MCpu_OutsideGroupInSetting = 13401;
        private const uint NID_MCpu_OutsideGroupOutSetting = 13402;
        private const uint NID_MCpu_CpuCount = 13403;//CPU台数

        // リモートパスワード
        private const uint NID_RemotePassword_Setting = 14000;//リモートパスワードエリア設定
        /// <summary>
        /// Remote password nodes. Passwords 1 to 8 are 14002 + N. Each unit N from 1 to 8 owns 15
        /// consecutive nodes, starting at PortCount_N = 13997 + 15N and ending at Unit_N =
        /// PortCount_N + 14. Unit 8 therefore spans 14117 to 14131, and the password string follows
        /// at 14132.
        /// </summary>
        private const uint NID_RemotePassword_AreaSize = 14001;//エリアサイズ設定
        private const uint NID_RemotePassword_DetailSetting = 14002;//パスワード情報設定
        private const uint NID_RemotePassword_Password_1 = 14003;//パスワード1
        private const uint NID_RemotePassword_Password_2 = 14004;//パスワード2
        private const uint NID_RemotePassword_Password_3 = 14005;//パスワード3
        private const uint NID_RemotePassword_Password_4 = 14006;//パスワード4
        private const uint NID_RemotePassword_Password_5 = 14007;//パスワード5
        private const uint NID_RemotePassword_Password_6 = 14008;//パスワード6
        private const uint NID_RemotePassword_Password_7 = 14009;//パスワード7
        private const uint NID_RemotePassword_Password_8 = 14010;//パスワード8
        private const uint NID_RemotePassword_UnitCount = 14011;//ユニット数
        private const uint NID_RemotePassword_PortCount_1 = 14012;//ポート数1
        private const uint NID_RemotePassword_IO_NO_1 = 14013;//I/O No_1
        private const uint NID_RemotePassword_ConnectionNo1to16_1 = 14014;//接続パスワード番号1-16_1
        private const uint NID_RemotePassword_ConnectionNo17to32_1 = 14015;//接続パスワード番号17-32_1
        private const uint NID_RemotePassword_ConnectionNo33to48_1 = 14016;//接続パスワード番号33-48_1
        private const uint NID_RemotePassword_ConnectionNo49to64_1 = 14017;//接続パスワード番号49-64_1
        private const uint NID_RemotePassword_ConnectionNo65to80_1 = 14018;//接続パスワード番号65-80_1
        private const uint NID_RemotePassword_ConnectionNo81to96_1 = 14019;//接続パスワード番号81-96_1
        private const uint NID_RemotePassword_ConnectionNo97to112_1 = 14020;//接続パスワード番号97-112_1
        private const uint NID_RemotePassword_ConnectionNo113to128_1 = 14021;//接続パスワード番号113-128_1
        private const uint NID_RemotePassword_System_PortArry1_1 = 14022;//システム用ポート配置ビット列1_1
        private const uint NID_RemotePassword_System_PortArry2_1 = 14023;//システム用ポート配置ビット列2_1
        private const uint NID_RemotePassword_System_PortArry3_1 = 14024;//システム用ポート配置ビット列3_1
        private const uint NID_RemotePassword_System_PortArry4_1 = 14025;//システム用ポート配置ビット列4_1
        private const uint NID_RemotePassword_Unit_1 = 14026;//ユニット_1
        private const uint NID_RemotePassword_PortCount_2 = 14027;//ポート数2
        private const uint NID_RemotePassword_IO_NO_2 = 14028;//I/O No_2
        private const uint NID_RemotePassword_ConnectionNo1to16_2 = 14029;//接続パスワード番号1-16_2
        private const uint NID_RemotePassword_ConnectionNo17to32_2 = 14030;//接続パスワード番号17-32_2
        private const uint NID_RemotePassword_ConnectionNo33to48_2 = 14031;//接続パスワード番号33-48_2
        private const uint NID_RemotePassword_ConnectionNo49to64_2 = 14032;//接続パスワード番号49-64_2
        private const uint NID_RemotePassword_ConnectionNo65to80_2 = 14033;//接続パスワード番号65-80_2
        private const uint NID_RemotePassword_ConnectionNo81to96_2 = 14034;//接続パスワード番号81-96_2
        private const uint NID_RemotePassword_ConnectionNo97to112_2 = 14035;//接続パスワード番号97-112_2
        private const uint NID_RemotePassword_ConnectionNo113to128_2 = 14036;//接続パスワード番号113-128_2
        private const uint NID_RemotePassword_System_PortArry1_2 = 14037;//システム用ポート配置ビット列1_2
        private const uint NID_RemotePassword_System_PortArry2_2 = 14038;//システム用ポート配置ビット列2_2
        private const uint NID_RemotePassword_System_PortArry3_2 = 14039;//システム用ポート配置ビット列3_2
        private const uint NID_RemotePassword_System_PortArry4_2 = 14040;//システム用ポート配置ビット列4_2
        private const uint NID_RemotePassword_Unit_2 = 14041;//ユニット_2
        private const uint NID_RemotePassword_PortCount_3 = 14042;//ポート数3
        private const uint NID_RemotePassword_IO_NO_3 = 14043;//I/O No_3
        private const uint NID_RemotePassword_ConnectionNo1to16_3 = 14044;//接続パスワード番号1-16_3
        private const uint NID_RemotePassword_ConnectionNo17to32_3 = 14045;//接続パスワード番号17-32_3
        private const uint NID_RemotePassword_ConnectionNo33to48_3 = 14046;//接続パスワード番号33-48_3
        private const uint NID_RemotePassword_ConnectionNo49to64_3 = 14047;//接続パスワード番号49-64_3
        private const uint NID_RemotePassword_ConnectionNo65to80_3 = 14048;//接続パスワード番号65-80_3
        private const uint NID_RemotePassword_ConnectionNo81to96_3 = 14049;//接続パスワード番号81-96_3
        private const uint NID_RemotePassword_ConnectionNo97to112_3 = 14050;//接続パスワード番号97-112_3
        private const uint NID_RemotePassword_ConnectionNo113to128_3 = 14051;//接続パスワード番号113-128_3
        private const uint NID_RemotePassword_System_PortArry1_3 = 14052;//システム用ポート配置ビット列1_3
        private const uint NID_RemotePassword_System_PortArry2_3 = 14053;//システム用ポート配置ビット列2_3
        private const uint NID_RemotePassword_System_PortArry3_3 = 14054;//システム用ポート配置ビット列3_3
        private const uint NID_RemotePassword_System_PortArry4_3 = 14055;//システム用ポート配置ビット列4_3
        private const uint NID_RemotePassword_Unit_3 = 14056;//ユニット_3
        private const uint NID_RemotePassword_PortCount_4 = 14057;//ポート数4
        private const uint NID_RemotePassword_IO_NO_4 = 14058;//I/O No_4
        private const uint NID_RemotePassword_ConnectionNo1to16_4 = 14059;//接続パスワード番号1-16_4
        private const uint NID_RemotePassword_ConnectionNo17to32_4 = 14060;//接続パスワード番号17-32_4
        private const uint NID_RemotePassword_ConnectionNo33to48_4 = 14061;//接続パスワード番号33-48_4
        private const uint NID_RemotePassword_ConnectionNo49to64_4 = 14062;//接続パスワード番号49-64_4
        private const uint NID_RemotePassword_ConnectionNo65to80_4 = 14063;//接続パスワード番号65-80_4
        private const uint NID_RemotePassword_ConnectionNo81to96_4 = 14064;//接続パスワード番号81-96_4
        private const uint NID_RemotePassword_ConnectionNo97to112_4 = 14065;//接続パスワード番号97-112_4
        private const uint NID_RemotePassword_ConnectionNo113to128_4 = 14066;//接続パスワード番号113-128_4
        private const uint NID_RemotePassword_System_PortArry1_4 = 14067;//システム用ポート配置ビット列1_4
        private const uint NID_RemotePassword_System_PortArry2_4 = 14068;//システム用ポート配置ビット列2_4
        private const uint NID_RemotePassword_System_PortArry3_4 = 14069;//システム用ポート配置ビット列3_4
        private const uint NID_RemotePassword_System_PortArry4_4 = 14070;//システム用ポート配置ビット列4_4
        private const uint NID_RemotePassword_Unit_4 = 14071;//ユニット_4
        private const uint NID_RemotePassword_PortCount_5 = 14072;//ポート数5
        private const uint NID_RemotePassword_IO_NO_5 = 14073;//I/O No_5
        private const uint NID_RemotePassword_ConnectionNo1to16_5 = 14074;//接続パスワード番号1-16_5
        private const uint NID_RemotePassword_ConnectionNo17to32_5 = 14075;//接続パスワード番号17-32_5
        private const uint NID_RemotePassword_ConnectionNo33to48_5 = 14076;//接続パスワード番号33-48_5
        private const uint NID_RemotePassword_ConnectionNo49to64_5 = 14077;//接続パスワード番号49-64_5
        private const uint NID_RemotePassword_ConnectionNo65to80_5 = 14078;//接続パスワード番号65-80_5
        private const uint NID_RemotePassword_ConnectionNo81to96_5 = 14079;//接続パスワード番号81-96_5
        private const uint NID_RemotePassword_ConnectionNo97to112_5 = 14080;//接続パスワード番号97-112_5
        private const uint NID_RemotePassword_ConnectionNo113to128_5 = 14081;//接続パスワード番号113-128_5
        private const uint NID_RemotePassword_System_PortArry1_5 = 14082;//システム用ポート配置ビット列1_5
        private const uint NID_RemotePassword_System_PortArry2_5 = 14083;//システム用ポート配置ビット列2_5
        private const uint NID_RemotePassword_System_PortArry3_5 = 14084;//システム用ポート配置ビット列3_5
        private const uint NID_RemotePassword_System_PortArry4_5 = 14085;//システム用ポート配置ビット列4_5
        private const uint NID_RemotePassword_Unit_5 = 14086;//ユニット_5
        private const uint NID_RemotePassword_PortCount_6 = 14087;//ポート数6
        private const uint NID_RemotePassword_IO_NO_6 = 14088;//I/O No_6
        private const uint NID_RemotePassword_ConnectionNo1to16_6 = 14089;//接続パスワード番号1-16_6
        private const uint NID_RemotePassword_ConnectionNo17to32_6 = 14090;//接続パスワード番号17-32_6
        private const uint NID_RemotePassword_ConnectionNo33to48_6 = 14091;//接続パスワード番号33-48_6
        private const uint NID_RemotePassword_ConnectionNo49to64_6 = 14092;//接続パスワード番号49-64_6
        private const uint NID_RemotePassword_ConnectionNo65to80_6 = 14093;//接続パスワード番号65-80_6
        private const uint NID_RemotePassword_ConnectionNo81to96_6 = 14094;//接続パスワード番号81-96_6
        private const uint NID_RemotePassword_ConnectionNo97to112_6 = 14095;//接続パスワード番号97-112_6
        private const uint NID_RemotePassword_ConnectionNo113to128_6 = 14096;//接続パスワード番号113-128_6
        private const uint NID_RemotePassword_System_PortArry1_6 = 14097;//システム用ポート配置ビット列1_6
        private const uint NID_RemotePassword_System_PortArry2_6 = 14098;//システム用ポート配置ビット列2_6
        private const uint NID_RemotePassword_System_PortArry3_6 = 14099;//システム用ポート配置ビット列3_6
        private const uint NID_RemotePassword_System_PortArry4_6 = 14100;//システム用ポート配置ビット列4_6
        private const uint NID_RemotePassword_Unit_6 = 14101;//ユニット_6
        private const uint NID_RemotePassword_PortCount_7 = 14102;//ポート数7
        private const uint NID_RemotePassword_IO_NO_7 = 14103;//I/O No_7
        private const uint NID_RemotePassword_ConnectionNo1to16_7 = 14104;//接続パスワード番号1-16_7
        private const uint NID_RemotePassword_ConnectionNo17to32_7 = 14105;//接続パスワード番号17-32_7
        private const uint NID_RemotePassword_ConnectionNo33to48_7 = 14106;//接続パスワード番号33-48_7
        private const uint NID_RemotePassword_ConnectionNo49to64_7 = 14107;//接続パスワード番号49-64_7
        private const uint NID_RemotePassword_ConnectionNo65to80_7 = 14108;//接続パスワード番号65-80_7
        private const uint NID_RemotePassword_ConnectionNo81to96_7 = 14109;//接続パスワード番号81-96_7
        private const uint NID_RemotePassword_ConnectionNo97to112_7 = 14110;//接続パスワード番号97-112_7
        private const uint NID_RemotePassword_ConnectionNo113to128_7 = 14111;//接続パスワード番号113-128_7
        private const uint NID_RemotePassword_System_PortArry1_7 = 14112;//システム用ポート配置ビット列1_7
        private const uint NID_RemotePassword_System_PortArry2_7 = 14113;//システム用ポート配置ビット列2_7
        private const uint NID_RemotePassword_System_PortArry3_7 = 14114;//システム用ポート配置ビット列3_7
        private const uint NID_RemotePassword_System_PortArry4_7 = 14115;//システム用ポート配置ビット列4_7
        private const uint NID_RemotePassword_Unit_7 = 14116;//ユニット_7
        private const uint NID_RemotePassword_PortCount_8 = 14117;//ポート数8
        private const uint NID_RemotePassword_IO_NO_8 = 14118;//I/O No_8
        private const uint NID_RemotePassword_ConnectionNo1to16_8 = 14119;//接続パスワード番号1-16_8
        private const uint NID_RemotePassword_ConnectionNo17to32_8 = 14120;//接続パスワード番号17-32_8
        private const uint NID_RemotePassword_ConnectionNo33to48_8 = 14121;//接続パスワード番号33-48_8
        private const uint NID_RemotePassword_ConnectionNo49to64_8 = 14122;//接続パスワード番号49-64_8
        private const uint NID_RemotePassword_ConnectionNo65to80_8 = 14123;//接続パスワード番号65-80_8
        private const uint NID_RemotePassword_ConnectionNo81to96_8 = 14124;//接続パスワード番号81-96_8
        private const uint NID_RemotePassword_ConnectionNo97to112_8 = 14125;//接続パスワード番号97-112_8
        private const uint NID_RemotePassword_ConnectionNo113to128_8 = 14126;//接続パスワード番号113-128_8
        private const uint NID_RemotePassword_System_PortArry1_8 = 14127;//システム用ポート配置ビット列1_8
        private const uint NID_RemotePassword_System_PortArry2_8 = 14128;//システム用ポート配置ビット列2_8
        private const uint NID_RemotePassword_System_PortArry3_8 = 14129;//システム用ポート配置ビット列3_8
        private const uint NID_RemotePassword_System_PortArry4_8 = 14130;//システム用ポート配置ビット列4_8
        private const uint NID_RemotePassword_Unit_8 = 14131;//ユニット_8
        private const uint NID_RemotePassword_PasswordString = 14132;//パスワード文字列1 - 8
        #endregion

        #region 情報
        /// <summary>
        /// Support bits that AnalysisFWVersion tests against a slot's support word using literal
        /// masks. 0x04 equals SUPPORT_FW_Version, 0x10 equals SUPPORT_Type_Name, 0x2000 equals
        /// SUPPORT_HW_Version and 0x4000 equals SUPPORT_BooterFW_Version. There, the 0x04 test
        /// gates both the firmware string and the manufacturing string.
        /// </summary>
        private const uint SUPPORT_Specific_Code = (1 << 0);
        private const uint SUPPORT_FW_Version = (1 << 2);
        private const uint SUPPORT_Manufacturing_Info = (1 << 3);
        private const uint SUPPORT_Type_Name = (1 << 4);
        private const uint SUPPORT_HW_Version = (1 << 13);
        private const uint SUPPORT_BooterFW_Version = (1 << 14);

        /// <summary>
        /// Field lengths in 16-bit words, each word holding two one-byte characters. Three words
        /// give up to 6 firmware characters, 8 words up to 16 manufacturing characters, and 9 words
        /// up to 18 type name characters.
        /// </summary>
        private const uint SIZE_FW_Version = 3;
        private const uint SIZE_Manufacturing_Info = 8;
        private const uint SIZE_Type_Name = 9;
        #endregion

        #region ProfileJumpConv
        /// <summary>
        /// Each row holds a parameter block number, a target number and a node ID, plus optional
        /// sub-info indexes. Several targets of one block can share a node: targets 1 and 2 of
        /// block 0x3200 both lead to 3002. A row ending in 1, 2 carries both sub-info indexes.
        /// Blocks 0x5A00 to 0x5A14 repeat the node IDs of the 0x34 and 0x37 blocks, except that
        /// 0x5A00 leads to 1042 rather than 1002.
        /// </summary>
        private List<stParamJumpConv> m_stCPUParamJumpConvList = new List<stParamJumpConv>
        {
            new stParamJumpConv(0x3100, 1, 3501),
            new stParamJumpConv(0x3100, 2, 3501),
            new stParamJumpConv(0x3101, 1, 3502),
            new stParamJumpConv(0x3101, 2, 3502),
            new stParamJumpConv(0x3200, 1, 3002),
            new stParamJumpConv(0x3200, 2, 3002),
            new stParamJumpConv(0x3200, 3, 3003),
            new stParamJumpConv(0x3200, 4, 3003),
            new stParamJumpConv(0x3200, 5, 3004),
            new stParamJumpConv(0x3200, 6, 3004),
            new stParamJumpConv(0x3201, 1, 3007),
            new stParamJumpConv(0x3201, 2, 3009),
            new stParamJumpConv(0x3201, 17, 3007),
            new stParamJumpConv(0x3201, 18, 3009),
            new stParamJumpConv(0x3202, 1, 3010),
            new stParamJumpConv(0x3203, 1, 3011),
            new stParamJumpConv(0x3207, 1, 3036),
            new stParamJumpConv(0x3209, 1, 3041),
            new stParamJumpConv(0x3209, 2, 3041),
            new stParamJumpConv(0x3209, 16, 3044),
            new stParamJumpConv(0x3209, 17, 3044),
            new stParamJumpConv(0x3300, 1, 3102),
            new stParamJumpConv(0x3300, 2, 3104),
            new stParamJumpConv(0x3300, 3, 3105),
            new stParamJumpConv(0x3300, 4, 3105),
            new stParamJumpConv(0x3301, 2, 3107),
            new stParamJumpConv(0x3301, 1, 3108),
            new stParamJumpConv(0x3301, 3, 3109),
            new stParamJumpConv(0x3301, 4, 3109),
            new stParamJumpConv(0x3303, 1, 3114),
            new stParamJumpConv(0x3303, 2, 3116),
            new stParamJumpConv(0x3303, 3, 3117),
            new stParamJumpConv(0x3303, 4, 3117),
            new stParamJumpConv(0x3400, 1, 1002),
            new stParamJumpConv(0x3400, 2, 1002),
            new stParamJumpConv(0x3400, 18, 1002, 1, 2),
            new stParamJumpConv(0x3401, 1, 2002),
            new stParamJumpConv(0x3401, 2, 2002),
            new stParamJumpConv(0x3401, 18, 2002),
            new stParamJumpConv(0x3402, 1, 2101),
            new stParamJumpConv(0x3402, 2, 2102),
            new stParamJumpConv(0x3402, 3, 2103),
            new stParamJumpConv(0x3402, 4, 2104),
            new stParamJumpConv(0x3402, 5, 2105),
            new stParamJumpConv(0x3402, 6, 2106),
            new stParamJumpConv(0x3403, 1, 1011),
            new stParamJumpConv(0x3403, 2, 1012),
            new stParamJumpConv(0x3404, 1, 1008),
            new stParamJumpConv(0x3405, 1, 2030),
            new stParamJumpConv(0x3405, 2, 2030),
            new stParamJumpConv(0x3405, 18, 2030),
            new stParamJumpConv(0x3406, 1, 2041),
            new stParamJumpConv(0x3406, 2, 2041),
            new stParamJumpConv(0x3406, 7, 2042),
            new stParamJumpConv(0x3406, 8, 2042),
            new stParamJumpConv(0x3407, 1, 2045),
            new stParamJumpConv(0x3407, 2, 2045),
            new stParamJumpConv(0x3407, 18, 2045),
            new stParamJumpConv(0x3407, 18, 2045),
            new stParamJumpConv(0x3408, 1, 2047),
            new stParamJumpConv(0x3408, 17, 2047),
            new stParamJumpConv(0x3409, 1, 1001),
            new stParamJumpConv(0x340A, 1, 1015),
            new stParamJumpConv(0x340A, 2, 1015),
            new stParamJumpConv(0x340A, 18, 1015),
            new stParamJumpConv(0x340B, 1, 2201),
            new stParamJumpConv(0x340B, 2, 2202),
            new stParamJumpConv(0x340B, 3, 2203),
            new stParamJumpConv(0x340B, 4, 2204),
            new stParamJumpConv(0x3500, 1, 3202),
            new stParamJumpConv(0x3500, 2, 3202),
            new stParamJumpConv(0x3500, 3, 3204),
            new stParamJumpConv(0x3500, 4, 3204),
            new stParamJumpConv(0x3501, 1, 3206),
            new stParamJumpConv(0x3501, 2, 3208),
            new stParamJumpConv(0x3501, 3, 3207),
            new stParamJumpConv(0x3501, 4, 3209),
            new stParamJumpConv(0x3501, 5, 3210),
            new stParamJumpConv(0x3501, 6, 3211),
            new stParamJumpConv(0x3501, 7, 3212),
            new stParamJumpConv(0x3501, 8, 3213),
            new stParamJumpConv(0x3501, 9, 3214),
            new stParamJumpConv(0x3501, 10, 3215),
            new stParamJumpConv(0x3501, 11, 3216),
            new stParamJumpConv(0x3501, 12, 3217),
            new stParamJumpConv(0x3501, 13, 3222),
            new stParamJumpConv(0x3501, 14, 3223),
            new stParamJumpConv(0x3501, 15, 3219),
            new stParamJumpConv(0x3501, 16, 3220),
            new stParamJumpConv(0x3501, 17, 3263),
            new stParamJumpConv(0x3501, 18, 3264),
            new stParamJumpConv(0x3501, 19, 3265),
            new stParamJumpConv(0x3501, 20, 3254),
            new stParamJumpConv(0x3501, 25, 3258),
            new stParamJumpConv(0x3501, 26, 3256),
            new stParamJumpConv(0x3501, 27, 3255),
            new stParamJumpConv(0x3501, 28, 3266),
            new stParamJumpConv(0x3501, 29, 3267),
            new stParamJumpConv(0x3501, 30, 3278),
            new stParamJumpConv(0x3502, 1, 3302),
            new stParamJumpConv(0x3502, 2, 3303),
            new stParamJumpConv(0x3502, 3, 3304),
            new stParamJumpConv(0x3502, 4, 3305),
            new stParamJumpConv(0x3503, 1, 3354),
            new stParamJumpConv(0x3503, 2, 3354),
            new stParamJumpConv(0x3504, 1, 3371),
            new stParamJumpConv(0x3504, 2, 3372),
            new stParamJumpConv(0x3504, 3, 3371),
            new stParamJumpConv(0x3504, 4, 3371),
            new stParamJumpConv(0x3504, 5, 3371),
            new stParamJumpConv(0x3504, 6, 3371),
            new stParamJumpConv(0x3505, 1, 3380),
            new stParamJumpConv(0x3700, 1, 3601),
            new stParamJumpConv(0x3700, 2, 3601),
            new stParamJumpConv(0x3701, 1, 3601),
            new stParamJumpConv(0x3701, 2, 3601),
            new stParamJumpConv(0x3701, 3, 3601),
            new stParamJumpConv(0x3701, 4, 3601),
            new stParamJumpConv(0x3701, 5, 3601),
            new stParamJumpConv(0x3702, 1, 3602),
            new stParamJumpConv(0x3702, 2, 3602),
            new stParamJumpConv(0x3800, 1, 3801),
            new stParamJumpConv(0x3800, 3, 3801),
            new stParamJumpConv(0x3900, 1, 3882),
            new stParamJumpConv(0x3901, 1, 3811),
            new stParamJumpConv(0x3901, 2, 3812),
            new stParamJumpConv(0x3901, 3, 3813),
            new stParamJumpConv(0x3901, 4, 3814),
            new stParamJumpConv(0x3901, 5, 3811),
            new stParamJumpConv(0x3902, 1, 3821),
            new stParamJumpConv(0x3902, 2, 3822),
            new stParamJumpConv(0x3902, 3, 3823),
            new stParamJumpConv(0x3902, 4, 3824),
            new stParamJumpConv(0x3902, 5, 3811),
            new stParamJumpConv(0x3A00, 1, 3017),
            new stParamJumpConv(0x3A00, 2, 3017),
            new stParamJumpConv(0x3A00, 17, 3017),
            new stParamJumpConv(0x3A00, 33, 3023),
            new stParamJumpConv(0x3A01, 1, 3050),
            new stParamJumpConv(0x3A01, 2, 3051),
            new stParamJumpConv(0x3A01, 20, 3052),
            new stParamJumpConv(0x3B00, 1, 3037),
            new stParamJumpConv(0x3B00, 2, 3039),
            new stParamJumpConv(0x5A00, 1, 1042),
            new stParamJumpConv(0x5A00, 2, 1042),
            new stParamJumpConv(0x5A00, 18, 1042, 1, 2),
            new stParamJumpConv(0x5A01, 1, 2002),
            new stParamJumpConv(0x5A01, 2, 2002),
            new stParamJumpConv(0x5A01, 18, 2002),
            new stParamJumpConv(0x5A02, 1, 2101),
            new stParamJumpConv(0x5A02, 2, 2102),
            new stParamJumpConv(0x5A02, 3, 2103),
            new stParamJumpConv(0x5A02, 4, 2104),
            new stParamJumpConv(0x5A02, 5, 2105),
            new stParamJumpConv(0x5A02, 6, 2106),
            new stParamJumpConv(0x5A05, 1, 2030),
            new stParamJumpConv(0x5A05, 2, 2030),
            new stParamJumpConv(0x5A05, 18, 2030),
            new stParamJumpConv(0x5A09, 1, 1001),
            new stParamJumpConv(0x5A0B, 1, 2201),
            new stParamJumpConv(0x5A0B, 2, 2202),
            new stParamJumpConv(0x5A0B, 3, 2203),
            new stParamJumpConv(0x5A0B, 4, 2204),
            new stParamJumpConv(0x5A10, 1, 3601),
            new stParamJumpConv(0x5A10, 2, 3601),
            new stParamJumpConv(0x5A12, 1, 3602),
            new stParamJumpConv(0x5A12, 2, 3602),
            new stParamJumpConv(0x5A13, 1, 3601),
            new stParamJumpConv(0x5A13, 2, 3601),
            new stParamJumpConv(0x5A14, 1, 3602),
            new stParamJumpConv(0x5A14, 2, 3602)
        };
        /// <summary>
        /// Same row layout, for system parameters. Blocks 0x304 and 0x308 map targets 1 to 4 to the
        /// per-CPU refresh nodes and target 5 to the group node itself, 3810 or 3820. Blocks 0x302
        /// and 0x303 send all of their listed targets to a single node each.
        /// </summary>
        private List<stParamJumpConv> m_stSystemParamJumpConvList = new List<stParamJumpConv>
        {
            new stParamJumpConv(0x100, 1, 11101),
            new stParamJumpConv(0x101, 1, 12100),
            new stParamJumpConv(0x101, 3, 12104),
            new stParamJumpConv(0x101, 4, 12106),
            new stParamJumpConv(0x102, 1, 12201),
            new stParamJumpConv(0x102, 3, 12201),
            new stParamJumpConv(0x200, 1, 11301),
            new stParamJumpConv(0x200, 2, 11301),
            new stParamJumpConv(0x201, 1, 11201),
            new stParamJumpConv(0x201, 2, 11201),
            new stParamJumpConv(0x202, 1, 13100),
            new stParamJumpConv(0x203, 1, 11000),
            new stParamJumpConv(0x203, 2, 11000),
            new stParamJumpConv(0x203, 3, 11000),
            new stParamJumpConv(0x301, 1, 13100),
            new stParamJumpConv(0x302, 1, 13301),
            new stParamJumpConv(0x302, 9, 13301),
            new stParamJumpConv(0x302, 10, 13301),
            new stParamJumpConv(0x302, 11, 13301),
            new stParamJumpConv(0x302, 12, 13301),
            new stParamJumpConv(0x303, 1, 13103),
            new stParamJumpConv(0x303, 2, 13103),
            new stParamJumpConv(0x303, 3, 13103),
            new stParamJumpConv(0x303, 4, 13103),
            new stParamJumpConv(0x304, 1, 3811),
            new stParamJumpConv(0x304, 2, 3812),
            new stParamJumpConv(0x304, 3, 3813),
            new stParamJumpConv(0x304, 4, 3814),
            new stParamJumpConv(0x304, 5, 3810),
            new stParamJumpConv(0x305, 1, 13401),
            new stParamJumpConv(0x305, 2, 13402),
            new stParamJumpConv(0x306, 1, 13202),
            new stParamJumpConv(0x306, 3, 13203),
            new stParamJumpConv(0x307, 1, 13102),
            new stParamJumpConv(0x308, 1, 3821),
            new stParamJumpConv(0x308, 2, 3822),
            new stParamJumpConv(0x308, 3, 3823),
            new stParamJumpConv(0x308, 4, 3824),
            new stParamJumpConv(0x308, 5, 3820),
            new stParamJumpConv(0xA060, 1, 13307),
            new stParamJumpConv(0x30A, 2, 13308),
            new stParamJumpConv(0x30A, 3, 13309),
            new stParamJumpConv(0x30A, 4, 13310)
        };
        /// <summary>
        /// Same row layout, for unit parameters. Most rows lead to 5003 or 5100, so many different
        /// targets open the same settings node. Every row of blocks 0x7400, 0x7401 and 0x7500
        /// targets 5110 and carries sub-info indexes 1 and 2.
        /// </summary>
        private List<stParamJumpConv> m_stUnitParamJumpConvList = new List<stParamJumpConv>
        {
            new stParamJumpConv(0xA060, 1, 5003),
            new stParamJumpConv(0xA060, 2, 5003),
            new stParamJumpConv(0xA060, 3, 5003),
            new stParamJumpConv(0xA060, 4, 5003),
            new stParamJumpConv(0xA060, 5, 5003),
            new stParamJumpConv(0xA060, 6, 5003),
            new stParamJumpConv(0xA060, 7, 5003),
            new stParamJumpConv(0xA040, 1, 5003),
            new stParamJumpConv(0xA040, 2, 5003),
            new stParamJumpConv(0xA040, 3, 5003),
            new stParamJumpConv(0xA040, 4, 5003),
            new stParamJumpConv(0xA040, 5, 5003),
            new stParamJumpConv(0xA040, 6, 5003),
            new stParamJumpConv(0xA040, 7, 5003),
            new stParamJumpConv(0xA040, 8, 5003),
            new stParamJumpConv(0xA040, 9, 5003),
            new stParamJumpConv(0xA040, 10, 5003),
            new stParamJumpConv(0xA061, 1, 5100),
            new stParamJumpConv(0xA061, 2, 5100),
            new stParamJumpConv(0xA061, 3, 5100),
            new stParamJumpConv(0xA061, 4, 5100),
            new stParamJumpConv(0xA061, 5, 5100),
            new stParamJumpConv(0xA062, 1, 5100),
            new stParamJumpConv(0xA062, 2, 5100),
            new stParamJumpConv(0xA062, 3, 5100),
            new stParamJumpConv(0xA062, 4, 5100),
            new stParamJumpConv(0xA062, 5, 5100),
            new stParamJumpConv(0xA063, 1, 5034),
            new stParamJumpConv(0xA063, 2, 5034),
            new stParamJumpConv(0xA063, 3, 5034),
            new stParamJumpConv(0xA063, 4, 5034),
            new stParamJumpConv(0xA063, 5, 5034),
            new stParamJumpConv(0xA063, 6, 5034),
            new stParamJumpConv(0xA064, 1, 5035),
            new stParamJumpConv(0xA064, 2, 5035),
            new stParamJumpConv(0xA064, 3, 5035),
            new stParamJumpConv(0xA064, 4, 5035),
            new stParamJumpConv(0xA064, 5, 5035),
            new stParamJumpConv(0xA064, 6, 5035),
            new stParamJumpConv(0xA041, 1, 5100),
            new stParamJumpConv(0xA041, 2, 5100),
            new stParamJumpConv(0xA041, 3, 5100),
            new stParamJumpConv(0xA041, 4, 5100),
            new stParamJumpConv(0xA041, 5, 5100),
            new stParamJumpConv(0xA041, 6, 5100),
            new stParamJumpConv(0xA041, 7, 5100),
            new stParamJumpConv(0xA041, 8, 5100),
            new stParamJumpConv(0xA041, 9, 5100),
            new stParamJumpConv(0xA042, 1, 5100),
            new stParamJumpConv(0xA042, 2, 5100),
            new stParamJumpConv(0xA042, 3, 5100),
            new stParamJumpConv(0xA042, 4, 5100),
            new stParamJumpConv(0xA042, 5, 5100),
            new stParamJumpConv(0xA042, 6, 5100),
            new stParamJumpConv(0xA042, 7, 5100),
            new stParamJumpConv(0xA042, 8, 5100),
            new stParamJumpConv(0xA042, 9, 5100),
            new stParamJumpConv(0xA065, 1, 5100),
            new stParamJumpConv(0xA044, 1, 5100),
            new stParamJumpConv(0xA000, 1, 5100),
            new stParamJumpConv(0xA000, 2, 5100),
            new stParamJumpConv(0xA000, 58, 5100),
            new stParamJumpConv(0xA000, 59, 5100),
            new stParamJumpConv(0xA001, 1, 5100),
            new stParamJumpConv(0xA001, 2, 5100),
            new stParamJumpConv(0xA001, 3, 5100),
            new stParamJumpConv(0xA001, 4, 5100),
            new stParamJumpConv(0xA001, 5, 5100),
            new stParamJumpConv(0xA001, 6, 5100),
            new stParamJumpConv(0xA001, 7, 5100),
            new stParamJumpConv(0xA001, 8, 5100),
            new stParamJumpConv(0xA001, 9, 5100),
            new stParamJumpConv(0xA001, 10, 5100),
            new stParamJumpConv(0xA001, 11, 5100),
            new stParamJumpConv(0xA001, 12, 5100),
            new stParamJumpConv(0xA001, 13, 5100),
            new stParamJumpConv(0xA001, 14, 5100),
            new stParamJumpConv(0xA001, 15, 5100),
            new stParamJumpConv(0xA001, 16, 5100),
            new stParamJumpConv(0xA001, 17, 5100),
            new stParamJumpConv(0xA001, 119, 5100),
            new stParamJumpConv(0xA001, 120, 5100),
            new stParamJumpConv(0xA002, 1, 5100),
            new stParamJumpConv(0xA002, 2, 5100),
            new stParamJumpConv(0xA002, 3, 5100),
            new stParamJumpConv(0xA002, 4, 5100),
            new stParamJumpConv(0xA002, 5, 5100),
            new stParamJumpConv(0xA002, 6, 5100),
            new stParamJumpConv(0xA002, 7, 5100),
            new stParamJumpConv(0xA002, 8, 5100),
            new stParamJumpConv(0xA002, 9, 5100),
            new stParamJumpConv(0xA002, 10, 5100),
            new stParamJumpConv(0xA002, 11, 5100),
            new stParamJumpConv(0xA002, 12, 5100),
            new stParamJumpConv(0xA002, 13, 5100),
            new stParamJumpConv(0xA002, 14, 5100),
            new stParamJumpConv(0xA002, 15, 5100),
            new stParamJumpConv(0xA002, 16, 5100),
            new stParamJumpConv(0xA002, 17, 5100),
            new stParamJumpConv(0xA002, 119, 5100),
            new stParamJumpConv(0xA002, 120, 5100),
            new stParamJumpConv(0xA003, 1, 5100),
            new stParamJumpConv(0xA003, 2, 5100),
            new stParamJumpConv(0xA003, 3, 5100),
            new stParamJumpConv(0xA003, 4, 5100),
            new stParamJumpConv(0xA003, 5, 5100),
            new stParamJumpConv(0xA003, 6, 5100),
            new stParamJumpConv(0xA003, 7, 5100),
            new stParamJumpConv(0xA003, 8, 5100),
            new stParamJumpConv(0xA003, 9, 5100),
            new stParamJumpConv(0xA003, 10, 5100),
            new stParamJumpConv(0xA003, 11, 5100),
            new stParamJumpConv(0xA003, 12, 5100),
            new stParamJumpConv(0xA003, 13, 5100),
            new stParamJumpConv(0xA003, 14, 5100),
            new stParamJumpConv(0xA003, 15, 5100),
            new stParamJumpConv(0xA003, 16, 5100),
            new stParamJumpConv(0xA003, 17, 5100),
            new stParamJumpConv(0xA003, 119, 5100),
            new stParamJumpConv(0xA003, 120, 5100),
            new stParamJumpConv(0xA045, 1, 5100),
            new stParamJumpConv(0xA045, 2, 5100),
            new stParamJumpConv(0xA045, 3, 5100),
            new stParamJumpConv(0xA045, 4, 5100),
            new stParamJumpConv(0xA045, 5, 5100),
            new stParamJumpConv(0xA045, 6, 5100),
            new stParamJumpConv(0xA045, 7, 5100),
            new stParamJumpConv(0xA045, 8, 5100),
            new stParamJumpConv(0xA045, 9, 5100),
            new stParamJumpConv(0xA045, 10, 5100),
            new stParamJumpConv(0xA045, 11, 5100),
            new stParamJumpConv(0xA045, 12, 5100),
            new stParamJumpConv(0xA045, 13, 5100),
            new stParamJumpConv(0xA045, 14, 5100),
            new stParamJumpConv(0xA045, 15, 5100),
            new stParamJumpConv(0xA045, 16, 5100),
            new stParamJumpConv(0xA045, 17, 5100),
            new stParamJumpConv(0xA045, 119, 5100),
            new stParamJumpConv(0xA045, 120, 5100),
            new stParamJumpConv(0xA070, 1, 6530),
            new stParamJumpConv(0xA070, 2, 6540),
            new stParamJumpConv(0xA070, 3, 6550),
            new stParamJumpConv(0xA071, 4, 5496),
            new stParamJumpConv(0xA071, 5, 6850),
            new stParamJumpConv(0xA050, 1, 6530),
            new stParamJumpConv(0xA050, 2, 6540),
            new stParamJumpConv(0xA050, 3, 5022),
            new stParamJumpConv(0xA050, 4, 5023),
            new stParamJumpConv(0xA050, 5, 5024),
            new stParamJumpConv(0xA050, 6, 5030),
            new stParamJumpConv(0xA030, 1, 5003),
            new stParamJumpConv(0xA030, 2, 5003),
            new stParamJumpConv(0xA030, 3, 5003),
            new stParamJumpConv(0xA010, 1, 6114),
            new stParamJumpConv(0xA011, 1, 5100),
            new stParamJumpConv(0xA011, 2, 5100),
            new stParamJumpConv(0xA011, 3, 5100),
            new stParamJumpConv(0xA012, 1, 6103),
            new stParamJumpConv(0xA012, 2, 6103),
            new stParamJumpConv(0xA012, 3, 6103),
            new stParamJumpConv(0xA013, 1, 6103),
            new stParamJumpConv(0xA013, 2, 6107),
            new stParamJumpConv(0xA013, 3, 6107),
            new stParamJumpConv(0xA013, 4, 6105),
            new stParamJumpConv(0xA013, 5, 6105),
            new stParamJumpConv(0xA013, 6, 6107),
            new stParamJumpConv(0xA013, 7, 6103, 1, 2),
            new stParamJumpConv(0xA014, 1, 5130),
            new stParamJumpConv(0xA014, 2, 5130),
            new stParamJumpConv(0xA015, 1, 5130),
            new stParamJumpConv(0xA015, 2, 5130),
            new stParamJumpConv(0xA031, 1, 5100),
            new stParamJumpConv(0xA031, 2, 5100),
            new stParamJumpConv(0xA032, 1, 5100),
            new stParamJumpConv(0xA032, 2, 5100),
            new stParamJumpConv(0xA033, 1, 6501),
            new stParamJumpConv(0xA033, 2, 6504),
            new stParamJumpConv(0xA033, 3, 6503),
            new stParamJumpConv(0xA033, 5, 6320),
            new stParamJumpConv(0xA033, 6, 6321),
            new stParamJumpConv(0xA034, 1, 5003),
            new stParamJumpConv(0xA034, 2, 5003),
            new stParamJumpConv(0xA036, 1, 6211),
            new stParamJumpConv(0xA036, 2, 6212),
            new stParamJumpConv(0xA037, 1, 6231),
            new stParamJumpConv(0xA037, 4, 6238),
            new stParamJumpConv(0xA037, 5, 6239),
            new stParamJumpConv(0xA037, 6, 6240),
            new stParamJumpConv(0xA037, 7, 6241),
            new stParamJumpConv(0xA037, 8, 6242),
            new stParamJumpConv(0xA038, 1, 6251),
            new stParamJumpConv(0xA038, 2, 6252),
            new stParamJumpConv(0xA038, 3, 6253),
            new stParamJumpConv(0xA038, 4, 6254),
            new stParamJumpConv(0xA038, 5, 6255),
            new stParamJumpConv(0xA038, 6, 6256),
            new stParamJumpConv(0xA038, 7, 6257),
            new stParamJumpConv(0xA038, 8, 6258),
            new stParamJumpConv(0xA038, 9, 6259),
            new stParamJumpConv(0xA038, 10, 6260),
            new stParamJumpConv(0xA038, 11, 6261),
            new stParamJumpConv(0xA038, 12, 6262),
            new stParamJumpConv(0xA038, 13, 6263),
            new stParamJumpConv(0xA038, 14, 6264),
            new stParamJumpConv(0xA038, 15, 6265),
            new stParamJumpConv(0xA038, 16, 6266),
            new stParamJumpConv(0xA038, 17, 6267),
            new stParamJumpConv(0xA038, 18, 6268),
            new stParamJumpConv(0xA038, 19, 6269),
            new stParamJumpConv(0xA039, 1, 6142),
            new stParamJumpConv(0xA039, 2, 6160),
            new stParamJumpConv(0xA039, 3, 6160),
            new stParamJumpConv(0xA039, 4, 6160),
            new stParamJumpConv(0xA039, 5, 6158),
            new stParamJumpConv(0xA039, 6, 6144),
            new stParamJumpConv(0xA039, 7, 6146),
            new stParamJumpConv(0xA039, 8, 6153),
            new stParamJumpConv(0xA039, 9, 6155),
            new stParamJumpConv(0xA039, 10, 6162),
            new stParamJumpConv(0xA03A, 1, 6311),
            new stParamJumpConv(0xA03A, 2, 6313),
            new stParamJumpConv(0xA03A, 3, 6315),
            new stParamJumpConv(0xA03A, 4, 6315),
            new stParamJumpConv(0xA03A, 5, 6315),
            new stParamJumpConv(0xA03A, 6, 6315),
            new stParamJumpConv(0xA016, 1, 5150),
            new stParamJumpConv(0xA017, 1, 5302),
            new stParamJumpConv(0xA017, 2, 5302),
            new stParamJumpConv(0xA018, 1, 5302),
            new stParamJumpConv(0xA018, 2, 5302),
            new stParamJumpConv(0x7000, 1, 5003),
            new stParamJumpConv(0x7000, 2, 5003),
            new stParamJumpConv(0x7000, 5, 5003),
            new stParamJumpConv(0x7000, 6, 5003),
            new stParamJumpConv(0x7001, 1, 5003),
            new stParamJumpConv(0x7001, 2, 5003),
            new stParamJumpConv(0x7002, 1, 5003),
            new stParamJumpConv(0x7002, 2, 5003),
            new stParamJumpConv(0x7002, 3, 5003),
            new stParamJumpConv(0x7100, 1, 5003),
            new stParamJumpConv(0x7100, 2, 5003),
            new stParamJumpConv(0x7100, 3, 5006),
            new stParamJumpConv(0x7100, 4, 5003),
            new stParamJumpConv(0x7100, 5, 5003),
            new stParamJumpConv(0x7100, 7, 5003),
            new stParamJumpConv(0x7100, 8, 5003),
            new stParamJumpConv(0x7100, 9, 5003),
            new stParamJumpConv(0x7100, 10, 5004),
            new stParamJumpConv(0x7100, 11, 5007),
            new stParamJumpConv(0x7100, 13, 5003),
            new stParamJumpConv(0x7100, 15, 5003),
            new stParamJumpConv(0x7100, 17, 5003),
            new stParamJumpConv(0x7100, 18, 5004),
            new stParamJumpConv(0x7100, 19, 5007),
            new stParamJumpConv(0x7100, 20, 5003),
            new stParamJumpConv(0x7100, 21, 5003),
            new stParamJumpConv(0x7100, 22, 5003),
            new stParamJumpConv(0x7100, 23, 5003),
            new stParamJumpConv(0x7100, 24, 5003),
            new stParamJumpConv(0x7101, 1, 5003),
            new stParamJumpConv(0x7101, 2, 5003),
            new stParamJumpConv(0x7102, 1, 5003),
            new stParamJumpConv(0x7102, 2, 5003),
            new stParamJumpConv(0x7102, 3, 5003),
            new stParamJumpConv(0x7102, 4, 5003),
            new stParamJumpConv(0x7200, 1, 5003),
            new stParamJumpConv(0x7200, 2, 5003),
            new stParamJumpConv(0x7200, 10, 5003),
            new stParamJumpConv(0x7200, 11, 5003),
            new stParamJumpConv(0x7200, 12, 5003),
            new stParamJumpConv(0x7200, 13, 5003),
            new stParamJumpConv(0x7200, 20, 5003),
            new stParamJumpConv(0x7200, 21, 5003),
            new stParamJumpConv(0x7200, 30, 5003),
            new stParamJumpConv(0x7200, 31, 5003),
            new stParamJumpConv(0x7200, 32, 5003),
            new stParamJumpConv(0x7200, 33, 5003),
            new stParamJumpConv(0x7200, 40, 5003),
            new stParamJumpConv(0x7200, 41, 5003),
            new stParamJumpConv(0x7200, 42, 5003),
            new stParamJumpConv(0x7200, 43, 5003),
            new stParamJumpConv(0x7310, 2, 5003),
            new stParamJumpConv(0x7310, 3, 5003),
            new stParamJumpConv(0x7310, 4, 5003),
            new stParamJumpConv(0x7310, 5, 5003),
            new stParamJumpConv(0x7310, 6, 5003),
            new stParamJumpConv(0x7310, 7, 5003),
            new stParamJumpConv(0x7310, 8, 5003),
            new stParamJumpConv(0x7310, 9, 5003),
            new stParamJumpConv(0x7310, 10, 5003),
            new stParamJumpConv(0x7310, 11, 5003),
            new stParamJumpConv(0x7311, 2, 5003),
            new stParamJumpConv(0x7311, 3, 5003),
            new stParamJumpConv(0x7311, 4, 5003),
            new stParamJumpConv(0x7311, 5, 5003),
            new stParamJumpConv(0x7311, 6, 5003),
            new stParamJumpConv(0x7311, 7, 5003),
            new stParamJumpConv(0x7311, 8, 5003),
            new stParamJumpConv(0x7311, 9, 5003),
            new stParamJumpConv(0x7311, 10, 5003),
            new stParamJumpConv(0x7311, 11, 5003),
            new stParamJumpConv(0x7400, 1, 5110, 1, 2),
            new stParamJumpConv(0x7400, 10, 5110, 1, 2),
            new stParamJumpConv(0x7400, 11, 5110, 1, 2),
            new stParamJumpConv(0x7400, 12, 5110, 1, 2),
            new stParamJumpConv(0x7400, 13, 5110, 1, 2),
            new stParamJumpConv(0x7400, 20, 5110, 1, 2),
            new stParamJumpConv(0x7400, 21, 5110, 1, 2),
            new stParamJumpConv(0x7400, 50, 5110, 1, 2),
            new stParamJumpConv(0x7400, 51, 5110, 1, 2),
            new stParamJumpConv(0x7400, 52, 5110, 1, 2),
            new stParamJumpConv(0x7400, 60, 5110, 1, 2),
            new stParamJumpConv(0x7400, 61, 5110, 1, 2),
            new stParamJumpConv(0x7400, 62, 5110, 1, 2),
            new stParamJumpConv(0x7400, 63, 5110, 1, 2),
            new stParamJumpConv(0x7400, 64, 5110, 1, 2),
            new stParamJumpConv(0x7401, 1, 5110, 1, 2),
            new stParamJumpConv(0x7401, 2, 5110, 1, 2),
            new stParamJumpConv(0x7500, 1, 5110, 1, 2),
            new stParamJumpConv(0x7500, 2, 5110, 1, 2),
            new stParamJumpConv(0x7500, 3, 5110, 1, 2),
            new stParamJumpConv(0x7500, 4, 5110, 1, 2),
            new stParamJumpConv(0x7700, 1, 5003),
            new stParamJumpConv(0x7700, 2, 5003),
            new stParamJumpConv(0x7800, 1, 5003),
            new stParamJumpConv(0x7800, 2, 5003)
        };
        #endregion


        #region メンバ変数定義
        /// <summary>
        /// Set by CheckConnect from the identity query, with or without the "CPU" suffix depending
        /// on the support query. MakeDispData copies it into m_szUnitName when no unit name was
        /// given.
        /// </summary>
        private string m_szCpuType = "";
        /// <summary>
        /// Set by Initialize from the caller's name. An empty value is replaced by the CPU type in
        /// MakeDispData before the profile path is looked up.
        /// </summary>
        private string m_szUnitName = "";
        /// <summary>
        /// Manufacturing text written by AnalysisFWVersion. It is "" before the first analysis,
        /// then either "--" or the text that was read, depending on the data layout.
        /// </summary>
        private string m_szMakeNum = "";
        /// <summary>
        /// Firmware version text from AnalysisFWVersion. On one layout it is a hex number built
        /// from two words; on the other it is a string of up to six characters.
        /// </summary>
        private string m_szFWVersion = "";
        /// <summary>
        /// Returned unchanged by GetBMPPath.
        /// </summary>
        private string m_szBMPFilePath = "";
        /// <summary>
        /// Null until the first successful UpdateUnitInfo. Each success assigns a new list, so a
        /// list already handed out by GetUnitInfo keeps its old rows instead of changing under the
        /// caller.
        /// </summary>
        private List<string[]> m_UnitInfoList;
        /// <summary>
        /// Created in the constructor and kept for the lifetime of the model.
        /// </summary>
        private Mileria.GXW3.Entity.Managed.SignalHandler m_signalHandler;
        private List<ProfileDataAnalyzer.ST_OTHER_FUNCTION> m_stSupportFunctionList = new List<ProfileDataAnalyzer.ST_OTHER_FUNCTION>();
        /// <summary>
        /// Error definitions that GetDispErrorInfo searches to supply outlines. When a code is
        /// listed twice, the later entry wins, because every match overwrites the earlier one.
        /// </summary>
        private List<ProfileDataAnalyzer.ST_ERROR_INFO> m_stErrorAllInfoList = new List<ProfileDataAnalyzer.ST_ERROR_INFO>();
        /// <summary>
        /// Profile common entries filled by GetProfileData. AnalysisData uses the entries whose LED
        /// tag matches its requested tag, and GetDeviceReadInfo uses those tagged "Others" that
        /// have a device name and size 0.
        /// </summary>
        private List<ProfileDataAnalyzer.ST_UNITINFO> m_stCommonInfoList = new List<ProfileDataAnalyzer.ST_UNITINFO>();
        private List<ProfileDataAnalyzer.ST_ANALYSISINFO> m_stAnalysisInfo = new List<ProfileDataAnalyzer.ST_ANALYSISINFO>();
        /// <summary>
        /// Last LED result. It is replaced by UpdateUnitInfo, and by GetDispCommonInfo when that
        /// method is asked to read status.
        /// </summary>
        private List<ProfileDataAnalyzer.ST_UNITINFO> m_stLEDUnitInfoList = new List<ProfileDataAnalyzer.ST_UNITINFO>();
        private List<ProfileDataAnalyzer.ST_JUMPDISPINFO> m_stAnalysisJumpInfo = new List<ProfileDataAnalyzer.ST_JUMPDISPINFO>();
        /// <summary>
        /// Rows shown as current errors. GetDispErrorInfo returns a copy of them with outlines
        /// filled in. RefreshDispErrorList compares lists of this type only by error code and time.
        /// </summary>
        private List<stDispError> m_stDispErrorList = new List<stDispError>();
        private List<stDispError> m_stOldDispErrorList = new List<stDispError>();
        private Dictionary<int, ProfileDataAnalyzer.ST_SHOWDETAILINFO> m_stShowDetailInfo = new Dictionary<int, ProfileDataAnalyzer.ST_SHOWDETAILINFO>();
        /// <summary>
        /// Obtained from the communication service in Initialize. Initialize fails when it is null.
        /// </summary>
        private Mileria.GXW3.Platform.Managed.IDNaviServerLiteProxy m_IDNaviServer;
        /// <summary>
        /// The DNavi keyed by slot number. Methods called without a DNavi argument dereference it
        /// without a null check, so they need a successful Initialize first.
        /// </summary>
        private Mileria.GXW3.Platform.Managed.IDNaviLiteProxy m_IDNavi;
        /// <summary>
        /// Stored by SetMonitorStatus and returned by GetMonitorStatus.
        /// </summary>
        private bool m_bMonitorStatus;
        /// <summary>
        /// The slot number serves three purposes: it is the DNavi sub number, the record index for
        /// the LED lookup, and the target of ClearCurrentError.
        /// </summary>
        private int m_iSlotNo;
        /// <summary>
        /// Start I/O in units of 16 addresses. It is formatted in hex as the "U...\" prefix of
        /// buffer memory devices. Initialize takes it from the caller, or from the CPU when the
        /// caller passes -1.
        /// </summary>
        private int m_iStartIoNo;
        private int m_iProfileTargetSeries;
        /// <summary>
        /// Set by AnalysisFWVersion only on the layout where the support query returns 1. On the
        /// other layout these fields keep their earlier values, which start empty.
        /// </summary>
        private string m_szHWVersion = "";
        private string m_szBooterFWVersion = "";
        private string m_szTypeName = "";
        #endregion
        #region ParamJumpInfo配列struct
        /// <summary>
        /// One row of a jump table. Because it is a struct, a List stores rows by value, so a row
        /// read from a list is a copy, and changing it does not change the table.
        /// </summary>
        public struct stParamJumpConv
        {
            public int iBlockNo;
            public int iTargetNo;
            public uint uiNodeID;
            public int iSubInfoIndex;
            public int iSubInfo2Index;

            /// <summary>
            /// The two sub-info indexes default to 0, so a row built with three arguments carries
            /// no sub-info.
            /// </summary>
            public stParamJumpConv(int iArgBlockNo, int iArgTargetNo, uint uiArgNodeID, int iSInfo = 0, int iSInfo2 = 0)
            {
                iBlockNo = iArgBlockNo;
                iTargetNo = iArgTargetNo;
                uiNodeID = uiArgNodeID;
                iSubInfoIndex = iSInfo;
                iSubInfo2Index = iSInfo2;
            }
        }
        #endregion
        #region ジャンプ情報

        // 対応ノードIDと対応パラメータNo.3数
        public struct stNodeMatch
        {
            /// <summary>
            /// Pairs an index and a parameter number 3 with a node ID. It is a plain holder with no
            /// behaviour.
            /// </summary>
            public int iIndex;
            public int iParamNo3;
            public uint uiNodeID;

            public stNodeMatch(int iIx, int iPN3, uint uiNID)
            {
                iIndex = iIx;
                iParamNo3 = iPN3;
                uiNodeID = uiNID;
            }
        }

        public struct stProfileJumpInfo
        {
            public string szFileName;      // プロファイル名称（サポート機能取得で変わる名称は含まず）
            public int iFileType;          // プロファイル種別（PCパラ・システム・ユニット構成）
            public int iStepNo;            // ステップ表示識別組み合わせNo
            public int iIO;                // iOffset
            public int iParamID;      // パラ識別
            public int iFBNo;              // FBインスタンスのインデックス
            public int iParamTargetNoCount;  // パラ識別に対応したパラNo.3数
            public int[] iParamTargetNoList;   // パラ識別に対応したパラNo.3リスト


            public stProfileJumpInfo(string szName, int iFT, int iSN, int iIO, int iPID, int iPTN, int[] iPTNL)
            {
                szFileName = "";
                iFileType = 0;
                iStepNo = 0;
                this.iIO = 0;
                iFBNo = 0;
                iParamID = 0;
                iParamTargetNoCount = 0;
                // Allocates iParamTargetNoList with Series_FXV (10) entries. A
                // default(stProfileJumpInfo), such as the one inside a fresh stDispError, has a
                // null list instead, so code that indexes the list must know which of the two it
                // holds.
                iParamTargetNoList = new int[Series_FXV];
            }
        }
        #endregion
        #region 警告エラー情報
        /// <summary>
        /// One row of the displayed error list. RefreshDispErrorList looks only at iErrorCode and
        /// szTime, so a change to other fields alone does not count as a new list.
        /// </summary>
        public struct stDispError
        {
            public int iNumber;
            public string szTime;
            public int iStatus;
            public string szStatus;
            public int iErrorCode;
            public string szOutline;
            public string szToolTip;
            public int iDetailNum;
            public List<string> szDetailStringList;
            /// <summary>
            /// An array of byte lists, one per detail item. Copying the row copies only the array
            /// reference, so the copy and the original share the same detail data.
            /// </summary>
            public List<byte>[] bDetailDataList;
            public List<string> szDetailTitleList;
            public bool bJump;
            public stProfileJumpInfo stJumpInfo;
        }

        //エラー詳細構造体宣言
        public struct stDispErrorDetail
        {
            /// <summary>
            /// Text-only counterpart of one error row: three title and detail pairs, followed by
            /// the occurrence condition and action texts with their titles.
            /// </summary>
            public int iNumber;             //行番号
            public string szDetailTitle;    //詳細見出し
            public string szErrorDetail01Title; //エラー詳細タイトル
            public string szErrorDetail01;      //エラー詳細
            public string szErrorDetail02Title; //エラー詳細タイトル
            public string szErrorDetail02;      //エラー詳細
            public string szErrorDetail03Title; //エラー詳細タイトル
            public string szErrorDetail03;      //エラー詳細
            public string szOccurTitle;     //発生条件
            public string szOccur;          //発生条件
            public string szPerforceTitle;   //対処内容
            public string szPerforce;       //対処内容
        }

        /// <summary>
        /// The fixed fields of one stored error, followed by up to three detail slots. The detail
        /// data are List&lt;byte&gt; references, so copying the struct copies those references, not
        /// the bytes.
        /// </summary>
        public struct stErrorInfoInCPU
        {
            public ushort usEndFlag;     //エンドフラグ
            public ushort usErrorNo;     //エラー番号
            public ushort usErrorStatus; //エラーステータス
            public byte bTimeZoneFlag;  //時間帯フラグ
            public byte bMonth;         //月
            public byte bYearLow;       //年下位
            public byte bHour;          //時
            public byte bDay;           //日
            public byte bSecond;        //秒
            public byte bMinutes;       //分
            public byte bYearHigh;      //年上位
            public byte bWeek;          //曜日
            public byte bMSecLow;        //ms下位
            public byte bMSecHigh;      //ms上位
            /// <summary>
            /// The detail size and the detail count are 16-bit values. Each of the three slots has
            /// its own size, property word and data list.
            /// </summary>
            public ushort usDetailSize;      //エラー詳細サイズ
            public ushort usStartFlag;       //開始フラグ
            public ushort usDetailEndFlag;   //エラー詳細エンドフラグ
            public ushort usDetailNum;       //エラー詳細数
            public ushort usDetail01Size;    //詳細01サイズ
            public ushort usDetail01Property; //詳細01プロパティ
            public List<byte> bDetail01Data; //詳細01データ
            public ushort usDetail02Size;    //詳細02サイズ
            public ushort usDetail02Property; //詳細02プロパティ
            public List<byte> bDetail02Data; //詳細02データ
            public ushort usDetail03Size;    //詳細03サイズ
            public ushort usDetail03Property; //詳細03プロパティ
            public List<byte> bDetail03Data; //詳細03データ
        }
        #endregion

        /// <summary>
        /// ユニット情報一覧の取得
        /// </summary>
        /// <param name="UnitList">ユニット情報（名称、値）</param>
        public void GetUnitInfo(ref List<string[]> UnitList)
        {
            // Hands back the stored reference, not a copy. It is null before any successful
            // update.
            UnitList = m_UnitInfoList;
        }

        /// <summary>
        /// ユニット情報一覧の更新
        /// </summary>
        /// <returns>true：成功、false：失敗</returns>
        public bool UpdateUnitInfo()
        {
            bool bSuccess = false;
            // Collects the LED entries for this model's slot, then turns each entry into a pair of
            // name and value for the unit information view.
            List<ProfileDataAnalyzer.ST_UNITINFO> stUnitInfoList = new List<ProfileDataAnalyzer.ST_UNITINFO>();

            bSuccess = GetSystemDataAreaLEDInf(m_iSlotNo, ref stUnitInfoList);
            // Assigned before the success check. A failed read therefore replaces the cached LED
            // list with an empty one, because no entries are analysed after a read error.
            m_stLEDUnitInfoList = stUnitInfoList;
            if (bSuccess)
            {
                List<string[]> unitInfoList = new List<string[]>();
                // Each row is a two-element array holding the display name first and the display
                // text second.
                foreach (ProfileDataAnalyzer.ST_UNITINFO stUnitInfo in stUnitInfoList)
                {
                    string[] szUnitInfo = new string[] { stUnitInfo.szName, stUnitInfo.szDevice };
                    unitInfoList.Add(szUnitInfo);
                }
                // Replaced only on success, so after a failed update GetUnitInfo still returns the
                // previous rows.
                m_UnitInfoList = unitInfoList;
            }
            return bSuccess;
        }

        #region 初期化
        public ProfileAnalyzerModel()
        {
            // The signal handler is the only state this constructor creates. DNavi handles and
            // profile data wait for Initialize.
            m_signalHandler = new Mileria.GXW3.Entity.Managed.SignalHandler();
        }

        /// <summary>
        /// Opens a temporary DNavi to query the connected CPU, resolves slot and start I/O, then
        /// replaces it with a DNavi keyed by the resolved slot. Returns false without cleanup if
        /// the temporary DNavi cannot be created or the connection check fails.
        /// </summary>
        public bool Initialize(string szUnitName, int iSlotNo, int iStartIoNo)
        {
            bool bSuccess = true;
            m_iStartIoNo = iStartIoNo;
            // Passed by ref to GetCpuNo, which overwrites it with 1 or with the connected CPU
            // number.
            int iTargetCpuNo = iSlotNo;
            uint uiIONo = 0;
            int iSubNumOffset = 0;
            bool bExist = true;
            IDNaviLiteProxy localDnavi = null;
            ICommunicationServiceProxy icomm = null;
            int iTargetSlotNo;
            using (PlatformProviderProxy ppp = new PlatformProviderProxy())
            {
                icomm = ppp.GetCommunicationService();
            }
            // The DNavi server reference is taken before the temporary DNavi exists. It is checked
            // for null together with that DNavi below.
            m_IDNaviServer = icomm.GetDNaviServer();
            // 空いているDNavi番号を探す
            while (bExist)
            {
                // Probes sub numbers 1000, 1001 and so on. If 1000 and 1001 are taken, the offset
                // ends at 2 and the temporary DNavi becomes 150/1002. The loop has no upper bound,
                // so it ends only when a free number is found.
                bExist = icomm.IsExistDNavi(m_iDNaviMainNum, m_iDNaviSubNum + iSubNumOffset);
                if (bExist)
                {
                    iSubNumOffset++;
                }
            }
            // DNavi生成
            localDnavi = icomm.CreateDNavi(m_iDNaviMainNum, m_iDNaviSubNum + iSubNumOffset);

            if (localDnavi == null || m_IDNaviServer == null)
            {
                return false;
            }
            // Runs against the temporary DNavi because m_IDNavi does not exist yet. It also sets
            // m_szCpuType, which MakeDispData needs as a fallback name later on.
            bSuccess = CheckConnect(localDnavi);
            if (bSuccess == false) return false;
            //CPU slotNo、IO no取得
            iTargetSlotNo = iSlotNo;
            // iTargetSlotNo starts as the caller's slot. GetCpuNo sets it to 0 on the layout where
            // the support query returns 1. On the other layout, it sets it to the slot read from
            // the CPU only when the caller passed a negative slot.
            bSuccess = GetCpuNo(ref iTargetSlotNo, ref iTargetCpuNo, ref uiIONo, localDnavi);
            if (bSuccess == false) return false;

            // Only when the caller passes -1 is the start I/O taken from the controller. A value
            // of 0x3E00 becomes 0x3E0.
            if (bSuccess && (-1 == iStartIoNo))
            {
                m_iStartIoNo = (int)(uiIONo >> 4); // 取得結果割る16で取得IONo
            }

            // With no unit name and no positive slot, the slot resolved from the CPU replaces the
            // caller's slot; otherwise the caller's slot is kept.
            if (string.IsNullOrEmpty(szUnitName) && iSlotNo <= 0)
            {
                m_szUnitName = szUnitName;
                m_iSlotNo = iTargetSlotNo;
            }
            else
            {
                // A caller-given name or positive slot wins here. When a name is given with a slot
                // of 0 or less, that non-positive slot is stored unchanged.
                m_szUnitName = szUnitName;
                m_iSlotNo = iSlotNo;
            }

            // DNavi削除
            icomm.DeleteDNavi(m_iDNaviMainNum, m_iDNaviSubNum + iSubNumOffset);
            // DNavi生成
            bExist = icomm.IsExistDNavi(m_iDNaviMainNum, m_iSlotNo);
            // If a DNavi for this slot already exists, m_IDNavi keeps whatever value it had, so
            // the null check below fails when this instance never created one.
            if (!bExist)
            {
                // Created under main number 150 with the slot number as sub number, the same key
                // that Terminate and the failure path below delete.
                m_IDNavi = icomm.CreateDNavi(m_iDNaviMainNum, m_iSlotNo);
            }

            if (m_IDNavi == null)
            {
                return false;
            }
            // Profile data is built only after m_IDNavi is ready and m_szCpuType has been set by
            // CheckConnect. On failure the slot DNavi is removed again so a later Initialize can
            // recreate it.
            bSuccess = MakeDispData();
            if (!bSuccess)
            {
                bExist = icomm.IsExistDNavi(m_iDNaviMainNum, m_iSlotNo);
                if (bExist)
                {
                    icomm.DeleteDNavi(m_iDNaviMainNum, m_iSlotNo);
                }
            }
            // True means m_IDNavi is live and m_stCommonInfoList holds the profile entries. False
            // after a failed profile load means the slot DNavi has already been removed.
            return bSuccess;
        }
        #endregion
        #region 終了処理
        /// <summary>
        /// プロファイル解析モデル終了処理
        /// </summary>
        /// <returns>true：成功、false：失敗</returns>
        public bool Terminate()
        {
            // 戻り値
            bool bSuccess = true;

            // A fresh service reference is fetched here, so Terminate does not depend on a
            // reference kept from Initialize.
            ICommunicationServiceProxy icomm = null;
            using (PlatformProviderProxy ppp = new PlatformProviderProxy())
            {
                icomm = ppp.GetCommunicationService();
            }
            // Deletion is skipped when the DNavi for the slot is already gone, so Terminate can be
            // called more than once.
            if (icomm.IsExistDNavi(m_iDNaviMainNum, m_iSlotNo))
            {
                // DNavi削除
                icomm.DeleteDNavi(m_iDNaviMainNum, m_iSlotNo);
            }
            // メモリ解放
            System.GC.Collect();

            // Returns true in every case.
            return bSuccess;
        }
        #endregion

        /// <summary>
        /// Compares by count, then by error code and time per index. Any difference replaces
        /// oldList with a copy of newList and clears bOldCheck; bOldCheck is true only when both
        /// lists match in order. Always returns true.
        /// </summary>
        private bool RefreshDispErrorList(ref List<stDispError> oldList, ref List<stDispError> newList, ref bool bOldCheck)
        {
            //新リストの数と古いリストの数が一緒のとき
            if (newList.Count == oldList.Count)
            {
                // Starts true and turns false at the first index where the code or the time
                // differs. Rows are compared by position, so the same errors in a different order
                // count as a change.
                bool bNewName = true;
                for (int i = 0; i < newList.Count; i++)
                {

                    if (newList[i].iErrorCode != oldList[i].iErrorCode)
                    {
                        bNewName = false;
                        break;
                    }

                    if (newList[i].szTime != oldList[i].szTime)
                    {
                        bNewName = false;
                        break;
                    }
                }
                if (bNewName)
                {
                    //旧エラーリストと最新のエラーリストは同じ
                    bOldCheck = true;
                }
                else
                {
                    //新しい情報を古い情報にコピー
                    bOldCheck = false;
                    // The copy is shallow. Rows are structs, but their list and array members
                    // still point to the same objects as in newList.
                    oldList = new List<stDispError>(newList);
                }
            }
            else
            {
                //一緒でないとき
                bOldCheck = false;
                // Different counts replace oldList at once, without comparing rows. An empty
                // newList against a non-empty oldList leaves oldList empty and bOldCheck false.
                oldList = new List<stDispError>(newList);
            }
            return true;
        }

        #region IProfileAnalyzerModel メンバ
        /// <summary>
        /// モニターステータスの設定
        /// </summary>
        /// <param name="bMonitorStatus">モニター状態</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool SetMonitorStatus(bool bMonitorStatus)
        {
            m_bMonitorStatus = bMonitorStatus;
            return true;
        }

        /// <summary>
        /// モニターステータスの取得
        /// </summary>
        /// <param name="bMonitorStatus">モニター状態</param>
        /// <returns>true：取得成功、false：取得失敗</returns>
        public bool GetMonitorStatus(ref bool bMonitorStatus)
        {
            bMonitorStatus = m_bMonitorStatus;
            return true;
        }
        #endregion


        /// <summary>
        /// CPU型名を読み出しに行きます
        /// </summary>
        /// <param name="ILocalDNavi">IDNaviLiteProxy</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool CheckConnect(Mileria.GXW3.Platform.Managed.IDNaviLiteProxy ILocalDNavi = null)
        {
            // The result reflects the NeoWhoAreYou call alone. Setting the filter mode and
            // resetting the filter are not checked.
            bool bSuccess = true;
            int iRet = 0;


            Mileria.GXW3.Platform.Managed.IDNavi_PcEasyFunctionOperationLiteProxy pcEasyFunction = null;
            uint uiProblem = 0;
            string expandCode = "";
            int iSeries = 0;
            int iReserved = 0;
            // The query also fills firmware words, a considered size and the LED check time, but
            // this method keeps none of them. Only expandCode survives, in m_szCpuType.
            ushort[] ushfwVer = new ushort[4];
            uint consideredSize = 0;
            uint uiErrCode = 0;
            ushort iIniLEDCheckTime = 0;        //イニシャル時LED点灯確認時間

            // The hardware info provider is fetched on each call, the same way as in GetCpuNo,
            // AnalysisFWVersion and AnalysisLED.
            IHWInfoProvider hwProvider;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService<IHWInfoProvider>(out hwProvider);
            // A return of 1 from this support query selects a second data layout here and in
            // GetCpuNo, AnalysisFWVersion and AnalysisLED. All four must agree.
            int ireten = hwProvider.GetSupportInfo(1, 0x6BD0);

            if (ILocalDNavi == null)
            {
                // With no argument, m_IDNavi is used, so this form needs Initialize to have
                // created it. The filtering mode is set and the filter reset before the identity
                // query.
                pcEasyFunction = m_IDNavi.GetDNavi_PcEasyFunctionProxy();
                m_IDNavi.GetDNavi_PcMonOperationProxy().SetMMErrorFilteringMode(1);
                m_IDNavi.GetDNavi_PcMonOperationProxy().ResetMMErrorFilter();
            }
            else
            {
                pcEasyFunction = ILocalDNavi.GetDNavi_PcEasyFunctionProxy();
                ILocalDNavi.GetDNavi_PcMonOperationProxy().SetMMErrorFilteringMode(1);
                ILocalDNavi.GetDNavi_PcMonOperationProxy().ResetMMErrorFilter();
            }
            // The query fills expandCode, from which m_szCpuType is built below.
            iRet = pcEasyFunction.NeoWhoAreYou(ref uiProblem, 1, ref expandCode, 1, ref iSeries,
                                                   ref iReserved, ref ushfwVer, 1, ref consideredSize, ref iIniLEDCheckTime);
            if (iRet != 0)
            {
                if (ILocalDNavi == null)
                {
                    iRet = m_IDNavi.ShowNaviErrorMessage(ref uiErrCode);
                }
                else
                {
                    iRet = ILocalDNavi.ShowNaviErrorMessage(ref uiErrCode);
                }

                bSuccess = false;
            }
            // m_szCpuType is set even when NeoWhoAreYou failed, in which case it holds whatever
            // expandCode contains. The "CPU" suffix is added only when the support query does not
            // return 1.
            if (1 == ireten)
            {
                m_szCpuType = expandCode;
            }
            else
            {
                // For example, an expandCode of "ABC" becomes "ABCCPU" here and stays "ABC" on the
                // other layout. After a failed query the suffix is still appended.
                m_szCpuType = expandCode + "CPU";
            }
            // The proxy is released on both the success and the failure path.
            pcEasyFunction.ReleasePCEasyFunction();
            return bSuccess;
        }

        /// <summary>
        /// エラーフィルターの初期化
        /// </summary>
        public void ResetMMErrorFilter()
        {
            m_IDNavi.GetDNavi_PcMonOperationProxy().ResetMMErrorFilter();
        }

        /// <summary>
        /// 内蔵CPUの時計情報を読出し
        /// </summary>
        /// <param name="stCpuTime">CPU時刻情報</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool GetClockTime(ref ST_CPU_TIME stCpuTime)
        {
            // Only stCpuTime is passed back to the caller. The precision level, the clock check
            // flag and the local time string are read but dropped.
            bool bSuccess = true;
            int iRet;

            int iPrecisionLevel = 0;

            bool bClockCheck = false;

            string refLocalTime = "";

            uint uiErrCode = 0;


            // 内蔵CPUの時計情報を読み出し
            Mileria.GXW3.Platform.Managed.IDNavi_PcCommOperationLiteProxy pcOp = m_IDNavi.GetDNavi_PcCommOperationProxy();
            iRet = pcOp.GetClockData(ref stCpuTime, ref iPrecisionLevel, ref bClockCheck, ref refLocalTime);

            if (iRet != 0)
            {
                iRet = m_IDNavi.ShowNaviErrorMessage(ref uiErrCode);
                bSuccess = false;
            }

            // The operation proxy is released on both paths, after any error message has been
            // shown.
            pcOp.ReleasePCCommOperation();
            return bSuccess;
        }

        /// <summary>
        /// CPUNoの取得
        /// </summary>
        /// <param name="iSlotNo">スロット番号</param>
        /// <param name="iCpuNo">CPU番号</param>
        /// <param name="uiIO">I/O番号</param>
        /// <param name="ILocalDNavi">IDNaviLiteProxy</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool GetCpuNo(ref int iSlotNo, ref int iCpuNo, ref uint uiIO,
                             Mileria.GXW3.Platform.Managed.IDNaviLiteProxy ILocalDNavi = null)
        {

            bool bSuccess = true;
            int iRet = 0;
            uint uiErrCode = 0;


            // CPU No.、XY基準No.の取得
            Mileria.GXW3.Platform.Managed.IDNavi_PcOfflineDataLiteProxy pcOp = null;

            if (ILocalDNavi == null)
            {
                pcOp = m_IDNavi.GetDNavi_PcOfflineDataProxy();
            }
            else
            {
                pcOp = ILocalDNavi.GetDNavi_PcOfflineDataProxy();
            }
            // A new connection data record. After a failed read, the code below still uses
            // whatever this record holds to choose the I/O number.
            Mileria.GXW3.Platform.Managed.ST_CNCTDATA stCncData = new ST_CNCTDATA();
            iRet = pcOp.GetConnectionData(ref stCncData);

            if (iRet != 0)
            {
                if (ILocalDNavi == null)
                {
                    iRet = m_IDNavi.ShowNaviErrorMessage(ref uiErrCode);
                }
                else
                {
                    iRet = ILocalDNavi.ShowNaviErrorMessage(ref uiErrCode);
                }
                bSuccess = false;
            }

            // For example, a connection I/O number of 0x3E1 is kept, while 0x123 is replaced by
            // the destination I/O number.
            uiIO = (uint)stCncData.lIONumber;
            // lIONumber is used only when it is one of the listed values. Otherwise the
            // destination I/O number is used instead.
            if (uiIO != 0x3FF && uiIO != 0x3E0 && uiIO != 0x3E1 && uiIO != 0x3E2 && uiIO != 0x3E3 && uiIO != 0x3D0 && uiIO != 0x3D1 && uiIO != 0x3D2 && uiIO != 0x3D3 && uiIO != 0x3D4)
            {
                uiIO = (uint)stCncData.lDestinationIONumber;
            }

            uint uiConnectCpuNo = 0;
            bool bIf030SlotInput = false;
            // A slot of 0 or more marks the slot as given by the caller, and -1 asks for the slot
            // to be read from the CPU. The choice also decides whether the per-CPU address
            // override below applies.
            if (iSlotNo >= 0)
            {
                bIf030SlotInput = true;
            }

            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwProvider;

            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService<IHWInfoProvider>(out hwProvider);
            // The same support query as in CheckConnect, AnalysisFWVersion and AnalysisLED. It
            // decides whether the CPU number is fixed at 1 or read from the system data.
            int ireten = hwProvider.GetSupportInfo(1, 0x6BD0);
            if (1 == ireten)
            {
                iCpuNo = 1;
                // SUPPORT_Type_Name is 1 << 4, so this multiplies by 16. This undoes the >> 4 in
                // Initialize. Example: 0x3E1 becomes 0x3E10.
                uiIO *= SUPPORT_Type_Name;
                iSlotNo = 0;
            }
            else
            {
                // A failure here sets bSuccess to false, but the I/O mapping below still runs.
                // iCpuNo then stays 0, so none of the per-CPU addresses is chosen.
                bSuccess = GetConnectCPU(ref iSlotNo, ref uiConnectCpuNo, ILocalDNavi);
                iCpuNo = (int)uiConnectCpuNo;

                // These I/O values map to the fixed per-CPU address of the connected CPU. A CPU
                // number outside 1 to 4 leaves uiIO unchanged.
                if (uiIO == 0x3FF || uiIO == 0x3D0 || uiIO == 0x3D1 || uiIO == 0x3D2 || uiIO == 0x3D3 || uiIO == 0x3D4)
                {
                    // For example, I/O 0x3D2 on CPU 2 gives 0x3E10, which Initialize turns into
                    // start I/O 0x3E1.
                    if (1 == iCpuNo)
                    {
                        uiIO = m_uiCPU1IO;
                    }
                    else if (2 == iCpuNo)
                    {
                        uiIO = m_uiCPU2IO;
                    }
                    else if (3 == iCpuNo)
                    {
                        uiIO = m_uiCPU3IO;
                    }
                    else if (4 == iCpuNo)
                    {
                        uiIO = m_uiCPU4IO;
                    }
                }
                else
                {
                    // This scales by 16 the accepted values other than 0x3FF and 0x3D0 to 0x3D4,
                    // and any destination I/O number: 0x3E1 becomes 0x3E10, and 0x3E0 becomes
                    // 0x3E00.
                    uiIO *= SUPPORT_Type_Name;
                }

                // An explicit slot (iSlotNo >= 0) always overrides uiIO with the per-CPU address.
                // This only has an effect when GetConnectCPU found a CPU number from 1 to 4.
                if (bIf030SlotInput)
                {
                    if (1 == iCpuNo)
                    {
                        uiIO = m_uiCPU1IO;
                    }
                    else if (2 == iCpuNo)
                    {
                        uiIO = m_uiCPU2IO;
                    }
                    else if (3 == iCpuNo)
                    {
                        uiIO = m_uiCPU3IO;
                    }
                    else if (4 == iCpuNo)
                    {
                        uiIO = m_uiCPU4IO;
                    }
                }
            }

            // iRet here still holds the result of GetConnectionData, so a failed read shows the
            // error message a second time.
            if (iRet != 0)
            {
                if (ILocalDNavi == null)
                {
                    iRet = m_IDNavi.ShowNaviErrorMessage(ref uiErrCode);
                }
                else
                {
                    iRet = ILocalDNavi.ShowNaviErrorMessage(ref uiErrCode);
                }
                bSuccess = false;
            }

            // The offline data proxy is released once, on every path through the method.
            pcOp.ReleasePcOfflineData();
            return bSuccess;
        }


        /// <summary>
        /// デバイス読み書きの前に必ず呼び出して下さい。
        /// 各指標の初期化を行い、デバイスの読み込みを行える様になります。
        /// </summary>
        /// <param name="bDispErrorMessage">エラーメッセージ表示有無</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool MonitorOpen(bool bDispErrorMessage)
        {
            bool bSuccess = true;
            int iRet;

            // Filled by GetMonitorCycleTime and passed on to MMRandomDeviceCrtOpen.
            int iCycleTime = 0;

            uint uiErrCode = 0;

            Mileria.GXW3.Platform.Managed.IDNavi_PcMonOperationLiteProxy pcMonPro = null;

            // デバイス読み出し周期取得
            Mileria.GXW3.Platform.Managed.IDNavi_FrgnInfoOperationLiteProxy pcFrgnOp = m_IDNavi.GetDNavi_FrgnInfoOperationProxy();
            iRet = pcFrgnOp.GetMonitorCycleTime(ref iCycleTime);
            if (iRet == 0)
            {
                // デバイス読み出し定義作成
                pcMonPro = m_IDNavi.GetDNavi_PcMonOperationProxy();
                // The block device definition is created first, and the random open is attempted
                // only after it succeeds. The first non-zero code ends the chain and goes to the
                // error path.
                iRet = pcMonPro.MMBlockDeviceCreate();
                if (iRet == 0)
                {
                    iRet = pcMonPro.MMRandomDeviceCrtOpen(iCycleTime);
                }
            }
            if (iRet != 0)
            {
                // With bDispErrorMessage false, a failure is reported only through the false
                // return. GetDeviceData uses that form.
                if (bDispErrorMessage == true)
                {
                    iRet = m_IDNavi.ShowNaviErrorMessage(ref uiErrCode);
                }
                bSuccess = false;
            }

            // The foreign info proxy is released on every path. The monitor proxy is released only
            // when it was obtained, that is, when the cycle time read succeeded.
            pcFrgnOp.ReleaseFrgnInfoOperation();
            if (pcMonPro != null)
            {
                pcMonPro.ReleaseMonOperation();
            }

            return bSuccess;
        }

        /// <summary>
        /// モニターコマンドを送信し、モニターを開始します
        /// </summary>
        /// <param name="uiBitLength">ビットデバイスの長さ</param>
        /// <param name="uiWordLength">ワードデバイスの長さ</param>
        /// <param name="uiDWordLength">ダブルワードデバイスの長さ</param>
        /// <param name="uiQWordLength">Qワードデバイスの長さ</param>
        /// <param name="szBitDevice">ビットデバイス</param>
        /// <param name="szWordDevice">ワードデバイス</param>
        /// <param name="szDWordDevice">ダブルワードデバイス</param>
        /// <param name="szQWordDeivce">Qワードデバイス</param>
        /// <param name="bDispErrorMessage">エラーメッセージ表示有無</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool MMRandomDeviceMonitorStart(uint uiBitLength, uint uiWordLength, uint uiDWordLength, uint uiQWordLength,
                                               string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDeivce,
                                               bool bDispErrorMessage)
        {
            bool bSuccess = true;
            int iRet;

            uint uiErrCode = 0;

            // The device strings hold names joined by "\0", and each length counts the names of
            // its class, as built by GetDeviceReadInfo. Each count must agree with its string.
            Mileria.GXW3.Platform.Managed.IDNavi_PcMonOperationLiteProxy pcMonPro = m_IDNavi.GetDNavi_PcMonOperationProxy();
            // モニターコマンド送信、モニター開始
            iRet = pcMonPro.MMRandomDeviceStart(uiBitLength, uiWordLength, uiDWordLength, uiQWordLength, szBitDevice,
                                                szWordDevice, szDWordDevice, szQWordDeivce);

            // When bDispErrorMessage is false, a failed start still returns true.
            if (iRet != 0)
            {
                if (bDispErrorMessage == true)
                {
                    iRet = m_IDNavi.ShowNaviErrorMessage(ref uiErrCode);
                    bSuccess = false;
                }
            }

            pcMonPro.ReleaseMonOperation();

            return bSuccess;
        }

        /// <summary>
        /// デバイス読み書きの情報を取得に行くメソッド
        /// </summary>
        /// <param name="uiBitLength"></param>
        /// <param name="uiWordLength"></param>
        /// <param name="uiDWordLength"></param>
        /// <param name="uiQWordLength"></param>
        /// <param name="usBitDevice"></param>
        /// <param name="usWordDevice"></param>
        /// <param name="uiDWordDevice"></param>
        /// <param name="ulQWordDeivce"></param>
        /// <param name="bDispErrorMessage"></param>
        /// <returns>true：成功、false：失敗</returns>
        public bool MonitorGetValue(ref uint uiBitLength, ref uint uiWordLength, ref uint uiDWordLength, ref uint uiQWordLength,
                                    ref ushort[] usBitDevice, ref ushort[] usWordDevice, ref uint[] uiDWordDevice, ref ulong[] ulQWordDeivce,
                                    bool bDispErrorMessage)
        {
            bool bSuccess = true;
            int iRet;

            uint uiErrCode = 0;

            // The proxy is obtained once and kept across all retries of the read below.
            Mileria.GXW3.Platform.Managed.IDNavi_PcMonOperationLiteProxy pcMonPro = m_IDNavi.GetDNavi_PcMonOperationProxy();

            // Only error 0x02000010 is retried. There is no retry limit or backoff, so a
            // persistent instance of that error keeps this loop running.
            while (true)
            {
                // The arrays must already be sized for the counts, as GetDeviceData does. The
                // lengths are passed by ref and may come back changed.
                iRet = pcMonPro.MMRandomDeviceGetValue(ref uiBitLength, ref uiWordLength, ref uiDWordLength,
                                                             ref uiQWordLength, ref usBitDevice, ref usWordDevice,
                                                             ref uiDWordDevice, ref ulQWordDeivce);
                if (iRet == 0)
                {
                    //正常終了した場合
                    break;
                }

                // Reads the code of the error behind the failed call. That code, not iRet, decides
                // whether to retry.
                m_IDNavi.GetCorrESError(ref uiErrCode);

                // Only code 0x02000010 loops back. Sleep(0) before the next attempt gives up the
                // rest of the time slice without waiting a fixed time.
                if (0x02000010 != uiErrCode)
                {
                    //リトライ対象外のエラーの場合は、リトライしない
                    if (bDispErrorMessage)
                    {
                        iRet = m_IDNavi.ShowNaviErrorMessage(ref uiErrCode);
                    }
                    bSuccess = false;
                    break;
                }

                //エラー情報を取得する時に、他の部分でCPUにアクセスしたと考えてリトライ
                System.Threading.Thread.Sleep(0);
                // Resetting iRet makes the check after the loop act only on a break from a
                // non-retryable error.
                iRet = 0;
            }

            // On a non-retryable error the message is shown twice when bDispErrorMessage is true.
            if (iRet != 0)
            {
                if (bDispErrorMessage)
                {
                    iRet = m_IDNavi.ShowNaviErrorMessage(ref uiErrCode);
                    bSuccess = false;
                }
            }
            // Released after the loop, so every attempt uses the same proxy.
            pcMonPro.ReleaseMonOperation();
            return bSuccess;
        }



        /// <summary>
        /// モニター終了,監視終了
        /// </summary>
        /// <returns>true：成功、false：失敗</returns>
        public bool MonitorClose()
        {
            bool bSuccess = true;
            int iRet;

            uint uiErrCode = 0;

            Mileria.GXW3.Platform.Managed.IDNavi_PcMonOperationLiteProxy pcMonPro = m_IDNavi.GetDNavi_PcMonOperationProxy();
            // デバイス参照定義削除
            iRet = pcMonPro.MMRandomDeviceDeleteAll();
            // Teardown runs in the reverse order of MonitorOpen: registered devices are deleted
            // first, then the random open is closed, and finally the block definition is closed. A
            // failure stops the remaining steps.
            if (iRet == 0)
            {
                // デバイス読み出し終了
                iRet = pcMonPro.MMRandomDeviceCrtOpenClose();
                if (iRet == 0)
                {
                    // デバイス読み出し定義削除
                    iRet = pcMonPro.MMRandomDeviceCreateClose();
                }
            }

            // Unlike the other monitor methods, this one has no flag and shows the error message
            // on every failure.
            if (iRet != 0)
            {
                iRet = m_IDNavi.ShowNaviErrorMessage(ref uiErrCode);
                bSuccess = false;
            }
            pcMonPro.ReleaseMonOperation();
            return bSuccess;
        }

        /// <summary>
        /// 接続CPUの情報（ファームバージョン）を取得するメソッド
        /// </summary>
        /// <param name="uiSlotNo">スロット番号</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool GetSystemDataArea(uint uiSlotNo)
        {
            bool bSuccess = true;
            int iRet;

            uint uiErrCode = 0;
            Mileria.GXW3.Platform.Managed.IDNavi_PcHighSpeedOperationLiteProxy pcHighSpeed = null;

            // 先にサイズを取得しておく
            int iDataSize = 0;

            pcHighSpeed = m_IDNavi.GetDNavi_PcHighSpeedOperationProxy();
            ushort[] usSystemInfoData = null;
            // The first call, with a null buffer, returns the size in bytes. The second call reads
            // into a buffer of half that many words. For example, 40 bytes give 20 words, and an
            // odd size of 41 also gives 20.
            iRet = pcHighSpeed.GetSystemInformationData(821u, ref iDataSize, ref usSystemInfoData);
            if (iRet == 0)
            {
                // A zero or negative size is turned into -1 and handled as a read error, so no
                // buffer is allocated.
                if (0 >= iDataSize)
                {
                    // データサイズが異常値
                    iRet = -1;
                }
                else
                {
                    // サイズ分の領域を確保して再取得
                    usSystemInfoData = new ushort[iDataSize / 2];
                    iRet = pcHighSpeed.GetSystemInformationData(821u, ref iDataSize, ref usSystemInfoData);
                }
            }

            if (iRet != 0)
            {
                iRet = m_IDNavi.ShowNaviErrorMessage(ref uiErrCode);
                bSuccess = false;
            }
            else
            {
                // The analysis result is not used, so a successful read returns true whatever the
                // data hold. The firmware and manufacturing fields change only on this path.
                AnalysisFWVersion(uiSlotNo, usSystemInfoData);
            }


            // The high-speed proxy is released on both paths.
            pcHighSpeed.ReleasePCHighSpeedOperation();

            return bSuccess;
        }

        /// <summary>
        /// 接続CPUのLED表示情報を取得するメソッド
        /// </summary>
        /// <param name="iSlotNo">スロット番号</param>
        /// <param name="stUnitInfoList">ユニット情報</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool GetSystemDataAreaLEDInf(int iSlotNo, ref List<ProfileDataAnalyzer.ST_UNITINFO> stUnitInfoList)
        {
            bool bSuccess = true;
            int iRet;

            uint uiErrCode = 0;
            Mileria.GXW3.Platform.Managed.IDNavi_PcHighSpeedOperationLiteProxy pcHighSpeed = null;

            // 先にサイズを取得しておく
            int iDataSize = 0;

            pcHighSpeed = m_IDNavi.GetDNavi_PcHighSpeedOperationProxy();
            ushort[] usSystemInfoData = null;
            // The same two-call size pattern as GetSystemDataArea, with information number 1041.
            iRet = pcHighSpeed.GetSystemInformationData(1041u, ref iDataSize, ref usSystemInfoData);
            if (iRet == 0)
            {
                if (0 >= iDataSize)
                {
                    // データサイズが異常値
                    iRet = -1;
                }
                else
                {
                    // サイズ分の領域を確保して再取得
                    usSystemInfoData = new ushort[iDataSize / 2];
                    iRet = pcHighSpeed.GetSystemInformationData(1041u, ref iDataSize, ref usSystemInfoData);
                }
            }

            if (iRet != 0)
            {
                iRet = m_IDNavi.ShowNaviErrorMessage(ref uiErrCode);
                bSuccess = false;
            }
            else
            {
                // bSuccess takes AnalysisLED's result, which is always true, so only the read
                // itself can fail here.
                bSuccess = AnalysisLED(iSlotNo, usSystemInfoData, ref stUnitInfoList);
            }


            pcHighSpeed.ReleasePCHighSpeedOperation();

            return bSuccess;
        }
        /// <summary>
        /// 自局のCPU台設定を取得するメソッド
        /// </summary>
        /// <param name="iSlotNo">スロット番号</param>
        /// <param name="uiCPUNo">CPUNo</param>
        /// <param name="ILocalDNavi">IDNaviLiteProxy</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool GetConnectCPU(ref int iSlotNo, ref uint uiCPUNo, Mileria.GXW3.Platform.Managed.IDNaviLiteProxy ILocalDNavi = null)
        {
            bool bSuccess = true;
            int iRet;

            uint uiErrCode = 0;

            // CPUの情報
            Mileria.GXW3.Platform.Managed.IDNavi_PcHighSpeedOperationLiteProxy pcHighSpeed = null;

            // 先にサイズを取得しておく
            int iDataSize = 0;

            if (ILocalDNavi == null)
            {
                pcHighSpeed = m_IDNavi.GetDNavi_PcHighSpeedOperationProxy();
            }
            else
            {
                pcHighSpeed = ILocalDNavi.GetDNavi_PcHighSpeedOperationProxy();
            }
            ushort[] usSystemInfoData = null;
            // The same two-call pattern, with information number 513. It runs on the temporary
            // DNavi when one is passed.
            iRet = pcHighSpeed.GetSystemInformationData(513u, ref iDataSize, ref usSystemInfoData);
            if (iRet == 0)
            {
                if (0 >= iDataSize)
                {
                    // データサイズが異常値
                    iRet = -1;
                }
                else
                {
                    // サイズ分の領域を確保して再取得
                    usSystemInfoData = new ushort[iDataSize / 2];
                    iRet = pcHighSpeed.GetSystemInformationData(513u, ref iDataSize, ref usSystemInfoData);
                }
            }

            if (iRet != 0)
            {
                if (ILocalDNavi == null)
                {
                    iRet = m_IDNavi.ShowNaviErrorMessage(ref uiErrCode);
                }
                else
                {
                    iRet = ILocalDNavi.ShowNaviErrorMessage(ref uiErrCode);
                }
                bSuccess = false;
            }
            else
            {
                // AnalysisConnectCPU always returns true. iSlotNo and uiCPUNo change only when it
                // finds matching data.
                bSuccess = AnalysisConnectCPU(ref iSlotNo, ref uiCPUNo, usSystemInfoData);
            }


            pcHighSpeed.ReleasePCHighSpeedOperation();

            return bSuccess;
        }

        /// <summary>
        /// 接続CPUの情報（ファームバージョン）を解析するメソッド
        /// </summary>
        /// <param name="uiSlotNo"></param>
        /// <param name="usData"></param>
        /// <returns>true：成功、false：失敗</returns>
        public bool AnalysisFWVersion(uint uiSlotNo, ushort[] usData)
        {
            // Walks the per-slot records to the record for uiSlotNo, reads the version and
            // identity fields at fixed word offsets from the record start, then stores them in the
            // cached fields. The result is always true.
            bool bSuccess = true;
            ushort usSize;              //各スロットの情報実態長

            uint uiIndex = 0;
            uint uiCpuIndex = 0;
            // Receives the two version words combined, high word first.
            ulong ulFirmwareVer = 0;
            string szMakeInfo = "";        //製造情報
            uint i;
            // Counts NUL bytes in the manufacturing words on the layout where the support query
            // does not return 1.
            long CheckMakeNum = 0;
            // "--" stays when no slot matches, or when the terminator check below rejects the
            // data.
            m_szMakeNum = "--";
            // Stays 0 on the layout where the support query does not return 1, so every bit test
            // below fails there.
            ushort usSupportInfo = 0;        //スロット構成情報
            string sFW = "";
            string sMFR = "";
            string sProductName = "";
            string sTypeName = "";

            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwProvider;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService<IHWInfoProvider>(out hwProvider);
            int ireten = hwProvider.GetSupportInfo(1, 0x6BD0);

            // Each record begins with a length word, and the next record starts at index + length
            // + 1. For example, usData[0] = 5 puts slot 0 in words 0 to 5 and slot 1 at word 6. If
            // uiSlotNo lies past the last record, the loop ends without reading anything.
            while (uiIndex < usData.Length)
            {
                //ユニット情報実態長
                usSize = usData[uiIndex];
                // Within the matched record, the words used are: +2 support bits, +6 and +7
                // version, +8 to +10 firmware text, +11 hardware and booter characters, +12 to +19
                // manufacturing text, and +20 to +28 type name.
                if (uiCpuIndex == uiSlotNo)
                {
                    if (1 == ireten)
                    {
                        // The support bitmask is read only on the layout where the support query
                        // returns 1. On the other layout it stays 0.
                        usSupportInfo = usData[uiIndex + 2];
                    }
                    uiIndex += 6;

                    // The version is two words, high word first. Example: 0x0001 followed by
                    // 0x0023 gives 0x10023, shown as "10023".
                    ulFirmwareVer = ((ulong)usData[uiIndex] << 16);

                    //下位2バイトから ユニットのFWバージョン数値を取得
                    uiIndex++;
                    // The low word is added to the shifted high word. Both are 16 bits, so no
                    // carry crosses between them.
                    ulFirmwareVer += usData[uiIndex];

                    uiIndex++;
                    if (1 == ireten)
                    {
                        if (0x04 == (0x04 & usSupportInfo))
                        {
                            // For example, the words 0x3031, 0x3032 and 0x3033 give "102030",
                            // because the low byte of each word comes first.
                            for (i = 0u; i < SIZE_FW_Version; i++)
                            {
                                // Each word holds two characters, low byte first. SIZE_FW_Version
                                // words give 6 characters.
                                sFW += ((char)(0xFF & usData[uiIndex + i])).ToString();
                                sFW += ((char)((0xFF00 & usData[uiIndex + i]) >> 8)).ToString();
                            }
                        }
                        // Word +11 of the record holds two unrelated one-byte values: its high
                        // byte feeds the hardware version and its low byte the booter version.
                        if (0x2000 == (0x2000 & usSupportInfo))
                        {
                            // The high byte of word +3 gives one character, followed by the "\0"
                            // delimiter.
                            sMFR += ((char)((0xFF00 & usData[uiIndex + 3]) >> 8)).ToString();
                            sMFR += m_DeviceNameDelimiter;
                        }
                        if (0x4000 == (0x4000 & usSupportInfo))
                        {
                            // The low byte of word +3 gives one character, followed by the "\0"
                            // delimiter.
                            sProductName += ((char)(0xFF & usData[uiIndex + 3])).ToString();
                            sProductName += m_DeviceNameDelimiter;
                        }
                    }

                    // uiIndex now points at word +12 of the record.
                    uiIndex += 4; //ユニット製造情報取得開始インデックス

                    if (1 == ireten)
                    {
                        if (0x04 == (0x04 & usSupportInfo))
                        {
                            // On this layout, reading stops at the first NUL byte, which is kept
                            // in the text. For example, the word 0x0041 gives "A" followed by
                            // "\0".
                            for (i = 0u; i < SIZE_Manufacturing_Info; i++)
                            {
                                szMakeInfo += ((char)(0xFF & usData[uiIndex + i])).ToString();
                                // The NUL character is appended before the check, so the result
                                // keeps its terminator.
                                if ((0xFF & usData[uiIndex + i]) == 0x00)
                                {
                                    break;
                                }
                                else
                                {
                                    szMakeInfo += ((char)((0xFF00 & usData[uiIndex + i]) >> 8)).ToString();
                                    if (((0xFF00 & usData[uiIndex + i]) >> 8) == 0x00)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // On this layout, all 8 words are read and 0xFF bytes are skipped. For
                        // example, the word 0x4241 gives "AB", while 0xFFFF adds nothing.
                        for (i = 0u; i < SIZE_Manufacturing_Info; i++)
                        {
                            // A byte of 0xFF is skipped. Every NUL byte is counted in
                            // CheckMakeNum.
                            if (0xFF != (ushort)(0xFF & usData[uiIndex + i]))
                            {
                                szMakeInfo += ((char)(0xFF & usData[uiIndex + i])).ToString();   //製造情報  通常はASCII 文字だが、"FF"で未確定と認識する。

                                if ((0xFF & usData[uiIndex + i]) == 0x00)
                                {
                                    //終端の数をカウント
                                    CheckMakeNum += 1;
                                }
                            }
                            if (0xFF != (ushort)((0xFF00 & usData[uiIndex + i]) >> 8))
                            {
                                szMakeInfo += ((char)((0xFF00 & usData[uiIndex + i]) >> 8)).ToString();   //製造情報  通常はASCII 文字だが、"FF"で未確定と認識する。

                                if (((0xFF00 & usData[uiIndex + i]) >> 8) == 0x00)
                                {
                                    //終端の数をカウント
                                    CheckMakeNum += 1;
                                }
                            }
                        }
                    }
                    // On the layout where the support query does not return 1, no type name is
                    // read.
                    if (1 != ireten)
                    {
                        break;
                    }

                    // uiIndex now points at word +20 of the record.
                    uiIndex += 8; //型名取得開始インデックス

                    // The type name is read only when bit 0x10 (SUPPORT_Type_Name) is set.
                    if (0x00000010 != (0x00000010 & usSupportInfo))
                    {
                        break;
                    }

                    // Uses the same NUL-terminated reading as the manufacturing text, over at most
                    // 9 words.
                    for (i = 0u; i < SIZE_Type_Name; i++)
                    {
                        sTypeName += ((char)(0xFF & usData[uiIndex + i])).ToString();
                        if ((0xFF & usData[uiIndex + i]) == 0x00)
                        {
                            break;
                        }
                        sTypeName += ((char)((0xFF00 & usData[uiIndex + i]) >> 8)).ToString();
                        if (((0xFF00 & usData[uiIndex + i]) >> 8) == 0x00)
                        {
                            break;
                        }
                    }
                    // This break ends the record walk once the matching slot has been read.
                    break;
                }
                else
                {
                    // Skips a non-matching record: its length word plus the number of words it
                    // states.
                    uiIndex = uiIndex + usSize + 1;         //次のユニット先頭位置
                    uiCpuIndex++;                           //次のユニットNo
                }
            }

            if (1 == ireten)
            {
                // On this layout all five fields are overwritten, so m_szMakeNum becomes
                // szMakeInfo even when that text is empty.
                m_szHWVersion = sMFR;
                m_szBooterFWVersion = sProductName;
                m_szTypeName = sTypeName;
                m_szFWVersion = sFW;
                m_szMakeNum = szMakeInfo;
            }
            else
            {
                // With no matching record, ulFirmwareVer stays 0 and the version is shown as "0".
                m_szFWVersion = ulFirmwareVer.ToString("X"); //ファームバージョン（上位と下位を結合してHEXで表示する）
                // All 8 words being NUL gives 16 (0x10) counted terminators. In that case the "--"
                // placeholder is kept.
                if (0x00010 != CheckMakeNum)
                {
                    m_szMakeNum = szMakeInfo; //製造情報
                }
            }
            return bSuccess;
        }


        /// <summary>
        /// 接続CPUの情報（CPU No）を解析するメソッド
        /// </summary>
        /// <param name="iSlotNo">スロット番号</param>
        /// <param name="uiCpuNo">CPUNo</param>
        /// <param name="usData">接続CPU情報</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool AnalysisConnectCPU(ref int iSlotNo, ref uint uiCpuNo, ushort[] usData)
        {
            bool bSuccess = true;

            uint uiMasterSlotNo;

            int i;
            // An empty array leaves both outputs unchanged and still returns true.
            if ((usData.Length) > 0)
            {
                // For a negative slot, the top 4 bits of word 0 give the index of the connected
                // CPU's word, and the low 7 bits of that word give its slot. For example, word 0 =
                // 0x2000 and word 2 = 0x0005 give CPU 2 in slot 5.
                if (iSlotNo < 0)
                {
                    //スロット未指定の場合は接続先CPUの情報を取得
                    uiMasterSlotNo = (uint)((0xF000 & usData[0]) >> 12);
                    iSlotNo = usData[uiMasterSlotNo] & 0x007F;
                    uiCpuNo = uiMasterSlotNo;
                }
                else
                {
                    //マルチの場合はスロット番号を指定して自CPUのCPU NO情報を取得する
                    for (i = 1; i < 5; i++)
                    {
                        // For a given slot, words 1 to 4 are searched, so the array needs at least
                        // 5 words. The first word whose low 7 bits equal the slot gives the CPU
                        // number. With no match, uiCpuNo keeps its value.
                        if ((usData[i] & 0x007F) == iSlotNo)
                        {
                            uiCpuNo = (uint)i;
                            break;
                        }
                    }
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// 接続CPUのLED表示情報を解析するメソッド
        /// </summary>
        /// <param name="iSlotNo">スロット番号</param>
        /// <param name="usData">接続CPU情報</param>
        /// <param name="stUnitInfoList">解析結果</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool AnalysisLED(int iSlotNo, ushort[] usData, ref List<ProfileDataAnalyzer.ST_UNITINFO> stUnitInfoList)
        {
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwProvider;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService<IHWInfoProvider>(out hwProvider);
            // The same support query as elsewhere. Here it selects how many header words are
            // skipped before the LED area.
            int ireten = hwProvider.GetSupportInfo(1, 0x6BD0);

            bool bSuccess = true;

            // 指定スロットの情報
            uint uiIndex = 0;
            int iCpuIndex = 0;
            uint usSize = 0;              //LED情報開始位置
            ushort usSupportInfo = 0;        //スロット構成情報

            // The same record walk as in AnalysisFWVersion: a length word, then that many words,
            // with the next record at index + length + 1.
            while (uiIndex < usData.Length)
            {
                //ユニット情報実態長
                ushort usBaseSize = usData[uiIndex];
                if (iCpuIndex == iSlotNo)
                {
                    // Bit 0x0001 of word +2 must be set. Otherwise nothing is added to the list
                    // and the method still returns true.
                    usSupportInfo = usData[uiIndex + 2];

                    //情報の対応ができているユニットか？
                    if ((0x0001 & usSupportInfo) == 0)
                    {
                        //未対応のユニット
                        break;
                    }

                    //対応済みユニットの場合は、対応LEDデータまでインデックス移動
                    if (1 == ireten)
                    {
                        // The header skipped before the LED area is 3 words when the support query
                        // returns 1, and 14 words otherwise.
                        uiIndex += 3;
                    }
                    else
                    {
                        uiIndex += 14;
                    }

                    // The base position handed to AnalysisData, which reads profile offsets
                    // relative to it, counting from 1.
                    usSize = uiIndex;

                    //タグに対応したエリアを取得する
                    string szTargetTag = "P_LEDInfo";

                    //タグ情報から対象データを取得
                    AnalysisData(usData, usSize, szTargetTag, ref stUnitInfoList);
                    // Only the first record that matches iSlotNo is analysed.
                    break;
                }

                //次のユニット先頭位置
                uiIndex = uiIndex + usBaseSize + 1;
                //次のスロットNo
                iCpuIndex++;
            }

            return bSuccess;
        }

        /// <summary>
        /// 表示データの文字列変換
        /// </summary>
        /// <param name="iDevValue">変換元の数値</param>
        /// <param name="stUnitInfo">変換元の情報</param>
        /// <returns>変換した文字列</returns>
        private string CnvDspValueString(int iDevValue, ProfileDataAnalyzer.ST_UNITINFO stUnitInfo)
        {
            // Formats a value as unsigned or signed according to the entry's bIsMinus flag, with
            // the entry's display style when it has one.
            string szDispString = "";

            //数値タイプのときは、別途対応
            if (!stUnitInfo.bIsMinus)
            {
                // Unsigned reinterpretation: -1 becomes 4294967295, or "FFFFFFFF" with style "X".
                uint uiDispValue = (uint)iDevValue;

                if (!string.IsNullOrEmpty(stUnitInfo.szDspstyle))
                {
                    szDispString = uiDispValue.ToString(stUnitInfo.szDspstyle);
                }
                else
                {
                    szDispString = uiDispValue.ToString();
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(stUnitInfo.szDspstyle))
                {
                    // Signed formatting: -1 stays "-1", and with style "X" it still gives
                    // "FFFFFFFF", because hex shows the two's complement.
                    szDispString = iDevValue.ToString(stUnitInfo.szDspstyle);
                }
                else
                {
                    szDispString = iDevValue.ToString();
                }
            }

            //文字列として結果を返却
            return szDispString;
        }

        /// <summary>
        /// Sets exactly one length to 1 according to the data type, and adds the bit length when
        /// the device has a '.' bit suffix. The caller's counters must start at 0. A device
        /// containing 'G' is a buffer memory device and gets the prefix "U&lt;start I/O in
        /// hex&gt;\". Example: start I/O 0x3E0 and G100 give "U3E0\G100".
        /// </summary>
        public bool ChangeReadDeviceSize(string szDeviceString, string szDataType, ref string szChangeDeviceString,
                                       ref uint uiBitLength, ref uint uiWordLength, ref uint uiDWordLength, ref uint uiQWordLength)
        {
            bool bSuccess = true;

            // The counters are only set to 1 or 0 here, never added to. GetDeviceReadInfo starts
            // each call from zero and adds the results itself.
            if (string.IsNullOrEmpty(szDataType)) //データタイプが空の場合はWORD一択
            {
                szChangeDeviceString = szDeviceString;
                uiWordLength = 1;

                // Any 'G' in the name counts, not only a leading one.
                if (szDeviceString.Contains('G'))
                {
                    // バッファメモリ
                    string szAddPrefix = "U" + m_iStartIoNo.ToString("X") + @"\";
                    szChangeDeviceString = szAddPrefix + szChangeDeviceString;

                    // A '.' suffix matters only for names that contain 'G'. "D0.1" without 'G'
                    // stays a word read.
                    if (szDeviceString.Contains('.'))
                    {
                        uiBitLength = 1;
                        uiWordLength = 0;   //WORDの設定を外してbitのみに
                    }
                }
            }
            else
            {
                // The comparison is case-sensitive, so "bool" falls through to the default word
                // case.
                switch (szDataType)
                {
                    case "BOOL":
                        szChangeDeviceString = szDeviceString;
                        uiBitLength = 1;

                        if (szDeviceString.Contains('G'))
                        {
                            // バッファメモリ
                            string szAddPrefix = "U" + m_iStartIoNo.ToString("X") + @"\";
                            szChangeDeviceString = szAddPrefix + szChangeDeviceString;

                            if (szDeviceString.Contains('.'))
                            {
                                // For BOOL the bit length is already 1, so this changes nothing.
                                uiBitLength = 1;
                            }
                        }
                        break;
                    // LREAL is the only data type read as a quad word.
                    case "LREAL":
                        szChangeDeviceString = szDeviceString;
                        uiQWordLength = 1;

                        if (szDeviceString.Contains('G'))
                        {
                            // バッファメモリ
                            string szAddPrefix = "U" + m_iStartIoNo.ToString("X") + @"\";
                            szChangeDeviceString = szAddPrefix + szChangeDeviceString;

                            if (szDeviceString.Contains('.'))
                            {
                                uiBitLength = 1;
                                uiQWordLength = 0;
                            }
                        }
                        break;
                    // IP_V4 and REAL share the double-word path.
                    case "IP_V4":
                    case "REAL":
                        szChangeDeviceString = szDeviceString;
                        uiDWordLength = 1;

                        if (szDeviceString.Contains('G'))
                        {
                            // バッファメモリ
                            string szAddPrefix = "U" + m_iStartIoNo.ToString("X") + @"\";
                            szChangeDeviceString = szAddPrefix + szChangeDeviceString;

                            if (szDeviceString.Contains('.'))
                            {
                                uiBitLength = 1;
                                uiDWordLength = 0;
                            }
                        }
                        break;
                    // Every other type name, such as INT16 or DWORD, is read as one word.
                    default:
                        szChangeDeviceString = szDeviceString;
                        uiWordLength = 1;

                        if (szDeviceString.Contains('G'))
                        {
                            // バッファメモリ
                            string szAddPrefix = "U" + m_iStartIoNo.ToString("X") + @"\";
                            szChangeDeviceString = szAddPrefix + szChangeDeviceString;

                            if (szDeviceString.Contains('.'))
                            {
                                uiBitLength = 1;
                                uiWordLength = 0;   //WORDの設定を外してbitのみに
                            }
                        }
                        break;
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// カレントエラー削除メソッド
        /// </summary>
        /// <returns>true：成功、false：失敗</returns>
        public bool DeleteCurrentError()
        {
            bool bSuccess = true;
            int iRet;

            Mileria.GXW3.Platform.Managed.IDNavi_PcCommOperationLiteProxy pcOp = null;
            pcOp = m_IDNavi.GetDNavi_PcCommOperationProxy();

            iRet = 0;
            uint uiErrcord = 0;
            ushort[] transParams = null;
            // Only the current error of this model's slot is cleared. The remaining arguments are
            // passed as 0 and null.
            iRet = pcOp.ClearCurrentError(m_iSlotNo, 0, 0, transParams);

            // The current error of this model's slot is cleared; a non-zero result shows the
            // message and returns false.
            if (iRet != 0)
            {
                iRet = m_IDNavi.ShowNaviErrorMessage(ref uiErrcord);
                bSuccess = false;
            }

            // The operation proxy is released on both paths.
            pcOp.ReleasePCCommOperation();

            return bSuccess;
        }

        /// <summary>
        /// カレントエラー情報取得メソッド
        /// </summary>
        /// <param name="stDispErrorList">表示用エラー一覧</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool GetDispErrorInfo(ref List<stDispError> stDispErrorList)
        {
            bool bSuccess = true;
            int iRowIndex = 0;

            // Works on a copy. Each row takes the outline of every matching code in
            // m_stErrorAllInfoList, so the last match wins. Rows with no match keep their own
            // outline.
            stDispErrorList = new List<stDispError>(m_stDispErrorList);

            // エラーメッセージの取得
            stDispError stDispErrorTmp = new stDispError();
            foreach (stDispError dispError in m_stDispErrorList)
            {
                // エラーコードの取得
                foreach (ProfileDataAnalyzer.ST_ERROR_INFO stErrorInfo in m_stErrorAllInfoList)
                {
                    if (dispError.iErrorCode == stErrorInfo.iErrorCode)
                    {
                        // Rows are structs, so the outline is set on a copy, and the copy is
                        // written back by index. The foreach variable itself cannot be changed.
                        stDispErrorTmp = dispError;
                        stDispErrorTmp.szOutline = stErrorInfo.szOutline;
                        stDispErrorList[iRowIndex] = stDispErrorTmp;
                    }
                }
                // The index advances for every row, matched or not, which keeps it aligned with
                // the copied list.
                iRowIndex++;
            }

            return bSuccess;
        }

        /// <summary>
        /// ユニット状態（対応しているもの対象）
        /// </summary>
        /// <param name="stUnitInfoList"></param>
        /// <param name="bGetStatus"></param>
        /// <returns></returns>
        public bool GetDispCommonInfo(ref List<ProfileDataAnalyzer.ST_UNITINFO> stUnitInfoList, bool bGetStatus)
        {

            bool bSuccess = true;
            // With bGetStatus false, the list is returned unchanged and the cached LED result is
            // kept.
            if (bGetStatus)
            {
                bSuccess = GetSystemDataAreaLEDInf(m_iSlotNo, ref stUnitInfoList);
                //モデルへの最終LED取得結果
                m_stLEDUnitInfoList = stUnitInfoList;
            }
            return bSuccess;
        }

        /// <summary>
        /// ユニット名の取得
        /// </summary>
        /// <param name="szUnitName"></param>
        /// <returns>ユニット名を返す</returns>
        public bool GetUnitName(ref string szUnitName)
        {
            bool bSuccess = true;

            // Returns the name kept by Initialize, or the CPU type that MakeDispData substituted
            // for an empty name.
            szUnitName = m_szUnitName;
            return bSuccess;
        }

        /// <summary>
        /// 製造情報の取得
        /// </summary>
        /// <param name="szMakeNum"></param>
        /// <returns>製造情報を返す</returns>
        public bool GetMakeNum(ref string szMakeNum)
        {
            bool bSuccess = true;

            // Returns "" before GetSystemDataArea has run; afterwards either "--" or the text that
            // was read.
            szMakeNum = m_szMakeNum;
            return bSuccess;
        }

        /// <summary>
        /// CPUタイプの取得
        /// </summary>
        /// <param name="szCpuType"></param>
        /// <returns>CPUタイプを返す</returns>
        public bool GetConnectCpuType(ref string szCpuType)
        {
            bool bSuccess = true;

            // Includes the "CPU" suffix on the layout where the support query does not return 1.
            szCpuType = m_szCpuType;
            return bSuccess;
        }

        /// <summary>
        /// ファームウェアバージョンの取得
        /// </summary>
        /// <param name="szFWVersion"></param>
        /// <returns>ファームウェアバージョン情報</returns>
        public bool GetFWVersion(ref string szFWVersion)
        {
            bool bSuccess = true;

            // Empty until GetSystemDataArea has run AnalysisFWVersion.
            szFWVersion = m_szFWVersion;
            return bSuccess;
        }

        /// <summary>
        /// ハードウェアバージョンの取得
        /// </summary>
        /// <param name="szHWVersion"></param>
        /// <returns>ハードウェアバージョン情報</returns>
        public bool GetHWVersion(ref string szHWVersion)
        {
            bool bSuccess = true;
            // Filled only on the layout where the support query returns 1; otherwise empty.
            szHWVersion = m_szHWVersion;
            return bSuccess;
        }

        /// <summary>
        /// Booterバージョンの取得
        /// </summary>
        /// <param name="szBooterFWVersion"></param>
        /// <returns>Booterバージョン情報</returns>
        public bool GetBooterFWVersion(ref string szBooterFWVersion)
        {
            bool bSuccess = true;
            // Filled only on the layout where the support query returns 1; otherwise empty.
            szBooterFWVersion = m_szBooterFWVersion;
            return bSuccess;
        }

        /// <summary>
        /// タイプ名の取得
        /// </summary>
        /// <param name="szTypeName"></param>
        /// <returns>タイプ名情報</returns>
        public bool GetTypeName(ref string szTypeName)
        {
            bool bSuccess = true;
            // Filled only on the layout where the support query returns 1, and only when type name
            // support bit 0x10 is set.
            szTypeName = m_szTypeName;
            return bSuccess;
        }

        /// <summary>
        /// ユニットのエラー履歴を削除するメソッド
        /// </summary>
        /// <returns>true：成功、false：失敗</returns>
        public bool ErrorClear()
        {
            bool bSuccess = true;

            uint uiErrCode = 0;
            Mileria.GXW3.Platform.Managed.IDNavi_PcCommOperationLiteProxy pcOp = m_IDNavi.GetDNavi_PcCommOperationProxy();
            // Clears the unit error log data. A non-zero result shows the message and makes the
            // method return false.
            if (pcOp.ClearIntelligentUnitErrorLogData() != 0)
            {
                int iRet = m_IDNavi.ShowNaviErrorMessage(ref uiErrCode);
                bSuccess = false;
            }

            pcOp.ReleasePCCommOperation();

            return bSuccess;
        }

        /// <summary>
        /// 表示用データ作成
        /// </summary>
        /// <returns>ture:成功 false:失敗</returns>
        public bool MakeDispData()
        {
            bool bSuccess = true;
            string szProfileAllPath = "";
            // An empty unit name falls back to the CPU type, which CheckConnect sets earlier in
            // Initialize.
            if (m_szUnitName.Length == 0)
            {
                m_szUnitName = m_szCpuType;
            }
            // The path lookup gates the profile read. On failure m_stCommonInfoList is not touched
            // here.
            bSuccess = GetProfilePath(ref szProfileAllPath);
            if (bSuccess)
            {
                bSuccess = GetProfileData(szProfileAllPath);
            }

            return bSuccess;
        }

        /// <summary>
        /// プロファイル表示内容を取得
        /// </summary>
        /// <param name="szProfileAllPath">プロファイルのファイル名付きパス</param>
        /// <returns>ture:成功 false:失敗</returns>
        public bool GetProfileData(string szProfileAllPath)
        {
            bool bSuccess = true;
            ProfileDataAnalyzer profile = null;
            try
            {
                // The analyzer is created on every call and released in the finally block below,
                // so no native profile analysis outlives this method.
                profile = new ProfileDataAnalyzer(szProfileAllPath);

                // 共通情報の取得
                profile.GetAllCommonInfoListFromProfile(ref m_stCommonInfoList);
            }
            catch
            {
                bSuccess = false;
            }
            finally
            {
                // The native analysis is released even when the constructor or the read throws.
                // Any exception only turns into false.
                if (profile != null)
                {
                    // Runs after a successful read too, so the native side is released before
                    // AnalysisData uses the copied list.
                    profile.DeleteNativeProfileAnalysis();
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// BMPファイルのパスを取得
        /// </summary>
        /// <param name="szBMPPath">結果BMP保存パス</param>
        /// <returns>true：成功　false：失敗</returns>
        public bool GetRegValue(string lpSubKey, string lpValueName, ref long lpData)
        {
            // Null names return false at once and leave lpData unchanged.
            if (lpSubKey == null || lpValueName == null)
            {
                return false;
            }
            bool bSuccess = false;

            RegistryKey key = null;
            try
            {
                // Opened read-only under the current user. A missing key returns false, and the
                // finally block has nothing to close.
                key = Registry.CurrentUser.OpenSubKey(lpSubKey);
                if (key == null)
                {
                    return bSuccess;
                }
                // A missing value yields null, which Convert.ToInt64 turns into 0, so lpData
                // becomes 0 and the result is false. A non-numeric string makes Convert throw; the
                // exception leaves the method, but the finally block still closes the key.
                long iFlag = Convert.ToInt64(key.GetValue(lpValueName));
                lpData = iFlag;
                // Success means a non-zero value. A stored 0 is reported as false even though
                // lpData is set.
                if (iFlag != 0)
                {
                    bSuccess = true;
                }
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// BMPファイルのパスを取得
        /// </summary>
        /// <param name="szBMPPath">結果BMP保存パス</param>
        /// <returns>true：成功　false：失敗</returns>
        public bool GetBMPPath(ref string szBMPPath)
        {
            bool bSuccess = true;


            // BMPファイルパス
            szBMPPath = m_szBMPFilePath;

            // Always returns true, even when the path is empty.
            return bSuccess;
        }
        /// <summary>
        ///  ユニット設定(最小分解能)のデータ型種別を判定
        /// </summary>
        /// <param name="dataType">データ種別</param>
        public bool IsSupportMinInc(string dataType)
        {
            // Only these integer and BCD names are scaled by the minimum increment. The match is
            // case-sensitive and exact.
            bool bSuccess = true;
            switch(dataType)
            {
                case "INT8":            // 符号付8ビット整数
                case "INT16":           // 符号付16ビット整数
                case "INT32":           // 符号付32ビット整数
                case "UINT8":           // 符号なし8ビット整数
                case "UINT16":          // 符号なし16ビット整数
                case "UINT32":          // 符号なし32ビット整数
                case "BCD8":            // 8ビットBCD値
                case "BCD16":           // 16ビットBCD値
                case "BCD32":           // 32ビットBCD値
                    break;
                default:
                    bSuccess = false;
                    break;
            }
            return bSuccess;
        }
        /// <summary>
        ///  ユニット設定(最小分解能)と掛け算を実行
        /// </summary>
        /// <param name="minInc">最小分解能を示す係数</param>
        /// <param name="rowValue">デバイスから取得した値</param>
        /// <param name="dataType">データ種別</param>
        /// <param name="uiHexLevel">16進表示の桁数（0は指定なし）</param>
        /// <returns>変換後文字列データ</returns>
        public string MultiplyByMinInc(double minInc, ulong rowValue, string dataType, ushort uiHexLevel = 0)
        {
            bool bSuccess = true;
            bool bHex = false;
            string result = "";
            // The sign factor stays 1.0 unless a signed type has its top bit set.
            double changeValue = 1.0;
            // データ型毎に絶対値設定する
            switch( dataType )
            {
                case "INT8":            // 符号付8ビット整数
                    // INT8 example: 0xFE has bit 7 set, so the magnitude becomes (0xFE ^ 0xFF) + 1
                    // = 2 and the sign is -1, which gives -2.
                    rowValue = rowValue & 0xFF;
                    if((rowValue & 0x80) != 0)
                    {
                        rowValue = (rowValue ^ 0xFF) + 1;
                        changeValue = -1.0;
                    }
                    break;
                case "INT16":           // 符号付16ビット整数
                    // INT16 works the same way: 0xFFFE gives magnitude 2, and 0x8000 gives 32768
                    // with a negative sign.
                    rowValue = rowValue & 0xFFFF;
                    if ((rowValue & 0x8000) != 0)
                    {
                        rowValue = (rowValue ^ 0xFFFF) + 1;
                        changeValue = -1.0;
                    }
                    break;
                case "INT32":           // 符号付32ビット整数
                    // For INT32, bits above 32 are dropped first, so 0x1FFFFFFFF is treated as
                    // 0xFFFFFFFF, which gives magnitude 1 with a negative sign.
                    rowValue = rowValue & 0xFFFFFFFF;
                    if ((rowValue & 0x80000000) != 0)
                    {
                        rowValue = (rowValue ^ 0xFFFFFFFF) + 1;
                        changeValue = -1.0;
                    }
                    break;
                // Unsigned types are only masked to their width.
                case "UINT8":           // 符号なし8ビット整数
                    rowValue = rowValue & 0xFF;
                    break;
                case "UINT16":          // 符号なし16ビット整数
                    rowValue = rowValue & 0xFFFF;
                    break;
                case "UINT32":          // 符号なし32ビット整数
                    rowValue = rowValue & 0xFFFFFFFF;
                    break;
                // BCD values are also only masked to their width here.
                case "BCD8":            // 8ビットBCD値
                    rowValue = rowValue & 0xFF;
                    break;
                case "BCD16":           // 16ビットBCD値
                    rowValue = rowValue & 0xFFFF;
                    break;
                case "BCD32":           // 32ビットBCD値
                    rowValue = rowValue & 0xFFFFFFFF;
                    break;
                // These types skip scaling and go to hex output. "BIT" and "QWORD" are not listed
                // and reach the default case.
                case m_szDeviceReadType_Dword:
                case m_szDeviceReadType_Word:
                case "BYTE":            // 16進表示
                    bSuccess = false;
                    bHex = true;
                    break;
                // Unknown types are shown below as whole numbers without masking.
                default:
                    bSuccess = false;
                    break;
            }
            if (true == bSuccess)
            {
                // 値を変換
                if (1.0 > minInc)
                {
                    // Below 1, the "F" format uses the decimal digit count of the supplied number
                    // format. For example, magnitude 25 with increment 0.1 and sign -1 gives -2.5
                    // before formatting.
                    double dValue = rowValue * minInc * changeValue;
                    result = dValue.ToString("F", Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
                }
                else if (1.0 < minInc)
                {
                    // Above 1, the product is rounded to a whole number: 3 with increment 2 gives
                    // "6".
                    result = (rowValue * minInc * changeValue).ToString("F0", Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
                }
                else
                {
                    // An increment of exactly 1 shows the signed integer, so 0xFE as INT8 gives
                    // "-2".
                    result = (rowValue * changeValue).ToString("F0", Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
                }
            }
            else if (bHex)
            {
                // The hex width pads with zeros: 0x1A with level 4 gives "001A", and level 0 gives
                // "1A".
                string szFormat = "X";
                if (uiHexLevel != 0)
                {
                    szFormat += uiHexLevel.ToString();
                }
                result = rowValue.ToString(szFormat);
            }
            else
            {
                // Default case: the raw value is shown as a whole number. The sign factor is
                // always 1 on this path.
                result = (rowValue * changeValue).ToString("F0", Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
            }
            return result;
        }
        /// <summary>
        /// 16進表示対象かを判定
        /// </summary>
        /// <param name="ui">プロファイル表示情報</param>
        /// <param name="useDispStyle">表示形式で判定する場合はtrue</param>
        /// <returns>true：16進表示、false：それ以外</returns>
        private bool IsHexNumber(ProfileDataAnalyzer.ST_UNITINFO ui, bool useDispStyle = false)
        {
            bool bHex = false;
            if (!useDispStyle)
            {
                // By data type, WORD, DWORD and BYTE are shown in hex.
                string szDataType = ui.szDataType;
                if (szDataType == m_szDeviceReadType_Dword || szDataType == m_szDeviceReadType_Word || szDataType == "BYTE")
                {
                    bHex = true;
                }
            }
            else if (!string.IsNullOrEmpty(ui.szDspstyle))
            {
                // By display style, any style starting with 'x' or 'X' counts as hex, so both "X4"
                // and "x" qualify.
                string szDspStyle = ui.szDspstyle.ToUpper(GXW3CultureInfo.CurrentCulture);
                if ('X' == szDspStyle[0])
                {
                    bHex = true;
                }
            }
            return bHex;
        }
        /// <summary>
        /// プロファイル表示情報に対するデータ格納方法
        /// </summary>
        /// <param name="usData">PLCから読み込んだデバイス取得データ</param>
        /// <param name="uiBaseAdr">解析開始位置</param>
        /// <param name="szAnalysisLabel">解析対象タグ</param>
        /// <param name="stUnitInfoList">プロファイル表示結果</param>
        private void AnalysisData(ushort[] usData, uint uiBaseAdr, string szAnalysisLabel, ref List<ProfileDataAnalyzer.ST_UNITINFO> stUnitInfoList)
        {
            // プロファイル表示処理（コモン情報から解析情報を取得して、一致情報を追加）
            foreach (ProfileDataAnalyzer.ST_UNITINFO ui in m_stCommonInfoList)
            {
                // Only profile entries whose LED tag equals the requested tag are used. Each of
                // them adds exactly one item, in profile order.
                if (ui.szTargetLED != szAnalysisLabel)
                {
                    continue;
                }

                // item starts as a default value. Its szName stays null unless a branch below sets
                // it, and the fallback at the end relies on that.
                ProfileDataAnalyzer.ST_UNITINFO item = new ProfileDataAnalyzer.ST_UNITINFO();
                // Size 0 copies the profile entry whole, so its own name and display text are
                // shown unchanged.
                if (ui.iUseSize == 0)
                {
                    // SystemAreaから情報を取得せずにプロファイルのデータをそのまま表示
                    item = ui;
                }

                if (0 < ui.iUseSize)
                {
                    // Offsets count from 1, so offset 1 reads the word at the base position
                    // itself.
                    if (1 == ui.iUseSize)
                    {
                        // Offsets are not range-checked against usData.
                        ushort usUnitInfoCode = usData[uiBaseAdr + ui.iOffset - 1];

                        // BOOL entries reduce the word to 0 or 1, using the bit named after the
                        // '.' in the device name.
                        if ("BOOL" == ui.szDataType)
                        {
                            // 対象のビットを取り出す
                            usUnitInfoCode = ChangeBitMaskValue(ui.szDevice, usUnitInfoCode);
                        }
                        else
                        {
                            // BOOL型以外はマスク設定されていたらマスク
                            if (0x0000 != ui.usMaskPattern)
                            {
                                // For example, mask 0x00F0 with start bit 4 turns 0x1234 into 3.
                                usUnitInfoCode = ChangeWordMaskValue((int)ui.iBitRangeStart, (ushort)ui.usMaskPattern, usUnitInfoCode);
                            }
                        }

                        // The first display string whose value equals the word wins, and its text
                        // and font replace the number.
                        for (int i = 0; i < ui.stDispStringList.Count; i++)
                        {

                            if (ui.stDispStringList[i].iDeviceValue == usUnitInfoCode)
                            {
                                item.szDevice = ui.stDispStringList[i].szDispString;
                                item.szName = ui.szName;
                                item.iLevel = ui.iLevel;

                                item.iFontR = ui.stDispStringList[i].iFontR;
                                item.iFontG = ui.stDispStringList[i].iFontG;
                                item.iFontB = ui.stDispStringList[i].iFontB;

                                break;
                            }
                        }
                        if (ui.stDispStringList.Count == 0)
                        {
                            // With a mask set, the hex decision follows the display style, because
                            // the masked value no longer matches the raw data type.
                            bool bUseDispStyle = (0x0000 != ui.usMaskPattern);
                            // An empty display list means numeric output: scaled, hex with four
                            // digits, or decimal.
                            if (IsSupportMinInc(ui.szDataType))
                            {
                                item.szDevice = MultiplyByMinInc(ui.minIncValue, usUnitInfoCode, ui.szDataType);
                            }
                            else if (IsHexNumber(ui, bUseDispStyle))
                            {
                                item.szDevice = usUnitInfoCode.ToString("X4");
                            }
                            else
                            {
                                item.szDevice = usUnitInfoCode.ToString();
                            }
                            item.szName = ui.szName;
                            item.iLevel = ui.iLevel;

                            item.iFontR = ui.iFontR;
                            item.iFontG = ui.iFontG;
                            item.iFontB = ui.iFontB;
                        }
                    }
                    else if (2 == ui.iUseSize)
                    {
                        // Two words, low word first: 0x5678 followed by 0x1234 gives 0x12345678.
                        // No mask or bit selection is applied at this size.
                        uint uiUnitInfoCode = usData[uiBaseAdr + ui.iOffset - 1];
                        uiUnitInfoCode = uiUnitInfoCode + ((uint)usData[uiBaseAdr + ui.iOffset] << 16);

                        for (int i = 0; i < ui.stDispStringList.Count; i++)
                        {

                            // Values are compared as int, so a code of 0xFFFFFFFF matches a
                            // display value of -1.
                            if (ui.stDispStringList[i].iDeviceValue == (int)uiUnitInfoCode)
                            {
                                item.szDevice = ui.stDispStringList[i].szDispString;
                                item.szName = ui.szName;
                                item.iLevel = ui.iLevel;

                                item.iFontR = ui.stDispStringList[i].iFontR;
                                item.iFontG = ui.stDispStringList[i].iFontG;
                                item.iFontB = ui.stDispStringList[i].iFontB;

                                break;
                            }
                        }

                        if (ui.stDispStringList.Count == 0)
                        {
                            // Unlike the one-word case, the hex decision here always uses the data
                            // type, never the display style.
                            if (IsSupportMinInc(ui.szDataType))
                            {
                                item.szDevice = MultiplyByMinInc(ui.minIncValue, uiUnitInfoCode, ui.szDataType);
                            }
                            else if (IsHexNumber(ui))
                            {
                                // Hex text at this size always has eight digits, for example
                                // "0000ABCD".
                                item.szDevice = uiUnitInfoCode.ToString("X8");
                            }
                            else
                            {
                                item.szDevice = uiUnitInfoCode.ToString();
                            }
                            item.szName = ui.szName;
                            item.iLevel = ui.iLevel;

                            item.iFontR = ui.iFontR;
                            item.iFontG = ui.iFontG;
                            item.iFontB = ui.iFontB;
                        }
                    }
                }

                // Items that matched no display string, and items with an unsupported size, get
                // the profile name, level and a white font.
                if (item.szName == null)
                {
                    item.szName = ui.szName;
                    item.iLevel = ui.iLevel;

                    item.iFontR = 255;
                    item.iFontG = 255;
                    item.iFontB = 255;
                }
                // Appended to the caller's list, which is not cleared first, so repeated calls
                // with the same list add items again.
                stUnitInfoList.Add(item);
            }
            return;
        }
        /// <summary>
        /// ビット指定デバイスの値を取得
        /// </summary>
        /// <param name="szDevice">ビット指定のデバイス（「M8000.F」など）</param>
        /// <param name="baseValue">マスク前値</param>
        /// <returns>対象ビットがONなら1、OFFなら0</returns>
        private ushort ChangeBitMaskValue(string szDevice, ushort baseValue)
        {
            ushort result = 0;
            ushort setValue = 0;

            // Without a '.', the result is 0 whatever the word holds.
            string[] szDevicePortion = szDevice.Split('.');
            if (szDevice.Contains("."))
            {
                // The suffix is parsed as hex, so "M8000.F" selects bit 15 and "M8000.A" bit 10. A
                // suffix that does not parse leaves 0, which selects bit 0.
                ushort.TryParse(szDevicePortion[1], System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.CurrentCulture, out setValue);
                ushort usBitMask = 1;
                // The mask is built by shifting. A bit number of 16 or more shifts it out to 0,
                // and the result is then 0.
                for (int i = 0; i < setValue; i++)
                {
                    usBitMask = (ushort)(usBitMask << 1);
                }

                // The result is 1 when the selected bit is set, and 0 otherwise.
                result = (ushort)((usBitMask & baseValue) > 0 ? 1 : 0);
            }
            return result;
        }
        /// <summary>
        /// マスク適用したワード値を取得
        /// </summary>
        /// <param name="iBitStartPos">マスク開始ビット位置</param>
        /// <param name="usMaskRange">マスク適用範囲</param>
        /// <param name="baseValue">マスク前値</param>
        /// <returns></returns>
        private ushort ChangeWordMaskValue(int iBitStartPos, ushort usMaskRange, ushort baseValue)
        {
            // マスク範囲に対応してBitを移動
            return (ushort)((usMaskRange & baseValue) >> (int)iBitStartPos);
        }


        /// <summary>
        /// システムモニタ情報取得処理
        /// </summary>
        /// <param name="stSysMonitorData">システムモニタ取得結果</param>
        /// <returns>true：成功、false：失敗</returns>
        internal bool GetSystemMoniterData(out STSYSMONITORDATA stSysMonitorData)
        {
            // The steps run in a fixed order: initialize, open the dialog, start the monitor, run
            // the timer check, read the data, stop the monitor. A failure at any step returns
            // false at once.
            ISystemMonitorController systemMonitorController;
            new ServiceProvider().ProvideService<ISystemMonitorController>(out systemMonitorController);

            //出力用モニタデータ
            stSysMonitorData = new STSYSMONITORDATA();

            int iErrorCode = 0;
            bool bRet = false;
            int ret = 0;

            //システムモニタ初期化処理
            ret = systemMonitorController.Initialize(out iErrorCode);
            // Both the return value and the error code must be 0 for the next step to run.
            if ((iErrorCode != 0) || (ret != 0))
            {
                return false;
            }

            //システムモニタダイアログを開く
            ret = systemMonitorController.OpenSystemMonitorDialog(out iErrorCode);
            if ((iErrorCode != 0) || (ret != 0))
            {
                return false;
            }

            //モニタ開始
            bRet = systemMonitorController.StartMonitor();
            // StartMonitor reports success as a bool rather than an error code.
            if (bRet != true)
            {
                return false;
            }

            //ＣＰＵ状態チェック
            bRet = systemMonitorController.TimerEventHandler();
            if (bRet != true)
            {
                return false;
            }

            //データ取得
            systemMonitorController.GetSystemMonitorData(stSysMonitorData, out iErrorCode);
            // Only the error code is checked here. StopMonitor is reached only after the data read
            // succeeded.
            if (iErrorCode != 0)
            {
                return false;
            }

            //モニタ停止
            systemMonitorController.StopMonitor();

            return true;
        }

        /// <summary>
        /// デバイスの読出し情報を取得する
        /// </summary>
        /// <param name="usBitDevice">Ｂit</param>
        /// <param name="usWordDevice">Ｗord</param>
        /// <param name="uiDWordDevice">Ｄ／Ｗord</param>
        /// <param name="ulQWordDevice">Ｑ／Ｗord</param>
        /// <param name="szDeviceReadList">読出し種別一覧</param>
        private bool GetDeviceData(out ushort[] usBitDevice, out ushort[] usWordDevice, out uint[] uiDWordDevice, out ulong[] ulQWordDevice,
                                    out List<string> szDeviceReadList)
        {
            bool bSuccess = false;
            uint uiBitLength = 0;
            uint uiWordLength = 0;
            uint uiDWordLength = 0;
            uint uiQWordLength = 0;
            string szBitDevice = "";
            string szWordDevice = "";
            string szDWordDevice = "";
            string szQWordDeivce = "";

            // A new list is created on every call, so the tags describe only the devices of this
            // read.
            szDeviceReadList = new List<string>();


            //デバイスのList作成
            GetDeviceReadInfo(ref uiBitLength, ref uiWordLength, ref uiDWordLength, ref uiQWordLength,
                                    ref szBitDevice, ref szWordDevice, ref szDWordDevice, ref szQWordDeivce,
                                    ref szDeviceReadList);


            // The arrays are sized from the totals, with one element per device of each class.
            // With no devices they are empty, but the monitor is still opened.
            usBitDevice = new ushort[(int)uiBitLength];
            usWordDevice = new ushort[(int)uiWordLength];
            uiDWordDevice = new uint[(int)uiDWordLength];
            ulQWordDevice = new ulong[(int)uiQWordLength];

            // モニター開始
            bSuccess = MonitorOpen(false);
            // Silent mode: errors are not shown and are reported only through the return value.
            if (bSuccess == true)
            {
                // モニターコマンド送信、モニター開始
                bSuccess = MMRandomDeviceMonitorStart(uiBitLength, uiWordLength, uiDWordLength, uiQWordLength,
                                                                szBitDevice, szWordDevice, szDWordDevice, szQWordDeivce, false);
                // A failed start closes the monitor before returning. MonitorClose's own result is
                // not used.
                if (bSuccess != true)
                {
                    // モニター終了
                    MonitorClose();
                }
            }
            if (bSuccess == true)
            {
                // デバイス値取得
                bSuccess = MonitorGetValue(ref uiBitLength, ref uiWordLength, ref uiDWordLength, ref uiQWordLength,
                                            ref usBitDevice, ref usWordDevice, ref uiDWordDevice, ref ulQWordDevice, false);
                if (bSuccess != true)
                {
                    // モニター終了
                    MonitorClose();
                }
            }
            // Closing after success means each monitor that was opened is closed once. When
            // MonitorOpen itself failed, nothing is closed.
            if (bSuccess == true)
            {
                MonitorClose();
            }

            return bSuccess;
        }

        /// <summary>
        /// デバイスの読出し用データ作成
        /// </summary>
        /// <param name="uiTotalBitLength">Ｂit合計数格納場所</param>
        /// <param name="uiTotalWordLength">Ｗord合計数格納場所</param>
        /// <param name="uiTotalDWordLength">Ｄ／Ｗord合計数格納場所</param>
        /// <param name="uiTotalQWordLength">Ｑ／Ｗord合計数格納場所</param>
        /// <param name="szBitDevice">Ｂit文字列表記</param>
        /// <param name="szWordDevice">Ｗord文字列表記</param>
        /// <param name="szDWordDevice">Ｄ／Ｗord文字列表記</param>
        /// <param name="szQWordDeivce">Ｑ／Ｗord文字列表記</param>
        /// <param name="szDeviceReadList">読出し種別一覧</param>
        private void GetDeviceReadInfo(ref uint uiTotalBitLength, ref uint uiTotalWordLength,
                                        ref uint uiTotalDWordLength, ref uint uiTotalQWordLength,
                                        ref string szBitDevice, ref string szWordDevice, ref string szDWordDevice, ref string szQWordDeivce,
                                        ref List<string> szDeviceReadList)
        {
            // common読み込み配列
            foreach (ProfileDataAnalyzer.ST_UNITINFO ui in m_stCommonInfoList)
            {
                // Only entries tagged "Others" with size 0 and a device name are read live. LED
                // entries are read from system data instead.
                if (ui.szTargetLED != "Others")
                {
                    continue;
                }

                if (ui.iUseSize != 0)
                {
                    continue;
                }

                // デバイスをもつプロファイルのみ
                if (0 == ui.szDevice.Length)
                {
                    continue;
                }

                // The counters for each entry start at 0, because ChangeReadDeviceSize sets only
                // the class it chooses.
                uint uiBitLength = 0;
                uint uiWordLength = 0;
                uint uiDWordLength = 0;
                uint uiQWordLength = 0;

                string szChangeDevice = "";

                // 読出し対象タイプ（Bit,Word等)ごとに分ける
                ChangeReadDeviceSize(ui.szDevice, ui.szDataType, ref szChangeDevice, ref uiBitLength,
                                      ref uiWordLength, ref uiDWordLength, ref uiQWordLength);

                // カウントとデバイス
                if (0 < uiBitLength)
                {
                    // Names are joined with "\0" only between entries: "D0" followed by "D1" gives
                    // "D0\0D1" and a word total of 2.
                    if (0 != szBitDevice.Length)
                    {
                        szBitDevice += m_DeviceNameDelimiter;
                    }
                    szBitDevice += szChangeDevice;
                    uiTotalBitLength += uiBitLength;
                    // One tag is added per device, in the order the devices are added, so the n-th
                    // tag names the class whose array holds the n-th device's value.
                    szDeviceReadList.Add(m_szDeviceReadType_Bit);
                }
                if (0 < uiWordLength)
                {
                    if (0 != szWordDevice.Length)
                    {
                        szWordDevice += m_DeviceNameDelimiter;
                    }
                    szWordDevice += szChangeDevice;
                    uiTotalWordLength += uiWordLength;
                    szDeviceReadList.Add(m_szDeviceReadType_Word);
                }
                // Double words follow the same joining and counting pattern as bits and words.
                if (0 < uiDWordLength)
                {
                    if (0 != szDWordDevice.Length)
                    {
                        szDWordDevice += m_DeviceNameDelimiter;
                    }
                    szDWordDevice += szChangeDevice;
                    uiTotalDWordLength += uiDWordLength;
                    szDeviceReadList.Add(m_szDeviceReadType_Dword);
                }
                // Quad words follow the same pattern. Only LREAL entries reach this class.
                if (0 < uiQWordLength)
                {
                    if (0 != szQWordDeivce.Length)
                    {
                        szQWordDeivce += m_DeviceNameDelimiter;
                    }
                    szQWordDeivce += szChangeDevice;
                    uiTotalQWordLength += uiQWordLength;
                    szDeviceReadList.Add(m_szDeviceReadType_Qword);
                }
            }


        }
    }
}

/*
 * Static lookup tables for rewriting program text: device and instruction names are mapped to new
 * names, and safety function blocks are mapped to target blocks with their parameter lists. The
 * ConvertTable arrays pair a mnemonic as it appears before preprocessing with the text that
 * replaces it. Safety blocks resolve in three steps. SafetyFbConvertMap turns an F+ or S+ block
 * name into an M+SF_..._R_01A name. That name is then the key into InOutArgumentConvertMap, which
 * renames arguments, and into InputConvertMap and OutputConvertMap, which give the ordered input
 * and output parameter lists. The class holds no instance state, so all shared data lives in these
 * static fields.
 */
using System.Collections.Generic;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Exception.Managed;


namespace Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter
{
    /// <summary>
    /// The class has no access modifier, so it is internal and usable only inside this assembly.
    /// Every member except the empty constructor is static, so callers read the tables through the
    /// type name and never need an instance. Static fields are initialized in the order they are
    /// written. The aggregate maps further down store references to the per-block dictionaries and
    /// arrays declared above them. If any of those were moved below the map that uses it, that map
    /// would hold null at that key.
    /// </summary>
    class OtherDefsForQsCPU
    {
        #region コンストラクタ
        /// <summary>
        /// OtherClassデフォルトコンストラクタ
        /// </summary>
        public OtherDefsForQsCPU() { }
        #endregion

        #region 拡張命令置換表
        /// <summary>
        /// Each entry pairs a mnemonic as written before preprocessing (szPreCnvIL) with its
        /// replacement (szAftCnvIL). Both entries here are replaced by the same text, "OUT SM4095",
        /// which is a complete instruction with its operand rather than just a device name. For
        /// example, a lookup of "S.QSABORT" yields "OUT SM4095", and so does "S.QUTES".
        /// </summary>
        public static OtherDefs.ConvertTable[] ExCmdCnvTable_KLS = {
            /** プリプロセス前 ニーモニック     プリプロセス後 ニーモニック **/
            new OtherDefs.ConvertTable { szPreCnvIL = "S.QSABORT", szAftCnvIL = "OUT SM4095" },
            new OtherDefs.ConvertTable { szPreCnvIL = "S.QUTES"  , szAftCnvIL = "OUT SM4095" }
        };
        #endregion

        #region SM置換表
        /// <summary>
        /// Most entries map an SM device name to itself, so those names pass through unchanged. An
        /// identity row still records that the name has a defined conversion. Only three rows
        /// rename: "SM232" becomes "SM630", "SM561" becomes "SM1840" and "SM722" becomes "SM754".
        /// Names are whole strings, so "SM2320" has no entry of its own. Whether partial matches
        /// are made depends on the code that reads the table.
        /// </summary>
        public static OtherDefs.ConvertTable[] SMCnvTable = {
			/*=============================================*/
			/* Kioskのプログラムからの置換                 */
			/*=============================================*/
			/** プリプロセス前 ニーモニック     プリプロセス後 ニーモニック     **/
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM0"    , szAftCnvIL = "SM0"  },
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM1"    , szAftCnvIL = "SM1"  },
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM50"   , szAftCnvIL = "SM50" },
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM51"   , szAftCnvIL = "SM51" },
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM52"   , szAftCnvIL = "SM52" },
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM53"   , szAftCnvIL = "SM53" },
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM56"   , szAftCnvIL = "SM56" },
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM61"   , szAftCnvIL = "SM61"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM62"   , szAftCnvIL = "SM62" },
            new OtherDefs.ConvertTable{ szPreCnvIL = "SM203"  , szAftCnvIL = "SM203"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SM210"  , szAftCnvIL = "SM210"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM211"  , szAftCnvIL = "SM211"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM213"  , szAftCnvIL = "SM213"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SM232"  , szAftCnvIL = "SM630"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM400"  , szAftCnvIL = "SM400"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SM401"  , szAftCnvIL = "SM401"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM402"  , szAftCnvIL = "SM402"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM403"  , szAftCnvIL = "SM403"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM410"  , szAftCnvIL = "SM410"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM411"  , szAftCnvIL = "SM411"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SM412"  , szAftCnvIL = "SM412"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM413"  , szAftCnvIL = "SM413"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM414"  , szAftCnvIL = "SM414"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM561"  , szAftCnvIL = "SM1840"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SM722"  , szAftCnvIL = "SM754"},
		};
        #endregion

        #region SD置換表
        /// <summary>
        /// Like SMCnvTable, this is mostly identity rows with a set of renames for SD devices. Two
        /// renames are many-to-one, so the conversion cannot be reversed. "SD243" and "SD245" both
        /// yield "SD243", and "SD244" and "SD246" both yield "SD244". The SD290 to SD304 block is
        /// not in numeric order on the target side: "SD295" yields "SD270", but "SD296" yields
        /// "SD268". Some outputs are also source keys. "SD300" yields "SD290", which itself maps to
        /// "SD260", so passing converted text through this table again would change it a second
        /// time.
        /// </summary>
        public static OtherDefs.ConvertTable[] SDCnvTable = {
			/*=============================================*/
			/* Kioskのプログラムからの置換                 */
			/*=============================================*/
			/** プリプロセス前 ニーモニック    プリプロセス後 ニーモニック      **/
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD0"   , szAftCnvIL = "SD0"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD53"  , szAftCnvIL = "SD53"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD61"  , szAftCnvIL = "SD61"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD62"  , szAftCnvIL = "SD62"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD63"  , szAftCnvIL = "SD63"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD64"  , szAftCnvIL = "SD64"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD65"  , szAftCnvIL = "SD65"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SD66"  , szAftCnvIL = "SD66"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD67"  , szAftCnvIL = "SD67"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD68"  , szAftCnvIL = "SD68"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD69"  , szAftCnvIL = "SD69"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD70"  , szAftCnvIL = "SD70"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD71"  , szAftCnvIL = "SD71"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD72"  , szAftCnvIL = "SD72"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD73"  , szAftCnvIL = "SD73"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD74"  , szAftCnvIL = "SD74"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD75"  , szAftCnvIL = "SD75"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD76"  , szAftCnvIL = "SD76"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD77"  , szAftCnvIL = "SD77"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD78"  , szAftCnvIL = "SD78"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD79"  , szAftCnvIL = "SD79"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SD200"  , szAftCnvIL = "SD200"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD201"  , szAftCnvIL = "SD201"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD203"  , szAftCnvIL = "SD203"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SD232"  , szAftCnvIL = "SD630"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD233"  , szAftCnvIL = "SD631"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD240"  , szAftCnvIL = "SD240"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD241"  , szAftCnvIL = "SD241"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SD242"  , szAftCnvIL = "SD242"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD243"  , szAftCnvIL = "SD243"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD244"  , szAftCnvIL = "SD244"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SD245"  , szAftCnvIL = "SD243"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD246"  , szAftCnvIL = "SD244"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD250"  , szAftCnvIL = "SD250"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD290"  , szAftCnvIL = "SD260"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD291"  , szAftCnvIL = "SD262"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SD292"  , szAftCnvIL = "SD264"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD294"  , szAftCnvIL = "SD266"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD295"  , szAftCnvIL = "SD270"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SD296"  , szAftCnvIL = "SD268"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD297"  , szAftCnvIL = "SD272"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD299"  , szAftCnvIL = "SD288"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SD300"  , szAftCnvIL = "SD290"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD301"  , szAftCnvIL = "SD292"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD302"  , szAftCnvIL = "SD280"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SD303"  , szAftCnvIL = "SD282"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD304"  , szAftCnvIL = "SD284"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SD412"  , szAftCnvIL = "SD412"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD414"  , szAftCnvIL = "SD414"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD420"  , szAftCnvIL = "SD420"},

            new OtherDefs.ConvertTable{ szPreCnvIL = "SD520"  , szAftCnvIL = "SD520"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SD521"  , szAftCnvIL = "SD521"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD524"  , szAftCnvIL = "SD522"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD525"  , szAftCnvIL = "SD523"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SD526"  , szAftCnvIL = "SD524"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD527"  , szAftCnvIL = "SD525"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD540"  , szAftCnvIL = "SD526"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SD541"  , szAftCnvIL = "SD527"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD542"  , szAftCnvIL = "SD528"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD543"  , szAftCnvIL = "SD529"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD548"  , szAftCnvIL = "SD530"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SD549"  , szAftCnvIL = "SD531"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD561"  , szAftCnvIL = "SD1840"},
			new OtherDefs.ConvertTable{ szPreCnvIL = "SD562"  , szAftCnvIL = "SD1841"},
            new OtherDefs.ConvertTable{ szPreCnvIL = "SD623"  , szAftCnvIL = "SD622"}
		};
        #endregion

        /// <summary>
        /// 安全回路機能ブロックコンバート用MAP
        /// [変換前ラベル名称][変換後ラベル名称]
        /// </summary>
        public static readonly Dictionary<string, string> SafetyFbConvertMap = new Dictionary<string, string> {
            { "F+2HAND2",   "M+SF_2HAND2_R_01A" },
            { "S+2HAND2",   "M+SF_2HAND2_R_01A" },
            { "F+2HAND3",   "M+SF_2HAND3_R_01A" },
            { "S+2HAND3",   "M+SF_2HAND3_R_01A" },
            { "F+EDM",      "M+SF_EDM_R_01A" },
            { "S+EDM",      "M+SF_EDM_R_01A" },
            { "F+ENBLSW",   "M+SF_ENBLSW_R_01A" },
            { "S+ENBLSW",   "M+SF_ENBLSW_R_01A" },
            { "F+ESPE",     "M+SF_ESPE_R_01A" },
            { "S+ESPE",     "M+SF_ESPE_R_01A" },
            { "F+ESTOP",    "M+SF_ESTOP_R_01A" },
            { "S+ESTOP",    "M+SF_ESTOP_R_01A" },
            { "F+GLOCK",    "M+SF_GLOCK_R_01A" },
            { "S+GLOCK",    "M+SF_GLOCK_R_01A" },
            { "F+GMON",     "M+SF_GMON_R_01A" },
            { "S+GMON",     "M+SF_GMON_R_01A" },
            { "F+MODSEL",   "M+SF_MODSEL_R_01A" },
            { "S+MODSEL",   "M+SF_MODSEL_R_01A" },
            { "F+MUTE2",    "M+SF_MUTE2_R_01A" },
            { "S+MUTE2",    "M+SF_MUTE2_R_01A" },
            { "F+MUTEP",    "M+SF_MUTEP_R_01A" },
            { "S+MUTEP",    "M+SF_MUTEP_R_01A" },
            { "F+MUTES",    "M+SF_MUTES_R_01A" },
            { "S+MUTES",    "M+SF_MUTES_R_01A" },
            { "F+OUTC",     "M+SF_OUTC_R_01A" },
            { "S+OUTC",     "M+SF_OUTC_R_01A" },
            { "F+TSSEN",    "M+SF_TSSEN_R_01A" },
            { "S+TSSEN",    "M+SF_TSSEN_R_01A" },
            { "F+EQUI",     "M+SF_EQUI_R_01A" },
            { "F+ANTI",     "M+SF_ANTI_R_01A" },
        };

        /// <summary>
        /// 引数変換用MAP
        /// [変換前引数名称][変換後引数名称]
        /// </summary>
        #region ファンクションブロック引数コンバートMAP
        // 2HAND2
        public static readonly Dictionary<string, string> ArgumentConvertMap_2HAND2 = new Dictionary<string, string> {
            { "Activate",       "i_bActivate" },
            { "S_Button1",      "i_bS_Button1" },
            { "S_Button2",      "i_bS_Button2" },
            { "Ready",          "o_bReady" },
            { "S_TwoHandOut",   "o_bS_TwoHand_Out" },
            { "Error",          "o_bError" },
            { "DiagCode",       "o_wDiagCode" },
        };
        // 2HAND3
        public static readonly Dictionary<string, string> ArgumentConvertMap_2HAND3 = new Dictionary<string, string> {
            { "Activate",       "i_bActivate" },
            { "S_Button1",      "i_bS_Button1" },
            { "S_Button2",      "i_bS_Button2" },
            { "Ready",          "o_bReady" },
            { "S_TwoHandOut",   "o_bS_TwoHand_Out" },
            { "Error",          "o_bError" },
            { "DiagCode",       "o_wDiagCode" },
        };
        // EDM
        public static readonly Dictionary<string, string> ArgumentConvertMap_EDM = new Dictionary<string, string> {
            { "Activate",       "i_bActivate" },
            { "S_OutControl",   "i_bS_OutControl" },
            { "S_EDM1",         "i_bS_EDM1" },
            { "S_EDM2",         "i_bS_EDM2" },
            { "MonitoringTime", "i_dMonitoringTime" },
            { "S_StartReset",   "i_bS_StartReset" },
            { "Reset",          "i_bReset" },
            { "Ready",          "o_bReady" },
            { "S_EDM_Out",      "o_bS_EDM_Out" },
            { "Error",          "o_bError" },
            { "DiagCode",       "o_wDiagCode" },
        };
        // ENBLSW
        public static readonly Dictionary<string, string> ArgumentConvertMap_ENBLSW = new Dictionary<string, string> {
            { "Activate",       "i_bActivate" },
            { "S_SafetyActive", "i_bS_SafetyActive" },
            { "S_EnableSwCh1",  "i_bS_EnableSwCh1" },
            { "S_EnableSwCh2",  "i_bS_EnableSwCh2" },
            { "S_AutoReset",    "i_bS_AutoReset" },
            { "Reset",          "i_bReset" },
            { "Ready",          "o_bReady" },
            { "S_EnableSwOut",  "o_bS_EnableSw_Out" },
            { "Error",          "o_bError" },
            { "DiagCode",       "o_wDiagCode" },
        };
        // ESPE
        public static readonly Dictionary<string, string> ArgumentConvertMap_ESPE = new Dictionary<string, string> {
            { "Activate",       "i_bActivate" },
            { "S_ESPE_In",      "i_bS_ESPE_In" },
            { "S_StartReset",   "i_bS_StartReset" },
            { "S_AutoReset",    "i_bS_AutoReset" },
            { "Reset",          "i_bReset" },
            { "Ready",          "o_bReady" },
            { "S_ESPE_Out",     "o_bS_ESPE_Out" },
            { "Error",          "o_bError" },
            { "DiagCode",       "o_wDiagCode" },
        };
        // ESTOP
        public static readonly Dictionary<string, string> ArgumentConvertMap_ESTOP = new Dictionary<string, string> {
            { "Activate",       "i_bActivate" },
            { "S_EStopIn",      "i_bS_EStopIn" },
            { "S_StartReset",   "i_bS_StartReset" },
            { "S_AutoReset",    "i_bS_AutoReset" },
            { "Reset",          "i_bReset" },
            { "Ready",          "o_bReady" },
            { "S_EStopOut",     "o_bS_EStop_Out" },
            { "Error",          "o_bError" },
            { "DiagCode",       "o_wDiagCode" },
        };
        // GLOCK
        public static readonly Dictionary<string, string> ArgumentConvertMap_GLOCK = new Dictionary<string, string> {
            { "Activate",       "i_bActivate" },
            { "S_GuardMon",     "i_bS_GuardMon" },
            { "S_SafetyActive", "i_bS_SafetyActive" },
            { "S_GuardLock",    "i_bS_GuardLock" },
            { "UnlockRequest",  "i_bUnlockRequest" },
            { "S_StartReset",   "i_bS_StartReset" },
            { "S_AutoReset",    "i_bS_AutoReset" },
            { "Reset",          "i_bReset" },
            { "Ready",          "o_bReady" },
            { "S_GuardLocked",  "o_bS_GuardLocked" },
            { "S_UnlockGuard",  "o_bS_UnlockGuard" },
            { "Error",          "o_bError" },
            { "DiagCode",       "o_wDiagCode" },
        };
        // GMON
        public static readonly Dictionary<string, string> ArgumentConvertMap_GMON = new Dictionary<string, string> {
            { "Activate",        "i_bActivate" },
            { "S_GuardSwitch1",  "i_bS_GuardSwitch1" },
            { "S_GuardSwitch2",  "i_bS_GuardSwitch2" },
            { "DiscrepancyTime", "i_dDiscrepancyTime" },
            { "S_StartReset",    "i_bS_StartReset" },
            { "S_AutoReset",     "i_bS_AutoReset" },
            { "Reset",           "i_bReset" },
            { "Ready",           "o_bReady" },
            { "S_GuardMon",      "o_bS_GuardMon" },
            { "Error",           "o_bError" },
            { "DiagCode",        "o_wDiagCode" },
        };
        // MODSEL
        public static readonly Dictionary<string, string> ArgumentConvertMap_MODSEL = new Dictionary<string, string> {
            { "Activate",       "i_bActivate" },
            { "S_Mode0",        "i_bS_Mode0" },
            { "S_Mode1",        "i_bS_Mode1" },
            { "S_Mode2",        "i_bS_Mode2" },
            { "S_Mode3",        "i_bS_Mode3" },
            { "S_Mode4",        "i_bS_Mode4" },
            { "S_Mode5",        "i_bS_Mode5" },
            { "S_Mode6",        "i_bS_Mode6" },
            { "S_Mode7",        "i_bS_Mode7" },
            { "S_Unlock",       "i_bS_Unlock" },
            { "S_SetMode",      "i_bS_SetMode" },
            { "AutoSetMode",    "i_bAutoSetMode" },
            { "ModeMonitorTime", "i_dModeMonitorTime" },
            { "Reset",          "i_bReset" },
            { "Ready",          "o_bReady" },
            { "S_Mode0Sel",     "o_bS_Mode0Sel" },
            { "S_Mode1Sel",     "o_bS_Mode1Sel" },
            { "S_Mode2Sel",     "o_bS_Mode2Sel" },
            { "S_Mode3Sel",     "o_bS_Mode3Sel" },
            { "S_Mode4Sel",     "o_bS_Mode4Sel" },
            { "S_Mode5Sel",     "o_bS_Mode5Sel" },
            { "S_Mode6Sel",     "o_bS_Mode6Sel" },
            { "S_Mode7Sel",     "o_bS_Mode7Sel" },
            { "S_AnyModeSel",   "o_bS_AnyModeSel" },
            { "Error",          "o_bError" },
            { "DiagCode",       "o_wDiagCode" },
        };
        // MUTE2
        public static readonly Dictionary<string, string> ArgumentConvertMap_MUTE2 = new Dictionary<string, string> {
            { "Activate",       "i_bActivate" },
            { "S_AOPD_In",      "i_bS_AOPD_In" },
            { "S_MutingSw_11",  "i_bS_MutingSw_11" },
            { "S_MutingSw_12",  "i_bS_MutingSw_12" },
            { "S_MutingLamp",   "i_bS_MutingLamp" },
            { "DiscTimeEntry",  "i_dDiscTimeEntry" },
            { "MaxMutingTime",  "i_dMaxMutingTime" },
            { "MutingEnable",   "i_bMutingEnable" },
            { "S_StartReset",   "i_bS_StartReset" },
            { "Reset",          "i_bReset" },
            { "Ready",          "o_bReady" },
            { "S_AOPD_Out",     "o_bS_AOPD_Out" },
            { "S_MutingActive", "o_bS_MutingActive" },
            { "Error",          "o_bError" },
            { "DiagCode",       "o_wDiagCode" },
        };
        // MUTEP
        public static readonly Dictionary<string, string> ArgumentConvertMap_MUTEP = new Dictionary<string, string> {
            { "Activate",       "i_bActivate" },
            { "S_AOPD_In",      "i_bS_AOPD_In" },
            { "S_MutingSw_11",  "i_bMutingSw_11" },
            { "S_MutingSw_12",  "i_bMutingSw_12" },
            { "S_MutingSw_21",  "i_bMutingSw_21" },
            { "S_MutingSw_22",  "i_bMutingSw_22" },
            { "S_MutingLamp",   "i_bS_MutingLamp" },
            { "DiscTime11_12",  "i_dDiscTime11_12" },
            { "DiscTime21_22",  "i_dDiscTime21_22" },
            { "MaxMutingTime",  "i_dMaxMutingTime" },
            { "MutingEnable",   "i_bMutingEnable" },
            { "S_StartReset",   "i_bS_StartReset" },
            { "Reset",          "i_bReset" },
            { "Ready",          "o_bReady" },
            { "S_AOPD_Out",     "o_bS_AOPD_Out" },
            { "S_MutingActive", "o_bS_MutingActive" },
            { "Error",          "o_bError" },
            { "DiagCode",       "o_wDiagCode" },
        };
        // MUTES
        public static readonly Dictionary<string, string> ArgumentConvertMap_MUTES = new Dictionary<string, string> {
            { "Activate",       "i_bActivate" },
            { "S_AOPD_In",      "i_bS_AOPD_In" },
            { "S_MutingSw_11",  "i_bMutingSw_11" },
            { "S_MutingSw_12",  "i_bMutingSw_12" },
            { "S_MutingSw_21",  "i_bMutingSw_21" },
            { "S_MutingSw_22",  "i_bMutingSw_22" },
            { "S_MutingLamp",   "i_bS_MutingLamp" },
            { "MaxMutingTime",  "i_dMaxMutingTime" },
            { "MutingEnable",   "i_bMutingEnable" },
            { "S_StartReset",   "i_bS_StartReset" },
            { "Reset",          "i_bReset" },
            { "Ready",          "o_bReady" },
            { "S_AOPD_Out",     "o_bS_AOPD_Out" },
            { "S_MutingActive", "o_bS_MutingActive" },
            { "Error",          "o_bError" },
            { "DiagCode",       "o_wDiagCode" },
        };
        // OUTC
        public static readonly Dictionary<string, string> ArgumentConvertMap_OUTC = new Dictionary<string, string> {
            { "Activate",       "i_bActivate" },
            { "S_SafeControl",  "i_bS_SafeControl" },
            { "ProcessControl", "i_bProcessControl" },
            { "StaticControl",  "i_bStaticControl" },
            { "S_StartReset",   "i_bS_StartReset" },
            { "S_AutoReset",    "i_bS_AutoReset" },
            { "Reset",          "i_bReset" },
            { "Ready",          "o_bReady" },
            { "S_OutControl",   "o_bS_OutControl" },
            { "Error",          "o_bError" },
            { "DiagCode",       "o_wDiagCode" },
        };
        // TSSEN
        public static readonly Dictionary<string, string> ArgumentConvertMap_TSSEN = new Dictionary<string, string> {
            { "Activate",       "i_bActivate" },
            { "S_OSSD_In",      "i_bS_OSSD_In" },
            { "StartTest",      "i_bStartTest" },
            { "TestTime",       "i_dTestTime" },
            { "NoExternalTest", "i_bNoExternalTest" },
            { "S_StartReset",   "i_bS_StartReset" },
            { "S_AutoReset",    "i_bS_AutoReset" },
            { "Reset",          "i_bReset" },
            { "Ready",          "o_bReady" },
            { "S_OSSD_Out",     "o_bS_OSSD_Out" },
            { "S_TestOut",      "o_bS_TestOut" },
            { "TestPossible",   "o_bTestPossible" },
            { "TestExecuted",   "o_bTestExecuted" },
            { "Error",          "o_bError" },
            { "DiagCode",       "o_wDiagCode" },
        };
        // EQUI
        public static readonly Dictionary<string, string> ArgumentConvertMap_EQUI = new Dictionary<string, string> {
            { "Activate",           "i_bActivate" },
            { "S_ChannelA",         "i_bS_ChannelA" },
            { "S_ChannelB",         "i_bS_ChannelB" },
            { "DiscrepancyTime",    "i_dDiscrepancyTime" },
            { "Ready",              "o_bReady" },
            { "S_EquivalentOut",    "o_bS_EquivalentOut" },
            { "Error",              "o_bError" },
            { "DiagCode",           "o_wDiagCode" },
        };
        // ANTI
        public static readonly Dictionary<string, string> ArgumentConvertMap_ANTI = new Dictionary<string, string> {
            { "Activate",           "i_bActivate" },
            { "S_ChannelNC",        "i_bS_ChannelNC" },
            { "S_ChannelNO",        "i_bS_ChannelNO" },
            { "DiscrepancyTime",    "i_dDiscrepancyTime" },
            { "Ready",              "o_bReady" },
            { "S_AntivalentOut",    "o_bS_AntivalentOut" },
            { "Error",              "o_bError" },
            { "DiagCode",           "o_wDiagCode" },
        };
        #endregion

        #region 関数ブロック引数変換マップ
        /// <summary>
        /// Keyed by the converted block name produced by SafetyFbConvertMap. Each value maps a
        /// source argument name to its target name, with i_ marking inputs and o_ marking outputs.
        /// For example, "S+ESTOP" first becomes "M+SF_ESTOP_R_01A". This map then gives
        /// ArgumentConvertMap_ESTOP, where "S_EStopOut" becomes "o_bS_EStop_Out". The inner
        /// dictionaries are the same objects as the public per-block fields, so a change through
        /// either path is seen by both. Indexing with a missing key throws KeyNotFoundException,
        /// while TryGetValue returns false. readonly only fixes the field reference; entries can
        /// still be added or changed.
        /// </summary>
        public static readonly Dictionary<string, Dictionary<string, string>> InOutArgumentConvertMap = new Dictionary<string, Dictionary<string, string>> {
            { "M+SF_2HAND2_R_01A",      ArgumentConvertMap_2HAND2 },
            { "M+SF_2HAND3_R_01A",      ArgumentConvertMap_2HAND3 },
            { "M+SF_EDM_R_01A",         ArgumentConvertMap_EDM },
            { "M+SF_ENBLSW_R_01A",      ArgumentConvertMap_ENBLSW },
            { "M+SF_ESPE_R_01A",        ArgumentConvertMap_ESPE },
            { "M+SF_ESTOP_R_01A",       ArgumentConvertMap_ESTOP },
            { "M+SF_GLOCK_R_01A",       ArgumentConvertMap_GLOCK },
            { "M+SF_GMON_R_01A",        ArgumentConvertMap_GMON },
            { "M+SF_MODSEL_R_01A",      ArgumentConvertMap_MODSEL },
            { "M+SF_MUTE2_R_01A",       ArgumentConvertMap_MUTE2 },
            { "M+SF_MUTEP_R_01A",       ArgumentConvertMap_MUTEP },
            { "M+SF_MUTES_R_01A",       ArgumentConvertMap_MUTES },
            { "M+SF_OUTC_R_01A",        ArgumentConvertMap_OUTC },
            { "M+SF_TSSEN_R_01A",       ArgumentConvertMap_TSSEN },
            { "M+SF_EQUI_R_01A",        ArgumentConvertMap_EQUI },
            { "M+SF_ANTI_R_01A",        ArgumentConvertMap_ANTI },
        };
        #endregion

        #region 入力引数配列
        // 2HAND2
        public static readonly string[] Input_2HAND2_R_01A = new string[] {
        "i_bActivate",
        "i_bS_Button1",
        "i_bS_Button2",
        };
        // 2HAND3
        public static readonly string[] Input_2HAND3_R_01A = new string[] {
        "i_bActivate",
        "i_bS_Button1",
        "i_bS_Button2",
        };
        // EDM
        public static readonly string[] Input_EDM_R_01A = new string[] {
        "i_bActivate",
        "i_bS_OutControl",
        "i_bS_EDM1",
        "i_bS_EDM2",
        "i_dMonitoringTime",
        "i_bS_StartReset",
        "i_bReset",
        };
        // ENBLSW
        public static readonly string[] Input_ENBLSW_R_01A = new string[] {
        "i_bActivate",
        "i_bS_SafetyActive",
        "i_bS_EnableSwCh1",
        "i_bS_EnableSwCh2",
        "i_bS_AutoReset",
        "i_bReset",
        };
        // ESPE
        public static readonly string[] Input_ESPE_R_01A = new string[] {
        "i_bActivate",
        "i_bS_ESPE_In",
        "i_bS_StartReset",
        "i_bS_AutoReset",
        "i_bReset",
        };
        // ESTOP
        public static readonly string[] Input_ESTOP_R_01A = new string[] {
        "i_bActivate",
        "i_bS_EStopIn",
        "i_bS_StartReset",
        "i_bS_AutoReset",
        "i_bReset",
        };
        // GLOCK
        public static readonly string[] Input_GLOCK_R_01A = new string[] {
        "i_bActivate",
        "i_bS_GuardMon",
        "i_bS_SafetyActive",
        "i_bS_GuardLock",
        "i_bUnlockRequest",
        "i_bS_StartReset",
        "i_bS_AutoReset",
        "i_bReset",
        };
        // GMON
        public static readonly string[] Input_GMON_R_01A = new string[] {
        "i_bActivate",
        "i_bS_GuardSwitch1",
        "i_bS_GuardSwitch2",
        "i_dDiscrepancyTime",
        "i_bS_StartReset",
        "i_bS_AutoReset",
        "i_bReset",
        };
        // MODSEL
        public static readonly string[] Input_MODSEL_R_01A = new string[] {
        "i_bActivate",
        "i_bS_Mode0",
        "i_bS_Mode1",
        "i_bS_Mode2",
        "i_bS_Mode3",
        "i_bS_Mode4",
        "i_bS_Mode5",
        "i_bS_Mode6",
        "i_bS_Mode7",
        "i_bS_Unlock",
        "i_bS_SetMode",
        "i_bAutoSetMode",
        "i_dModeMonitorTime",
        "i_bReset",
        };
        // MUTE2
        public static readonly string[] Input_MUTE2_R_01A = new string[] {
        "i_bActivate",
        "i_bS_AOPD_In",
        "i_bS_MutingSw_11",
        "i_bS_MutingSw_12",
        "i_bS_MutingLamp",
        "i_dDiscTimeEntry",
        "i_dMaxMutingTime",
        "i_bMutingEnable",
        "i_bS_StartReset",
        "i_bReset",
        };
        // MUTEP
        public static readonly string[] Input_MUTEP_R_01A = new string[] {
        "i_bActivate",
        "i_bS_AOPD_In",
        "i_bMutingSw_11",
        "i_bMutingSw_12",
        "i_bMutingSw_21",
        "i_bMutingSw_22",
        "i_bS_MutingLamp",
        "i_dDiscTime11_12",
        "i_dDiscTime21_22",
        "i_dMaxMutingTime",
        "i_bMutingEnable",
        "i_bS_StartReset",
        "i_bReset",
        };
        // MUTES
        public static readonly string[] Input_MUTES_R_01A = new string[] {
        "i_bActivate",
        "i_bS_AOPD_In",
        "i_bMutingSw_11",
        "i_bMutingSw_12",
        "i_bMutingSw_21",
        "i_bMutingSw_22",
        "i_bS_MutingLamp",
        "i_dMaxMutingTime",
        "i_bMutingEnable",
        "i_bS_StartReset",
        "i_bReset",
        };
        // OUTC
        public static readonly string[] Input_OUTC_R_01A = new string[] {
        "i_bActivate",
        "i_bS_SafeControl",
        "i_bProcessControl",
        "i_bStaticControl",
        "i_bS_StartReset",
        "i_bS_AutoReset",
        "i_bReset",
        };
        // TSSEN
        public static readonly string[] Input_TSSEN_R_01A = new string[] {
        "i_bActivate",
        "i_bS_OSSD_In",
        "i_bStartTest",
        "i_dTestTime",
        "i_bNoExternalTest",
        "i_bS_StartReset",
        "i_bS_AutoReset",
        "i_bReset",
        };
        // EQUI
        public static readonly string[] Input_EQUI_R_01A = new string[] {
        "i_bActivate",
        "i_bS_ChannelA",
        "i_bS_ChannelB",
        "i_dDiscrepancyTime",
        };
        // ANTI
        public static readonly string[] Input_ANTI_R_01A = new string[] {
        "i_bActivate",
        "i_bS_ChannelNC",
        "i_bS_ChannelNO",
        "i_dDiscrepancyTime",
        };
        #endregion

        #region 入力引数変換MAP
        /// <summary>
        /// For each converted block name, this gives the input parameter names in a fixed order.
        /// Each array holds exactly the i_ targets of that block's argument map, in the same order
        /// they appear there. A parameter renamed in one place must therefore be renamed in the
        /// other. Lengths differ by block: the EQUI and ANTI arrays have 4 entries and the MODSEL
        /// array has 14. The key set is the same 16 names used in InOutArgumentConvertMap and
        /// OutputConvertMap.
        /// </summary>
        public static readonly Dictionary<string, string[]> InputConvertMap = new Dictionary<string, string[]> {
            { "M+SF_2HAND2_R_01A",      Input_2HAND2_R_01A },
            { "M+SF_2HAND3_R_01A",      Input_2HAND3_R_01A },
            { "M+SF_EDM_R_01A",         Input_EDM_R_01A },
            { "M+SF_ENBLSW_R_01A",      Input_ENBLSW_R_01A },
            { "M+SF_ESPE_R_01A",        Input_ESPE_R_01A },
            { "M+SF_ESTOP_R_01A",       Input_ESTOP_R_01A },
            { "M+SF_GLOCK_R_01A",       Input_GLOCK_R_01A },
            { "M+SF_GMON_R_01A",        Input_GMON_R_01A },
            { "M+SF_MODSEL_R_01A",      Input_MODSEL_R_01A },
            { "M+SF_MUTE2_R_01A",       Input_MUTE2_R_01A },
            { "M+SF_MUTEP_R_01A",       Input_MUTEP_R_01A },
            { "M+SF_MUTES_R_01A",       Input_MUTES_R_01A },
            { "M+SF_OUTC_R_01A",        Input_OUTC_R_01A },
            { "M+SF_TSSEN_R_01A",       Input_TSSEN_R_01A },
            { "M+SF_EQUI_R_01A",        Input_EQUI_R_01A },
            { "M+SF_ANTI_R_01A",        Input_ANTI_R_01A },
        };
        #endregion

        #region 出力引数配列
        // 2HAND2
        public static readonly string[] Output_2HAND2_R_01A = new string[] {
        "o_bReady",
        "o_bS_TwoHand_Out",
        "o_bError",
        "o_wDiagCode",
        };
        // 2HAND3
        public static readonly string[] Output_2HAND3_R_01A = new string[] {
        "o_bReady",
        "o_bS_TwoHand_Out",
        "o_bError",
        "o_wDiagCode",
        };
        // EDM
        public static readonly string[] Output_EDM_R_01A = new string[] {
        "o_bReady",
        "o_bS_EDM_Out",
        "o_bError",
        "o_wDiagCode",
        };
        // ENBLSW
        public static readonly string[] Output_ENBLSW_R_01A = new string[] {
        "o_bReady",
        "o_bS_EnableSw_Out",
        "o_bError",
        "o_wDiagCode",
        };
        // ESPE
        public static readonly string[] Output_ESPE_R_01A = new string[] {
        "o_bReady",
        "o_bS_ESPE_Out",
        "o_bError",
        "o_wDiagCode",
        };
        // ESTOP
        public static readonly string[] Output_ESTOP_R_01A = new string[] {
        "o_bReady",
        "o_bS_EStop_Out",
        "o_bError",
        "o_wDiagCode",
        };
        // GLOCK
        public static readonly string[] Output_GLOCK_R_01A = new string[] {
        "o_bReady",
        "o_bS_GuardLocked",
        "o_bS_UnlockGuard",
        "o_bError",
        "o_wDiagCode",
        };
        // GMON
        public static readonly string[] Output_GMON_R_01A = new string[] {
        "o_bReady",
        "o_bS_GuardMon",
        "o_bError",
        "o_wDiagCode",
        };
        // MODSEL
        public static readonly string[] Output_MODSEL_R_01A = new string[] {
        "o_bReady",
        "o_bS_Mode0Sel",
        "o_bS_Mode1Sel",
        "o_bS_Mode2Sel",
        "o_bS_Mode3Sel",
        "o_bS_Mode4Sel",
        "o_bS_Mode5Sel",
        "o_bS_Mode6Sel",
        "o_bS_Mode7Sel",
        "o_bS_AnyModeSel",
        "o_bError",
        "o_wDiagCode",
        };
        // MUTE2
        public static readonly string[] Output_MUTE2_R_01A = new string[] {
        "o_bReady",
        "o_bS_AOPD_Out",
        "o_bS_MutingActive",
        "o_bError",
        "o_wDiagCode",
        };
        // MUTEP
        public static readonly string[] Output_MUTEP_R_01A = new string[] {
        "o_bReady",
        "o_bS_AOPD_Out",
        "o_bS_MutingActive",
        "o_bError",
        "o_wDiagCode",
        };
        // MUTES
        public static readonly string[] Output_MUTES_R_01A = new string[] {
        "o_bReady",
        "o_bS_AOPD_Out",
        "o_bS_MutingActive",
        "o_bError",
        "o_wDiagCode",
        };
        // OUTC
        public static readonly string[] Output_OUTC_R_01A = new string[] {
        "o_bReady",
        "o_bS_OutControl",
        "o_bError",
        "o_wDiagCode",
        };
        // TSSEN
        public static readonly string[] Output_TSSEN_R_01A = new string[] {
        "o_bReady",
        "o_bS_OSSD_Out",
        "o_bS_TestOut",
        "o_bTestPossible",
        "o_bTestExecuted",
        "o_bError",
        "o_wDiagCode",
        };
        // EQUI
        public static readonly string[] Output_EQUI_R_01A = new string[] {
        "o_bReady",
        "o_bS_EquivalentOut",
        "o_bError",
        "o_wDiagCode",
        };
        // ANTI
        public static readonly string[] Output_ANTI_R_01A = new string[] {
        "o_bReady",
        "o_bS_AntivalentOut",
        "o_bError",
        "o_wDiagCode",
        };
        #endregion

        #region 関数ブロック出力変換MAP
        /// <summary>
        /// The output counterpart of InputConvertMap, with the same 16 keys. Each array lists the
        /// o_ targets of that block's argument map in the same order. Every array starts with
        /// "o_bReady" and ends with "o_bError" then "o_wDiagCode". The block-specific outputs sit
        /// between them, so most arrays have 4 entries. The exceptions are GLOCK and the three MUTE
        /// blocks with 5, TSSEN with 7 and MODSEL with 12. As with the other maps, readonly does
        /// not stop the array elements from being overwritten.
        /// </summary>
        public static readonly Dictionary<string, string[]> OutputConvertMap = new Dictionary<string, string[]> {
            { "M+SF_2HAND2_R_01A",      Output_2HAND2_R_01A },
            { "M+SF_2HAND3_R_01A",      Output_2HAND3_R_01A },
            { "M+SF_EDM_R_01A",         Output_EDM_R_01A },
            { "M+SF_ENBLSW_R_01A",      Output_ENBLSW_R_01A },
            { "M+SF_ESPE_R_01A",        Output_ESPE_R_01A },
            { "M+SF_ESTOP_R_01A",       Output_ESTOP_R_01A },
            { "M+SF_GLOCK_R_01A",       Output_GLOCK_R_01A },
            { "M+SF_GMON_R_01A",        Output_GMON_R_01A },
            { "M+SF_MODSEL_R_01A",      Output_MODSEL_R_01A },
            { "M+SF_MUTE2_R_01A",       Output_MUTE2_R_01A },
            { "M+SF_MUTEP_R_01A",       Output_MUTEP_R_01A },
            { "M+SF_MUTES_R_01A",       Output_MUTES_R_01A },
            { "M+SF_OUTC_R_01A",        Output_OUTC_R_01A },
            { "M+SF_TSSEN_R_01A",       Output_TSSEN_R_01A },
            { "M+SF_EQUI_R_01A",        Output_EQUI_R_01A },
            { "M+SF_ANTI_R_01A",        Output_ANTI_R_01A },
        };
        #endregion
    }
}

using System;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationControllerFXV;
using System.Globalization;
using System.Threading;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainMITypeFXV
{
    public class OffsetGainCabHandler
    {
        /// <summary>
        /// Operation mode
        /// </summary>
        public enum OFFSETGAIN_OPERATION_MODE : int
        {
            /// <summary>
            /// Unknown operating mode
            /// </summary>
            OFFSETGAIN_OPERATION_MODE_UNKNOWN = -1,
            /// <summary>
            /// Standard mode
            /// </summary>
            OFFSETGAIN_OPERATION_MODE_STANDARD = 0,
            /// <summary>
            /// OffsetGain operation mode
            /// </summary>
            OFFSETGAIN_OPERATION_MODE_OFFSETGAIN = 1,
            /// <summary>
            /// FX2N operation mode
            /// </summary>
            OFFSETGAIN_OPERATION_MODE_FX2N = 2,
            /// <summary>
            /// 2CH conversion mode
            /// </summary>
            OFFSETGAIN_OPERATION_MODE_2CHCONVERSION = 3,
        }

        /// <summary>
        /// Clock
        /// </summary>
        private readonly int OFFSETGAIN_READ_TIMEOUT_DEFAULT = 500;
        /// <summary>
        /// Timeouts in ms. Watch turns them into a count of 500 ms polls.
        /// </summary>
        private readonly int OFFSETGAIN_WRITE_TIMEOUT_DEFAULT = 5000;
        private readonly int OFFSETGAIN_WRITE_TIMEOUT_OFFSETGAIN_MI = 15000;

        public enum OFFSETGAIN_RESULT : int
        {
            OFFSETGAIN_RESULT_SUCCESS,
            OFFSETGAIN_RESULT_FAILURE,
            OFFSETGAIN_RESULT_TIMEOUT,
        }

        /// <summary>
        /// Device data type 
        /// </summary>
        public enum OFFSETGAIN_DEVICE_RW_DATATYPE : int
        {
            /// <summary>
            /// Bit
            /// </summary>
            OFFSETGAIN_DEVICE_RW_BIT,
            /// <summary>
            /// Word
            /// </summary>
            OFFSETGAIN_DEVICE_RW_WORD,
        }

        /// <summary>
        /// Device type
        /// </summary>
        public enum OFFSETGAIN_DEVICE_TYPE : int
        {
            /// <summary>
            /// Unknown
            /// </summary>
            OFFSETGAIN_DEVICE_UNKNOWN = 0,
            /// <summary>
            /// X
            /// </summary>
            OFFSETGAIN_DEVICE_X,
            /// <summary>
            /// Y
            /// </summary>
            OFFSETGAIN_DEVICE_Y,
            /// <summary>
            /// U
            /// </summary>
            OFFSETGAIN_DEVICE_U,
        }

        /// <summary>
        /// Group type
        /// </summary>
        public enum OFFSETGAIN_GROUP_TYPE : int
        {
            /// <summary>
            /// Temperature MI
            /// </summary>
            OFFSETGAIN_GROUP_MI = 0,
        }

        /// <summary>
        /// OffsetGain mode
        /// </summary>
        public enum OFFSETGAIN_MODE : int
        {
            /// <summary>
            /// Unknown
            /// </summary>
            OFFSETGAIN_MODE_UNKNOWN = 0,
            /// <summary>
            /// Standard mode
            /// </summary>
            OFFSETGAIN_MODE_STANDARD,
            /// <summary>
            /// OffsetGain setting mode
            /// </summary>
            OFFSETGAIN_MODE_OFFSETGAIN,
        }

        /// <summary>
        /// Toggle
        /// </summary>
        public enum OFFSETGAIN_TOGGLE_VALUE : int
        {
            /// <summary>
            /// Value OFF
            /// </summary>
            OFFSETGAIN_VALUE_OFF,
            /// <summary>
            /// Value ON
            /// </summary>
            OFFSETGAIN_VALUE_ON,
        }

        #region Enumeration of file types used to identify files
        /// <summary>
        /// Names sharing a value are aliases. Members without a value continue from the previous
        /// one, so WTM is 4, WPF is 8 and WSI is 15, which lines up with LIB_WPG = 16.
        /// </summary>
        private enum FilePcFileType : int
        {
            WEN = 0,       // Ladder file (Windows NT) 
            GEN = 0,
            WPA,           // Parameter file (Windows NT) 
            GPA = 1,
            WPN,           // Global label setting file (Windows NT) 
            GPN = 2,
            WBT,           // Boot file (Windows NT) 
            GBT = 3,
            WTM,           // Remote not-controlled file (Windows NT) 
            WPG,           // Sequence program file (Windows NT) 
            GPG = 5,
            WSP,	       // Standard monitor file (Windows NT) 
            GSP = 6,
            WPG_MIC = 6,    // Sequence program file (Motion)    
            GPG_MIC = 6,
            WPL,           // Program comment file (Windows NT) 
            GPL = 7,
            WPF,	       // File register file (implicit) 
            WCF,	       // Common comment file (implicit) 
            WFB,           // File header file (Windows NT) 
            WFT,           // File register comment file (implicit) 
            WSD,	       // Device comment file (implicit) 
            WPS,	       // Sequence program template file (implicit) 
            WTF,	       // Sequence ladder template file (implicit) 
            WSI,           // XS editing status/restoration file (implicit) 
            LIB_WPG = 16,   // SFC program file (library) (implicit) 
            LIB_GPG = 16,
            LIB_WPL = 17,   // Program comment file (library) (implicit) 
            LIB_GPL = 17,
            LIB_APG = 18,   // SFC program file (Acquisition result) (implicit) 
            LIB_FPG = 19,   // SFC program file (Fetched) (implicit) 
            LIB_WPQ = 20,   // SFC program file (private use) (implicit) 
            LIB_GPQ = 20,
            LIB_LPG = 21,   // SFC program file (local access)    
            MAC_WPG = 22,   // SFC program file (includes driver) (implicit) 
            MAC_GPG = 22,
            MAC_WPL = 23,   // Program comment file (includes driver) (implicit) 
            MAC_GPL = 23,
            MAC_APG = 24,   // SFC program file (Acquisition result after driver saved) (implicit) 
            MAC_FPG = 25,   // SFC program file (Fetched) (implicit) 
            MAC_WPQ = 26,   // SFC program file (private use) (implicit) 
            MAC_GPQ = 26,
            MAC_LPG = 27,   // SFC program file (local access)    
            PAT_WQK = 28,   // Seqeunce block file (implicit) 
            PAT_GQK = 28,
            MICRO = 29,    // Micro package data file (Windows NT) 
            STATEM = 30,   // Debug information file (Windows NT)  
            NOTE = 31,     // Device information note file 
            SFC_SBG = 32,   // Motion SFC program file (implicit)   
            SFC_SBL = 33,   // Motion SFC program comment file (implicit) 
            LIB_ACT_SPG = 34,   // SFC program file (library, working) (implicit), string returned by the origin       
            LIB_ACT_SPL = 35,   // Program comment file (library, working) (implicit), string returned by the origin   
            LIB_ACT_APG = 36,   // SFC program file (Acquisition result, working) (implicit) 
            LIB_ACT_FPG = 37,   // SFC program file (Fetched, working) (implicit) 
            LIB_ACT_WPQ = 38,   // SFC program file (private use, working) (implicit) , string returned by the origin
            LIB_ACT_GPQ = 38,
            LIB_ACT_LPG = 39,   // SFC program file (local access, working) (implicit)
            MAC_ACT_SPG = 40,   // SFC program file (includes driver, working) (implicit)       
            MAC_ACT_SPL = 41,   // Program comment file (includes driver, working) (implicit)    
            MAC_ACT_APG = 42,   // SFC program file (Acquisition result after driver saved, working) (implicit)  
            MAC_ACT_FPG = 43,   // SFC program file (Fetched, working) (implicit)   
            MAC_ACT_WPQ = 44,   // SFC program file (private use, working) (implicit)  , String returned by the origin
            MAC_ACT_GPQ = 44,
            MAC_ACT_LPG = 45,   // SFC program file (local access, work) (implicit)    
            PAT_ACT_SQK = 46,   // Sequence block file (working) (implicit)    
            LIB_TRN_SPG = 47,   // SFC program file (library, CPU) (implicit), string returned by the origin      
            LIB_TRN_SPL = 48,   // Program comment file (library, CPU) (implicit)     
            LIB_TRN_APG = 49,   // Acquisition result SFC program file (library, CPU) (implicit)  
            LIB_TRN_FPG = 50,   // SFC program file (Fetched, CPU) (implicit)         
            LIB_TRN_WPQ = 51,   // SFC program file (private use, CPU) (implicit) , string returned by the origin
            LIB_TRN_GPQ = 51,
            LIB_TRN_LPG = 52,   // SFC program file (local access, CPU) (implicit)      
            MAC_TRN_SPG = 53,   // SFC program file (includes driver, CPU) (implicit)     
            MAC_TRN_SPL = 54,   // Program comment file (includes driver, CPU) (implicit)    
            MAC_TRN_APG = 55,   // Acquisition result SFC program file (includes driver, CPU) (implicit)  
            MAC_TRN_FPG = 56,   // SFC program file (Fetched, CPU) (implicit)         
            MAC_TRN_WPQ = 57,   // SFC program file (private use for driver, CPU) (implicit) , string returned by the origin          
            MAC_TRN_GPQ = 57,
            MAC_TRN_LPG = 58,   // SFC program file (local access, CPU) (implicit)                
            PAT_TRN_SQK = 59,   // Sequence block file (CPU) (implicit)         
            SRF = 60,        // Operation result file (private use)   
            SER = 61,        // Search result file (private use)   
            SCG = 62,        // Search/replace file (local coordinate)  
            SCL = 63,        // Search/replace file (bit message)   
            WCD = 64,        // Compile file (Windows NT) 
            GCD = 64,
            WDI = 65,        // Debug information file (implicit) 
            GDI = 65,
            WCL = 66,        // Debug information file, work (implicit) 
            WDV = 67,        // Device verification file (possibility for file extension for  
            GDV = 67,        // both text and binary forms at operating result)        
            DMD = 67,
            WDR = 68,        // Execute format file (Windows NT)
            GDR = 68,
            DME = 68,
            WDG = 69,        // Execute format 1st file (Windows NT)
            GDG = 69,
            DMF = 69,
            WDJ = 70,        // Execute format 2nd file (Windows NT)
            GDJ = 70,
            DMG = 70,
            WTS = 71,        // Monitor registration file (Text form)
            GTS = 71,

            WTS_RSLT = 72,    // Monitor result file for monitor registration file (for Text form, CSV form) 
            GTS_RSLT = 72,

            WTD = 73,        // Monitor registration file (binary form)
            GTD = 73,        // Monitor registration file (distinguished by extension)  
            GTS_Q = 73,

            WTD_RSLT = 74,    // Monitor result file for monitor registration file (distinguished by extension - WTS) 
            GTD_RSLT = 74,    // Monitor result file for monitor registration file (distinguished by extension - WTS)
            GTS_Q_RSLT = 74,

            WST = 75,        // Monitor status save file (Text form)
            GST = 75,        // Monitor status save file (linked text form, monitor registration Extension)
            STR = 75,        // Monitor status save file (GPP(W) Extension)

            WST_RSLT = 76,    // Monitor result file for monitor status file (Text form, CSV form) 
            GST_RSLT = 76,    // Monitor result file for monitor status file (Text form, CSV form) 
            STR_RSLT = 76,    // Monitor result file for monitor status file (Text form, CSV form) 

            WTL = 77,        // Monitor target registration file
            GTL = 77,        

            WTP = 78,        // Monitor target registration file (named text)
            GTP = 78,        // Monitor target registration file (named text) 

            MTR = 79,        // Motion Execute Format file
            WFD = 80,         // Motion Vobject File
            GFD = 80,
            WFL = 81,         // Motion Vobject File
            GFL = 81,
            WDA = 82,         // Motion Execute Format File
            GDA = 82,         // Motion Execute Format File
            WSU = 83,        // Motion setup software file GSU
            GSU = 83,           
            WER = 84,        // Motion error table
            GER = 84,           
            PC_GCD = 85,      // Windows type extension

            /// New device comment used from GPPW 4.2
            WDS = 86,        // Device comment file for label Japanese comment
            GDS = 86,
            WDL = 87,        // Device comment file for label English comment (unused)
            GDL = 87,

            QnADATFILE = 88, // QCPU(Q motion for PLC) boot file (QCPUM.dat)
            QMnDATFILE = 89, // For Qso user setup data 

            GEN_BIN = 90,    // Binary ladder file

            GPA_I = 91,      // Parameter storage instruction file

            GSU_F = 92,      // File based setup file

            TMP_FILE = 93,   // File for automatic backup transfer tool

            ES_FILE = 94,    // file for backup and restore Q system parameter 
            ES_CNFDATA = 95, // file for setting of backup and restore Q system parameter 

            MSEQUENC = 96,     // Motion program file to be backed up
            SSEQUENC = 97,     // Motion program file to be backed up
            TSEQUENC = 98,     // Motion program file to be backed up
            USEQUENC = 99,     // Motion program file to be backed up
            MMICRO = 100,      // Motion micro package file
            SMICRO = 101,      // Motion micro package file
            MSTATEM = 102,     // Motion statement file
            SSTATEM = 103,     // Motion statement file
            TSTATEM = 104,     // Motion statement file
            USTATEM = 105,     // Motion statement file
            MNOTE = 106,        // Motion note file
            SNOTE = 107,        // Motion note file
            TNOTE = 108,        // Motion note file
            UNOTE = 109,        // Motion note file

            /// extension used for editing function
            KANJICOM = 110, //  Japanese device comment file used for finding conversion (name in extension)
            NEWCOM = 111,
            NEWCOM2 = 112,
            NEWCOM3 = 113,
            NEWCOM4 = 114,
            KANACOM = 115, // English device comment file used for finding conversion (name in extension)

            SFC_STP_COM = 116,  // SFC step comment file 
            SFC_TRN_COM = 117,  // SFC transition comment file 

            SFC_BLK_TTL = 118,  // SFC block title file

            GTL_RSLT = 119,     // Monitor registration target file result file
            WFI = 120,          // File initial value setting file

            CAB = 121,          // Cabinet

            WSQ = 122,          // System configuration file
            WSF = 123,          // System definition
            GSF = 123,

            PCHIS = 124,        // Power check history file
            /// Only for temporary extension
            GENRUN = 125,       // execute query
        }
        #endregion

        #region Extension list

        /// <summary>
        /// IC_IMG_QnA equals IC (2), so IC_IMG_Q is 3, IC_DRV_Q is 5, GPPA and ROM are both 6, and
        /// GPPQ is 7.
        /// </summary>
        private enum FilePcGroup : int
        {
            /// <summary>
            /// GPPW.DB
            /// </summary>
            DB = 0,
            /// <summary>
            /// PC
            /// </summary>
            PC,
            /// <summary>
            /// IC Card
            /// </summary>
            IC,
            /// <summary>
            /// IC Card parameter space
            /// </summary>
            IC_IMG_QnA = IC,
            IC_IMG_Q,
            IC_DRV_QnA,
            IC_DRV_Q,
            /// <summary>
            /// ROM parameter space 
            /// </summary>
            GPPA,
            ROM = GPPA,
            GPPQ,
            GPPFXW,
            GPPFXD,
            /// <summary>
            /// Medium used for microfilm management(IC or GPPA )
            /// </summary>
            MEDOC,
            /// <summary>
            /// GPPW itself (system drive)
            /// </summary>
            GPPW,
            UNIV,
            /// <summary>
            /// Conversion file (Text form, CSV form)
            /// </summary>
            CNV,
            /// <summary>
            /// Files that can be shared between projects and can use edit data
            /// </summary>
            SHAREDB,
            REGISTRY,
        }
        #endregion

        private object m_lockErrorMessage = new object();

        private bool m_open;
        private bool m_lock;
        private IUnitToolCommonOperationControllerFXV m_dzClient;
        private bool m_fx2nAllocationMode;

        /// <summary>
        /// OffsetGain read/write monitoring wait time
        /// </summary>
        private const int OFFSETGAIN_WATCH_RETRYSPAN_EXPAND = 50;
        /// <summary>
        /// One poll step is 500 ms. When message pumping is enabled, each step is split into 50 ms
        /// sleeps.
        /// </summary>
        private const int OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT = 500;

        /// <summary>
        /// Return value of the unit selection dialog
        /// </summary>
        private const int DLG_OK = 1;

        /// <summary>
        /// Channel count
        /// </summary>
        private const int INTELLIOFFSETGAIN_CH8 = 8;

        /// <summary>
        /// Initial value
        /// </summary>
        private const short INITIALIZE_VALUE = -1;

        /// <summary>
        /// Intelligent function unit size
        /// </summary>
        private const uint INTELLI_UNIT_SIZE = 4;	// Size (default) per unit, intelligent function unit count at maximum
        /// <summary>
        /// Intelligent function unit count
        /// </summary>
        private const uint INTELLI_UNIT_COUNT = 16;
        /// <summary>
        /// Intelligent function unit offset
        /// </summary>
        private const ushort INTELLI_UNIT_Offset = 0;
        /// <summary>
        /// Intelligent function unit Start slot No.
        /// </summary>
        private const ushort INTELLI_UNIT_START_SLOT_NO = 0;

        /// <summary>
        /// Read mode (0: Write, 1: Read)
        /// </summary>
        private const int MODE_READ = 1;

        /// <summary>
        /// Initial buffer size for system information data
        /// </summary>
        private const int MAX_RD_SIZE = 500;
        /// <summary>
        /// Size of the registration information area
        /// </summary>
        private const uint MAX_FMINFO_SIZE = 128;
        /// <summary>
        /// Size of one registration information entry
        /// </summary>
        private const uint REG_INFO_SIZE = 8;

        /// <summary>
        /// Holds the first communication error of a special-unit read. GetSwitchInformationData
        /// resets it and reports it.
        /// </summary>
        private uint m_lastCabErrorCode = (uint)0;

        #region    CPU FX2N Module special function method
        /// <summary>
        /// Normally processed
        /// </summary>
        public const uint SUCCESS = 0x00;
        // Error not able to cancel Function not executed
        private const ulong ESMON_NO_GET_CURVALUE = 0x02000010;
        // Error not able to cancel device access error
        private const ulong ESOLE_ERR_OBJECT_ACCESS = 0x1000000C;

        /// <summary>
        /// System area starting position
        /// </summary>
        private const int SYSTEM_AREA_START = 0x000000;
        /// <summary>
        /// Cassette combination start position
        /// </summary>
        private const int CARD_INFO_AREA_START = 0x000010;	// Card combination start position

        /// <summary>
        /// Switch setting information address
        /// </summary>
        private const int UNIT_OPE4 = 0x000021;

        /// <summary>
        /// Determines whether the error allows a retry
        /// </summary>
        public bool NO_BREAK_ERR_NO(uint err)
        {
            // Only ESMON_NO_GET_CURVALUE counts as retryable here. SetSPUnitReadArea also retries
            // ESOLE_ERR_OBJECT_ACCESS.
            return (err == ESMON_NO_GET_CURVALUE);
        }

        private bool NO_BREAK_ERR_NO(ulong err)
        {
            return (err == ESMON_NO_GET_CURVALUE);
        }

        /// <summary>
        /// Combines two 8bit data into one 16bit data
        /// </summary>
        private ushort MAKEWORD(ushort low, ushort hi)
        {
            // low must fit in 8 bits, because it is ORed in without a mask. hi = 0x12 and low =
            // 0x34 give 0x1234.
            return (ushort)((hi << 8) | low);
        }
        #endregion

        /// <summary>
        /// Ensures the proxy is released even if the owner never calls DisposeDzClient.
        /// </summary>
        ~OffsetGainCabHandler()
        {
            DisposeDzClient();
        }

        public void ShowErrorMessage(GXW3StringID id)
        {
            // m_lock suppresses a second message box while one is open. MessageBox pumps messages,
            // so the same thread can get back here during Show.
            if (false == m_lock)
            {
                lock (m_lockErrorMessage)
                {
                    m_lock = true;
                    StringTable strlib = StringTable.CreateStringTable(this);
                    MessageBox.Show(strlib.GetString(id),
                             strlib.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK,
                             MessageBoxIcon.Information);
                    m_lock = false;
                }
            }
        }

        public void ShowNaviErrorMessage()
        {
            if ((null != m_dzClient) && (false == m_lock))
            {
                lock (m_lockErrorMessage)
                {
                    // This also clears m_lock after the client's own error display.
                    m_dzClient.ShowNaviErrorMessage();

                    m_lock = false;
                }
            }
        }

        private void GetCabClient()
        {
            // The client is created only once. Later calls reuse the existing instance.
            if (null == m_dzClient)
            {
                m_dzClient = new UnitToolCommonOperationControllerFXVProxy();

                if (null == m_dzClient)
                {
                    ShowErrorMessage(GXW3StringID.IDS_MOD_UNITOPE_ERR_INIT);
                    return;
                }

                if (false == m_dzClient.Initialize())
                {
                    ShowErrorMessage(GXW3StringID.IDS_MOD_UNITOPE_ERR_INIT);
                    DisposeDzClient();
                    return;
                }

                int error = 0;
                if (true == m_dzClient.SetInitialParameter(ref error))
                {
                    if (0 != error)
                    {
                        ShowErrorMessage(GXW3StringID.IDS_MOD_UNITOPE_ERR_INIT);
                        DisposeDzClient();
                        return;
                    }
                }
                else
                {
                    ShowErrorMessage(GXW3StringID.IDS_MOD_UNITOPE_ERR_INIT);
                    DisposeDzClient();
                    return;
                }
            }
        }

        public void DisposeDzClient()
        {
            if (null != m_dzClient)
            {
                // The read session is closed before the proxy is disposed, and m_open is reset so
                // that Close does not repeat it.
                if (m_open)
                {
                    int error = 0;
                    m_dzClient.DeviceReadClose(ref error);
                    m_open = false;
                }

                ((UnitToolCommonOperationControllerFXVProxy)m_dzClient).Dispose();
                m_dzClient = null;
            }
        }

        public string GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE devType, int relAddr)
        {
            string addr = "";
            // With no client, every kind of device yields an empty address, and any later Read or
            // Write also fails because it checks the same client.
            if (null != m_dzClient)
            {
                switch (devType)
                {
                    case (OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X):
                        // X signals map to bits of buffer word G69 and Y signals to bits of G70,
                        // both with the bit number in hex. For example, unit 2 and relAddr 0x0A
                        // give "U2\G69.A".
                        addr = string.Format("U{0:X}\\G69.{1:X}", m_dzClient.GetChCnt(), relAddr);
                        break;
                    case (OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y):
                        addr = string.Format("U{0:X}\\G70.{1:X}", m_dzClient.GetChCnt(), relAddr);
                        break;
                    case (OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U):
                        // U addresses print relAddr in decimal, so 0x128 becomes "U2\G296". The
                        // unit number comes from GetChCnt and is printed in hex.
                        addr = string.Format("U{0:X}\\G{1:d}", m_dzClient.GetChCnt(), relAddr);
                        break;
                }
            }

            return addr;
        }

        private bool Read(OFFSETGAIN_DEVICE_RW_DATATYPE datatype, string addr, ref uint value)
        {
            bool result = false;

            /// Process proxy conversion
            ulong[] arrDataType = new ulong[3];
            string[] arrAddress = { "", "", "" };
            ushort[] arrBit = new ushort[1];
            ushort[] arrWord = new ushort[1];
            ulong[] arrDWord = new ulong[1];
            ulong[] arrReal = new ulong[1];
            int error = 0;
            if (null != m_dzClient)
            {

                arrDataType[(int)datatype] = (ulong)1;
                arrAddress[(int)datatype] = addr;
                result = m_dzClient.DeviceReadRun(arrDataType[0], arrDataType[1], arrDataType[2],
                                                  0x00000000, arrAddress[0], arrAddress[1], arrAddress[2], "",
                                                  ref arrBit, ref arrWord, ref arrDWord, ref arrReal, 0, ref error);

                if (false == result)
                {
                    ShowNaviErrorMessage();
                }
                else
                {
                    switch (datatype)
                    {
                        case (OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT):
                            // Only the bit and word results are copied out. For any other type,
                            // value keeps what the caller passed in.
                            value = arrBit[0];
                            break;
                        case (OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD):
                            value = arrWord[0];
                            break;
                    }
                }
            }

            return result;
        }

        private bool Write(OFFSETGAIN_DEVICE_RW_DATATYPE datatype, string addr, uint value)
        {
            bool result = false;

            /// Process proxy conversion
            ulong[] arrDataType = new ulong[3];
            string[] arrAddress = { "", "", "" };
            ushort[] arrBit = new ushort[1];
            ushort[] arrWord = new ushort[1];
            ulong[] arrDWord = new ulong[1];
            ulong[] arrReal = new ulong[1];
            int error = 0;
            if (null != m_dzClient)
            {

                // Slots are picked the same way as in Read. The value is truncated to 16 bits, so
                // only the low word of value reaches the device.
                arrDataType[(int)datatype] = (ulong)1;
                arrAddress[(int)datatype] = addr;
                switch (datatype)
                {
                    case (OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT):
                        arrBit[0] = (ushort)value;
                        break;
                    case (OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD):
                        arrWord[0] = (ushort)value;
                        break;
                }
                result = m_dzClient.DeviceWriteRun(arrDataType[0], arrDataType[1], arrDataType[2],
                                                   0x00000000, arrAddress[0], arrAddress[1], arrAddress[2],
                                                   "", arrBit, arrWord, arrDWord, arrReal, ref error);

                if (false == result)
                {
                    ShowNaviErrorMessage();
                }
            }

            return result;
        }

        /// <summary>
        /// Polls a bit until it equals requestValue, checking once per 500 ms step. The number of
        /// reads is timeout / 500, rounded up: 500 gives one read, 5000 gives 10 and 15000 gives
        /// 30. TIMEOUT means the bit never matched; FAILURE means a read failed.
        /// </summary>
        private OFFSETGAIN_RESULT Watch(string addr, int requestValue, int timeout, bool evtFlag = false)
        {
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT;

            for (int timespan = 0; timespan < timeout; timespan += OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT)
            {
                uint readValue = 0;
                if (false == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, ref readValue))
                {
                    result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                    break;
                }
                else
                {
                    if (readValue == (uint)requestValue)
                    {
                        result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                        break;
                    }
                    else
                    {
                        // With evtFlag set, the 500 ms wait is split into ten 50 ms sleeps with
                        // message pumping in between, so the window keeps repainting during long
                        // waits. Re-entrant UI events can run during this time.
                        if (true == evtFlag)
                        {
                            for (int timespan2 = 0; timespan2 < OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT; timespan2 += OFFSETGAIN_WATCH_RETRYSPAN_EXPAND)
                            {
                                Application.DoEvents();
                                Thread.Sleep(OFFSETGAIN_WATCH_RETRYSPAN_EXPAND);
                            }
                        }
                        else
                        {
                            Thread.Sleep(OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT);
                        }
                    }
                }
            }

            return result;
        }

        public OFFSETGAIN_RESULT GetMode(ref OFFSETGAIN_MODE offsetGainMode)
        {
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            string addr = "";
            uint value = 0;

            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 0x0a); // Special relay No.

            if (true == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, ref value))
            {
                uint value2 = 0;
                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 0x00); // Special relay No.
                if (true == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, ref value2))
                {
                    // X0A on with X00 off means offset/gain mode, and the reverse means standard
                    // mode. Any other combination is reported as UNKNOWN, yet the call still
                    // returns SUCCESS because both reads worked.
                    if ((1 == value) && (0 == value2))
                    {
                        offsetGainMode = OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN;
                    }
                    else if ((0 == value) && (1 == value2))
                    {
                        offsetGainMode = OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD;
                    }
                    else
                    {
                        offsetGainMode = OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN;
                    }

                    result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                }
            }

            return result;
        }

        public OFFSETGAIN_RESULT ShiftMode(OFFSETGAIN_MODE offsetGainMode, uint groupType)
        {
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            if (false == CheckSysMonData())
            {
                return result;
            }

            // The two request words swap between the modes: offset/gain mode writes 0x4144 then
            // 0x4658, and standard mode writes them in the opposite order.
            uint req_02c8 = 0;                 // Offset/Gain setting mode(MELSEC mode 02C8h)
            uint req_02cc = 0;                 // OffsetGain setting mode (GOT mode 02CCh)
            if (OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN == offsetGainMode)
            {
                if ((uint)OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_MI == groupType)
                {
                    req_02c8 = 0x4144; // Offset/Gain setting mode(MELSEC mode 02C8h)
                    req_02cc = 0x4658; // OffsetGain setting mode (GOT mode 02CCh)
                }
            }
            else if (OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD == offsetGainMode)
            {
                if ((uint)OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_MI == groupType)
                {
                    req_02c8 = 0x4658; // Offset/Gain setting mode(MELSEC mode 02C8h)
                    req_02cc = 0x4144; // OffsetGain setting mode (GOT mode 02CCh)
                }
            }
            else
            {
                return result;
            }

            // Change offset/gain value (MELSEC mode 02C8h)
            string addr = "";
            // In FX2N allocation mode the same requests sit at other buffer addresses. Every
            // address choice in this class branches on m_fx2nAllocationMode in this way.
            if (false == m_fx2nAllocationMode)
            {
                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x128); // Start I/O No. of intelligent function unit、02C8h
            }
            else
            {
                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x7e); // Start I/O No. of intelligent function unit、02C8h
            }
            if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, req_02c8))
            {
                // OffsetGain setting mode (GOT mode 02CCh)
                if (false == m_fx2nAllocationMode)
                {
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x129); // Start I/O No. of intelligent function unit、02CCh
                }
                else
                {
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x7f); // Start I/O No. of intelligent function unit、02CCh
                }
                if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, req_02cc))
                {
                    // Check current signal value
                    uint value = 0;
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 0x09);
                    if (true == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, ref value))
                    {
                        // Y09 is forced back to 0 first, so the 1 written next is always a change
                        // from 0 to 1 even if an earlier run left it on.
                        if (0 != value)
                        {
                            if (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, 0))
                            {
                                return result;
                            }
                        }

                        if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, 1))   // Special function signal, 1: Start
                        {
                            // Read X special relay
                            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 0x09);
                            // The module acknowledges by dropping X09 to 0. A timeout still goes
                            // on to clear Y09 and is returned as TIMEOUT; only a read failure
                            // skips clearing Y09.
                            OFFSETGAIN_RESULT wres = Watch(addr, 0, OFFSETGAIN_WRITE_TIMEOUT_DEFAULT);
                            if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != wres)
                            {
                                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 0x09);
                                if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, 0))
                                {
                                    result = wres;
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        public OFFSETGAIN_RESULT GetErrorCode(ref ushort errorCode)
        {
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            errorCode = 0;

            string addr = "";
            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 0x0f); // Special relay No.
            // This check makes a single read, since the timeout equals one poll step. A TIMEOUT
            // here means X0F, the error flag, is off, so the call succeeds with errorCode left at
            // 0.
            OFFSETGAIN_RESULT res = Watch(addr, 1, OFFSETGAIN_READ_TIMEOUT_DEFAULT);
            if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != res)
            {
                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == res)
                {
                    result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                }
                else
                {
                    uint value = 0; // Error code
                    if (false == m_fx2nAllocationMode)
                    {
                        addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x0);
                    }
                    else
                    {
                        // The error code is read only when X0F is on.
                        addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1d); // Start I/O No. of intelligent function unit、02A1h
                    }
                    if (true == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref value))
                    {
                        errorCode = (ushort)value;
                        result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// This is the error-reset handshake: set Y0F, wait for X0F to go off, then clear Y0F. If
        /// X0F is already off, nothing is written and the call returns SUCCESS.
        /// </summary>
        public OFFSETGAIN_RESULT ClearError()
        {
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            string addr = "";
            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 0x0f); // Special relay No.
            OFFSETGAIN_RESULT res = Watch(addr, 1, OFFSETGAIN_READ_TIMEOUT_DEFAULT);
            if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != res)
            {
                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == res)
                {
                    result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                }
                else
                {
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 0x0f); // Special relay No.
                    if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, 1))
                    {
                        addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 0x0f); // Special relay No.
                        res = Watch(addr, 0, OFFSETGAIN_WRITE_TIMEOUT_DEFAULT);
                        if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != res)
                        {
                            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 0x0f); // Special relay No.
                            if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, 0))
                            {
                                result = res;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// This is the registration handshake: Y0A on, wait for X0A off, Y0A off, then wait for X0A
        /// to come back on. A timeout on the first wait still clears Y0A but skips the second wait.
        /// </summary>
        public OFFSETGAIN_RESULT RegisterOffsetGain()
        {
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            if (false == CheckSysMonData())
            {
                return result;
            }

            string addr = "";
            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 0x0a); // Special relay No.
            if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, 1))
            {
                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 0x0a); // Special relay No.
                OFFSETGAIN_RESULT res = Watch(addr, 0, OFFSETGAIN_WRITE_TIMEOUT_DEFAULT);
                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != res)
                {
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 0x0a); // Special relay No.
                    if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, 0))
                    {
                        if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == res)
                        {
                            result = res;
                        }
                        else
                        {
                            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 0x0a); // Special relay No.
                            res = Watch(addr, 1, OFFSETGAIN_WRITE_TIMEOUT_DEFAULT);
                            result = res;
                        }
                    }
                }
            }

            return result;
        }


        public bool Open()
        {
            bool result = false;

            GetCabClient();
            if (null != m_dzClient)
            {
                int error = 0;
                result = m_dzClient.DeviceReadOpen(ref error);
                if (result)
                {
                    m_open = true;
                }
                else
                {
                    ShowNaviErrorMessage();
                }
            }

            return result;
        }

        public bool Close()
        {
            bool result = false;

            GetCabClient();
            // Does nothing and returns false when no read session is open.
            if ((null != m_dzClient) && (true == m_open))
            {
                int error = 0;
                result = m_dzClient.DeviceReadClose(ref error);
                if (false == result)
                {
                    ShowNaviErrorMessage();
                }
                m_open = false;
            }

            return result;
        }

        public bool GetSwitchInformationData(int slotNo, ref string switchInfo)
        {
            // "0" is returned as the switch value whenever the read does not succeed.
            switchInfo = "0";
            GetCabClient();
            if (null == m_dzClient)
            {
                return false;
            }

            if (false == SPOpen())
            {
                return false;
            }

            // Reset so that only errors from this read and its SPClose are reported below.
            m_lastCabErrorCode = 0;

            bool bRes = false;
            ushort ioNo;
            ushort[] buf = new ushort[1];
            ushort sData;

            // The unit number from the selection acts as the start I/O for the special-unit read.
            ushort slot = (ushort)m_dzClient.GetChCnt();
            ioNo = (ushort)UNIT_OPE4;
            sData = 1;

            bRes = SysReadData(slot, ioNo, ref buf, sData);
            if (bRes)
            {
                ushort uData;
                uData = buf[0];
                // Bits 12–15 of the switch word become one uppercase hex digit, so 0xA123 gives
                // "A". The short cast sign-extends, but the 0x000f mask keeps only those four
                // bits.
                switchInfo = System.Convert.ToString((0x000f & ((short)uData >> 12)), 16);
                switchInfo = switchInfo.ToUpper(CultureInfo.InvariantCulture);
            }

            SPClose();

            // A stored error overrides a successful read. The device message is shown and false is
            // returned.
            if (m_lastCabErrorCode != 0)
            {
                // Error processing
                string msg = "";
                m_dzClient.GetErrorMessage(m_lastCabErrorCode, ref msg);
                StringTable strlib = StringTable.CreateStringTable(this);
                System.Windows.Forms.MessageBox.Show(msg, strlib.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                strlib.Dispose();
                bRes = false;
            }

            return bRes;
        }

        private bool SysReadData(ushort io, ulong adress, ref ushort[] data, ushort size)
        {
            bool result = true;
            // The I/O and size are counted in 2-byte words, while the read area takes a byte
            // address. Word address 0x21 therefore becomes byte address 0x42.
            long _io = 0;       // 2Byte unit
            long _address = 0;  // 1Byte unit: Twice of 2Byte unit
            long _size = 0;     // 2Byte unit
            long dwSize = 0;

            _io = io;
            _address = (long)adress * 2;
            _size = size;

            result = SetSPUnitReadArea(_io, _address, _size, 0);
            if (true == result)
            {
                result = WaitProgress();
                if (result)
                {
                    result = Read(ref data, _size, ref dwSize);
                }
            }
            return result;
        }

        /// <summary>
        /// Converts the byte stream into words with the low byte first, so bytes 0x34, 0x12 give
        /// 0x1234. data must hold at least dataSize elements, and a dataSize of 0 returns false
        /// without reading.
        /// </summary>
        private bool Read(ref ushort[] data, long dataSize, ref long readSize)
        {
            bool result = false;
            byte[] byteData;
            int _size;
            int _dwSize = 0;
            bool _bEof = false;
            bool _bError = false;
            _size = (int)(dataSize * 2);

            byteData = new byte[_size];
            if (byteData.Length == 0)
            {
                return false;
            }
            for (int i = 0; i < byteData.Length; i++)
            {
                byteData[i] = 0;
            }

            result = m_dzClient.Read(byteData, _size, ref _dwSize, _bEof, ref _bError);
            if (result == true)
            {
                ushort i;
                ushort j;
                for (i = j = 0; i < dataSize; i++)
                {
                    data[i] = MAKEWORD(byteData[j], byteData[j + 1]);
                    j += 2;
                }
                readSize = _dwSize;
            }
            else
            {
                // The failure code is stored in m_lastCabErrorCode for the caller to report.
                m_dzClient.GetLastError(ref m_lastCabErrorCode);
            }
            return result;
        }

        public bool SPOpen()
        {
            uint errorCode = 0;
            string portNo;
            portNo = "";

            GetCabClient();
            bool bCpuReset = false;
            int oError = 0;
            byte[] oFirmVer = new byte[0];
            // Opens the special-unit session that SysReadData uses. It is separate from the device
            // read session that Open and Close track in m_open.
            bool bRes = m_dzClient.Open(ref oError, (short)MODE_READ, portNo, (short)83, portNo,
                              (short)1, 0, -1,
                              0, 0,
                              ref oFirmVer, 0, 0, false, ref bCpuReset);
            if (!bRes)
            {
                m_dzClient.GetLastError(ref errorCode);
                string msg = "";
                m_dzClient.GetErrorMessage(errorCode, ref msg);
                StringTable strlib = StringTable.CreateStringTable(this);
                System.Windows.Forms.MessageBox.Show(msg, strlib.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                strlib.Dispose();
            }
            return bRes;
        }

        public bool SPClose()
        {
            uint errorCode = 0;

            bool bCpuReset = false;
            bool bRet = false;
            bool bRes = m_dzClient.Close(bRet, ref bCpuReset);
            if (!bRes)
            {
                // An earlier read error takes priority, so a close failure only records its code
                // when nothing else was recorded.
                if (m_lastCabErrorCode == 0)
                {
                    m_dzClient.GetLastError(ref errorCode);
                    m_lastCabErrorCode = errorCode;
                }
            }
            return bRes;
        }

        private bool SetSPUnitReadArea(long startIO, long address, long readSize, long offset)
        {
            if (null == m_dzClient)
            {
                return false;
            };

            long size = readSize * 2;
            bool result = true;
            uint errorCode = 0;

            // Retries with no limit, every 1 ms, as long as the error is one of the two retryable
            // codes. Any other error ends the loop. If the first attempt succeeds, errorCode stays
            // 0.
            while (true)
            {
                result = m_dzClient.SetSpecialUnitReadArea((int)startIO, (int)address, (int)size, (int)offset);
                if (true == result)
                {
                    errorCode = 0;
                    break;
                }
                else
                {
                    m_dzClient.GetLastError(ref errorCode);
                    if ((false == NO_BREAK_ERR_NO(errorCode)) && (errorCode != ESOLE_ERR_OBJECT_ACCESS))
                    {
                        break;
                    }
                }
                Thread.Sleep(1);
            }
            m_lastCabErrorCode = errorCode;
            return result;
        }

        /// <summary>
        /// Spins until the transfer reports 100 percent. A "value not yet available" error is
        /// retried with no limit; any other error is stored and returns false. sCount only counts
        /// passes.
        /// </summary>
        private bool WaitProgress()
        {
            bool bRes = false;
            int intNErrNo;
            int progress = 0;
            uint errorCode = 0;
            ushort sCount = 0;

            while (true)
            {
                // Yields the time slice before each progress query.
                Thread.Sleep(0);
                bool bProgressing = false;
                if (false == (bRes = m_dzClient.GetProgress(ref progress, false, ref bProgressing)))
                {
                    m_dzClient.GetLastError(ref errorCode);
                    intNErrNo = System.Convert.ToInt32(errorCode);
                    if (NO_BREAK_ERR_NO((ulong)intNErrNo))
                    {
                        Thread.Sleep(0);
                        sCount++;
                        continue;
                    }
                    else
                    {
                        m_lastCabErrorCode = errorCode;
                        break;
                    }
                }

                if (100 == progress)
                {
                    bRes = true;
                    break;
                }
                Thread.Sleep(10);
                sCount++;
            }
            return bRes;
        }

        public ushort GetSlotNo()
        {
            ushort nSlotNo = 0;

            GetCabClient();
            if (null != m_dzClient)
            {
                nSlotNo = (ushort)m_dzClient.GetAdpNo();
            }
            return nSlotNo;
        }

        public ushort GetUnitNo()
        {
            ushort nUnitNo = 0;

            GetCabClient();
            if (null != m_dzClient)
            {
                nUnitNo = (ushort)m_dzClient.GetChCnt();
            }
            return nUnitNo;
        }

        public string GetUnitName()
        {
            string strUnitName = "";

            GetCabClient();
            if (null != m_dzClient)
            {
                strUnitName = m_dzClient.GetUnitName();
            }

            return strUnitName;
        }

        public string GetDeviceModel()
        {
            string strModel = "";

            GetCabClient();
            if (null != m_dzClient)
            {
                strModel = m_dzClient.GetDeviceModel();
            }

            return strModel;
        }

        public uint GetProperCode()
        {
            uint code = 0;

            GetCabClient();
            if (null != m_dzClient)
            {
                code = m_dzClient.GetProperCode();
            }

            return code;
        }

        public void SetFx2nAllocationMode(bool fx2nAllocationMode)
        {
            m_fx2nAllocationMode = fx2nAllocationMode;
        }

        public bool ShowUnitSelectDlg(uint groupType)
        {
            GetCabClient();
            if (null == m_dzClient)
            {
                return false;
            }

            StringTable strlib = StringTable.CreateStringTable(this);
            string str = strlib.GetString(GXW3StringID.IDS_MOD_UNITOPE_OFFSETGAIN_MI_MSG_SEL_UNIT);
            strlib.Dispose();
            m_dzClient.SetTitle(str);

            ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] bufCodeUnit = new ST_GD2COMUIINTELLITOOL_UNITCODETYPE[2];
            // Only the MI group is supported. Any other group returns false without showing the
            // dialog.
            if (groupType == (uint)OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_MI)
            {
                bufCodeUnit[0].wProperCode = 0x61e0; // RXD2 (K Type)
                bufCodeUnit[0].wCorrProperCode = 0; // Correspondence proper code
                bufCodeUnit[1].wProperCode = 0x61e4; // RXD3 (T Type)
                bufCodeUnit[1].wCorrProperCode = 0; // Correspondence proper code
            }
            else
            {
                return false;
            }

            m_dzClient.SetCodeFilterAry(bufCodeUnit, true);

            // The dialog is filtered to the two proper codes listed above. Anything other than OK
            // counts as a cancel.
            if (DLG_OK != m_dzClient.DoModal())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Confirms that the module selected in the dialog is the one actually mounted: the proper
        /// code and adapter number in the registration entry at its I/O number must match. It shows
        /// a message and returns false otherwise.
        /// </summary>
        private bool CheckSysMonData()
        {
            /*
            01. Module registration data (System monitoring 1803h)
                This data is distinguished from the cassette registration data,
                and the special function module registration data is expected
                to be notified.
                But when checking the notification of MELSEC, this data cannot be used,
                so the information notified from MELSEC will be used.
 
            02. 1Slot assignment data (here, 1803h, Intelligent function module registration scan synchronization data)
                This data is distinguished from the cassette registration data and
                the special function module assignment data is expected to be notified.
                But when checking the notification of MELSEC, this data cannot be used,
                so the information notified from MELSEC will be used.

                In this EX, due to the reason mentioned above,
                registration information will be checked with the I/O No. in this command.

            01. and 02. are guaranteed with MELSEC interface programming, so it will not be checked in this EX.
            */

            GetCabClient();
            if (null == m_dzClient)
            {
                return false;
            }

            // The device read session is closed around the system-information query and reopened
            // afterwards. If any step in between fails, the session stays closed and m_open is
            // false.
            if (false == Close())
            {
                return false;
            }

            int regCount = 0; // Total registration information for system software
            uint regOffset = 0; // Cutting position of registration information for system software

            ushort response = (ushort)1793; /* intelligent execute information */
            int error = 0;
            byte[] systemMonData = new byte[MAX_RD_SIZE];

            // The first call only learns regCount. The buffer is then resized to exactly that size
            // and the query is repeated to fetch the data.
            if (false == m_dzClient.GetSystemInformationData(response, 0, ref regCount, ref systemMonData, ref error))
            {
                return false;
            }

            systemMonData = new byte[regCount];

            if (false == m_dzClient.GetSystemInformationData(response, 0, ref regCount, ref systemMonData, ref error))
            {
                return false;
            }

            if (false == Open())
            {
                return false;
            }

            // Each registration entry is 8 bytes: bytes 0–1 hold the adapter number and bytes 2–3
            // the unit code. The entry index is the I/O number, so m = 16 is I/O 2. At most 128
            // bytes, or 16 entries, are scanned.
            for (uint n = MAX_FMINFO_SIZE, m = regOffset; m < n; m += REG_INFO_SIZE)
            {
                // Stops once the fields read from the entry would pass the returned data length. An
                // entry with a unit code of 0 is treated as empty.
                if (regCount < m + 4)
                {
                    break;
                }
                uint unitcode = System.BitConverter.ToUInt16(systemMonData, (int)m + 2);
                uint ioNo = m / REG_INFO_SIZE;

                // Only the entry at the selected I/O number decides the result. A mismatch there
                // fails at once, without looking at later entries.
                if ((0 != unitcode) && (ioNo == m_dzClient.GetChCnt()))
                {
                    uint ioAdapter = System.BitConverter.ToUInt16(systemMonData, (int)m);
                    if ((unitcode == m_dzClient.GetProperCode()) && (ioAdapter == m_dzClient.GetAdpNo()))
                    {
                        return true;
                    }
                    ShowErrorMessage(GXW3StringID.IDS_MOD_UNITOPE_OFFSETGAIN_MI_CHECK_LOADED_UNIT);
                    return false;
                }
            }
            ShowErrorMessage(GXW3StringID.IDS_MOD_UNITOPE_OFFSETGAIN_MI_CHECK_LOADED_UNIT);
            return false;
        }

        /// <summary>
        /// gainCh is 0, so no gain request or gain value is written. The zero-filled gain array
        /// only fills the parameter.
        /// </summary>
        public OFFSETGAIN_RESULT SetOffsetMI(uint channel, short[] arysOffsetTempVal, uint chOffsetGainInfo)
        {
            short[] arysGainTempVal = new short[INTELLIOFFSETGAIN_CH8];
            return SetOffsetGainMI(channel, 0x00, arysOffsetTempVal, arysGainTempVal, chOffsetGainInfo);
        }

        /// <summary>
        /// offsetCh is 0, so only gain requests and gain values are written.
        /// </summary>
        public OFFSETGAIN_RESULT SetGainMI(uint channel, short[] arysGainTempVal, uint chOffsetGainInfo)
        {
            short[] arysOffsetTempVal = new short[INTELLIOFFSETGAIN_CH8];
            return SetOffsetGainMI(0x00, channel, arysOffsetTempVal, arysGainTempVal, chOffsetGainInfo);
        }

        /// <summary>
        /// offsetCh, gainCh and chOffsetGainInfo are bit masks with bit n for channel n, and
        /// channels 0–7 are used. Both value arrays need at least 8 elements.
        /// </summary>
        private OFFSETGAIN_RESULT SetOffsetGainMI(uint offsetCh, uint gainCh, short[] arysOffsetTempVal, short[] arysGainTempVal, uint chOffsetGainInfo)
        {
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            if (false == CheckSysMonData())
            {
                return result;
            }

            string strAddr = "";
            // A request flag is written for every channel, 0 or 1, so channels left out of the
            // mask are explicitly turned off. A write failure ends this loop, but the steps after
            // it still run.
            for (int nCnt = 0; nCnt < INTELLIOFFSETGAIN_CH8; nCnt++)
            {
                if (false == m_fx2nAllocationMode)
                {
                    // The per-channel request words are interleaved in pairs: for channel 3 the
                    // offset flag is at 0x1024 + 6 = 0x102A, printed as decimal 4138, and the gain
                    // flag follows at 0x102B. In FX2N mode the offset flags are at 0x529 + n and
                    // the gain flags at 0x533 + n.
                    strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1024 + (nCnt * 2));   // Buffer memory address、Buffer 1024h + (0-7)×2
                }
                else
                {
                    strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x529 + nCnt);   // Buffer memory address、Buffer 1024h + (0-7)×2
                }
                uint req_810 = 0; // Buffer memory offset setting request, 0:OFF  , 1:ON
                if ((UInt64)(offsetCh & (0x0001 << nCnt)) > 0)
                {
                    req_810 = 1;
                }
                if (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strAddr, req_810)) // Buffer memory offset setting request, 0:OFF  , 1:ON
                {
                    break;
                }

                if (false == m_fx2nAllocationMode)
                {
                    strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1025 + (nCnt * 2));
                }
                else
                {
                    strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x533 + nCnt);
                }
                uint req_811 = 0; // Buffer memory gain value setting request, 0:OFF  , 1:ON
                if ((UInt64)(gainCh & (0x0001 << nCnt)) > 0)
                {
                    req_811 = 1;
                }
                if (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strAddr, req_811)) // OffsetGain value setting request, 0:OFF  , 1:ON
                {
                    break;
                }
            }

            for (int nCnt = 0; nCnt < INTELLIOFFSETGAIN_CH8; nCnt++)
            {
                // A value is written only for channels that are both in chOffsetGainInfo and have
                // the matching request side (offset or gain) non-zero.
                if ((0 != offsetCh) && ((UInt64)(chOffsetGainInfo & (0x0001 << nCnt)) > 0))
                {
                    if (false == m_fx2nAllocationMode)
                    {
                        // The channel blocks are 200 (decimal) words apart, so channel 2's offset
                        // is at 0x232 + 400 = 0x3C2 and its gain at 0x3C4.
                        strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x232 + (200 * nCnt));  // Offset value of each channel、232h + (0-7) * 200
                    }
                    else
                    {
                        strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x50b + nCnt);  // Offset value of each channel、232h + (0-7) * 200
                    }
                    // The short value goes through a uint to the word write and is cut back to 16
                    // bits, so a negative temperature such as -10 reaches the module as 0xFFF6.
                    if (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strAddr, (UInt32)arysOffsetTempVal[nCnt]))
                    {
                        break;
                    }
                }
                if ((0 != gainCh) && ((UInt64)(chOffsetGainInfo & (0x0001 << nCnt)) > 0))
                {
                    if (false == m_fx2nAllocationMode)
                    {
                        strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x234 + (200 * nCnt));  // Gain value of each channel、234h + (0-7) * 200
                    }
                    else
                    {
                        strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x515 + nCnt);  // Gain value of each channel、234h + (0-7) * 200
                    }
                    if (false == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strAddr, (UInt32)arysGainTempVal[nCnt]))
                    {
                        break;
                    }
                }
            }
            // Batch offset/gain value setting request
            strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 0x0b);    // Special functional module、Batch offset/gain value setting request Y0B, 0: OFF, 1: ON
            if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strAddr, 1))
            {
                strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 0x0b);    // Special functional module、Batch offset/gain value setting request X0Bh
                // Unlike the other handshakes, this one waits for X0B to become 1, for up to 15 s,
                // pumping messages, because the batch write can take long.
                OFFSETGAIN_RESULT wres = Watch(strAddr, 0x1, OFFSETGAIN_WRITE_TIMEOUT_OFFSETGAIN_MI, true);
                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE != wres)
                {
                    strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, 0x0b);    // Special functional module、Batch offset/gain value setting request Y0B, 0: OFF, 1: ON
                    if (true == Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, strAddr, 0))
                    {
                        if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == wres)
                        {
                            result = wres;
                        }
                        else
                        {
                            result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                        }
                    }
                }
            }

            return result;
        }

        public bool GetCurrentRangeMode(ref short[] aryChType, ref short[] aryChTypeRange)
        {
            string strAddr = "";
            uint uBuf = 0;
            for (int nCnt = 0; nCnt < INTELLIOFFSETGAIN_CH8; nCnt++)
            {
                // The -1 fill stays in every channel that was not read. A read failure returns
                // false and leaves later channels at -1. Both arrays must hold at least 8
                // elements.
                aryChType[nCnt] = INITIALIZE_VALUE;
                aryChTypeRange[nCnt] = INITIALIZE_VALUE;

                if (false == m_fx2nAllocationMode)
                {
                    // Channel n uses the words 0x1C5 + 200n and 0x1C6 + 200n. In FX2N mode they
                    // are 0x425 + n and 0x42F + n.
                    strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1c5 + (200 * nCnt));  // Current measured temperature range(K/T type)/Thermocouple wire breakage information buffer 1C5h + (0-7) * 200
                }
                else
                {
                    strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x425 + nCnt);  // Current measured temperature range(K/T type)/Thermocouple wire breakage information buffer 1C5h + (0-7) * 200
                }
                if (false == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strAddr, ref uBuf))
                {
                    return false;
                }
                aryChType[nCnt] = (Int16)uBuf;

                if (false == m_fx2nAllocationMode)
                {
                    strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1c6 + (200 * nCnt));   // Current measured temperature range(Pt/JPt)/Thermocouple wire breakage information buffer 1C6h + (0-7) * 200
                }
                else
                {
                    strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x42f + nCnt);   // Current measured temperature range(Pt/JPt)/Thermocouple wire breakage information buffer 1C6h + (0-7) * 200
                }
                if (false == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strAddr, ref uBuf))
                {
                    return false;
                }

                aryChTypeRange[nCnt] = (Int16)uBuf;
            }

            return true;
        }

        public bool GetRangeMode(ref short[] aryChOffsetGain, ref short[] aryChTypeRange, ref short[] aryChTemperatureUnit)
        {
            string strAddr = "";
            uint uBuf = 0;
            for (int nCnt = 0; nCnt < INTELLIOFFSETGAIN_CH8; nCnt++)
            {
                // All three arrays need at least 8 elements. Channels not yet read keep -1 when a
                // read fails.
                aryChOffsetGain[nCnt] = INITIALIZE_VALUE;
                aryChTypeRange[nCnt] = INITIALIZE_VALUE;
                // Temperature unit
                aryChTemperatureUnit[nCnt] = INITIALIZE_VALUE;

                if (false == m_fx2nAllocationMode)
                {
                    strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1af + (200 * nCnt));  // Temperature range measurement: Offset/gain value load information 1AFh + (0-7)×200
                }
                else
                {
                    strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x411 + nCnt);  // Temperature range measurement: Offset/gain value load information 1AFh + (0-7)×200
                }
                if (false == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strAddr, ref uBuf))
                {
                    return false;
                }
                aryChOffsetGain[nCnt] = (Int16)uBuf;

                if (false == m_fx2nAllocationMode)
                {
                    strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1ae + (200 * nCnt));  // Temperature range measurement: Offset/gain registration value information 1AEh + (0-7)×200
                }
                else
                {
                    strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x407 + nCnt);  // Temperature range measurement: Offset/gain registration value information 1AEh + (0-7)×200
                }
                if (false == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strAddr, ref uBuf))
                {
                    return false;
                }
                aryChTypeRange[nCnt] = (Int16)uBuf;

                if (false == m_fx2nAllocationMode)
                {
                    strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x1c4 + (200 * nCnt));  // Various setting values (intelligent operation, temperature unit) 1C4h + (0-7) * 200
                }
                else
                {
                    strAddr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x41b + nCnt);  // Various setting values (intelligent operation, temperature unit) 1C4h + (0-7) * 200
                }
                if (false == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, strAddr, ref uBuf))
                {
                    return false;
                }
                aryChTemperatureUnit[nCnt] = (Int16)uBuf;
            }

            return true;
        }

        public OFFSETGAIN_RESULT GetOperationModeMonitor(ref OFFSETGAIN_OPERATION_MODE operationMode)
        {
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            string addr = "";
            uint value = 0;

            operationMode = OFFSETGAIN_OPERATION_MODE.OFFSETGAIN_OPERATION_MODE_UNKNOWN;

            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, 0x03c); // 03Ch Setting value being operated

            if (true == Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref value))
            {
                // The raw word is cast directly, so a value other than 0–3 produces an enum value
                // that matches no named member.
                operationMode = (OFFSETGAIN_OPERATION_MODE)value;

                result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            }

            return result;
        }
    }
}

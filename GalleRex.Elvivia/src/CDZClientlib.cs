using System;

namespace GalleRex.Elvivia
{
    public partial class CDZClientlib : IDisposable
    {
#region Properties
        /// <summary>
        /// Public result codes that the DZFunc methods return: the static constructor sets Success
        /// to 0, Error to 1 and OutOfRange to 2. They are mutable static fields, not constants, so
        /// they cannot be used as switch case labels. Their numbering is the reverse of ExecResult,
        /// where SUCCESS is 1 and ERROR is 0.
        /// </summary>
        public static uint Success;
        public static uint Error;
        public static uint OutOfRange;
        /// <summary>
        /// Set to 9 by the static constructor. It is a different value from DefineNumber.LCPU_TYPE
        /// (3), which is the target number the SetSettingData overloads compare lTarget with when
        /// they choose the long wait.
        /// </summary>
        public static uint LCpuType;
#endregion Properties
        /// <summary>
        /// Native pointers held by this instance; the constructor sets all four to null.
        /// m_lpdzClientManager is the one tested before use: Detach, finalize and Dispose call
        /// TerminatePlatform only when it is non-null, and GetPlcSeriesEx returns
        /// CABRRETCODE_ERR_NOMANAGEROBJECT when it is null.
        /// </summary>
        private unsafe STOBJECTID* m_lpstProjectID;
        private unsafe CDZClient* m_lpdzClient;
        private unsafe CDZClient* m_lpCabClient;
        private unsafe CDZClientManager* m_lpdzClientManager;
        private Int32 m_lCodePage;

        /// <summary>
        /// Codes GetPlcSeriesEx returns: ERR_PARAM for a null output pointer, ERR_NOMANAGEROBJECT
        /// when no client manager is set, and ERR_EXTENDED_PLC_NO_CLASS when the native support
        /// check returns 0. They are separate from Success and Error and are returned as uint
        /// unchanged.
        /// </summary>
        private const uint CABRRETCODE_ERR_PARAM = 0x85020003;
        private const uint CABRRETCODE_ERR_NOMANAGEROBJECT = 0x85020014;
        private const uint CABRRETCODE_ERR_EXTENDED_PLC_NO_CLASS = 0x85020016;

        /// <summary>
        /// Codes the private helpers return and the public methods test. SUCCESS is 1 and ERROR is
        /// 0, the opposite of the public numbering. The usual mapping has the form ERROR == code ?
        /// Error : Success, so a helper code that is neither of these two values reaches the caller
        /// as Success.
        /// </summary>
        private enum ExecResult
        {
            ERROR = 0,
            SUCCESS = 1,
        }

        /// <summary>
        /// Word addresses in the unit's system area. Several names share one address because each
        /// command reads or writes that word in its own way: 0x0804 takes argument words before a
        /// request and holds response words after it, and 0x0900 is both the comment transfer
        /// window and the logger result window. SYSTEMAREAADDRESSTOP (0x0800) and
        /// SYSTEMAREAADDRESSEND (0x7A30) are the bounds JudgedInSystemArea enforces for the
        /// addressed read and write.
        /// </summary>
        private enum SystemAreaAddress
        {
            SYSTEMAREAADDRESSTOP = 0x0800,
            SPECIAL_COMMAND_DEVICE = 0x0800,
            SPECIAL_COMMAND = 0x0801,
            COMMANDRESP = 0x0802,
            SPECIAL_COMMAND_TARGET = 0x0804,
            COMMDATA = 0x0804,
            COMMRESP = 0x0804,
            START_CONTINUOUS_LOGGING_START = 0x0804,
            START_CONTINUOUS_LOGGING_READ = 0x0805,
            TRIG_START_CONDITION = 0x0804,
            TRIG_GET_CONDITION_AND = 0x0806,
            FROM_ADDRESS_ERASE = 0x0804,
            MONITORREAD = 0x0880,
            COMMMONITOR = 0x0900,
            START_CONTINUOUS_LOGGING_READ_RESULT = 0x0900,
            SPECIAL_FUNCTION_MODULE_STATUS = 0x5A00,
            SYSTEMAREAADDRESSEND = 0x7A30,
        }

        /// <summary>
        /// Values of the device word at 0x0800 that drives the handshake: 0 idle, 1 request posted,
        /// 3 finished. END and ERROR share the value 3, so the start-up checks that write 0 over an
        /// ERROR state also clear a word left at 3 by an earlier finished command, and a poll stops
        /// on 3 in both cases.
        /// </summary>
        private enum SpecialCommandState
        {
            NO_SPECIAL_COMMAND = 0,
            SPECIAL_COMMAND_REQ = 1,
            END = 3,
            ERROR = 3,
        }

        /// <summary>
        /// Protocol outcomes placed in lComResult rather than in the return value: CRCERROR
        /// (0xFFFD) when a comment block's CRC does not match, ANOTHER_CONNECTION (0xFFFE) when the
        /// device word is not idle or the unit is held by another station, and TIMEOUT (0xFFFF)
        /// when polling runs out before the device word reads 3. Callers must check lComResult even
        /// when Success is returned.
        /// </summary>
        private enum SendAccessResult
        {
            CRCERROR = 0xFFFD,
            ANOTHER_CONNECTION = 0xFFFE,
            TIMEOUT = 0xFFFF,
        }

        /// <summary>
        /// Command IDs written to the SPECIAL_COMMAND word at 0x0801 before the request flag is
        /// set. A few calls pass IDs as literals instead (0x0060, 0x0061, 0x0070 and 0x0101), so
        /// this list does not cover every command the class sends.
        /// </summary>
        private enum SpecialCommandID
        {
            FPGA_EXE = 0x0001,
            FPGA_STOP = 0x0002,
            SIMULATE = 0x0004,
            LOGGERREAD = 0x0005,
            OUTPUTPASSWORDFLG = 0x0010,
            FPGAWRITE = 0x0020,
            FPGAMODIFY = 0x0021,
            SETTRIGLOGA = 0x0030,
            GETTRIGLOGA = 0x0031,
            DELETETRIGLOGA = 0x0032,
            STARTTRIGLOGA = 0x0033,
            STOPTRIGLOGA = 0x0034,
            COMMENTREAD = 0x0040,
            COMMENT4096WORDSREAD = 0x0041,
            COMMENTWRITE = 0x0050,
            COMMENT4096WORDSWRITE = 0x0051,
        }

        /// <summary>
        /// Poll timing: the two INTERVAL values are milliseconds and the two counts are readings.
        /// Each count is compared with &lt;= after incrementing, so the short pair gives a 10 ms
        /// wait and then at most 3 state reads about 10 ms apart, roughly 30 ms before TIMEOUT. The
        /// long pair gives at most 20 reads 1000 ms apart, about 20 s.
        /// </summary>
        private enum RetryWaiteTime
        {
            INTERVAL_TIME = 10,
            SHORT_RETRY_COUNT = 3,
            INTERVAL_TIME_ON_LONG_WAIT = 1000,
            RETRY_COUNT_ON_LONG_WAIT = 20,
        }

        /// <summary>
        /// Sizes, limits and flags. ONETIME_RW_WORD_SIZE (960) is the largest single system-area
        /// transfer. LOGGERDATASIZ and NONE_NULL_DATA_CODE_SIZE (4096) are the logger and comment
        /// block sizes, so a full block moves as 960, 960, 960, 960 and 256 words. Logger block
        /// numbers step by LOGGER_DATA_SIZ (64) up to LOGGER_BLOCK_END (2048), giving 32 blocks,
        /// and NGTIME_RW_FIN_FLG_ON marks the last chunk of a block.
        /// </summary>
        private enum DefineNumber
        {
            SETTING_TOOL_ID = 1,
            HAS_CONNECT_CPU = 1,
            ONETIME_RW_WORD_SIZE = 960,
            LOGGER_DATA_SIZ = 64,
            LOGGER_BLOCK_END = 2048,
            LOGGERDATASIZ = 4096,
            NONE_NULL_DATA_CODE_SIZE = 4096,
            NGTIME_RW_FIN_FLG_OFF = 0,
            NGTIME_RW_FIN_FLG_ON = 1,
            INIT_FASTLCT = 0,
            INIT_IOMEMORY = 1,
            LCPU_TYPE = 3,
            TRIG_CONDITION_SIZ = 20,
            TRIG_GET_CONDITION_SIZ = 18,
            ONE_SYSTEM_AREA_WORD_SIZE = 1,
            MONITOR_DATA_SIZ = 64,
        }

        /// <summary>
        /// Arguments for the SetSettingData overloads. The first of each pair is the start address.
        /// The second is passed as lWriteWord and acts as a cap on the word count, not as an
        /// address, so the payload written is the shorter of the array and the cap. For example,
        /// SYSTEMAREAWRITE 0x2A00 with SYSTEMAREAWORDWRITE 0x3000 writes at most 12288 words from
        /// 0x2A00.
        /// </summary>
        private enum WriteAddressForSetData
        {
            SYSTEMAREAWRITE = 0x2A00,
            SYSTEMAREAWORDWRITE = 0x3000,
            FPGA_AREAWRITE = 0x5A10,
            FPGA_AREAWORDWRITE = 0x2020,
            SIMULATE_AREAWRITE = 0x1900,
            SIMULATE_AREAWORDWRITE = 0x1100,
        }

        /// <summary>
        /// Values tested in the 16-word status block at SPECIAL_FUNCTION_MODULE_STATUS. When words
        /// 0 and 1 are both at least RBD_TYPE_LLCPU (2), IsUnitConnected and DisconnectUnit check
        /// station ownership. GetStateFPGA tests only word 1 and then masks word 2 with RBD_INIT
        /// (0x10).
        /// </summary>
        private enum RBDData
        {
            RBD_TYPE_LLCPU = 2,
            RBD_INIT = 0x10,
        }

        /// <summary>
        /// Addresses that the continuous logging state and interval reads pass to GetBufferMemory,
        /// not to GetSystemArea.
        /// </summary>
        private enum VirtualSystemAddress
        {
            SYS_A_LOGSWTCH = 15010,
            SYS_A_LOGSMPNT = 15011,
        }

        /// <summary>
        /// Code pages GetCodePageByThreadCulture returns. CODEPAGE_DEFAULT (0) is its answer when
        /// neither the argument nor the UI culture's LCID matches a listed case.
        /// </summary>
        private enum MsCodePage
        {
            CODEPAGE_DEFAULT = 0,
            CODEPAGE_JAPAN = 932,
            CODEPAGE_GB = 936,
            CODEPAGE_KOREA = 949,
            CODEPAGE_TAIWAN = 950,
            CODEPAGE_WESTERN = 1252,
            CODEPAGE_GERMAN = 20106,
        }
#region CDZClientlibFunc
        /// <summary>
        /// Sets the public result codes before any member of the type is first used, so every
        /// method sees Success 0, Error 1 and OutOfRange 2.
        /// </summary>
        static CDZClientlib()
        {
            LCpuType = 9;
            OutOfRange = 2;
            Error = 1;
            Success = 0;
        }
        /// <summary>
        /// Starts with all native pointers null, which is what the null tests in Detach, finalize,
        /// Dispose and GetPlcSeriesEx use to tell whether a client manager exists.
        /// </summary>
        public unsafe CDZClientlib()
        {
            m_lpstProjectID = null;
            m_lpdzClientManager = null;
            m_lpdzClient = null;
            m_lpCabClient = null;
        }
        /// <summary>
        /// Runs Dispose(false), which only calls Release and skips CloseProject and
        /// TerminatePlatform. Dispose() suppresses finalization, so this runs only for instances
        /// that were not disposed through Dispose().
        /// </summary>
        ~CDZClientlib()
        {
            this.Dispose(false);
        }
        /// <summary>
        /// Runs the same teardown as Dispose(true), in the same order: close the project, terminate
        /// the platform only when a client manager is set, then Release.
        /// </summary>
        private unsafe void finalize()
        {
            CloseProject();
            if (null != m_lpdzClientManager)
            {
                TerminatePlatform();
            }
            Release();
        }
#endregion CDZClientlibFunc

#region DZFunc
        /// <summary>
        /// Terminates the platform when a client manager pointer is set and returns 0 when none is.
        /// TerminatePlatform's result is cast to int and then to UInt32 and returned as is, not
        /// mapped onto Success or Error.
        /// </summary>
        public unsafe UInt32 Detach()
        {
            int ulRet = 0;
            if (null != m_lpdzClientManager)
            {
                ulRet = (int)TerminatePlatform();
            }
            return ((UInt32)ulRet);
        }
        /// <summary>
        /// Reads the unit's password flag into bPasswordFlg (1 or 0) through the handshake, using
        /// command OUTPUTPASSWORDFLG and the short timing. After the idle check it connects, checks
        /// ownership, posts the command, polls, reads the result word, reads the flag word,
        /// disconnects and sets the device word back to idle. bPasswordFlg is written only on that
        /// full path; every early exit leaves it unchanged and reports the reason through
        /// lComResult or the return value.
        /// </summary>
        public UInt32 IsSettingPassword(Int32 lIONumber, ref Int32 bPasswordFlg, ref Int32 lComResult)
        {
            Int32 lRetCode;
            Int32 nLoopCnt = 0;

            Int32 lSettingToolID = (Int32)DefineNumber.SETTING_TOOL_ID;
            Int32 lIOStationNo = 0;
            Int32 wExistenceCpu = 0;
            Int32 wUnitConnect = 0;
            UInt16[] wSpecialCommandDevice = new UInt16[1];

            // The device word is read before ConnectUnit, so a command another caller has in
            // progress is seen before this call touches the connection.
            lRetCode = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, ref wSpecialCommandDevice);
            wExistenceCpu = wSpecialCommandDevice[0];
            // Helper failures use the usual mapping: ERROR becomes Error. The method returns at
            // once without DisconnectUnit, since no connection has been made yet.
            if (((int)ExecResult.SUCCESS) != lRetCode)
            {
                return (((int)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            // A device word at 3 is written back to 0 and read again. Because END and ERROR are
            // both 3, this also clears a word left finished by an earlier command.
            if ((int)SpecialCommandState.ERROR == wExistenceCpu)
            {
                lRetCode = SetSpecialCommandState(lIONumber, (int)SpecialCommandState.NO_SPECIAL_COMMAND);
                if (((int)ExecResult.SUCCESS) != lRetCode)
                {
                    return (((int)ExecResult.ERROR) == lRetCode ? Error : Success);
                }

                lRetCode = GetSpecialCommandState(lIONumber, ref wExistenceCpu);
                if (((int)ExecResult.SUCCESS) != lRetCode)
                {
                    return (((int)ExecResult.ERROR) == lRetCode ? Error : Success);
                }
            }

            // Any state other than 0 after that, for example 1 from a request still pending, means
            // another command owns the handshake. lComResult is set to ANOTHER_CONNECTION and,
            // since lRetCode is SUCCESS at this point, Success is returned.
            if((int)SpecialCommandState.NO_SPECIAL_COMMAND != wExistenceCpu)
            {
                lComResult = (int)SendAccessResult.ANOTHER_CONNECTION;
                return (((int)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            // lSettingToolID enters as SETTING_TOOL_ID (1) and is passed by ref. A nonzero value
            // after ConnectUnit is reported in lComResult with Success, and no DisconnectUnit is
            // called on that path.
            lRetCode = ConnectUnit(lIONumber, ref lIOStationNo, ref lSettingToolID);
            if (((int)ExecResult.SUCCESS) != lRetCode)
            {
                return (((int)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }

            // IsUnitConnected sets wUnitConnect to 1 when the status block's owner value matches
            // lIOStationNo, or when ownership is not checked for this unit. Any other value is
            // reported as ANOTHER_CONNECTION with Success.
            lRetCode = IsUnitConnected(lIONumber, lIOStationNo, ref wUnitConnect);
            if (((int)ExecResult.SUCCESS) != lRetCode)
            {
                return (((int)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            if (1 != wUnitConnect)
            {
                lComResult = (int)SendAccessResult.ANOTHER_CONNECTION;
                return (Success);
            }

            // The command word is written before the request flag. Every sequence in this class
            // writes the request flag last, after the command word and any argument words.
            lRetCode = SetSpecialCommand(lIONumber, (int)SpecialCommandID.OUTPUTPASSWORDFLG);
            if (((int)ExecResult.SUCCESS) != lRetCode)
            {
                return (((int)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            lRetCode = SetSpecialCommandState(lIONumber, (int)SpecialCommandState.SPECIAL_COMMAND_REQ);
            if (((int)ExecResult.SUCCESS) != lRetCode)
            {
                return (((int)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            // Short timing: wait 10 ms before the first state read.
            System.Threading.Thread.Sleep((int)RetryWaiteTime.INTERVAL_TIME);

            // The poll loop runs only if this first read succeeded; a failed read skips it and is
            // caught by the check after the loop. Inside the loop, 3 ends it and a failed read
            // breaks out with lRetCode not SUCCESS. The third reading other than 3 sets TIMEOUT,
            // calls DisconnectUnit and returns Success, because lRetCode still holds SUCCESS.
            lRetCode = GetSpecialCommandState( lIONumber, ref wExistenceCpu);
            if (((int)ExecResult.SUCCESS) == lRetCode)
            {
                while (true)
                {
                    if ((int)SpecialCommandState.END == wExistenceCpu)
                    {
                        break;
                    }

                    nLoopCnt++;
                    if ((Int32)RetryWaiteTime.SHORT_RETRY_COUNT <= nLoopCnt)
                    {
                        lComResult = (Int32)SendAccessResult.TIMEOUT;
                        DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                        return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                    }
                    System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME);
                    lRetCode = GetSpecialCommandState(lIONumber, ref wExistenceCpu);  
                
                    if (((Int32)ExecResult.SUCCESS) != lRetCode)
                    {
                        break;
                    } 
                }
            }
            // lRetCode is not SUCCESS here only when a state read failed, and that path returns
            // without DisconnectUnit.
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            // The result word at COMMANDRESP (0x0802) is copied into lComResult. A nonzero value
            // ends the call: the unit is disconnected and Success returned with that value for the
            // caller.
            lRetCode = GetSpecialCommandResult(lIONumber, ref lComResult);
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            
            if (0 != lComResult)
            {
                DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                return Success;
            }

            // Reads one word at address 2052, which is 0x0804, the shared command data address,
            // into the same one-element buffer used for the device word. The flag is taken from it
            // only after DisconnectUnit succeeds below.
            lRetCode = GetSystemArea(lIONumber, 2052, 1, ref wSpecialCommandDevice);
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            // DisconnectUnit receives lIOStationNo as its station argument and lSettingToolID as
            // its ref result, so lSettingToolID is reused to carry the disconnect's outcome. A
            // nonzero value is reported in lComResult below.
            lRetCode = DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }

            // Only an exact 1 counts as set; 0 and every other word value give 0.
            bPasswordFlg = (1 == wSpecialCommandDevice[0]) ? 1 : 0;

            // The final step returns the device word to 0 so the next command passes the idle
            // check; only an ERROR result from this write becomes Error.
            return ((Int32)ExecResult.ERROR == SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND ) ? Error : Success);
        }
        /// <summary>
        /// Writes two payloads for one FPGAWRITE command: wSetData at SYSTEMAREAWRITE capped at
        /// SYSTEMAREAWORDWRITE (0x3000) words, and wSetData2 at FPGA_AREAWRITE capped at
        /// FPGA_AREAWORDWRITE (0x2020, 8224) words. The idle check, the command, the optional
        /// target words and the polling all happen inside SetSettingData after ConnectUnit and
        /// IsUnitConnected succeed. SetSettingData itself returns the device word to idle when the
        /// result word is 0, so no reset is done here.
        /// </summary>
        public UInt32 SetDataForFPGA(Int32 lIONumber, Int32 lTarget , UInt16[] wSetData , UInt16[] wSetData2 ,ref Int32 lComResult)
        {
            Int32 lRetCode;

            Int32 lSettingToolID = (Int32)DefineNumber.SETTING_TOOL_ID;
            Int32 lIOStationNo = 0;
            Int32 wConnect = 0;
            
            lRetCode = ConnectUnit(lIONumber, ref lIOStationNo, ref lSettingToolID);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            lRetCode = IsUnitConnected(lIONumber, lIOStationNo, ref wConnect);
            if (lRetCode != (Int32)ExecResult.SUCCESS)
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (wConnect != (Int32)DefineNumber.HAS_CONNECT_CPU)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return Success;
            }
            
            // A helper failure returns straight away, skipping DisconnectUnit. A busy, TIMEOUT or
            // nonzero unit result arrives in lComResult with SUCCESS and takes the branch below,
            // which disconnects before returning Success.
            lRetCode = SetSettingData(lIONumber, (Int32)WriteAddressForSetData.SYSTEMAREAWRITE, (Int32)WriteAddressForSetData.SYSTEMAREAWORDWRITE, wSetData, (Int32)WriteAddressForSetData.FPGA_AREAWRITE, (Int32)WriteAddressForSetData.FPGA_AREAWORDWRITE, wSetData2, (Int32)SpecialCommandID.FPGAWRITE, lTarget, ref lComResult);
            if (lRetCode != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (0 != lComResult)
            {
                DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                return Success; 
            }

            lRetCode = DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            // A nonzero disconnect result replaces lComResult, which was 0 at this point, so the
            // caller sees the disconnect's value.
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            return Success;
        }
        /// <summary>
        /// Single-payload overload that calls SetSettingData directly, with no ConnectUnit,
        /// ownership check or DisconnectUnit around it. wSetData is written at SYSTEMAREAWRITE,
        /// capped at 0x3000 words, and FPGAWRITE is posted with lTarget. Success is returned
        /// whenever the helper returns SUCCESS, including when lComResult holds ANOTHER_CONNECTION,
        /// TIMEOUT or a nonzero unit result.
        /// </summary>
        public UInt32 SetDataForFPGA(Int32 lIONumber, Int32 lTarget, UInt16[] wSetData, ref Int32 lComResult)
        {
            Int32 lRetCode;
            
            lRetCode = SetSettingData(lIONumber , (Int32)WriteAddressForSetData.SYSTEMAREAWRITE ,(Int32)WriteAddressForSetData.SYSTEMAREAWORDWRITE, wSetData, (Int32)SpecialCommandID.FPGAWRITE, lTarget, ref lComResult);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            return Success;
        }
        /// <summary>
        /// Writes wSetData to the system area from lWriteAddress in 960-word chunks, with no
        /// handshake or connection. The whole range is checked first, and OutOfRange is returned if
        /// it leaves 0x0800..0x7A30. Example: 2000 words at 0x1000 go as 960 words at 0x1000, 960
        /// at 0x13C0 and 80 at 0x1780.
        /// </summary>
        public UInt32 SetDataAddressingForSystemArea(Int32 lIONumber, Int32 lWriteAddress, UInt16[] wSetData)
        {
            Int32 lWriteSuccessNum;
            Int32 lSetDataLoopCnt;
            Int32 lSetNo;
            UInt16[] wSetDataWork;

            UInt32 ulRet = 0;

            Int32 lLoopCnt = 0;
            Int32 lAddress = lWriteAddress;
            // wSetData's Length sets both the word count and the end address; the array is not
            // otherwise checked.
            Int32 lDataSize = wSetData.Length;
            Int32 lEndAddress = lWriteAddress + lDataSize;
            
            wSetDataWork = new UInt16[(Int32)DefineNumber.ONETIME_RW_WORD_SIZE];

            lLoopCnt = 0;
            lSetNo = 0;
            // Words still to write; equal to lDataSize here because lEndAddress was built from
            // lWriteAddress.
            lSetDataLoopCnt = lEndAddress - lWriteAddress;

            //アドレスチェック
            lWriteSuccessNum = JudgedInSystemArea(lWriteAddress, lDataSize);

            // JudgedInSystemArea returns ERROR for a range starting below 0x0800 or ending past
            // 0x7A30; nothing has been written at this point.
            if (lWriteSuccessNum != (Int32)ExecResult.SUCCESS)
            {//対象がシステムメモリの範囲以外
                return OutOfRange;
            }
            
            // At least 960 remaining words give a full chunk, fewer give a final short chunk, and
            // 0 ends the loop. An exact multiple of 960 ends on that zero test after its last full
            // chunk. An empty array writes nothing and returns Success, because lWriteSuccessNum
            // still holds the range check's SUCCESS.
            while (true)
            {
                if ((Int32)DefineNumber.ONETIME_RW_WORD_SIZE <= lSetDataLoopCnt)
                {//分割書きこみ処理
                    lLoopCnt = (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                }
                else
                {
                    lLoopCnt = lSetDataLoopCnt;
                    if (0 == lSetDataLoopCnt)
                    {
                        break;
                    }
                }

                // Copies this chunk into the front of the 960-word work buffer. After a full
                // chunk, a later short chunk leaves the buffer's tail holding older words, and
                // only lLoopCnt words are named in the write.
                for (Int32 i = 0; i < lLoopCnt; i++)
                {
                    wSetDataWork[i] = wSetData[lSetNo + i];
                }

                // On failure, the helper's result code is mapped to the public codes. A write
                // that fails partway leaves the earlier chunks already written.
                lWriteSuccessNum = SetSystemArea(lIONumber, lAddress, lLoopCnt, wSetDataWork);
                if (lWriteSuccessNum != (Int32)ExecResult.SUCCESS)
                {
                    return (((Int32)ExecResult.ERROR) == lWriteSuccessNum ? Error : Success);
                }

                // A chunk shorter than 960 is the last one.
                if ((Int32)DefineNumber.ONETIME_RW_WORD_SIZE > lLoopCnt)
                {
                    break;
                }
                // Address, remaining count and source offset all move by one chunk.
                lAddress += (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                lSetDataLoopCnt -= (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                lSetNo += (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
            }

            // Reached only when every chunk succeeded, so lWriteSuccessNum is SUCCESS and Success
            // is returned.
            ulRet = ((Int32)ExecResult.ERROR == lWriteSuccessNum) ? Error : Success;
            return ulRet;
        }
        /// <summary>
        /// Fills wGetData from the system area starting at lReadAddress, using the array's existing
        /// Length as the word count. It uses the same range check and the same 960-word chunks as
        /// the write. A failed chunk read stops the loop with the earlier chunks already copied;
        /// the return is Error only when that read returned ERROR, and OutOfRange when the range
        /// check fails.
        /// </summary>
        public UInt32 GetDataAddressingForSystemArea(Int32 lIONumber, Int32 lReadAddress, ref UInt16[] wGetData)
        {
            UInt32 ulRet = 0;
            Int32 lSuccessNum;
            Int32 lReadWord = 0;
            Int32 lGetDataLoopCnt;
            UInt16[] wGetDataWork = null;
            Int32 lLoopCnt = 0;
            Int32 lAddress = lReadAddress;
            // The caller sizes wGetData in advance; the array is passed by ref, but only its
            // elements are written here.
            Int32 lDataSize = wGetData.Length;
            Int32 lEndAddress = lReadAddress + lDataSize;
            
            wGetDataWork = new UInt16[(Int32)DefineNumber.ONETIME_RW_WORD_SIZE];
            
            lLoopCnt = 0;
            // Remaining words to read, equal to the array length.
            lGetDataLoopCnt = lEndAddress - lReadAddress;

            //アドレスチェック
            lSuccessNum = JudgedInSystemArea(lReadAddress, lDataSize);

            if (lSuccessNum != (Int32)ExecResult.SUCCESS)
            {//対象がシステムメモリの範囲以外
                return OutOfRange;
            }

            // Same split as the write: 2000 words at 0x1000 are read as 960, 960 and 80 words, and
            // an empty array reads nothing and returns Success.
            while (true)
            {
                if ((Int32)DefineNumber.ONETIME_RW_WORD_SIZE <= lGetDataLoopCnt)
                {//分割読み込み処理
                    lLoopCnt = (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                }
                else
                {
                    lLoopCnt = lGetDataLoopCnt;
                    if (0 == lGetDataLoopCnt)
                    {
                        break;
                    }
                }
                
                // Each chunk is read into the 960-word work array and then copied into wGetData at
                // offset lReadWord, so GetSystemArea does not receive the caller's array here.
                lSuccessNum = GetSystemArea(lIONumber, lAddress, lLoopCnt, ref wGetDataWork);
                if (lSuccessNum != (Int32)ExecResult.SUCCESS)
                {
                    break;
                }

                for (Int32 i = 0; i < lLoopCnt; i++)
                {
                    wGetData[lReadWord + i] = wGetDataWork[i];
                }

                if ((Int32)DefineNumber.ONETIME_RW_WORD_SIZE > lLoopCnt)
                {
                    break;
                }

                lAddress += (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                lGetDataLoopCnt -= (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                lReadWord += (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
            }

            // Success after all chunks; Error when the failing chunk read returned ERROR.
            ulRet = ((int)ExecResult.ERROR == lSuccessNum) ? Error : Success;

            return ulRet;
        }
        /// <summary>
        /// Posts FPGA_EXE through SetSpecialCommandOnly, passing INIT_FASTLCT (0) as its long-wait
        /// flag, so the short timing applies. ConnectUnit and IsUnitConnected come first and
        /// DisconnectUnit last. The idle check, polling and the return to idle after a zero result
        /// happen inside SetSpecialCommandOnly, so this method does not reset the device word
        /// itself.
        /// </summary>
        public UInt32 StartFPGA(Int32 lIONumber, ref Int32 lComResult)
        {
            Int32 lRetCode;
            
            Int32 lSettingToolID = (Int32)DefineNumber.SETTING_TOOL_ID;
            Int32 lIOStationNo = 0;
            Int32 wConnect = 0;
          
            lRetCode = ConnectUnit(lIONumber, ref lIOStationNo, ref lSettingToolID);
            if (lRetCode != (Int32)ExecResult.SUCCESS)
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            lRetCode = IsUnitConnected(lIONumber, lIOStationNo, ref wConnect);
            if (lRetCode != (Int32)ExecResult.SUCCESS)
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (wConnect != (Int32)DefineNumber.HAS_CONNECT_CPU)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return Success;
            }
            
            lRetCode = SetSpecialCommandOnly(lIONumber, (Int32)SpecialCommandID.FPGA_EXE, (Int32)DefineNumber.INIT_FASTLCT, ref lComResult);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            // A nonzero lComResult here can be ANOTHER_CONNECTION or TIMEOUT from
            // SetSpecialCommandOnly, or the unit's result word; each of them disconnects and
            // returns Success.
            if (0 != lComResult)
            {
                DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                return Success;
            }

            // The disconnect's own result goes into lSettingToolID and replaces the 0 in
            // lComResult when it is nonzero.
            lRetCode = DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
            if (lRetCode !=  ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            return Success;
        }
        /// <summary>
        /// Same sequence as StartFPGA, with command FPGA_STOP and the short timing.
        /// </summary>
        public UInt32 StopFPGA(Int32 lIONumber, ref Int32 lComResult)
        {
            Int32 lRetCode;
            
            Int32 lSettingToolID = (Int32)DefineNumber.SETTING_TOOL_ID;
            Int32 lIOStationNo = 0;
            Int32 wConnect = 0;
           
            lRetCode = ConnectUnit(lIONumber, ref lIOStationNo, ref lSettingToolID);
            if (lRetCode != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            lRetCode = IsUnitConnected(lIONumber, lIOStationNo, ref wConnect);
            if (lRetCode != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (wConnect != (Int32)DefineNumber.HAS_CONNECT_CPU)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return Success;
            }
            
            // INIT_FASTLCT (0) selects the 10 ms, 3-read timing inside SetSpecialCommandOnly.
            lRetCode = SetSpecialCommandOnly(lIONumber, (Int32)SpecialCommandID.FPGA_STOP, (Int32)DefineNumber.INIT_FASTLCT, ref lComResult);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (0 != lComResult)
            {
                DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                return Success;
            }
            
            lRetCode = DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
                        
            return Success;
        }
        /// <summary>
        /// Reports in bOperatingState whether the FPGA is running (1) or not (0), without the
        /// device-word handshake. When status word 1 is at least 2, bit RBD_INIT of word 2 decides;
        /// otherwise GetStateFPGAForCPU is asked. Example: word 1 = 2 and word 2 = 0x0013 give 0x13
        /// &amp; 0x10 = 0x10, so the state is 1.
        /// </summary>
        public UInt32 GetStateFPGA(Int32 lIONumber, ref Int32 bOperatingState)
        {
            Int32 lRetCode;
            
            UInt16[] wGetStateData = new UInt16[16];
            // Cleared first, so every failure path, including the fallback's, leaves 0.
            bOperatingState = 0;

            lRetCode = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_FUNCTION_MODULE_STATUS, 16, ref wGetStateData);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            if ((Int32)RBDData.RBD_TYPE_LLCPU <= wGetStateData[1])
            {
                bOperatingState = ((Int32)RBDData.RBD_INIT == ((wGetStateData[2]) & ((Int32)RBDData.RBD_INIT))) ? 1 : 0;
                return Success;
            }

            // GetStateFPGAForCPU returns GetStateDataFPGA's result, where 0 means failure, so 0
            // maps to Error and any other value to Success.
            return (0 == GetStateFPGAForCPU(ref bOperatingState, lIONumber)) ? Error : Success;
        }
        /// <summary>
        /// Writes wSetData to SIMULATE_AREAWRITE, capped at SIMULATE_AREAWORDWRITE (0x1100, 4352)
        /// words, and posts FPGAMODIFY through SetSettingData between ConnectUnit and
        /// DisconnectUnit. lTarget is 0, so no target word is written and the short timing is used.
        /// </summary>
        public UInt32 SetSimulateSetting(Int32 lIONumber, UInt16[] wSetData, ref Int32 lComResult)
        {
            Int32 lRetCode;
            
            Int32 lSettingToolID = (Int32)DefineNumber.SETTING_TOOL_ID;
            Int32 lIOStationNo = 0;
            Int32 wConnect = 0;
            
            lRetCode = ConnectUnit(lIONumber, ref lIOStationNo, ref lSettingToolID);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            lRetCode = IsUnitConnected(lIONumber, lIOStationNo, ref wConnect);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (wConnect != (Int32)DefineNumber.HAS_CONNECT_CPU)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return Success;
            }
            
            lRetCode = SetSettingData(lIONumber, (Int32)WriteAddressForSetData.SIMULATE_AREAWRITE, (Int32)WriteAddressForSetData.SIMULATE_AREAWORDWRITE, wSetData, (Int32)SpecialCommandID.FPGAMODIFY, 0, ref lComResult);
            if (lRetCode != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (0 != lComResult)
            {
                DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                return Success; 
            }

            lRetCode = DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            return Success;
        }
        /// <summary>
        /// Posts SIMULATE through SetSpecialCommandOnly with INIT_IOMEMORY (1) as the long-wait
        /// flag. This command therefore polls up to 20 times at 1 s intervals instead of 3 times at
        /// 10 ms, inside the usual connect, ownership check and disconnect.
        /// </summary>
        public UInt32 RunSimulate(Int32 lIONumber, ref Int32 lComResult)
        {
            Int32 lRetCode;
            
            Int32 lSettingToolID = (Int32)DefineNumber.SETTING_TOOL_ID;
            Int32 lIOStationNo = 0;
            Int32 wConnect = 0;
          
            lRetCode = ConnectUnit(lIONumber, ref lIOStationNo, ref lSettingToolID);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            lRetCode = IsUnitConnected(lIONumber, lIOStationNo, ref wConnect);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (wConnect != (Int32)DefineNumber.HAS_CONNECT_CPU)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return Success;
            }
            
            lRetCode = SetSpecialCommandOnly(lIONumber, (Int32)SpecialCommandID.SIMULATE, (Int32)DefineNumber.INIT_IOMEMORY, ref lComResult);
            if (lRetCode != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (0 != lComResult)
            {
                DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                return Success; 
            }

            lRetCode = DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
            if (lRetCode !=((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            return Success;
        }
        /// <summary>
        /// Reads 64 words at MONITORREAD (0x0880) with no handshake or connection; only an ERROR
        /// result becomes Error. The array goes to GetSystemArea by ref as given, with no length
        /// check here.
        /// </summary>
        public UInt32 GetMonitorData(Int32 lIONumber, ref UInt16[] wMonitorData)
        {
            Int32 lRetCode;

            lRetCode = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.MONITORREAD, (Int32)DefineNumber.MONITOR_DATA_SIZ, ref wMonitorData);
            return (lRetCode == ((Int32)ExecResult.ERROR)) ? Error : Success;
        }
        /// <summary>
        /// Reads the logger contents as 32 blocks of 4096 words into wLoggerData, which is indexed
        /// up to 131071 and must be at least 131072 words long. For each block, the block number
        /// (0, 64, …, 1984) goes to 0x0804 and the size 64 to 0x0805. LOGGERREAD is then posted and
        /// polled with the short timing, and 4096 words are read from 0x0900 in chunks of at most
        /// 960. The unit is disconnected and the device word reset after the last block.
        /// </summary>
        public UInt32 GetLoggerData(Int32 lIONumber, ref UInt16[] wLoggerData, ref Int32 lComResult)
        {
            Int32 lWork = 0;
            Int32 lRetCode;
            UInt16[] wSetData;
            Int32 lSettingToolID = (Int32)DefineNumber.SETTING_TOOL_ID;
            Int32 nLoopCnt = 0;
            Int32 lBlockNo = 0;
            Int32 lReadSize;
            Int32 lLoopCnt;
            Int32 lReadAddress;
            Int32 lWriteAddress;
            
            Int32 lReadWord;
            Int32 wIOStationNo = 0;
            Int32 wConnect = 0;
            Int32 lLoopEnd;
            
            Int32 wExistenceCpu = 0;
            // One 960-word buffer serves both as the one-word argument buffer and as the read
            // buffer for each chunk.
            wSetData = new UInt16[(Int32)DefineNumber.ONETIME_RW_WORD_SIZE];
            
            UInt16[] wSpecialCommandDevice = new UInt16[1];

            lRetCode = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, ref wSpecialCommandDevice);
            wExistenceCpu = wSpecialCommandDevice[0];
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? (UInt32)Error : (UInt32)Success);
            }
            // A device word at 3 is cleared to 0 and read back, as in the other commands; anything
            // but 0 afterwards is reported as ANOTHER_CONNECTION.
            if ((Int32)SpecialCommandState.ERROR == wExistenceCpu)
            {

                lRetCode = SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND);
                if (((Int32)ExecResult.SUCCESS) != lRetCode)
                {
                    return (((Int32)ExecResult.ERROR) == lRetCode ? (UInt32)Error : (UInt32)Success);
                }

                lRetCode = GetSpecialCommandState(lIONumber, ref wExistenceCpu);
                if (((Int32)ExecResult.SUCCESS) != lRetCode)
                {
                    return (((Int32)ExecResult.ERROR) == lRetCode ? (UInt32)Error : (UInt32)Success);
                }
            }
            if ((Int32)SpecialCommandState.NO_SPECIAL_COMMAND != wExistenceCpu)
            {
                lComResult = (int)SendAccessResult.ANOTHER_CONNECTION ;
                return (((Int32)ExecResult.ERROR) == lRetCode ? (UInt32)Error : (UInt32)Success);
            }

            // wIOStationNo is passed by ref to ConnectUnit and is the station value the ownership
            // checks and DisconnectUnit then use.
            lRetCode = ConnectUnit(lIONumber, ref wIOStationNo, ref lSettingToolID);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? (UInt32)Error : (UInt32)Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return (UInt32)Success;
            }
            
            // Ownership is checked again before each block, so losing the unit between blocks
            // returns ANOTHER_CONNECTION with earlier blocks already in wLoggerData and no
            // DisconnectUnit call.
            do
            {
                lRetCode = IsUnitConnected(lIONumber, wIOStationNo, ref wConnect);
                if (lRetCode != ((Int32)ExecResult.SUCCESS))
                {
                    return (((Int32)ExecResult.ERROR) == lRetCode ? (UInt32)Error : (UInt32)Success);
                }
                if (wConnect != (Int32)DefineNumber.HAS_CONNECT_CPU)
                {
                    lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                    return (UInt32)Success;
                }
                
                // Block number and read size are written as argument words before the command and
                // the request flag; the cast keeps the block number, at most 1984, within 16 bits.
                wSetData[0] = (UInt16)lBlockNo;
                lRetCode = SetSystemArea(lIONumber, (Int32)SystemAreaAddress.START_CONTINUOUS_LOGGING_START, 1, wSetData);
                if (lRetCode != ((Int32)ExecResult.SUCCESS))
                {
                    return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                }
                wSetData[0] = (UInt16)(Int32)DefineNumber.LOGGER_DATA_SIZ;
                lRetCode = SetSystemArea(lIONumber, (Int32)SystemAreaAddress.START_CONTINUOUS_LOGGING_READ, 1, wSetData);
                if (lRetCode != ((Int32)ExecResult.SUCCESS))
                {
                    return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                }
                lRetCode = SetSpecialCommand(lIONumber, (Int32)SpecialCommandID.LOGGERREAD);
                if (lRetCode != ((Int32)ExecResult.SUCCESS))
                {
                    return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                }
                lRetCode = SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.SPECIAL_COMMAND_REQ);
                if (lRetCode !=((Int32)ExecResult.SUCCESS) )
                {
                    return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                }
                
                // After the 10 ms wait, state reads happen inside the loop, so a failed read
                // returns at once; a reading of 3 ends the wait for this block.
                System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME);
                nLoopCnt = 0;

                while (true)
                {
                    lRetCode = GetSpecialCommandState(lIONumber, ref wExistenceCpu);
                    if (lRetCode != ((Int32)ExecResult.SUCCESS))
                    {
                        return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                    }

                    if ((Int32)SpecialCommandState.END == wExistenceCpu)
                    {
                        break;
                    }

                    // nLoopCnt is reset for each block, so every block gets its own 3-poll
                    // budget.
                    nLoopCnt++;
                    // Three readings other than 3 for one block give TIMEOUT, a DisconnectUnit
                    // call and Success, with earlier blocks already copied.
                    if ((Int32)RetryWaiteTime.SHORT_RETRY_COUNT <= nLoopCnt)
                    {
                        lComResult = (Int32)SendAccessResult.TIMEOUT;
                        DisconnectUnit(lIONumber, wIOStationNo, ref lSettingToolID);
                        return (UInt32)Success;
                    }

                    System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME);
                }

                lRetCode = GetSpecialCommandResult(lIONumber, ref lComResult);
                if (lRetCode != ((Int32)ExecResult.SUCCESS))
                {
                    return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                }

                // A nonzero result word for any block stops the whole read after disconnecting,
                // with earlier blocks already copied.
                if (0 != lComResult)
                {
                    DisconnectUnit(lIONumber, wIOStationNo, ref lSettingToolID);
                    return (UInt32)Success;
                }

                // Per-block read: lReadAddress counts words already read within the block,
                // lReadWord is the destination index in wLoggerData starting at the block's offset
                // lWork, and lWriteAddress is the source address starting at 0x0900.
                lReadAddress = 0;
                lReadSize = (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                lLoopEnd =(Int32)DefineNumber.NGTIME_RW_FIN_FLG_OFF;
                lReadWord = lWork;
                lWriteAddress = (Int32)SystemAreaAddress.START_CONTINUOUS_LOGGING_READ_RESULT;
                while (true)
                {
                    // When lReadAddress + 960 reaches 4096, the chunk is cut to what is left and
                    // marked last. Trace: 0, 960, 1920 and 2880 give full chunks; at 3840, 3840 +
                    // 960 = 4800 ≥ 4096, so 256 words are read from 0x0900 + 3840 and the block
                    // ends after five reads.
                    if ((lReadAddress + (Int32)DefineNumber.ONETIME_RW_WORD_SIZE) >= (Int32)DefineNumber.LOGGERDATASIZ)
                    {
                        lReadSize = (Int32)DefineNumber.LOGGERDATASIZ - lReadAddress;
                        lLoopEnd =(Int32)DefineNumber.NGTIME_RW_FIN_FLG_ON;
                    }

                    lRetCode = GetSystemArea(lIONumber, lWriteAddress, lReadSize, ref wSetData);
                    if (lRetCode != ((Int32)ExecResult.SUCCESS) )
                    {
                        return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                    }

                    lLoopCnt = 0;
                    // lLoopCnt is the number of words copied in this chunk and moves lReadWord
                    // forward below.
                    if (0 < lReadSize)
                    {
                        lLoopCnt = lReadSize;
                        for (Int32 i = 0; i < lReadSize; i++)
                        {
                            wLoggerData[i + lReadWord] = wSetData[i];
                        }
                    }

                    if ((Int32)DefineNumber.NGTIME_RW_FIN_FLG_ON == lLoopEnd)
                    {
                        break;
                    }

                    lReadWord = lLoopCnt + lReadWord;
                    lReadAddress = lReadSize + lReadAddress;
                    lWriteAddress += (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                }
                
                // The block number steps by 64 while the destination offset steps by 4096, so
                // block number n × 64 fills wLoggerData from index n × 4096.
                lBlockNo += (Int32)DefineNumber.LOGGER_DATA_SIZ;
                lWork = lWork + (Int32)DefineNumber.LOGGERDATASIZ;
            } while (lBlockNo < (Int32)DefineNumber.LOGGER_BLOCK_END);

            // The unit is released only after all 32 blocks; a nonzero release result becomes
            // lComResult with Success.
            lRetCode = DisconnectUnit(lIONumber, wIOStationNo, ref lSettingToolID);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return (UInt32)Success;
            }
            
            // Return the device word to idle; only an ERROR on this write becomes Error.
            return ((Int32)ExecResult.ERROR == SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND) ? Error : Success);
        }
        /// <summary>
        /// Reads the unit's comment data into wCommentData in 4096-word blocks and checks each
        /// block against the CRC the unit sends. COMMENTREAD answers with the block count at
        /// 0x0804. Each block is then requested with COMMENT4096WORDSREAD, its word count and CRC
        /// are read from the response words, and its data is read from 0x0900 in chunks of at most
        /// 960 words into wCommentData at offset n × 4096. A CRC mismatch disconnects and returns
        /// CRCERROR in lComResult.
        /// </summary>
        public UInt32 GetCommentData(Int32 lIONumber, ref UInt16[] wCommentData, ref Int32 lComResult)
        {
            Int32 lRetCode;
            Int32 lRetryCnt = 0;
            Int32 lBlockNum;
            Int32 lBlockCnt;
            Int32 lDataSize = 0;
            UInt16[] wSetData;

            Int32 lSettingToolID = (Int32)DefineNumber.SETTING_TOOL_ID;
            Int32 lIOStationNo = 0;
            Int32 wConnect = 0;
            Int32 lCommandState = 0;
            Int32 lWork;
            UInt16[] wSetDataWork;
            Int32 lWriteWord;
            
            wSetData = new UInt16[(Int32)DefineNumber.ONETIME_RW_WORD_SIZE];

            // The device word is read through GetSpecialCommandState here, but the idle test and
            // the reset of a 3 work as in the other commands.
            lRetCode = GetSpecialCommandState(lIONumber, ref lCommandState);
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if ((Int32)SpecialCommandState.ERROR == lCommandState)
            {

                lRetCode = SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND);
                if (((Int32)ExecResult.SUCCESS) != lRetCode)
                {
                    return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                }

                lRetCode = GetSpecialCommandState(lIONumber, ref lCommandState);
                if (((Int32)ExecResult.SUCCESS) != lRetCode)
                {
                    return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                }
            }
            if ((Int32)SpecialCommandState.NO_SPECIAL_COMMAND != lCommandState)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            // The connection is made only after the idle check, so a busy unit is reported without
            // connecting.
            lRetCode = ConnectUnit(lIONumber, ref lIOStationNo, ref lSettingToolID);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return (UInt32)Success;
            }
            
            lRetCode = IsUnitConnected(lIONumber, lIOStationNo, ref wConnect);
            if (lRetCode != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (wConnect != (Int32)DefineNumber.HAS_CONNECT_CPU)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return (UInt32)Success;
            }
            
            lRetCode = SetSpecialCommand(lIONumber, (Int32)SpecialCommandID.COMMENTREAD);
            if (lRetCode != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            
            lRetCode = SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.SPECIAL_COMMAND_REQ);
            if (lRetCode != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            // Short timing for COMMENTREAD: 10 ms before the first read, then at most 3 readings.
            System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME);

            // Same loop shape as the password read: a failed read breaks out, 3 ends the wait, and
            // the third reading other than 3 disconnects, sets TIMEOUT and returns Success.
            lRetCode = GetSpecialCommandState(lIONumber, ref lCommandState);
            if (((Int32)ExecResult.SUCCESS) == lRetCode)
            {
                while (true)
                {
                    if ((Int32)SpecialCommandState.END == lCommandState)
                    {
                        break;
                    }

                    lRetryCnt++;
                    if ((Int32)RetryWaiteTime.SHORT_RETRY_COUNT <= lRetryCnt)
                    {
                        lComResult = (Int32)SendAccessResult.TIMEOUT;
                        DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                        return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                    }

                    System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME);

                    lRetCode = GetSpecialCommandState(lIONumber, ref lCommandState);
                    if (((Int32)ExecResult.SUCCESS) != lRetCode)
                    {
                        break;
                    } 
                }
            }
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            lRetCode = GetSpecialCommandResult(lIONumber, ref lComResult);
            if (lRetCode != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (0 != lComResult)
            {
                DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                return (UInt32)Success;
            }
            
            // One response word at 0x0804 holds the number of blocks to fetch.
            lRetCode = GetResponseData(lIONumber, (Int32)SystemAreaAddress.COMMRESP, 1, ref wSetData);
            if (lRetCode != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            // A count of 0 skips the block loop, and the method goes straight to release and reset
            // with wCommentData untouched. Block n is written from index n × 4096, so the caller's
            // array must reach past the last block's start by that block's word count.
            lBlockNum = wSetData[0];

            lBlockCnt = 0;
            if (0 < lBlockNum)
            {
                lWriteWord = 0;
                // lWriteWord is the index in wCommentData where the current block begins.
                do
                {
                    lRetryCnt = 0;
                    // Ownership is checked again for each block; losing it returns
                    // ANOTHER_CONNECTION with earlier blocks already stored and no DisconnectUnit
                    // call.
                    lRetCode = IsUnitConnected(lIONumber, lIOStationNo, ref wConnect);
                    if (lRetCode != ((Int32)ExecResult.SUCCESS))
                    {
                        return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                    }
                    if (wConnect != (Int32)DefineNumber.HAS_CONNECT_CPU)
                    {
                        lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                        return (UInt32)Success;
                    }
                    
                    // Each block is a separate command: write COMMENT4096WORDSREAD, set the
                    // request, wait 10 ms and poll, then read the result word.
                    lRetCode = SetSpecialCommand(lIONumber, (Int32)SpecialCommandID.COMMENT4096WORDSREAD);

                    if (lRetCode != ((Int32)ExecResult.SUCCESS))
                    {
                        return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                    }

                    lRetCode = SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.SPECIAL_COMMAND_REQ);
                    if (lRetCode != ((Int32)ExecResult.SUCCESS) )
                    {
                        return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                    }

                    System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME);

                    while (true)
                    {
                        lRetCode = GetSpecialCommandState(lIONumber, ref lCommandState);
                        if (lRetCode != ((Int32)ExecResult.SUCCESS) )
                        {
                            return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                        }
                        if ((Int32)SpecialCommandState.END == lCommandState)
                        {
                            break;
                        }
                        // lRetryCnt is reset at the start of each block, so the 3-poll budget
                        // applies to each block.
                        lRetryCnt++;
                        if ((Int32)RetryWaiteTime.SHORT_RETRY_COUNT <= lRetryCnt)
                        {
                            lComResult = (Int32)SendAccessResult.TIMEOUT;
                            DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                            return (UInt32)Success;
                        }

                        System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME);
                    }

                    // A nonzero result word for a block disconnects and returns Success with that
                    // value in lComResult.
                    lRetCode = GetSpecialCommandResult(lIONumber, ref lComResult);
                    if (lRetCode != ((Int32)ExecResult.SUCCESS))
                    {
                        return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                    }
                    if (0 != lComResult)
                    {
                        DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                        return (UInt32)Success;
                    }

                    // Four response words: word 0 is this block's word count, and words 2 and 3
                    // are the low and high halves of its CRC.
                    lRetCode = GetResponseData(lIONumber, (Int32)SystemAreaAddress.COMMRESP, 4, ref wSetData);
                    if (lRetCode != ((Int32)ExecResult.SUCCESS) )
                    {
                        return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                    }
                    // wReadDataWork names the same array as wSetData, so the count and CRC are
                    // taken from it before the chunk reads below refill the buffer.
                    UInt16[] wReadDataWork = wSetData;
                    lDataSize = wReadDataWork[0];
                    // The CRC is rebuilt as (word 3 << 16) + word 2 in an Int32; for example, word
                    // 3 = 0x1234 and word 2 = 0x5678 give 0x12345678, the inverse of the split
                    // SetCommentData writes.
                    Int32 lCrc = (wReadDataWork[3] << 16) + (wReadDataWork[2]);
                    
                    // lSetDataLoopCnt counts words taken for this block, lReadWord is the offset
                    // in the 0x0900 window, lWriteAddress is the index in wCommentData, and
                    // lRemainderData is the block words not yet read.
                    Int32 lSetDataLoopCnt = 0;
                    Int32 lLoopCnt = (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                    Int32 lLoopEnd =(Int32)DefineNumber.NGTIME_RW_FIN_FLG_OFF;
                    Int32 lWriteAddress = lWriteWord;
                    Int32 lReadWord = 0;
                    Int32 lRemainderData = lDataSize;

                    while (true)
                    {
                        // A block never exceeds 4096 words: once the count so far plus 960 reaches
                        // 4096, the chunk is cut to what is left of 4096 and marked last.
                        if ((lSetDataLoopCnt + (Int32)DefineNumber.ONETIME_RW_WORD_SIZE) >= (Int32)DefineNumber.LOGGERDATASIZ)
                        {
                            lLoopCnt =(Int32)DefineNumber.LOGGERDATASIZ - lSetDataLoopCnt;
                            lLoopEnd =(Int32)DefineNumber.NGTIME_RW_FIN_FLG_ON;
                        }

                        // When the block's word count fits within this chunk, the chunk becomes
                        // lRemainderData and is marked last. Trace for a 2000-word block: chunks
                        // of 960 at offsets 0 and 960; then at offset 1920 the test 2000 <= 2880
                        // holds and lRemainderData is 2000 − 1920 = 80, so 80 words are read and
                        // the block ends.
                        if (lDataSize <= (lReadWord + lLoopCnt))
                        {
                            lLoopCnt = lRemainderData;
                            lLoopEnd =(Int32)DefineNumber.NGTIME_RW_FIN_FLG_ON;
                        }

                        // Each chunk is read from 0x0900 plus its offset in the block, so every
                        // block is fetched from the start of the same window.
                        lRetCode = GetSystemArea(lIONumber, lReadWord + (Int32)SystemAreaAddress.COMMMONITOR, lLoopCnt, ref wSetData);
                        if (lRetCode != ((Int32)ExecResult.SUCCESS))
                        {
                            return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                        }

                        // lWork is the number of words copied in this chunk and advances the
                        // destination index.
                        lWork = 0;
                        if (0 < lLoopCnt)
                        {
                            lWork = lLoopCnt;
                            for (Int32 i = 0; i < lLoopCnt; i++)
                            {
                                wCommentData[i + lWriteAddress] = wSetData[i];
                            }
                        }

                        lSetDataLoopCnt = lLoopCnt + lSetDataLoopCnt;

                        if ((Int32)DefineNumber.NGTIME_RW_FIN_FLG_ON == lLoopEnd)
                        {
                            break;
                        }

                        // After a full chunk, the destination index moves by the words just copied
                        // and the window offset by 960.
                        lWriteAddress = lWork + lWriteAddress;
                        lReadWord = lReadWord + (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                        lRemainderData = lRemainderData - (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                    }

                    // The CRC covers exactly the lSetDataLoopCnt words stored for this block,
                    // copied out of wCommentData into a new array of that length.
                    wSetDataWork = new UInt16[lSetDataLoopCnt];
                    for (Int32 i = 0; i < lSetDataLoopCnt; i++)
                    {
                        wSetDataWork[i] = wCommentData[lWriteWord + i];
                    }

                    /* CRCチェック */

                    if (lCrc != CreateCRC32(wSetDataWork, lSetDataLoopCnt))
                    {
                        lComResult = (Int32)SendAccessResult.CRCERROR;
                        DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                        return (UInt32)Success;
                    }

                    // The destination moves on by a full 4096 words whatever the block's own word
                    // count, so block n always starts at index n × 4096 and the words after a
                    // shorter block keep the caller's values.
                    lBlockCnt++;
                    lWriteWord = lWriteWord + (Int32)DefineNumber.NONE_NULL_DATA_CODE_SIZE;
                } while (lBlockCnt < lBlockNum);
            }

            // After all blocks pass their CRC check, the unit is released and the device word
            // returned to idle.
            lRetCode = DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return (UInt32)Success;
            }

            return ((Int32)ExecResult.ERROR == SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND) ? Error : Success);
        }
        /// <summary>
        /// Writes wCommentData to the unit in 4096-word blocks. COMMENTWRITE is posted first with
        /// the block count at 0x0804 and polled with the long timing. Then, for each block, its
        /// words are written to 0x0900 in chunks of at most 960, and COMMENT4096WORDSWRITE is set.
        /// Next, the word count, 1-based block number and CRC go to the four words at 0x0804, and
        /// the request is polled again with the long timing. The device word is reset after the
        /// last block.
        /// </summary>
        public UInt32 SetCommentData(Int32 lIONumber, UInt16[] wCommentData, ref Int32 lComResult)
        {
            Int32 lRetCode;
            UInt16[] wSetData;
            UInt16[] wSetDataWork;
            Int32 lSettingToolID = (Int32)DefineNumber.SETTING_TOOL_ID;
            Int32 lLoopCnt;
            Int32 lBlockNum;
            Int32 lIOStationNo = 0;
            Int32 lDataSize;
            Int32 lSetDataLoopCnt;
            Int32 lLoopEnd;

            Int32 lReadWord;
            Int32 lBlockCnt = 0;

            Int32 wConnect = 0;
            Int32 lWriteBlock;
            Int32 lCommandState = 0;

            Int32 lWriteSuccessNum = 0;
            Int32 crc;
            // One 960-word buffer is used for both the data chunks and the four header words.
            wSetData = new UInt16[(Int32)DefineNumber.ONETIME_RW_WORD_SIZE];
            UInt16[] wSendData = new UInt16[1];
            // Idle check through GetSpecialCommandState, with a 3 cleared to 0 and read back as
            // elsewhere.
            lRetCode = GetSpecialCommandState(lIONumber, ref lCommandState);
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if ((Int32)SpecialCommandState.ERROR == lCommandState)
            {

                lRetCode = SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND);
                if (((Int32)ExecResult.SUCCESS) != lRetCode)
                {
                    return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                }

                lRetCode = GetSpecialCommandState(lIONumber, ref lCommandState);
                if (((Int32)ExecResult.SUCCESS) != lRetCode)
                {
                    return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                }
            }
            if ((Int32)SpecialCommandState.NO_SPECIAL_COMMAND != lCommandState)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            lRetCode = ConnectUnit(lIONumber, ref lIOStationNo, ref lSettingToolID);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return (UInt32)Success;
            }
            
            lRetCode = IsUnitConnected(lIONumber, lIOStationNo, ref wConnect);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (wConnect != (Int32)DefineNumber.HAS_CONNECT_CPU)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return (UInt32)Success;
            }
            
            // COMMENTWRITE is set before the block count is computed and written; the request flag
            // still comes last.
            lRetCode = SetSpecialCommand(lIONumber, (Int32)SpecialCommandID.COMMENTWRITE);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            // Block count is Length / 4096 rounded up: 9000 words give 2 full blocks plus 808
            // words, so 3. An empty array gives 0: COMMENTWRITE is still sent with count 0, and
            // the block loop is skipped. The count is cast to 16 bits when written.
            lDataSize = wCommentData.Length;
            lBlockNum = lDataSize / ((Int32)DefineNumber.NONE_NULL_DATA_CODE_SIZE);
            if (lDataSize > (lBlockNum * ((Int32)DefineNumber.NONE_NULL_DATA_CODE_SIZE)))
            {
                lBlockNum++;
            }

            wSendData[0] = (UInt16)lBlockNum;
            lRetCode = SetSystemArea(lIONumber, (Int32)SystemAreaAddress.COMMDATA, 1, wSendData);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            
            lRetCode = SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.SPECIAL_COMMAND_REQ);
            if (lRetCode != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            // Long timing: 1 s before the first state read and at most 20 readings 1 s apart,
            // about 20 s before TIMEOUT.
            System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT);

            lWriteSuccessNum = 0;
            // Same loop as the short-timing commands, but it counts up to RETRY_COUNT_ON_LONG_WAIT
            // with lWriteSuccessNum, which counts polls here.
            lRetCode = GetSpecialCommandState(lIONumber, ref lCommandState);
            if (((Int32)ExecResult.SUCCESS) == lRetCode)
            {
                while (true)
                {
                    if ((Int32)SpecialCommandState.END == lCommandState)
                    {
                        break;
                    }

                    lWriteSuccessNum++;
                    if ((Int32)RetryWaiteTime.RETRY_COUNT_ON_LONG_WAIT <= lWriteSuccessNum)
                    {
                        lComResult = (Int32)SendAccessResult.TIMEOUT;
                        DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                        return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                    }

                    System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT);

                    lRetCode = GetSpecialCommandState(lIONumber, ref lCommandState);
                    if (((Int32)ExecResult.SUCCESS) != lRetCode)
                    {
                        break;
                    } 
                }
            }
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            lRetCode = GetSpecialCommandResult(lIONumber, ref lComResult);
            if (lRetCode != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }
            if (0 != lComResult)
            {
                DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                return (UInt32)Success;
            }
            
            // lReadWord is the index in wCommentData where the current block begins; it moves by
            // 4096 per block.
            lReadWord = 0;
            if (lBlockNum > 0)
            {
                lBlockCnt = 0;
                do
                {
                    // Ownership is checked before each block; losing it returns ANOTHER_CONNECTION
                    // with earlier blocks already written and no DisconnectUnit call.
                    lRetCode = IsUnitConnected(lIONumber, lIOStationNo, ref wConnect);
                    if (lRetCode != ((Int32)ExecResult.SUCCESS))
                    {
                        return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                    }
                    if (wConnect != (Int32)DefineNumber.HAS_CONNECT_CPU)
                    {
                        lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                        return (UInt32)Success;
                    }
                    
                    // lSetDataLoopCnt counts this block's words written so far, and lWriteBlock is
                    // the absolute index of the next chunk in wCommentData.
                    lSetDataLoopCnt = 0;
                    lLoopCnt = (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                    lLoopEnd = (Int32)DefineNumber.NGTIME_RW_FIN_FLG_OFF;
                    lWriteBlock = lReadWord;
                    while (true)
                    {
                        // Same cut at the 4096-word block end as in GetCommentData.
                        if ((lSetDataLoopCnt + (Int32)DefineNumber.ONETIME_RW_WORD_SIZE) >= (Int32)DefineNumber.LOGGERDATASIZ)
                        {
                            lLoopCnt = (Int32)DefineNumber.LOGGERDATASIZ - lSetDataLoopCnt;
                            lLoopEnd = (Int32)DefineNumber.NGTIME_RW_FIN_FLG_ON;
                        }

                        // The array end also cuts the chunk. Example with 9000 words, third block:
                        // lWriteBlock starts at 8192 and 9000 <= 8192 + 960 holds, so 9000 − 8192
                        // = 808 words are written in one chunk and the block ends.
                        lDataSize = wCommentData.Length;
                        if (lDataSize <= (lWriteBlock + lLoopCnt))
                        {
                            lLoopCnt = lDataSize - lWriteBlock;
                            lLoopEnd = (Int32)DefineNumber.NGTIME_RW_FIN_FLG_ON;
                        }
                        for (Int32 i = 0; i < lLoopCnt; i++)
                        {
                            wSetData[i] = wCommentData[i + lWriteBlock];
                        }
                        // The target is 0x0900 plus the chunk's offset inside its block
                        // (lWriteBlock − lReadWord), so each block is written into the same window
                        // from its start.
                        lRetCode = SetSystemArea(lIONumber, (Int32)SystemAreaAddress.COMMMONITOR + lWriteBlock - lReadWord, lLoopCnt, wSetData);

                        if (lRetCode != ((Int32)ExecResult.SUCCESS) )
                        {
                            return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                        }

                        lSetDataLoopCnt = lLoopCnt + lSetDataLoopCnt;

                        if ((Int32)DefineNumber.NGTIME_RW_FIN_FLG_ON == lLoopEnd)
                        {
                            break;
                        }

                        lWriteBlock += (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                    }
                    // The per-block command and its header are written after the data chunks and
                    // before the request flag.
                    lRetCode = SetSpecialCommand(lIONumber, (Int32)SpecialCommandID.COMMENT4096WORDSWRITE);
                    if (lRetCode != ((Int32)ExecResult.SUCCESS) )
                    {
                        return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                    }
                    // Header for this block in the reused buffer: word 0 is the block's word
                    // count, word 1 its 1-based number, and words 2 and 3 the CRC halves. They
                    // overwrite the first words of the last data chunk, which has already been
                    // sent.
                    wSetData[0] = (UInt16)lSetDataLoopCnt;
                    wSetData[1] = (UInt16)(lBlockCnt + 1);

                    wSetDataWork = new UInt16[lSetDataLoopCnt];
                    for (Int32 i = 0; i < lSetDataLoopCnt; i++)
                    {
                        wSetDataWork[i] = wCommentData[i + lReadWord];
                    }
                    // The CRC covers exactly this block's words. (UInt16)crc keeps the low 16
                    // bits; crc >> 16 is an arithmetic shift, but the UInt16 cast still keeps
                    // exactly the high half. For example, 0x9234ABCD as an Int32 gives the words
                    // 0xABCD and 0x9234, which GetCommentData reassembles.
                    crc = CreateCRC32(wSetDataWork, lSetDataLoopCnt);
                    wSetData[2] = (UInt16)crc;
                    wSetData[3] = (UInt16)(crc >> 16);

                    // The four header words go to 0x0804 through 0x0807 in one write.
                    lRetCode = SetSystemArea(lIONumber, (Int32)SystemAreaAddress.COMMRESP, 4, wSetData);

                    if (lRetCode != ((Int32)ExecResult.SUCCESS))
                    {
                        return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                    }
                    
                    lRetCode = SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.SPECIAL_COMMAND_REQ);
                    if (lRetCode != ((Int32)ExecResult.SUCCESS) )
                    {
                        return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                    }
                    
                    // The poll counter is reset for each block here, as in GetCommentData.
                    lWriteSuccessNum = 0;
                    System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT);
                    // Each block's request is polled with the long timing: a failed read returns
                    // at once, and the twentieth reading other than 3 disconnects, sets TIMEOUT
                    // and returns Success.
                    while (true)
                    {
                        lRetCode = GetSpecialCommandState(lIONumber, ref lCommandState);
                        if (lRetCode != ((Int32)ExecResult.SUCCESS) )
                        {
                            return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                        }

                        if ((Int32)SpecialCommandState.END == lCommandState)
                        {
                            break;
                        }

                        lWriteSuccessNum++;
                        if ((Int32)RetryWaiteTime.RETRY_COUNT_ON_LONG_WAIT <= lWriteSuccessNum)
                        {
                            lComResult = (Int32)SendAccessResult.TIMEOUT;
                            DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                            return (UInt32)Success;
                        }

                        System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT);
                    }
                    
                    lRetCode = GetSpecialCommandResult(lIONumber, ref lComResult);
                    if (lRetCode != ((Int32)ExecResult.SUCCESS))
                    {
                        return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
                    }
                    // A nonzero result word for any block disconnects and ends the write; earlier
                    // blocks have already been sent.
                    if (0 != lComResult)
                    {
                        DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                        return (UInt32)Success;
                    }

                    lBlockCnt++;
                    lReadWord = lReadWord + (Int32)DefineNumber.NONE_NULL_DATA_CODE_SIZE;
                } while (lBlockCnt < lBlockNum);
            }

            // After the last block, release the unit and return the device word to idle.
            lRetCode = DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == lRetCode ? Error : Success);
            }

            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return (UInt32)Success;
            }

            return ((Int32)ExecResult.ERROR == SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND) ? Error : Success);
        }
        /// <summary>
        /// Posts SETTRIGLOGA with a trigger condition of TRIG_CONDITION_SIZ (20) words from
        /// wSetData, written to 0x0804 after the command word and before the request flag, then
        /// polls with the long timing. Helper codes are held in the UInt32 ulRet and compared with
        /// the ExecResult values as numbers, so the ERROR/SUCCESS mapping matches the Int32
        /// methods. The count 20 is passed whatever wSetData's length.
        /// </summary>
        public UInt32 SetTrigaData(Int32 lIONumber, UInt16[] wSetData, ref Int32 lComResult)
        {
            UInt16[] wSpecialCommandDevice;
            Int32 lCommandState;

            UInt32 ulRet = Success;

            Int32 lSettingToolID = (Int32)DefineNumber.SETTING_TOOL_ID;
            Int32 lIOStationNo = 0;
            Int32 wConnect = 0;
            Int32 lWriteSuccessCnt = 0;
           

            wSpecialCommandDevice = new UInt16[1];
            // Idle check on the raw device word; a 3 is cleared and read back before the busy
            // test.
            ulRet = (UInt32)GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, ref wSpecialCommandDevice);
            lCommandState = wSpecialCommandDevice[0];
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            if ((Int32)SpecialCommandState.ERROR == lCommandState)
            {

                ulRet = (UInt32)SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND);
                if (ulRet != ((Int32)ExecResult.SUCCESS))
                {
                    return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
                }

                ulRet = (UInt32)GetSpecialCommandState(lIONumber, ref lCommandState);
                if (ulRet != ((Int32)ExecResult.SUCCESS))
                {
                    return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
                }
            }
            if ((Int32)SpecialCommandState.NO_SPECIAL_COMMAND != lCommandState)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }

            ulRet = (UInt32)ConnectUnit(lIONumber, ref lIOStationNo, ref lSettingToolID);
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            ulRet = (UInt32)IsUnitConnected(lIONumber, lIOStationNo, ref wConnect);
            if (ulRet != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            if (wConnect != (Int32)DefineNumber.HAS_CONNECT_CPU)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return Success;
            }

            ulRet = (UInt32)SetSpecialCommand(lIONumber, (Int32)SpecialCommandID.SETTRIGLOGA);
            if (ulRet != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            
            // Argument words are written after the command word, as in every command here, so the
            // request flag set next is the last write.
            ulRet = (UInt32)SetSystemArea(lIONumber, (Int32)SystemAreaAddress.TRIG_START_CONDITION, (Int32)DefineNumber.TRIG_CONDITION_SIZ, wSetData);
            if (ulRet != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            
            ulRet = (UInt32)SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.SPECIAL_COMMAND_REQ);
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }

            // Long timing: 1 s before the first read, then at most 20 readings 1 s apart.
            System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT);

            ulRet = (UInt32)GetSpecialCommandState(lIONumber, ref lCommandState);
            if (((Int32)ExecResult.SUCCESS) == ulRet)
            {
                while (true)
                {
                    if ((Int32)SpecialCommandState.END == lCommandState)
                    {
                        break;
                    }

                    lWriteSuccessCnt++;
                    if ((Int32)RetryWaiteTime.RETRY_COUNT_ON_LONG_WAIT <= lWriteSuccessCnt)
                    {
                        lComResult = (Int32)SendAccessResult.TIMEOUT;
                        DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                        return (UInt32)ulRet;
                    }

                    System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT);

                    ulRet = (UInt32)GetSpecialCommandState(lIONumber, ref lCommandState);
                    if (((Int32)ExecResult.SUCCESS) != ulRet)
                    {
                        break;
                    } 
                }
            }
           
            if (((Int32)ExecResult.SUCCESS) != ulRet)
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }

            // A nonzero result word ends the call after disconnecting, and Success is returned
            // with that value in lComResult.
            ulRet = (UInt32)GetSpecialCommandResult(lIONumber, ref lComResult);
            if (((Int32)ExecResult.SUCCESS) != ulRet)
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            
            if (0 != lComResult)
            {
                DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                return Success;
            }
            
            ulRet = (UInt32)DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }

            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            // Success path: after a zero result and a clean release, the device word is returned
            // to idle.
            return ((Int32)ExecResult.ERROR == SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND ) ? Error : Success);
        }
        /// <summary>
        /// Posts GETTRIGLOGA with the long timing and, after a zero result word, reads
        /// TRIG_GET_CONDITION_SIZ (18) words from 0x0806 into wGetData, which is passed by ref to
        /// GetSystemArea. The read happens before DisconnectUnit, while the unit is still held.
        /// </summary>
        public UInt32 GetTrigaData(Int32 lIONumber, ref UInt16[] wGetData, ref Int32 lComResult)
        {
            UInt16[] wSpecialCommandDevice;
            Int32 lCommandState;
            UInt32 ulRet = Success;

            Int32 lSettingToolID = (Int32)DefineNumber.SETTING_TOOL_ID;
            Int32 lIOStationNo = 0;
            Int32 wConnect = 0;
            Int32 lWriteSuccessCnt = 0;
            
            
            wSpecialCommandDevice = new UInt16[1];
            ulRet = (UInt32)GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, ref wSpecialCommandDevice);
            lCommandState = wSpecialCommandDevice[0];
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            
            if ((Int32)SpecialCommandState.ERROR == lCommandState)
            {

                ulRet = (UInt32)SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND);
                if (ulRet != ((Int32)ExecResult.SUCCESS))
                {
                    return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
                }

                ulRet = (UInt32)GetSpecialCommandState(lIONumber, ref lCommandState);
                if (ulRet != ((Int32)ExecResult.SUCCESS))
                {
                    return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
                }
            }
            if ((Int32)SpecialCommandState.NO_SPECIAL_COMMAND != lCommandState)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            
            ulRet = (UInt32)ConnectUnit(lIONumber, ref lIOStationNo, ref lSettingToolID);
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            ulRet = (UInt32)IsUnitConnected(lIONumber, lIOStationNo, ref wConnect);
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            if (wConnect != (Int32)DefineNumber.HAS_CONNECT_CPU)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return Success;
            }

            ulRet = (UInt32)SetSpecialCommand(lIONumber, (Int32)SpecialCommandID.GETTRIGLOGA);
            if (ulRet != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            
            ulRet = (UInt32)SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.SPECIAL_COMMAND_REQ);
            if (ulRet != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }

            System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT);
            
            ulRet = (UInt32)GetSpecialCommandState(lIONumber, ref lCommandState);
            if (((Int32)ExecResult.SUCCESS) == ulRet)
            {
                while (true)
                {
                    if ((Int32)SpecialCommandState.END == lCommandState)
                    {
                        break;
                    }

                    lWriteSuccessCnt++;
                    if ((Int32)RetryWaiteTime.RETRY_COUNT_ON_LONG_WAIT <= lWriteSuccessCnt)
                    {
                        lComResult = (Int32)SendAccessResult.TIMEOUT;
                        DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                        return (UInt32)ulRet;
                    }

                    System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT);

                    ulRet = (UInt32)GetSpecialCommandState(lIONumber, ref lCommandState);
                    if (((Int32)ExecResult.SUCCESS) != ulRet)
                    {
                        break;
                    } 
                }
            }
            if (((Int32)ExecResult.SUCCESS) != ulRet)
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }

            ulRet = (UInt32)GetSpecialCommandResult( lIONumber, ref lComResult);
            if (((Int32)ExecResult.SUCCESS) != ulRet)
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            
            if (0 != lComResult)
            {
                DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                return Success;
            }
            
            // The 18 words span 0x0806 to 0x0817, two words past the shared argument address.
            ulRet = (UInt32)GetSystemArea(lIONumber, (Int32)SystemAreaAddress.TRIG_GET_CONDITION_AND, (Int32)DefineNumber.TRIG_GET_CONDITION_SIZ, ref wGetData);
            if (((Int32)ExecResult.SUCCESS) != ulRet)
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }

            // If wGetData is null after the read, the unit is released and Success returned,
            // skipping the final SetSpecialCommandState call.
            if (null == wGetData)
            {
                DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                return Success;
            }

            ulRet = (UInt32)DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            return ((Int32)ExecResult.ERROR == SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND) ? Error : Success);
        }
        /// <summary>
        /// Posts STARTTRIGLOGA with no argument words, using the raw idle check, ConnectUnit, the
        /// ownership check, a long-timing poll, the result read, DisconnectUnit and a final reset
        /// of the device word.
        /// </summary>
        public UInt32 StartTriga(Int32 lIONumber, ref Int32 lComResult)
        {
            UInt16[] wSetData;
            Int32 lCommandState;

            UInt32 ulRet = Success;

            Int32 lSettingToolID = (Int32)DefineNumber.SETTING_TOOL_ID;
            Int32 lIOStationNo = 0;
            Int32 wConnect = 0;
            Int32 lWriteSuccessCnt = 0;
            
            wSetData = new UInt16[1];
            
            // The one-element buffer is used only to read the device word.
            ulRet = (UInt32)GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, ref wSetData);
            lCommandState = wSetData[0];
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            if ((Int32)SpecialCommandState.ERROR == lCommandState)
            {

                ulRet = (UInt32)SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND);
                if (ulRet != ((Int32)ExecResult.SUCCESS))
                {
                    return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
                }

                ulRet = (UInt32)GetSpecialCommandState( lIONumber, ref lCommandState);
                if (ulRet != ((Int32)ExecResult.SUCCESS))
                {
                    return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
                }
            }
            if ((Int32)SpecialCommandState.NO_SPECIAL_COMMAND != lCommandState)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            
            ulRet = (UInt32)ConnectUnit(lIONumber, ref lIOStationNo, ref lSettingToolID);
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            ulRet = (UInt32)IsUnitConnected(lIONumber, lIOStationNo, ref wConnect);
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            
            if (wConnect != (Int32)DefineNumber.HAS_CONNECT_CPU)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return Success;
            }

            ulRet = (UInt32)SetSpecialCommand(lIONumber, (Int32)SpecialCommandID.STARTTRIGLOGA);
            if (ulRet != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            
            ulRet = (UInt32)SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.SPECIAL_COMMAND_REQ);
            if (ulRet != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }

            System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT);

            ulRet = (UInt32)GetSpecialCommandState(lIONumber, ref lCommandState);
            if (((Int32)ExecResult.SUCCESS) == ulRet)
            {
                while (true)
                {
                    if ((Int32)SpecialCommandState.END == lCommandState)
                    {
                        break;
                    }

                    lWriteSuccessCnt++;
                    if ((Int32)RetryWaiteTime.RETRY_COUNT_ON_LONG_WAIT <= lWriteSuccessCnt)
                    {
                        lComResult = (Int32)SendAccessResult.TIMEOUT;
                        DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                        return (UInt32)ulRet;
                    }

                    System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT);

                    ulRet = (UInt32)GetSpecialCommandState(lIONumber, ref lCommandState);
                    if (((Int32)ExecResult.SUCCESS) != ulRet)
                    {
                        break;
                    } 
                }
            }
            
            if (((Int32)ExecResult.SUCCESS) != ulRet)
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }

            ulRet = (UInt32)GetSpecialCommandResult(lIONumber, ref lComResult);
            if (((Int32)ExecResult.SUCCESS) != ulRet)
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            
            if (0 != lComResult)
            {
                DisconnectUnit( lIONumber, lIOStationNo, ref lSettingToolID);
                return Success;
            }
            
            ulRet = (UInt32)DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            return ((Int32)ExecResult.ERROR == SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND) ? Error : Success);
        }
        /// <summary>
        /// Same sequence as StartTriga, posting STOPTRIGLOGA.
        /// </summary>
        public UInt32 StopTriga(Int32 lIONumber ,ref Int32 lComResult)
        {
            UInt16[] wSetData;
            Int32 lCommandState;

            UInt32 ulRet = Success;

            Int32 lSettingToolID = (Int32)DefineNumber.SETTING_TOOL_ID;
            Int32 lIOStationNo = 0;
            Int32 wConnect = 0;
            Int32 lWriteSuccessCnt = 0;
            wSetData = new UInt16[1];
            
            ulRet = (UInt32)GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, ref wSetData);
            lCommandState = wSetData[0];
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            if ((Int32)SpecialCommandState.ERROR == lCommandState)
            {
                ulRet = (UInt32)SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND);
                if (ulRet != ((Int32)ExecResult.SUCCESS))
                {
                    return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
                }

                ulRet = (UInt32)GetSpecialCommandState(lIONumber, ref lCommandState);
                if (ulRet != ((Int32)ExecResult.SUCCESS))
                {
                    return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
                }
            }
            if ((Int32)SpecialCommandState.NO_SPECIAL_COMMAND != lCommandState)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            
            ulRet = (UInt32)ConnectUnit(lIONumber, ref lIOStationNo, ref lSettingToolID);
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            ulRet = (UInt32)IsUnitConnected( lIONumber, lIOStationNo, ref wConnect);
            if (ulRet != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            if (wConnect != (Int32)DefineNumber.HAS_CONNECT_CPU)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return Success;
            }
            
            // No argument words precede the request for this command, only the command word.
            ulRet = (UInt32)SetSpecialCommand(lIONumber, (Int32)SpecialCommandID.STOPTRIGLOGA);
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            
            ulRet = (UInt32)SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.SPECIAL_COMMAND_REQ);
            if (ulRet != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            
            System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT);

            ulRet = (UInt32)GetSpecialCommandState(lIONumber, ref lCommandState);
            if (((Int32)ExecResult.SUCCESS) == ulRet)
            {
                while (true)
                {
                    if ((Int32)SpecialCommandState.END == lCommandState)
                    {
                        break;
                    }

                    lWriteSuccessCnt++;
                    if ((Int32)RetryWaiteTime.RETRY_COUNT_ON_LONG_WAIT <= lWriteSuccessCnt)
                    {
                        lComResult = (Int32)SendAccessResult.TIMEOUT;
                        DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                        return (UInt32)ulRet;
                    }

                    System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT);

                    ulRet = (UInt32)GetSpecialCommandState(lIONumber, ref lCommandState);
                    if (((Int32)ExecResult.SUCCESS) != ulRet)
                    {
                        break;
                    } 
                }
            }
            if (((Int32)ExecResult.SUCCESS) != ulRet)
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }

            ulRet = (UInt32)GetSpecialCommandResult(lIONumber, ref lComResult);
            if (((Int32)ExecResult.SUCCESS) != ulRet)
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            
            if (0 != lComResult)
            {
                DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                return Success;
            }
            
            ulRet = (UInt32)DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
           
            return ((Int32)ExecResult.ERROR == SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND) ? Error : Success);
        }
        /// <summary>
        /// Posts DELETETRIGLOGA with one argument word from wFlashRomFlg written to 0x0804
        /// (ONE_SYSTEM_AREA_WORD_SIZE is 1). It then polls with the long timing and follows the
        /// same release and reset steps as the other trigger commands.
        /// </summary>
        public UInt32 DeleteTrigaData(Int32 lIONumber, UInt16[] wFlashRomFlg, ref Int32 lComResult)
        {
            UInt16[] wSpecialCommandDevice;
            Int32 lCommandState;

            UInt32 ulRet = Success;

            Int32 lSettingToolID = (Int32)DefineNumber.SETTING_TOOL_ID;
            Int32 lIOStationNo = 0;
            Int32 wConnect = 0;
            Int32 lWriteSuccessCnt = 0;

            
            wSpecialCommandDevice = new UInt16[1];
            ulRet = (UInt32)GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, ref wSpecialCommandDevice);
            lCommandState = wSpecialCommandDevice[0];
            
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            if ((Int32)SpecialCommandState.ERROR == lCommandState)
            {

                ulRet = (UInt32)SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND);
                if (ulRet != ((Int32)ExecResult.SUCCESS))
                {
                    return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
                }

                ulRet = (UInt32)GetSpecialCommandState( lIONumber, ref lCommandState);
                if (ulRet != ((Int32)ExecResult.SUCCESS))
                {
                    return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
                }
            }
            if ((Int32)SpecialCommandState.NO_SPECIAL_COMMAND != lCommandState)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            
            ulRet = (UInt32)ConnectUnit(lIONumber, ref lIOStationNo, ref lSettingToolID);
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            ulRet = (UInt32)IsUnitConnected(lIONumber, lIOStationNo, ref wConnect);
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            if (wConnect != (Int32)DefineNumber.HAS_CONNECT_CPU)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return Success;
            }
            
            ulRet = (UInt32)SetSpecialCommand(lIONumber, (Int32)SpecialCommandID.DELETETRIGLOGA);
            if (ulRet != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            
            // The argument word goes between the command word and the request flag.
            ulRet = (UInt32)SetSystemArea(lIONumber, (Int32)SystemAreaAddress.FROM_ADDRESS_ERASE, (Int32)DefineNumber.ONE_SYSTEM_AREA_WORD_SIZE, wFlashRomFlg);
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            
            ulRet = (UInt32)SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.SPECIAL_COMMAND_REQ);
            if (ulRet != ((Int32)ExecResult.SUCCESS) )
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }

            System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT);

            ulRet = (UInt32)GetSpecialCommandState(lIONumber, ref lCommandState);
            if (((Int32)ExecResult.SUCCESS) == ulRet)
            {
                while (true)
                {
                    if ((Int32)SpecialCommandState.END == lCommandState)
                    {
                        break;
                    }

                    lWriteSuccessCnt++;
                    if ((Int32)RetryWaiteTime.RETRY_COUNT_ON_LONG_WAIT <= lWriteSuccessCnt)
                    {
                        lComResult = (Int32)SendAccessResult.TIMEOUT;
                        DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                        return (UInt32)ulRet;
                    }

                    System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT);

                    ulRet = (UInt32)GetSpecialCommandState(lIONumber, ref lCommandState);
                    if (((Int32)ExecResult.SUCCESS) != ulRet)
                    {
                        break;
                    } 
                }
            }
            if (((Int32)ExecResult.SUCCESS) != ulRet)
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }

            ulRet = (UInt32)GetSpecialCommandResult(lIONumber, ref lComResult);
            if (((Int32)ExecResult.SUCCESS) != ulRet)
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            if (0 != lComResult)
            {
                DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                return Success;
            }
            
            ulRet = (UInt32)DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
            if (ulRet != ((Int32)ExecResult.SUCCESS))
            {
                return (((Int32)ExecResult.ERROR) == ulRet ? Error : Success);
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            return ((Int32)ExecResult.ERROR == SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND) ? Error : Success);
        }
        /// <summary>
        /// Writes lLoggingTime to 0x0804, posts command 0x0060 and polls with the long timing.
        /// ConnectUnit and IsUnitConnected run before the idle check here, and each helper failure
        /// returns Error directly instead of passing through the ERROR/SUCCESS mapping. After a
        /// zero result and release, it returns Success with no final SetSpecialCommandState call.
        /// </summary>
        public UInt32 StartContinuousLogging(Int32 lIONumber, Int32 lLoggingTime, ref Int32 lComResult)
        {
            Int32 lRetCode;
            Int32 lSettingToolID = (Int32)DefineNumber.SETTING_TOOL_ID;
            Int32 lIOStationNo = 0;
            Int32 wConnect = 0;
            
            // usWork holds the device word state read through GetSpecialCommandState.
            Int32 usWork = 0;
            UInt16[] wSetData = new UInt16[1];

            // A ConnectUnit failure returns Error directly; the device word has not been read yet
            // at this point.
            if (((Int32)ExecResult.SUCCESS) != ConnectUnit(lIONumber, ref lIOStationNo, ref lSettingToolID))
            {
                return Error;
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            if (((Int32)ExecResult.SUCCESS) != IsUnitConnected(lIONumber, lIOStationNo, ref wConnect))
            {
                return Error;
            }
            if (wConnect != (Int32)DefineNumber.HAS_CONNECT_CPU)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return Success;
            }
            
            // Idle check after connecting: a 3 is cleared to 0 and read back, and any other
            // nonzero state is reported as ANOTHER_CONNECTION.
            lRetCode = GetSpecialCommandState(lIONumber, ref usWork);
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return Error;
            }

            if ((Int32)SpecialCommandState.ERROR == usWork)
            {
                if (((Int32)ExecResult.SUCCESS) != SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND))
                {
                    return Error;
                }
                
                lRetCode = GetSpecialCommandState(lIONumber, ref usWork);
                if (((Int32)ExecResult.SUCCESS) != lRetCode)
                {
                    return Error;
                }
            }

            //別収集中？
            if ((Int32)SpecialCommandState.NO_SPECIAL_COMMAND != usWork)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return (((int)ExecResult.ERROR) == lRetCode) ? Error : Success;
            }

            //設定
            wSetData[0] = (UInt16)lLoggingTime;
            // lLoggingTime is cast to 16 bits, so 70000 becomes 70000 − 65536 = 4464. The word is
            // written to the shared argument address before the command and the request.
            if (((Int32)ExecResult.SUCCESS) != SetSystemArea(lIONumber, 0x0804, 1, wSetData))
            {
                return Error;
            }

            //開始
            if (((Int32)ExecResult.SUCCESS) != SetSpecialCommand(lIONumber, 0x0060))
            {
                return Error;
            }

            // The request flag is set last, after the argument word and command 0x0060.
            if (((Int32)ExecResult.SUCCESS) != SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.SPECIAL_COMMAND_REQ))
            {
                return Error;
            }

            // Long timing: 1 s wait, then at most 20 readings 1 s apart before TIMEOUT.
            System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT);

            Int32 lSuccessNum = 0;

            lRetCode = GetSpecialCommandState(lIONumber, ref usWork);
            if (((Int32)ExecResult.SUCCESS) == lRetCode)
            {
                while (true)
                {
                    if ((Int32)SpecialCommandState.END == usWork)
                    {
                        break;
                    }

                    lSuccessNum++;
                    if ((Int32)RetryWaiteTime.RETRY_COUNT_ON_LONG_WAIT <= lSuccessNum)
                    {
                        lComResult = (Int32)SendAccessResult.TIMEOUT;
                        DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                        return (((int)ExecResult.ERROR) == lRetCode) ? Error : Success;
                    }

                    System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT);

                    lRetCode = GetSpecialCommandState(lIONumber, ref usWork);
                    if (((Int32)ExecResult.SUCCESS) != lRetCode)
                    {
                        break;
                    } 
                }
            }
            // A failed state read anywhere in the poll returns Error here.
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return Error;
            }

            if (((Int32)ExecResult.SUCCESS) != GetSpecialCommandResult(lIONumber, ref lComResult))
            {
                return Error;
            }

            if (0 != lComResult)
            {
                DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID);
                return Success;
            }

            if (((Int32)ExecResult.SUCCESS) != DisconnectUnit(lIONumber, lIOStationNo, ref lSettingToolID))
            {
                return Error;
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            return Success;
        }
        /// <summary>
        /// Posts command 0x0061 through SetSpecialCommandOnly with 001, that is 1, as the long-wait
        /// flag, so it polls up to 20 times at 1 s. The idle check, the reset of a 3 and the return
        /// to idle after a zero result all happen inside SetSpecialCommandOnly. Around it, the
        /// usual connect, ownership check and disconnect run.
        /// </summary>
        public UInt32 StopContinuousLogging(Int32 lIONumber, ref Int32 lComResult)
        {
            Int32 lIOSTATIONNO = 0;
            // Starts at 1, the same value as SETTING_TOOL_ID in the other methods.
            Int32 lSettingToolID = 1;
            Int32 wConnect = 0;

            if (((Int32)ExecResult.SUCCESS) != ConnectUnit(lIONumber, ref lIOSTATIONNO, ref lSettingToolID))
            {
                return Error;
            }
            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            if (((Int32)ExecResult.SUCCESS) != IsUnitConnected(lIONumber, lIOSTATIONNO, ref wConnect))
            {
                return Error;
            }
            if (wConnect != (Int32)DefineNumber.HAS_CONNECT_CPU)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return Success;
            }

            if (((Int32)ExecResult.SUCCESS) != SetSpecialCommandOnly(lIONumber, 0x0061, 001, ref lComResult))
            {
                return Error;
            }
            if (0 != lComResult)
            {
                DisconnectUnit(lIONumber, lIOSTATIONNO, ref lSettingToolID);
                return Success;
            }

            if (((Int32)ExecResult.SUCCESS) != DisconnectUnit(lIONumber, lIOSTATIONNO, ref lSettingToolID))
            {
                return Error;
            }

            if (0 != lSettingToolID)
            {
                lComResult = lSettingToolID;
                return Success;
            }
            
            return Success;
        }
        /// <summary>
        /// Reads one word at SYS_A_LOGSWTCH through GetBufferMemory, with no handshake or
        /// connection. lOperatingState is set to −1 first and stays −1 on failure; on success it is
        /// the word's value, 0 to 65535.
        /// </summary>
        public UInt32 GetStateContinuousLogging(Int32 lIONumber, ref Int32 lOperatingState)
        {
            Int32[] lpSendAddress = new Int32[1];
            UInt16[] lpRcvData = new UInt16[1];

            lOperatingState = -1;
            lpSendAddress[0] = (Int32)VirtualSystemAddress.SYS_A_LOGSWTCH;

            if (((Int32)ExecResult.SUCCESS) != GetBufferMemory(lIONumber, lpSendAddress, ref lpRcvData))
            {
                return Error;
            }

            lOperatingState = lpRcvData[0];

            return Success;
        }
        /// <summary>
        /// Same single-word GetBufferMemory read, at SYS_A_LOGSMPNT; lLoggingInterval is −1 on
        /// failure and the word's value, 0 to 65535, on success.
        /// </summary>
        public UInt32 GetContinuousLoggingInterval(Int32 lIONumber, ref Int32 lLoggingInterval)
        {
            Int32[] lpSendAddress = new Int32[1];
            UInt16[] lpRcvData = new UInt16[1];

            lLoggingInterval = -1;
            lpSendAddress[0] = (Int32)VirtualSystemAddress.SYS_A_LOGSMPNT;

            if (((Int32)ExecResult.SUCCESS) != GetBufferMemory(lIONumber, lpSendAddress, ref lpRcvData))
            {
                return Error;
            }

            lLoggingInterval = lpRcvData[0];
            return Success;
        }
        /// <summary>
        /// Posts command 0x0070 with the short timing and, after a zero result word, reads 8 words
        /// from 0x0804 into usCounterKindArray and resets the device word. It calls neither
        /// ConnectUnit nor DisconnectUnit, so TIMEOUT and nonzero results return Success with no
        /// release step.
        /// </summary>
        public UInt32 GetSettingCounterKind(Int32 lIONumber, ref UInt16[] usCounterKindArray, ref Int32 lComResult)
        {
            Int32 lCommandState;
            Int32 lErrorCode;
            Int32 lLoopCnt = 0;
            UInt16[] usSetData;

            UInt16[] usReadCommandState = new UInt16[1];

            // Raw idle check on the device word, with a 3 cleared and read back before the busy
            // test.
            lErrorCode = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, ref usReadCommandState);
            lCommandState = usReadCommandState[0];
            if (((Int32)ExecResult.SUCCESS) != lErrorCode)
            {
                return (((Int32)ExecResult.ERROR) == lErrorCode ? Error : Success);
            }
            
            if ((Int32)SpecialCommandState.ERROR == lCommandState)
            {

                lErrorCode = SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND);
               
                if (((Int32)ExecResult.SUCCESS) != lErrorCode)
                {
                    return (((Int32)ExecResult.ERROR) == lErrorCode ? Error : Success);
                }

                lErrorCode = GetSpecialCommandState(lIONumber, ref lCommandState);
                if (((Int32)ExecResult.SUCCESS) != lErrorCode)
                {
                    return (((Int32)ExecResult.ERROR) == lErrorCode ? Error : Success);
                }
            }

            if ((Int32)SpecialCommandState.NO_SPECIAL_COMMAND != lCommandState)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return (((Int32)ExecResult.ERROR) == lErrorCode ? Error : Success);
            }
            
            lErrorCode = SetSpecialCommand(lIONumber, 0x0070);
            if (((Int32)ExecResult.SUCCESS) != lErrorCode)
            {
                return (((Int32)ExecResult.ERROR) == lErrorCode ? Error : Success);
            }
            
            lErrorCode = SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.SPECIAL_COMMAND_REQ);
            if (((Int32)ExecResult.SUCCESS) != lErrorCode)
            {
                return (((Int32)ExecResult.ERROR) == lErrorCode ? Error : Success);
            }

            System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME);

            usSetData = new UInt16[1];
            lErrorCode = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1,ref usSetData);
            lCommandState = usSetData[0];
            if (((Int32)ExecResult.SUCCESS) == lErrorCode)
            {
                // This poll reads the device word directly and repeats while reads succeed. A 3
                // ends it, a failed read leaves the loop and is mapped below, and the third
                // reading other than 3 sets TIMEOUT and returns Success.
                do
                {
                    if ((Int32)SpecialCommandState.END == lCommandState)
                    {
                        break;
                    }

                    lLoopCnt++;
                    if ((Int32)RetryWaiteTime.SHORT_RETRY_COUNT <= lLoopCnt)
                    {
                        lComResult = (Int32)SendAccessResult.TIMEOUT;
                        return (((Int32)ExecResult.ERROR) == lErrorCode ? Error : Success);
                    }

                    System.Threading.Thread.Sleep((Int32)RetryWaiteTime.INTERVAL_TIME);

                    usSetData = new UInt16[1];
                    lErrorCode = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, ref usSetData);
                    lCommandState = usSetData[0];
                } while (((int)ExecResult.SUCCESS) == lErrorCode);
            }
            
            if (((Int32)ExecResult.SUCCESS) != lErrorCode)
            {
                return (((Int32)ExecResult.ERROR) == lErrorCode ? Error : Success);
            }

            lErrorCode = GetSpecialCommandResult(lIONumber, ref lComResult);
            
            if (((Int32)ExecResult.SUCCESS) != lErrorCode)
            {
                return (((Int32)ExecResult.ERROR) == lErrorCode ? Error : Success);
            }
            
            // A nonzero result word returns Success without resetting the device word.
            if (0 != lComResult)
            {
                return Success;
            }
            
            // The counter kinds are read only after a zero result, so usCounterKindArray is
            // untouched on every earlier exit.
            lErrorCode = GetSystemArea(lIONumber, 0x0804, 8, ref usCounterKindArray);
            if (((Int32)ExecResult.SUCCESS) != lErrorCode)
            {
                return (((Int32)ExecResult.ERROR) == lErrorCode ? Error : Success);
            }

            if (null == usCounterKindArray)
            {
                return Error;
            }

            // Return the device word to idle after the data has been read.
            return ((Int32)ExecResult.ERROR == SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND) ? Error : Success);
        }
#endregion DZFunc

#region sub_function
        /// <summary>
        /// Releases the unit through command 0x0101 when the 16-word status block shows station
        /// ownership in use, meaning words 0 and 1 are both at least 2. The owner value is built as
        /// (word 15 &lt;&lt; 16) + word 14; if it differs from the second argument, lComResult
        /// becomes ANOTHER_CONNECTION and SUCCESS is returned without posting anything. When
        /// ownership is not in use, lComResult is set to 0 and SUCCESS returned. Callers pass their
        /// station number as the second argument and their lSettingToolID local as lComResult.
        /// </summary>
        private int DisconnectUnit(int lIONumber, int lSettingToolID, ref int lComResult)
        {
            int lRetCode;

            UInt16[] usReadData = new UInt16[16];

            // A failed status read returns its code before lComResult is written.
            lRetCode = GetSystemArea(lIONumber,(Int32)SystemAreaAddress.SPECIAL_FUNCTION_MODULE_STATUS,16,ref usReadData);
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (lRetCode);
            }

            if ((((Int32)RBDData.RBD_TYPE_LLCPU <= usReadData[0]) &&  ((Int32)RBDData.RBD_TYPE_LLCPU <= usReadData[1])))
            {
                // Example: word 15 = 0x0000 and word 14 = 0x0003 give 3, so only a caller passing
                // station 3 goes on to the release command.
                if (lSettingToolID != (((Int32)usReadData[15]) << 16) + ((Int32)usReadData[14]))
                {
                    lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                    return ((int)ExecResult.SUCCESS);
                }
                // 0x0101 goes through the full SetSpecialCommandOnly handshake with the short
                // timing (flag 0), so lComResult may also come back as ANOTHER_CONNECTION, TIMEOUT
                // or the unit's result word.
                return SetSpecialCommandOnly(lIONumber, (Int32)0x0101, 0, ref lComResult);
            }
            else
            {
                lComResult = 0;
                return ((Int32)ExecResult.SUCCESS);
            }
        }
        /// <summary>
        /// Decides whether the caller may use the unit and returns 1 or 0 in bComResult, with
        /// ExecResult codes as the return value. On the station-ownership path (words 0 and 1 both
        /// at least 2), the result is 1 only when (word 15 &lt;&lt; 16) + word 14 equals the
        /// station passed in. Otherwise ownership is not checked and the result is 1.
        /// </summary>
        private int IsUnitConnected(int lIONumber, int lSettingToolID, ref int bComResult)
        {
            Int32 lRetCode;
            UInt16[] wIsConnect;
            UInt16[] wReadData = new UInt16[16];

            // Cleared first, so a failed status read leaves 0.
            bComResult = 0;
            lRetCode = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_FUNCTION_MODULE_STATUS,16,ref wReadData);
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (lRetCode);
            }

            wIsConnect = wReadData;
            if ((((Int32)RBDData.RBD_TYPE_LLCPU <= wIsConnect[0]) &&  ((Int32)RBDData.RBD_TYPE_LLCPU <= wIsConnect[1])))
            {
                // Example: words 15 and 14 of 0x0001 and 0x0000 give 65536, so a station argument
                // of 65536 matches and any other leaves 0.
                if (lSettingToolID == ((wIsConnect[15] << 16) + wIsConnect[14]))
                {
                    bComResult = 1;
                }
                return ((Int32)ExecResult.SUCCESS);
            }
            else
            {
                bComResult = 1 ;
                return ((Int32)ExecResult.SUCCESS);
            }
        }
        /// <summary>
        /// Runs one command that has no argument words through the full handshake and returns an
        /// ExecResult-style code, with busy, timeout and unit results in lComResult. It reads the
        /// raw device word, clears a 3, and refuses with ANOTHER_CONNECTION if the word is still
        /// not idle. It then writes the command and the request flag and polls with the long timing
        /// when bLongTimeRetryFlg is exactly 1, or the short timing otherwise. Last, it reads the
        /// result word and returns the device word to idle only after a zero result.
        /// </summary>
        private Int32 SetSpecialCommandOnly(Int32 lIONumber, Int32 lSpecialCommandID, int bLongTimeRetryFlg, ref Int32 lComResult)
        {
            Int32 lRetCode;
            Int32 lSuccessNum;
            Int32 lSleepTime;
            Int32 lSleepCoutnCd;
            
            Int32 lWriteSuccessCnt = 0;
          
            UInt16[] wSpecialCommand = new UInt16[1];
           
            lRetCode = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, ref wSpecialCommand);
            lSuccessNum = wSpecialCommand[0];
            
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (lRetCode);
            }
            // A 3 is written back to 0 and read again through GetSpecialCommandState.
            if ((Int32)SpecialCommandState.ERROR == lSuccessNum)
            {

                lRetCode = SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND);
               
                if (((Int32)ExecResult.SUCCESS) != lRetCode)
                {
                    return (lRetCode);
                }

                lRetCode = GetSpecialCommandState(lIONumber, ref lSuccessNum);
                if (((Int32)ExecResult.SUCCESS) != lRetCode)
                {
                    return (lRetCode);
                }
            }
            // Busy is not treated as a failure: SUCCESS is returned with ANOTHER_CONNECTION in
            // lComResult.
            if ((Int32)SpecialCommandState.NO_SPECIAL_COMMAND != lSuccessNum)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return (lRetCode);
            }
            
            lRetCode = SetSpecialCommand(lIONumber, lSpecialCommandID);
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (lRetCode);
            }
            
            lRetCode = SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.SPECIAL_COMMAND_REQ);
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (lRetCode);
            }
            
            // Only the value 1 selects 1000 ms and 20 readings; 0 or any other value gives 10 ms
            // and 3.
            if (1 == bLongTimeRetryFlg)
            {
                lSleepTime = (Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT;
                lSleepCoutnCd = (Int32)RetryWaiteTime.RETRY_COUNT_ON_LONG_WAIT;
            }
            else
            {
                lSleepTime = (Int32)RetryWaiteTime.INTERVAL_TIME;
                lSleepCoutnCd = (Int32)RetryWaiteTime.SHORT_RETRY_COUNT;
            }

            System.Threading.Thread.Sleep(lSleepTime);

            UInt16[] usWork = new UInt16[1];
            // The first reading comes after one sleep interval; the loop below reads again after
            // each further sleep and stops when a read fails.
            lRetCode = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, ref usWork);
            lSuccessNum = usWork[0];
            if (((Int32)ExecResult.SUCCESS) == lRetCode)
            {
                do
                {
                    if ((Int32)SpecialCommandState.END == lSuccessNum)
                    {
                        break;
                    }

                    lWriteSuccessCnt++;
                    // The counter is compared after incrementing: with the short count 3, the
                    // third reading other than 3 sets TIMEOUT and returns SUCCESS, about 30 ms
                    // after the request.
                    if (lSleepCoutnCd <= lWriteSuccessCnt)
                    {
                        lComResult = (Int32)SendAccessResult.TIMEOUT;
                        return (lRetCode);
                    }

                    System.Threading.Thread.Sleep(lSleepTime);
                    usWork = new UInt16[1];
                    lRetCode = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, ref usWork);
                    lSuccessNum = usWork[0];
                } while (((Int32)ExecResult.SUCCESS) == lRetCode);
            }
            
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                
                return (lRetCode);
            }

            lRetCode = GetSpecialCommandResult(lIONumber, ref lComResult);
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (lRetCode);
            }

            // A nonzero result word returns SUCCESS and leaves the device word at its current
            // value; only a zero result resets it to idle here.
            if (0 != lComResult)
            {
                return (Int32)ExecResult.SUCCESS;
            }

            return SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND);
        }
        /// <summary>
        /// Writes two payloads and then posts one command. Each payload is written from its start
        /// address in chunks of at most 960 words, with its length capped by the matching
        /// lWriteWord argument. Next, the command ID goes to 0x0801, and when lTarget is nonzero
        /// two words go to 0x0804: lTarget, and a flag that is 1 only when lTarget is LCPU_TYPE
        /// (3). The request flag is written last, lTarget 3 selects the long timing, and the device
        /// word is reset after a zero result.
        /// </summary>
        private Int32 SetSettingData( Int32 lIONumber, int lWriteAddress, int lWriteWord,   UInt16[] wSetData,  int lWriteAddress2,  int lWriteWord2,  UInt16[] wSetData2, int lSpecialCommandID,  int lTarget,  ref Int32 lComResult  )
        {
            Int32 lRetCode;
            Int32 lDataSize;
            UInt16[] usSetData;
            Int32 lSetNo;
            Int32 lSetDataLoopCnt;
            Int32 lSize;
            Int32 lLoopCnt = 0;
            Int32 lAddress = lWriteAddress;
            Int32 lEndAddress = lWriteAddress + lWriteWord;
            Int32 lAddress2 = lWriteAddress2;
            Int32 lEndAddress2 = lWriteAddress2 + lWriteWord2;
            UInt16[] usWork;
            Int32 lCommand = 0;
            Int32 wSpecialCommandDevice = 0;
            Int32 lWriteSuccessCnt;
            Int32 lRetryCnt = 0;

            usSetData = new UInt16[(Int32)DefineNumber.ONETIME_RW_WORD_SIZE];
            
            // The idle check comes before any payload write, so nothing is written to a busy unit.
            lRetCode = GetSpecialCommandState(lIONumber, ref wSpecialCommandDevice);
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (lRetCode);
            }
            if ((Int32)SpecialCommandState.ERROR == wSpecialCommandDevice)
            {

                lRetCode = SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND);
                if (((Int32)ExecResult.SUCCESS) != lRetCode)
                {
                    return (lRetCode);
                }

                lRetCode = GetSpecialCommandState(lIONumber, ref wSpecialCommandDevice);
                if (((Int32)ExecResult.SUCCESS) != lRetCode)
                {
                    return (lRetCode);
                }
            }
            if ((Int32)SpecialCommandState.NO_SPECIAL_COMMAND != wSpecialCommandDevice)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;
                return (lRetCode);
            }

            // The first payload's word count is the smaller of lWriteWord and wSetData.Length:
            // under the 0x3000 cap, a 500-word array writes 500 words and a 20000-word array
            // writes 12288.
            lSize = wSetData.Length;

            if (lWriteWord > lSize)
            {
                lEndAddress = lSize + lWriteAddress ;
            }

            lSetNo = 0;
            lSetDataLoopCnt = lEndAddress - lWriteAddress;
            
            // Chunk loop: full 960-word chunks while at least 960 words remain, then a final short
            // chunk; it exits at once when 0 remain, so an empty payload writes nothing.
            while (true)
            {
                if ((Int32)DefineNumber.ONETIME_RW_WORD_SIZE <= lSetDataLoopCnt)
                {
                    lLoopCnt = (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                }
                else
                {
                    lLoopCnt = lSetDataLoopCnt;
                    if (0 == lSetDataLoopCnt)
                    {
                        break;
                    }
                }
                // Copies the chunk into the shared buffer; the do-while runs only for a positive
                // count.
                lDataSize = 0;
                if (0 < lLoopCnt)
                {
                    do
                    {
                        usSetData[lDataSize] = wSetData[lSetNo + lDataSize];
                        lDataSize++;
                    } while (lDataSize < lLoopCnt);
                }

                // A failed chunk write returns its code at once, leaving earlier chunks written
                // and the command not posted.
                lRetCode = SetSystemArea(lIONumber, lAddress, lLoopCnt, usSetData);
                if (((Int32)ExecResult.SUCCESS) != lRetCode)
                {
                    return (lRetCode);
                }

                if ((Int32)DefineNumber.ONETIME_RW_WORD_SIZE > lLoopCnt)
                {
                    break;
                }
                lAddress += (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                lSetDataLoopCnt -= (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                lSetNo += (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
            }

            // The second payload is chunked the same way into the same buffer and starts only
            // after every chunk of the first has been written. Its cap works the same way:
            // FPGA_AREAWORDWRITE 0x2020 limits it to 8224 words.
            lSize = wSetData2.Length;
            if (lWriteWord2 > lSize)
            {
                lEndAddress2 = lSize + lWriteAddress2;
            }

            lSetNo = 0;
            lSetDataLoopCnt = lEndAddress2 - lWriteAddress2;

            while (true)
            {
                if ((Int32)DefineNumber.ONETIME_RW_WORD_SIZE <= lSetDataLoopCnt)
                {
                    lLoopCnt = (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                }
                else
                {
                    lLoopCnt = lSetDataLoopCnt;
                    if (0 == lSetDataLoopCnt)
                    {
                        break;
                    }
                }
                lDataSize = 0;
                if (0 < lLoopCnt)
                {
                    do
                    {
                        usSetData[lDataSize] = wSetData2[lSetNo + lDataSize];
                        lDataSize++;
                    } while (lDataSize < lLoopCnt);
                }

                lRetCode = SetSystemArea(lIONumber, lAddress2, lLoopCnt, usSetData);
                if (((Int32)ExecResult.SUCCESS) != lRetCode)
                {
                    return (lRetCode);
                }

                if ((Int32)DefineNumber.ONETIME_RW_WORD_SIZE > lLoopCnt)
                {
                    break;
                }
                lAddress2 += (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                lSetDataLoopCnt -= (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                lSetNo += (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
            }

            // The command ID is written after both payloads.
            usWork = new UInt16[1];
            usWork[0] = (UInt16)lSpecialCommandID;

            lRetCode = SetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND, 1, usWork);
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (lRetCode);
            }

            // lTarget 0 writes no target words. Otherwise two words go to 0x0804: lTarget 3 writes
            // 3 then 1, and lTarget 5 writes 5 then 0.
            if (0 != lTarget)
            {
                usSetData[0] = (UInt16)lTarget;

                if ((Int32)DefineNumber.LCPU_TYPE == lTarget)
                {
                    usSetData[1] = 1;
                }
                else
                {
                    usSetData[1] = 0;
                }

                lRetCode = SetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_TARGET, 2, usSetData);
                if (((Int32)ExecResult.SUCCESS) != lRetCode)
                {
                    return (lRetCode);
                }
            }

            usWork = new UInt16[1];
            usWork[0] = (UInt16)SpecialCommandState.SPECIAL_COMMAND_REQ;

            lRetCode = SetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, usWork);
            if (lRetCode != ((Int32)ExecResult.SUCCESS))
            {
                return (lRetCode);
            }
            
            // lSize and lLoopCnt are reused as the sleep time and the retry limit: 1000 ms and 20
            // readings for lTarget 3, 10 ms and 3 readings for any other lTarget.
            if ((Int32)DefineNumber.LCPU_TYPE == lTarget)
            {
                lSize = (Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT;
                lLoopCnt = (Int32)RetryWaiteTime.RETRY_COUNT_ON_LONG_WAIT;
            }
            else
            {
                lSize = (Int32)RetryWaiteTime.INTERVAL_TIME;
                lLoopCnt = (Int32)RetryWaiteTime.SHORT_RETRY_COUNT;
            }
            System.Threading.Thread.Sleep(lSize);
            
            UInt16[] wWork = new UInt16[1];
            
            // Same poll as SetSpecialCommandOnly: one sleep, a first reading, then further
            // readings after each sleep until 3, a failed read or the retry limit.
            lRetCode = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, ref wWork);
            lWriteSuccessCnt = wWork[0];

            if (((Int32)ExecResult.SUCCESS) == lRetCode)
            {
                do
                {
                    if ((Int32)SpecialCommandState.END == lWriteSuccessCnt)
                    {
                        break;
                    }

                    lRetryCnt++;
                    if (lLoopCnt <= lRetryCnt)
                    {
                        lComResult = (Int32)SendAccessResult.TIMEOUT;
                        return (lRetCode);
                    }
                    System.Threading.Thread.Sleep(lSize);
                    
                    wWork = new UInt16[1];
                    lRetCode = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, ref wWork);
                    lWriteSuccessCnt = wWork[0];
                } while (((Int32)ExecResult.SUCCESS) == lRetCode);
            }
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (lRetCode);
            }
           
            // The result word is copied to lComResult even when its read failed. A nonzero result
            // returns SUCCESS and leaves the device word at its current value.
            lRetCode = GetSpecialCommandResult(lIONumber, ref lCommand);
            lComResult = lCommand;
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (lRetCode);
            }

            if (0 != lCommand)
            {
                return ((Int32)ExecResult.SUCCESS);
            }

            return SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND);
        }
        /// <summary>
        /// Single-payload form of the same sequence. It runs the idle check and one chunked payload
        /// write, with the length capped by lWriteWord, then writes the command ID and, when
        /// lTarget is nonzero, one target word at 0x0804 with no flag word. The request flag
        /// follows, then a poll whose timing lTarget 3 makes long, the result read, and a reset to
        /// idle after a zero result.
        /// </summary>
        private int SetSettingData(Int32 lIONumber, int lWriteAddress, int lWriteWord,  UInt16[] wSetData,  int lSpecialCommandID,  int lTarget, ref  Int32 lComResult)
        {
            Int32 lRetCode;

            Int32 lLoopCnt;
            Int32 lWriteSuccessCnt = 0;
            UInt16[] usSetData;
            UInt16[] usWork;
            Int32 wSpecialCommandDevice = 0;
            Int32 lSize;
            Int32 lAddress = lWriteAddress;
            Int32 lDataSize;
            Int32 lSetNo;
            Int32 lEndAddress = lWriteAddress + lWriteWord;
            Int32 lRetryCnt = 0;

            usSetData = new UInt16[(Int32)DefineNumber.ONETIME_RW_WORD_SIZE];

            // The cap is applied before the idle check: the payload is the smaller of lWriteWord
            // and wSetData.Length.
            lSize = wSetData.Length;
            
            if (lWriteWord > lSize)
            {
                lEndAddress = lSize + lWriteAddress;
            }
            
            lRetCode = GetSpecialCommandState(lIONumber, ref wSpecialCommandDevice);
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (lRetCode);
            }
            if ((Int32)SpecialCommandState.ERROR == wSpecialCommandDevice)
            {

                lRetCode = SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND);
                if (((Int32)ExecResult.SUCCESS) != lRetCode)
                {
                    return (lRetCode);
                }

                lRetCode = GetSpecialCommandState(lIONumber, ref wSpecialCommandDevice);
                if (((Int32)ExecResult.SUCCESS) != lRetCode)
                {
                    return (lRetCode);
                }
            }

            if ((Int32)SpecialCommandState.NO_SPECIAL_COMMAND != wSpecialCommandDevice)
            {
                lComResult = (Int32)SendAccessResult.ANOTHER_CONNECTION;

                return (lRetCode);
            }
            lSetNo = 0;
            lDataSize = lEndAddress - lWriteAddress;
            // Example: 2500 words at 0x2A00 are written as 960 at 0x2A00, 960 at 0x2DC0 and 580 at
            // 0x3180.
            while (true)
            {
                if ((Int32)DefineNumber.ONETIME_RW_WORD_SIZE <= lDataSize)
                {
                    lSize = (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                }
                else
                {
                    lSize = lDataSize;
                    if (0 == lDataSize)
                    {
                        break;
                    }
                }

                lLoopCnt = 0;
                if (0 < lSize)
                {
                    do
                    {
                        usSetData[lLoopCnt] = wSetData[lSetNo + lLoopCnt];
                        lLoopCnt++;
                    } while (lLoopCnt < lSize);
                }

                lRetCode = SetSystemArea(lIONumber, lAddress, lSize, usSetData);
                if (((Int32)ExecResult.SUCCESS) != lRetCode)
                {
                    return (lRetCode);
                }
                if ((Int32)DefineNumber.ONETIME_RW_WORD_SIZE > lSize)
                {
                    break;
                }
                lAddress += (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                lDataSize -= (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
                lSetNo += (Int32)DefineNumber.ONETIME_RW_WORD_SIZE;
            }

            usWork = new UInt16[1];
            usWork[0] = (UInt16)lSpecialCommandID;
            lRetCode = SetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND, 1, usWork);
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (lRetCode);
            }

            // Only lTarget itself is written here, as one word.
            if (0 != lTarget)
            {
                usSetData[0] = (UInt16)lTarget;
                lRetCode = SetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_TARGET, 1, usSetData);
                if (((Int32)ExecResult.SUCCESS) != lRetCode)
                {
                    return (lRetCode);
                }
            }

            usWork = new UInt16[1];
            usWork[0] = (UInt16)SpecialCommandState.SPECIAL_COMMAND_REQ;
            lRetCode = SetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, usWork);
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (lRetCode);
            }

            // Timing choice: lTarget 3 gives 1000 ms and 20 readings, anything else 10 ms and 3.
            if ((Int32)DefineNumber.LCPU_TYPE == lTarget)
            {
                lSize = (Int32)RetryWaiteTime.INTERVAL_TIME_ON_LONG_WAIT;
                lLoopCnt = (Int32)RetryWaiteTime.RETRY_COUNT_ON_LONG_WAIT;
            }
            else
            {
                lSize = (Int32)RetryWaiteTime.INTERVAL_TIME;
                lLoopCnt = (Int32)RetryWaiteTime.SHORT_RETRY_COUNT;
            }

            System.Threading.Thread.Sleep(lSize);

            UInt16[] wWork = new UInt16[1];

            lRetCode = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1,ref wWork);
            lWriteSuccessCnt = wWork[0];
            if (((Int32)ExecResult.SUCCESS) == lRetCode)
            {
                do
                {
                    if ((Int32)SpecialCommandState.END == lWriteSuccessCnt)
                    {
                        break;
                    }

                    lRetryCnt++;
                    if (lLoopCnt <= lRetryCnt)
                    {
                        lComResult = (Int32)SendAccessResult.TIMEOUT;
                        return (lRetCode);
                    }
                    System.Threading.Thread.Sleep(lSize);

                    wWork = new UInt16[1];
                    lRetCode = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, ref wWork);
                    lWriteSuccessCnt = wWork[0];
                } while (((Int32)ExecResult.SUCCESS) == lRetCode);
            }
            
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (lRetCode);
            }
          
            lRetCode = GetSpecialCommandResult(lIONumber, ref lComResult);
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return (lRetCode);
            }

            // A nonzero result word returns SUCCESS with the device word left at its current
            // value.
            if (0 != lComResult)
            {
                return ((Int32)ExecResult.SUCCESS);
            }

            return SetSpecialCommandState(lIONumber, (Int32)SpecialCommandState.NO_SPECIAL_COMMAND);
        }
        /// <summary>
        /// Accepts a range only if it starts at or above 0x0800 and start plus length is at most
        /// 0x7A30. Example: 48 words at 0x7A00 end exactly at 0x7A30 and pass, 49 words fail, and
        /// any start below 0x0800 fails whatever the length.
        /// </summary>
        private Int32 JudgedInSystemArea(Int32 lAddress, Int32 lDataSize)
        {
            Int32 lRetCode;
            
            if ((((Int32)SystemAreaAddress.SYSTEMAREAADDRESSTOP) <= lAddress) && ((lAddress + lDataSize) <= (Int32)SystemAreaAddress.SYSTEMAREAADDRESSEND))
            {
                lRetCode = (Int32)ExecResult.SUCCESS;
            }
            else
            {
                lRetCode = (Int32)ExecResult.ERROR;
            }

            return (lRetCode);
        }
        /// <summary>
        /// Reads the device word and widens it to Int32 in lCommandState, returning GetSystemArea's
        /// code; lCommandState is assigned even when that read failed.
        /// </summary>
        private Int32 GetSpecialCommandState( Int32 lIONumber, ref Int32 lCommandState)
        {
            Int32 lSuccessNum;
            
            UInt16[] usWork = new UInt16[1];

            lSuccessNum = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, ref usWork);
            lCommandState = usWork[0];

            return (lSuccessNum);
        }
        /// <summary>
        /// Writes lWriteState, cast to 16 bits, as the device word; the class uses it to post a
        /// request (1) and to return to idle (0).
        /// </summary>
        private Int32 SetSpecialCommandState(Int32 lIONumber, Int32 lWriteState)
        {
            Int32 lRetCode;
            UInt16[] wWork;
            wWork = new UInt16[1];

            wWork[0] = (UInt16)lWriteState;
            lRetCode = SetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND_DEVICE, 1, wWork);
            return (lRetCode);
        }
        /// <summary>
        /// Writes the command ID word at 0x0801, cast to 16 bits. It does not touch the device
        /// word, so posting the command needs a separate SetSpecialCommandState call.
        /// </summary>
        private Int32 SetSpecialCommand(Int32 lIONumber, Int32 lSpecialCommandID)
        {
            Int32 lRetCode;
            UInt16[] usWork;

            usWork = new UInt16[1];

            usWork[0] = (UInt16)lSpecialCommandID;
            lRetCode = SetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_COMMAND, 1, usWork);
            return (lRetCode);
        }
        /// <summary>
        /// Reads the result word at 0x0802 into lComResult; callers treat 0 as success and any
        /// other value as a result to hand back.
        /// </summary>
        private Int32 GetSpecialCommandResult(Int32 lIONumber, ref Int32 lComResult)
        {
            Int32 lSuccessNum;
            UInt16[] usWork = new UInt16[1];

            lSuccessNum = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.COMMANDRESP, 1, ref usWork);
            lComResult = usWork[0];

            return (lSuccessNum);
        }
        /// <summary>
        /// Pass-through to GetSystemArea that GetCommentData uses for its response words.
        /// </summary>
        private Int32 GetResponseData( Int32 lIONumber, int lReadAddress, int lReadWord, ref UInt16[] wGetData)
        {
            Int32 lRetCode;

            lRetCode = GetSystemArea(lIONumber, lReadAddress, lReadWord, ref wGetData);

            return (lRetCode);
        }
        /// <summary>
        /// Returns lAppCodePage unchanged when it is 1252, 932, 936, 949 or 950; any other value,
        /// including 0 and 20106, falls through to the current thread's UI culture. The LCID groups
        /// below map to 932, 949, 936, 20106 or 1252, and an unlisted LCID gives 0. Example:
        /// lAppCodePage 65001 with a UI LCID of 0x0409 returns 1252.
        /// </summary>
        private Int32 GetCodePageByThreadCulture(Int32 lAppCodePage)
        {
            Int32 wLCID;

            Int32 lCodePage;
            
            switch (lAppCodePage)
            {
                case ((Int32)MsCodePage.CODEPAGE_WESTERN):
                    lCodePage = (Int32)MsCodePage.CODEPAGE_WESTERN;
                    break;

                case ((Int32)MsCodePage.CODEPAGE_JAPAN):
                    lCodePage = (Int32)MsCodePage.CODEPAGE_JAPAN;
                    break;
                    
                case ((Int32)MsCodePage.CODEPAGE_GB):
                    lCodePage = (Int32)MsCodePage.CODEPAGE_GB;
                    break;

                case ((Int32)MsCodePage.CODEPAGE_KOREA):
                    lCodePage = (Int32)MsCodePage.CODEPAGE_KOREA;
                    break;

                case ((Int32)MsCodePage.CODEPAGE_TAIWAN):
                    lCodePage = (Int32)MsCodePage.CODEPAGE_TAIWAN;
                    break;

                default:

                    // The LCID comes from CurrentUICulture's CompareInfo, not CurrentCulture, so
                    // the UI language setting decides the fallback.
                    wLCID = System.Threading.Thread.CurrentThread.CurrentUICulture.CompareInfo.LCID;
                    switch (wLCID)
                    {
                        case 0x0011:
                        case 0x0411:
                            {
                                lCodePage = (Int32)MsCodePage.CODEPAGE_JAPAN;
                            }
                            break;

                        case 0x0012:
                        case 0x0412:
                            {
                                lCodePage = (Int32)MsCodePage.CODEPAGE_KOREA;
                            }
                            break;

                        case 0x0004:
                        case 0x0404:
                        case 0x0804:
                        case 0x0C04:
                        case 0x1004:
                        case 0x1404:
                        case 0x7C04:
                            {
                                lCodePage = (Int32)MsCodePage.CODEPAGE_GB;
                            }
                            break;

                        case 0x0007:
                        case 0x0407:
                        case 0x0807:
                        case 0x0C07:
                        case 0x1007:
                        case 0x1407:
                            {
                                lCodePage = (Int32)MsCodePage.CODEPAGE_GERMAN;
                            }
                            break;

                        case 0x0009:
                        case 0x0409:
                        case 0x0809:
                        case 0x0C09:
                        case 0x1009:
                        case 0x1409:
                        case 0x1809:
                        case 0x1C09:
                        case 0x2009:
                        case 0x2409:
                        case 0x2809:
                        case 0x2C09:
                        case 0x3009:
                        case 0x3409:
                            {
                                lCodePage = (Int32)MsCodePage.CODEPAGE_WESTERN;
                            }
                            break;

                        default:
                            {
                                lCodePage = (Int32)MsCodePage.CODEPAGE_DEFAULT;
                            }
                            break;
                        }
                    break;
            }

            return (lCodePage);
        }
        /// <summary>
        /// Asks the native client manager, through CDZClientManager_IsSupportPLCType, whether
        /// lPlcTypeID is supported, passing lplPlcSeriesExType on to it. It returns 0 when that
        /// call returns nonzero, ERR_EXTENDED_PLC_NO_CLASS when it returns 0, and
        /// ERR_NOMANAGEROBJECT when no manager is set. It returns ERR_PARAM when the output pointer
        /// is null, which is checked before anything else.
        /// </summary>
        private unsafe uint GetPlcSeriesEx(Int32 lPlcTypeID, Int32* lplPlcSeriesExType)
        {
            if (null == lplPlcSeriesExType)
            {
                return CABRRETCODE_ERR_PARAM;
            }

            uint ulRet = 0;
            // The field is copied to a local, and only that copy is tested and passed to the
            // native call.
            CDZClientManager* lpdzClientManager = m_lpdzClientManager;
            if (null != lpdzClientManager)
            {
                if (0 == NativeMethods.CDZClientManager_IsSupportPLCType(lpdzClientManager, lPlcTypeID, lplPlcSeriesExType))
                {
                    ulRet = CABRRETCODE_ERR_EXTENDED_PLC_NO_CLASS;
                }
            }
            else
            {
                ulRet = CABRRETCODE_ERR_NOMANAGEROBJECT;
            }
            return (ulRet);
        }
        
        /// <summary>
        /// Fallback GetStateFPGA uses when status word 1 is below 2. It builds a device name from
        /// lIONumber, calls GetStateDataFPGA with that name and a five-element buffer, and sets
        /// bFpgaState to 1 only when element 4 equals 1. A return of 0 from GetStateDataFPGA means
        /// failure: bFpgaState becomes 0 and 0 is returned; otherwise that return value is passed
        /// back unchanged.
        /// </summary>
        private Int32 GetStateFPGAForCPU(ref Int32 bFpgaState, Int32 lIONumber)
        {
            Int32 lRetCode;
            string sIONumber;
            uint[] buffer;
            
            // Five elements, indices 0 to 4; element 4 carries the state tested below.
            buffer = new uint[04 + 1];
            // The name is "X", then lIONumber / 16 in hex, then "0": lIONumber 288 (0x120) gives
            // 18 = 0x12, so "X120". Integer division drops the low four bits, so 0x12F also gives
            // "X120".
            sIONumber = string.Format("X{0:X}0", lIONumber / 16);

            lRetCode = GetStateDataFPGA(5, sIONumber, ref buffer);
            if (0 == lRetCode)
            {
                bFpgaState = 0;
                return (0);
            }
            if (1 == buffer[4])
            {
                bFpgaState = 1;
            }
            else
            {
                bFpgaState =  0;
            }
            return (lRetCode);
        }
#endregion sub_function
#region IDisposeメソッド
        /// <summary>
        /// Dispose(true) closes the project, terminates the platform when a client manager is set,
        /// and then calls Release; Dispose(false), the finalizer's path, only calls Release.
        /// MarshalAs(U1) describes the bool as a one-byte value for interop.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                CloseProject();
                if (null != m_lpdzClientManager)
                {
                    TerminatePlatform();
                }
                Release();
            }
            else
            {
                Release();
            }
        }
        /// <summary>
        /// Runs the managed teardown and then suppresses finalization, so the finalizer does not
        /// call Release again for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
#endregion
    }
}

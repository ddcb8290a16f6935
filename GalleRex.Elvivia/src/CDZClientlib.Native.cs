using System;

namespace GalleRex.Elvivia
{
    /// <summary>
    /// The native side of CDZClientlib: attaching to the client platform, the project and client
    /// objects, and the buffer-memory and device access that the unit commands are built on.
    /// </summary>
    public partial class CDZClientlib
    {
        /// <summary>Connect command of a setting tool; DisconnectUnit sends 0x0101.</summary>
        private const int CONNECT_COMMAND = 0x0100;

        /// <summary>
        /// Starts the client platform with the code page matching lCodePage (or the thread culture).
        /// </summary>
        public unsafe UInt32 Attach(Int32 lCodePage)
        {
            if (null != m_lpdzClientManager)
            {
                return Success;
            }
            m_lCodePage = GetCodePageByThreadCulture(lCodePage);
            m_lpdzClientManager = NativeMethods.CDZClientManager_InitializePlatform(m_lCodePage);
            return (null == m_lpdzClientManager) ? Error : Success;
        }

        /// <summary>
        /// Creates the tentative project for the model type and opens the client on it. The type
        /// must be one the platform supports.
        /// </summary>
        public unsafe UInt32 CreateProject(UInt16 wPlcType)
        {
            Int32 lPlcSeriesExType = 0;
            if (0 != GetPlcSeriesEx(wPlcType, &lPlcSeriesExType))
            {
                return Error;
            }
            CloseProject();
            m_lpstProjectID = NativeMethods.STOBJECTID_Create();
            m_lpdzClient = NativeMethods.CDZClient_Create(m_lpdzClientManager, m_lpstProjectID, wPlcType);
            return (null == m_lpdzClient) ? Error : Success;
        }

        /// <summary>Closes the tentative project and its client; nothing to do when none is open.</summary>
        public unsafe UInt32 CloseProject()
        {
            NativeMethods.Free(m_lpdzClient);
            m_lpdzClient = null;
            NativeMethods.Free(m_lpstProjectID);
            m_lpstProjectID = null;
            return Success;
        }

        private unsafe UInt32 TerminatePlatform()
        {
            UInt32 ulRet = NativeMethods.CDZClientManager_TerminatePlatform(m_lpdzClientManager);
            m_lpdzClientManager = null;
            return ulRet;
        }

        /// <summary>Frees whatever native objects are still held.</summary>
        private unsafe void Release()
        {
            NativeMethods.Free(m_lpCabClient);
            m_lpCabClient = null;
            NativeMethods.Free(m_lpdzClient);
            m_lpdzClient = null;
            NativeMethods.Free(m_lpstProjectID);
            m_lpstProjectID = null;
        }

        /// <summary>Reads lReadWord words of the unit's system area from lAddress into wGetData.</summary>
        private unsafe Int32 GetSystemArea(Int32 lIONumber, Int32 lAddress, Int32 lReadWord, ref UInt16[] wGetData)
        {
            if ((((Int32)ExecResult.SUCCESS) != JudgedInSystemArea(lAddress, lReadWord)) || (null == wGetData) || (wGetData.Length < lReadWord))
            {
                return (Int32)ExecResult.ERROR;
            }
            fixed (UInt16* data = wGetData)
            {
                return NativeMethods.CDZClient_ReadBufferMemory(m_lpdzClient, lIONumber, lAddress, lReadWord, data) ? (Int32)ExecResult.SUCCESS : (Int32)ExecResult.ERROR;
            }
        }

        /// <summary>Writes lWriteWord words of wSetData to the unit's system area at lAddress.</summary>
        private unsafe Int32 SetSystemArea(Int32 lIONumber, Int32 lAddress, Int32 lWriteWord, UInt16[] wSetData)
        {
            if ((((Int32)ExecResult.SUCCESS) != JudgedInSystemArea(lAddress, lWriteWord)) || (null == wSetData) || (wSetData.Length < lWriteWord))
            {
                return (Int32)ExecResult.ERROR;
            }
            fixed (UInt16* data = wSetData)
            {
                return NativeMethods.CDZClient_WriteBufferMemory(m_lpdzClient, lIONumber, lAddress, lWriteWord, data) ? (Int32)ExecResult.SUCCESS : (Int32)ExecResult.ERROR;
            }
        }

        /// <summary>Reads one buffer-memory word per address in lpSendAddress (random read).</summary>
        private unsafe Int32 GetBufferMemory(Int32 lIONumber, Int32[] lpSendAddress, ref UInt16[] lpRcvData)
        {
            if ((null == lpRcvData) || (lpRcvData.Length < lpSendAddress.Length))
            {
                return (Int32)ExecResult.ERROR;
            }
            for (Int32 i = 0; i < lpSendAddress.Length; i++)
            {
                UInt16 word;
                if (!NativeMethods.CDZClient_ReadBufferMemory(m_lpdzClient, lIONumber, lpSendAddress[i], 1, &word))
                {
                    return (Int32)ExecResult.ERROR;
                }
                lpRcvData[i] = word;
            }
            return (Int32)ExecResult.SUCCESS;
        }

        /// <summary>Reads lSize CPU devices from the named one; 0 on failure, otherwise 1.</summary>
        private unsafe Int32 GetStateDataFPGA(Int32 lSize, string szDevice, ref UInt32[] buffer)
        {
            if ((null == buffer) || (buffer.Length < lSize))
            {
                return 0;
            }
            fixed (UInt32* data = buffer)
            {
                return NativeMethods.CDZClient_ReadDevice(m_lpdzClient, szDevice, lSize, data) ? 1 : 0;
            }
        }

        /// <summary>
        /// Starts this tool's session, the counterpart of DisconnectUnit. Modules with owner
        /// tracking (status words 0 and 1 both 2 or more) get the connect command, after which
        /// words 15:14 hold the owner id handed back in lOwnerID; a non-zero command result comes
        /// back in lComResult. Other modules need no connect and lComResult is set to 0.
        /// </summary>
        private Int32 ConnectUnit(Int32 lIONumber, ref Int32 lOwnerID, ref Int32 lComResult)
        {
            UInt16[] usReadData = new UInt16[16];
            Int32 lRetCode = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_FUNCTION_MODULE_STATUS, 16, ref usReadData);
            if (((Int32)ExecResult.SUCCESS) != lRetCode)
            {
                return lRetCode;
            }
            if (!(((Int32)RBDData.RBD_TYPE_LLCPU <= usReadData[0]) && ((Int32)RBDData.RBD_TYPE_LLCPU <= usReadData[1])))
            {
                lComResult = 0;
                return (Int32)ExecResult.SUCCESS;
            }
            lRetCode = SetSpecialCommandOnly(lIONumber, CONNECT_COMMAND, 0, ref lComResult);
            if ((((Int32)ExecResult.SUCCESS) != lRetCode) || (0 != lComResult))
            {
                return lRetCode;
            }
            lRetCode = GetSystemArea(lIONumber, (Int32)SystemAreaAddress.SPECIAL_FUNCTION_MODULE_STATUS, 16, ref usReadData);
            lOwnerID = (((Int32)usReadData[15]) << 16) + ((Int32)usReadData[14]);
            return lRetCode;
        }

        /// <summary>
        /// CRC-32 (reflected, polynomial 0xEDB88320) of the first lWordCount words, each taken low
        /// byte first, as written to and checked against the unit's stored CRC words.
        /// </summary>
        private static Int32 CreateCRC32(UInt16[] wData, Int32 lWordCount)
        {
            UInt32 crc = 0xFFFFFFFF;
            for (Int32 i = 0; i < lWordCount; i++)
            {
                for (Int32 b = 0; b < 2; b++)
                {
                    crc ^= (UInt32)((wData[i] >> (8 * b)) & 0xFF);
                    for (Int32 k = 0; k < 8; k++)
                    {
                        crc = ((crc & 1) != 0) ? ((crc >> 1) ^ 0xEDB88320) : (crc >> 1);
                    }
                }
            }
            return (Int32)~crc;
        }
    }
}

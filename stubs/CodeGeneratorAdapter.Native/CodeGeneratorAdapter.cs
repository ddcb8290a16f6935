// Stand-in for the maker's code generator adapter (the mixed-mode wrapper over the native code
// generator that turns GXW2 instruction lists into intermediate code and back, and device
// names into device codes). The instruction set and its encodings are the native engine's own,
// so this stand-in converts nothing: it keeps the device table and controller type it is
// initialized with, and every conversion reports "not converted" with no code produced.
using System;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter
{
    public class CodeGeneratorAdapter : ICodeGeneratorAdapter, IDisposable
    {
        /// <summary>The error a request the stand-in engine cannot convert reports.</summary>
        public const int NotConverted = 0x01900001;

        private byte[] m_deviceTable;
        private uint m_esPcType;
        private int m_lastError;

        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get { return new Mileria.GXW3.AppEnvironment.Managed.Version(1, 0, 0, 0); } }
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get { return new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1); } }
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get { return new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1); } }

        public bool Initialize(byte[] aryDeviceTable, uint lEsPCtype)
        {
            if (null == aryDeviceTable)
            {
                return false;
            }
            m_deviceTable = (byte[])aryDeviceTable.Clone();
            m_esPcType = lEsPCtype;
            m_lastError = 0;
            return true;
        }

        public bool ChangePCode(byte[] aryAllListCode, byte ucGppMode, byte ucSFCmode, ref byte[] allMidCode)
        {
            byte ucKind = 0;
            return 0 == ChangePCode(aryAllListCode, ucGppMode, ucSFCmode, ref allMidCode, ref ucKind);
        }

        public int ChangePCode(byte[] aryAllListCode, byte ucGppMode, byte ucSFCmode, ref byte[] allMidCode, ref byte ucKind)
        {
            allMidCode = new byte[0];
            ucKind = 0;
            m_lastError = NotConverted;
            return m_lastError;
        }

        public bool SearchPcodeOneInstruction(byte[] aryAllMidCode, int iStartStep, int iStartMidCode, ref int iNextStartStep, ref int iNextStartMidCode, ref short lpsRet)
        {
            lpsRet = 0;
            return false;
        }

        public bool SearchCircuitBlock(byte[] aryAllMidCode, int iStartStep, int iEndStep, int iStartMid, int iEndMid,
                                       ref CGBlockSearch lpstBlkSrch, ref byte lpucFlag, ref short lpsRet)
        {
            lpsRet = 0;
            return false;
        }

        public bool ChangeILCode(byte[] aryAllMidCode, int lStartMidCode, ref int lMidCodeSize, ref byte[] wcaryListCodeBlock, ref int lListCodeSize)
        {
            lListCodeSize = 0;
            return false;
        }

        public bool ChangeEDevCodeEX(string strDevice, CEDevName cEDevName)
        {
            return false;
        }

        public int GetChangePCodeLastError()
        {
            return m_lastError;
        }

        public void Dispose()
        {
            m_deviceTable = null;
        }
    }
}

/*
 * Service contract that also extends IService and IVersionable, whose methods take raw byte arrays
 * and return results through ref parameters, a CGBlockSearch object or a CEDevName.
 */
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter
{
    public interface ICodeGeneratorAdapter : IService, IVersionable
    {
        bool Initialize(byte[] aryDeviceTable, uint lEsPCtype);

        bool ChangePCode(byte[] aryAllListCode, byte ucGppMode, byte ucSFCmode, ref byte[] allMidCode);

        /// <summary>
        /// Takes the same inputs as the bool overload, but returns an int and also passes a kind
        /// byte out through ucKind.
        /// </summary>
        int ChangePCode(byte[] aryAllListCode, byte ucGppMode, byte ucSFCmode, ref byte[] allMidCode, ref byte ucKind);

        bool SearchPcodeOneInstruction( byte[] aryAllMidCode, int iStartStep, int iStartMidCode, ref int iNextStartStep, ref int iNextStartMidCode, ref short lpsRet);

        bool SearchCircuitBlock( byte[] aryAllMidCode, int iStartStep, int iEndStep, int iStartMid, int iEndMid,
                                        ref CGBlockSearch lpstBlkSrch, ref byte lpucFlag, ref short lpsRet);

        /// <summary>
        /// Both sizes are ref, so an implementation can pass lengths back to the caller.
        /// </summary>
        bool ChangeILCode(byte[] aryAllMidCode, int lStartMidCode, ref int lMidCodeSize, ref byte[] wcaryListCodeBlock, ref int lListCodeSize);

        bool ChangeEDevCodeEX(string strDevice, CEDevName cEDevName);

        int GetChangePCodeLastError();
    }
}

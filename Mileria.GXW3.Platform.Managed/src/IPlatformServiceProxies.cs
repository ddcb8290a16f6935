namespace Mileria.GXW3.Platform.Managed
{
    using System;

    /// <summary>
    /// The communication service PlatformProviderProxy hands out: it creates, finds and deletes the
    /// data navigators (one per function group and connection ID) that talk to the controller.
    /// </summary>
    public interface ICommunicationServiceProxy
    {
        /// <summary>Attaches the native communication service; the pointer is kept as given.</summary>
        int SetCommunicationService(IntPtr lpcCommunicationService);
        IDNaviLiteProxy CreateDNavi(int lGroupID, int lConnectID);
        IDNaviLiteProxy GetDNavi(int lGroupID, int lConnectID);
        bool IsExistDNavi(int lGroupID, int lConnectID);
        int DeleteDNavi(int lGroupID, int lConnectID);
        IDNaviServerLiteProxy GetDNaviServer();
        /// <summary>The motion communication client of this function group and connection (lKind: the client kind).</summary>
        IMotionCommClientProxy GetMotionCommClient(int lGroupID, int lConnectID, int lKind);
    }

    /// <summary>
    /// The current program code generator: converts one instruction line to its program code.
    /// </summary>
    public interface IESProgramCodeProxy
    {
        /// <summary>False for a zero handle.</summary>
        bool SetCurrentESProgramCode(IntPtr lpcESProgramCode);
        int ChangePCodeEx(char[] szInstruction, int iLength, uint dwProperty, ref byte[] lpCode, ref int lpCount, ref byte lpStatus);
    }

    /// <summary>
    /// The current sub-function of the code generator: converts MELSAP-L text to program code.
    /// </summary>
    public interface IESSubFunctionProxy
    {
        /// <summary>False for a zero handle.</summary>
        bool SetCurrentESSubFunction(IntPtr lpcESSubFunction);
        int MelsapLToP(string szMelsapL, ref int lpSize, ref byte[] lpCode, ushort usOffsetX, ref ushort lpErrorOffset, ref ushort lpErrorLength);
    }
}

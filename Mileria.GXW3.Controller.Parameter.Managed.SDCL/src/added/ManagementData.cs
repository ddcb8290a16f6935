// The library index (sdcl.ini) as the controller reads and writes it, and one library's entry
// taken from its file.
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Parameter.Managed.SDCL
{
    /// <summary>The outcome of a registration step; Success is 0 (RegistLibrary ORs results into it).</summary>
    internal enum RegistResult
    {
        Success = 0,
        Cancel,
        FormatError,
        AccessError,
        OverWriteErrorWithUnauthorizedAccess,
        ParameterCooperationError,
        AutoRegistError,
    }

    /// <summary>The whole index: its header, the tool version it was written under and one entry a library.</summary>
    internal class ManagementData
    {
        public string FileHeder;
        public string VersionInfomation;
        public List<MacroData> MacroData;
    }

    /// <summary>One library's entry: per-language texts at the same index, its port, protocol and file name.</summary>
    internal class MacroData
    {
        public List<string> Language;
        public List<string> Manufacture;
        public List<string> Category;
        public List<string> ProductName;
        public string RemotePortNumber;
        public SimpleDeviceCommunicationExternalDeviceTransportProtocol TransportProtocol;
        public string AnalyzedLibraryName;
    }

    /// <summary>What a library file gives its index entry.</summary>
    internal class LibraryData
    {
        public List<TypeMultilingualStringStringLanguage> Language;
        public List<string> Manufacture;
        public List<string> Category;
        public List<string> ProductName;
        public string RemotePortNumber;
        public SimpleDeviceCommunicationExternalDeviceTransportProtocol TransportProtocol;
        public string ProductID;
    }
}

namespace Mileria.GXW3.Controller.Parameter.Managed.SDCL
{
    /// <summary>A protocol's communication type byte (ST_PARAM_SIM_DEV_COMM_PROTOCOL.byteCommunicationType).</summary>
    internal enum EM_SIM_COM_PROTOCOL
    {
        SEND = 0,
        RECEIVE = 1,
        SENDRECEIVE = 2,
    }
}

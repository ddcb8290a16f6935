using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;

// The code-convert controller's service interface, with the members the parts in the build call;
// the controller itself is the converter engine's service, handed in through the ServiceProvider.
namespace Mileria.GXW3.Controller.Converter.Managed
{
    /// <summary>Code-convert (compile) controller service.</summary>
    public interface ICodeConvertController : IService
    {
        /// <summary>Fills <paramref name="pouIdList"/> with the IDs of the program file's POUs in link
        /// (execution) order; false when the program file has no such list.</summary>
        bool GetLinkOrderPouArray(ulong programFileId, ref List<ulong> pouIdList);

        /// <summary>Gives, for each program number and FB element id of the two parallel lists, the FB
        /// instance name and the defined label type; false when the converted code holds none.</summary>
        bool GetFbInstanceName(List<ulong> programNoList, List<ulong> elementIdList, ref List<string> instanceNameList, ref List<ulong> definedLabelTypeList);

        /// <summary>Checks the converted library FB file and repairs it; true when it had to be repaired.</summary>
        bool RepairSLibFbFile();

        // The ladder editor's questions before it converts or changes to monitor (write) mode.

        /// <summary>True when the project's users are managed by access level (the write-mode change is then confirmed per user).</summary>
        bool IsAccessLevelUsers();

        /// <summary>The number of the program file's POUs whose code was read from the PLC and still waits for conversion.</summary>
        int LocalReadPCodeBeforeConvertPouCount(ulong programFileId);

        /// <summary>Checks that the program file (id, element type, name) can change to monitor (write) mode; false when it cannot.</summary>
        bool PreCheckMonitorWriteModeChange(ulong programFileId, ulong elementType, string name);
    }
}

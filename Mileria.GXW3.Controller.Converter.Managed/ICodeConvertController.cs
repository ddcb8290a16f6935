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
    }
}

using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.ServiceBus.Managed;

// The program converter's service interface, in no part of the first commit: the members its
// implementation (135's ProgramConverter) holds and the program import (220's ImportBase) calls.
namespace Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter
{
    /// <summary>Converts imported instruction lists into the project's program bodies.</summary>
    public interface IProgramConverter : IService
    {
        /// <summary>
        /// Prepares the converter for the project's controller: the device range table, the
        /// controller type, the code page of the list text and the local device ranges.
        /// </summary>
        bool Initialize(List<byte> devPointTable, uint esPcType, int codePage, List<byte> LocalDevRange);

        /// <summary>
        /// Converts the instruction list into the ladder body bodyElementID names (MIL blocks are
        /// added to milBlockList). False when the converter is not initialized or the conversion
        /// fails.
        /// </summary>
        bool ConvertImportedProgram(ulong bodyElementID, List<string> listCodeArray, AbstractLabelDatabase labelDatabase,
                                    bool bGXW3CodeList, List<MilBlock> milBlockList, Dictionary<string, string> ConstDeviceMap);
    }
}

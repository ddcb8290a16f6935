// Written from its caller (AddOnManagementAppStorage.GetDuplicatedMCPartsNameInfo): the motion
// control parts library service, asked from the service bus. It stands here, beside the library
// types it takes, so that the library that implements it
// (Mileria.GXW3.Controller.Library.Managed.MotionControlPartsLibrary) can reference this assembly.
using System.Collections.Generic;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Library.Managed.MotionControlPartsLibrary
{
    public interface IMotionControlPartsLibrary : IService
    {
        /// <summary>
        /// Adds to namelist the names of the given libraries whose part names clash with another
        /// of them; false when the check could not run.
        /// </summary>
        bool GetDuplicatedMCPartsNameInfo(List<McLibrary> validated, List<string> namelist);
    }
}

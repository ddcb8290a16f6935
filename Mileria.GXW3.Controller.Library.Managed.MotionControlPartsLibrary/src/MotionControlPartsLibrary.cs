// Written from its caller (151's AddOnManagementAppStorage.GetDuplicatedMCPartsNameInfo, which asks
// the service bus for IMotionControlPartsLibrary when the add-on management dialog switches
// application add-ons on): the motion control parts library service's check that the libraries
// switched on do not name the same part.
using System.Collections.Generic;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Library.Managed.MotionControlPartsLibrary
{
    public class MotionControlPartsLibrary : IMotionControlPartsLibrary, IService
    {
        /// <summary>
        /// Adds to namelist, once each and in the given order, the libraries that hold a part name
        /// another of the given libraries holds too; false when either list is missing.
        /// </summary>
        public bool GetDuplicatedMCPartsNameInfo(List<McLibrary> validated, List<string> namelist)
        {
            if (validated == null || namelist == null)
            {
                return false;
            }

            Dictionary<string, McLibrary> owners = new Dictionary<string, McLibrary>();
            HashSet<McLibrary> clashing = new HashSet<McLibrary>();
            foreach (McLibrary library in validated)
            {
                foreach (McPart part in library.McParts)
                {
                    McLibrary owner;
                    if (!owners.TryGetValue(part.Name, out owner))
                    {
                        owners.Add(part.Name, library);
                    }
                    else if (owner != library)
                    {
                        clashing.Add(owner);
                        clashing.Add(library);
                    }
                }
            }

            foreach (McLibrary library in validated)
            {
                if (clashing.Contains(library) && !namelist.Contains(library.Name))
                {
                    namelist.Add(library.Name);
                }
            }
            return true;
        }
    }
}

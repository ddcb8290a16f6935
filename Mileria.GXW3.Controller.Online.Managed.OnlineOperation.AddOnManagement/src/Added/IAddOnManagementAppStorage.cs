// Written from its callers (the application add-on converter, read and write controllers of this
// assembly) and from AddOnManagementAppStorage, the service that implements it: the environment's
// and each open project's add-on information, with the motion control parts libraries they hold.
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    public interface IAddOnManagementAppStorage
    {
        ApkInfoJsonModel EnvironmentAddonInfo { get; }

        ApkExtensionJsonModel EnvironmentAddonExtension { get; }

        /// <summary>Each open project's add-on data, by root name.</summary>
        Dictionary<string, ProjectAddonData> ProjectAddons { get; }

        bool InitializeEnvironmentAddon(ApkInfoJsonModel info, ApkExtensionJsonModel ext);

        bool CreateProjectAddonSnapshot(string rootName);

        bool IsVaildAlterableAddon(string rootName);

        bool CopyStandardMCFBDirectory();

        bool GetPluginNames(string rootName, out SortedDictionary<string, bool> names);

        bool GetPvdRootLabel(string rootName, string elemName, out List<CPvd> pvds);

        bool InitializeMcLibraries();

        bool InitializeAvailableMcReferenced(string rootName);

        Dictionary<string, ApkInfoJsonModel> GetSnapShot();

        bool GetValidatedMcLibrary(string rootName, out List<McLibrary> validated, out List<McLibrary> invalidated);

        bool GetAvailableMcLibraries(string rootName, out List<McLibrary> list);

        bool GetParentLibrary(string rootName, string mcPartsName, out McLibrary mcLibrary);

        bool GetReferencedMcStructs(string rootName, string mcPartsName, out List<McStruct> mcStructs);

        bool GetDuplicatedMCPartsNameInfo(List<McLibrary> validated, List<string> namelist);
    }
}

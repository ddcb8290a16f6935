// Written from its callers (the consistency check dialog and the add-on management dialog's
// application model) and from AddOnManagementAppController, the application add-on management
// service that implements it: the environment's and a project's add-ons, the package checks, the
// add-ons' state changes and the motion control parts libraries they bring.
using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    public interface IAddOnManagementAppController : IService
    {
        bool GetPluginNames(string rootName, out SortedDictionary<string, bool> v);

        ApkInfoJsonModel GetEnvironmentAddonInfo();

        ApkExtensionJsonModel GetEnvironmentAddonExtension();

        ApkInfoJsonModel GetProjectAddonInfo(string rootName);

        ApkExtensionJsonModel GetProjectAddonExtension(string rootName);

        bool Deserialize(string filePath, out ApkInfoJsonModel infoModel, out ApkExtensionJsonModel extModel);

        bool IsSupportedFrameworkVersion(ApkExtensionJsonModel model);

        HashSet<string> GetUnsupportedFrameworkVerisonAddons(string rootName);

        bool IsGalleRexProduct(ApkExtensionJsonModel model);

        bool InitializeEnvironmentAddon();

        bool ChangeAddOnStateForApp(List<UnitAddOnCommunicationInfo> dataInfoList, string rootName);

        bool ReturnAddOnState(List<string> dataInfoList, string rootName);

        bool GetValidatedMcLibrary(string rootName, out List<McLibrary> validated, out List<McLibrary> invalidated);

        bool GetDuplicatedMCPartsNameInfo(List<McLibrary> validated, List<string> namelist);
    }
}

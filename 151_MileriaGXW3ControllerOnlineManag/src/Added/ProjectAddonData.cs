// Written from its callers (the application add-on converter, read controller and storage of
// this assembly): one open project's add-on information and the folder it is kept in. Its
// motion control parts relations (McRelations) join when the motion control parts library types
// are written.
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    public class ProjectAddonData
    {
        public string RootName { get; set; }

        public string DirPath { get; set; }

        public ApkInfoJsonModel AddonInfo { get; set; } = new ApkInfoJsonModel();

        public ApkExtensionJsonModel AddonExtension { get; set; } = new ApkExtensionJsonModel();
    }
}

// Written from its callers (the application add-on converter, read controller and storage of
// this assembly): one open project's add-on information, the folder it is kept in and its motion
// control parts relations (each part's name with the data structures it refers to).
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    public class ProjectAddonData
    {
        public string RootName { get; set; }

        public string DirPath { get; set; }

        public ApkInfoJsonModel AddonInfo { get; set; } = new ApkInfoJsonModel();

        public ApkExtensionJsonModel AddonExtension { get; set; } = new ApkExtensionJsonModel();

        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<McStruct>> McRelations { get; set; } =
            new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<McStruct>>();
    }
}

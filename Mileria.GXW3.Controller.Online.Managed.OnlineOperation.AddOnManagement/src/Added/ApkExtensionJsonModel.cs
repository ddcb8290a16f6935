// Written from its callers (the add-on package readers and writers of this assembly): the add-on
// package extension file (AddOnInstallExtension.json), its keys as the readers name them.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    /// <summary>
    /// Holds a version string that AddOnManagementAppUtility compares on major.minor only. String
    /// members marked EmitDefaultValue = false are left out of the written JSON while they are
    /// null.
    /// </summary>
    [DataContract]
    public class CFramework
    {
        [DataMember(EmitDefaultValue = false)] public string Version { get; set; }
    }

    [DataContract]
    public class CPvd
    {
        [DataMember(EmitDefaultValue = false)] public string PluginName { get; set; }
        [DataMember(EmitDefaultValue = false)] public string LabelListName { get; set; }
        [DataMember(EmitDefaultValue = false)] public string RowDataName { get; set; }
        [DataMember(EmitDefaultValue = false)] public string DeclName { get; set; }
    }

    /// <summary>
    /// Validate joins both paths onto the install folder and rejects either one when it contains
    /// "..\\".
    /// </summary>
    [DataContract]
    public class CDeployment
    {
        [DataMember(EmitDefaultValue = false)] public string AddonPath { get; set; }
        [DataMember(EmitDefaultValue = false)] public string DeployPath { get; set; }
    }

    [DataContract]
    public class CExtension
    {
        [DataMember(EmitDefaultValue = false)] public string Name { get; set; }
        /// <summary>
        /// Unalterable and ForceOpen carry no EmitDefaultValue setting, so they are written even at
        /// false and 0.
        /// </summary>
        [DataMember] public bool Unalterable { get; set; }
        [DataMember] public int ForceOpen { get; set; }
        [DataMember(EmitDefaultValue = false)] public string AuthorID { get; set; }
        [DataMember(EmitDefaultValue = false)] public string TargetUnit { get; set; }
        [DataMember] public List<CPvd> PVDs { get; set; } = new List<CPvd>();
        [DataMember] public List<string> MCParts { get; set; } = new List<string>();
        [DataMember] public List<string> MCStructs { get; set; } = new List<string>();
        [DataMember(EmitDefaultValue = false)] public string InstallBatchPath { get; set; }
        [DataMember(EmitDefaultValue = false)] public string UninstallBatchPath { get; set; }
        [DataMember] public List<CDeployment> Deployments { get; set; } = new List<CDeployment>();
        [DataMember] public CFramework Framework { get; set; } = new CFramework();

        /// <summary>
        /// The serializer skips property initializers, so this resets every collection and
        /// Framework. A key missing from the file then reads as an empty list or a blank framework
        /// instead of null, which keeps loops such as Validate's walk over Deployments from meeting
        /// null.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            PVDs = new List<CPvd>(); MCParts = new List<string>(); MCStructs = new List<string>();
            Deployments = new List<CDeployment>(); Framework = new CFramework();
        }
    }

    [DataContract]
    public class ApkExtensionJsonModel : System.ICloneable
    {
        /// <summary>
        /// ResolveFrameworkVerision overwrites this with the highest version the enabled extensions
        /// need, and Validate checks this value rather than the per-extension one.
        /// </summary>
        [DataMember] public CFramework Framework { get; set; } = new CFramework();
        [DataMember] public List<CExtension> Extensions { get; set; } = new List<CExtension>();

        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            Framework = new CFramework(); Extensions = new List<CExtension>();
        }

        /// <summary>A deep copy, made through the model's own JSON form.</summary>
        public object Clone()
        {
            // Because the copy is deep, replacing Framework or editing Extensions on it leaves
            // this instance as it was.
            return AddOnManagementJson.Copy(this);
        }
    }
}

// Written from its callers (the add-on package readers and writers of this assembly and the
// add-on management dialogs): the add-on package information file (AddOnInstallInfo.json), its
// keys as the readers name them ("AddonInfo", "Addons", "Package", "ja-JP", ...).
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    /// <summary>
    /// Root of the package information; its CAddons entries are what ResolveAddonInstallInfo checks
    /// against one another, and Validate requires Addons to hold exactly one entry.
    /// </summary>
    [DataContract]
    public class ApkInfoJsonModel : ICloneable
    {
        [DataContract]
        public class CAddonInfo
        {
            /// <summary>
            /// Written even when 0, since it has no EmitDefaultValue setting.
            /// </summary>
            [DataMember] public int AddonNum { get; set; }
        }

        [DataContract]
        public class CHelpText
        {
            /// <summary>
            /// Each Name setting maps a property to a culture key such as "ja-JP"; the hyphen rules
            /// that key out as a C# identifier. Unset texts are left out when written.
            /// </summary>
            [DataMember(Name = "ja-JP", EmitDefaultValue = false)] public string jaJP { get; set; }
            [DataMember(Name = "en-US", EmitDefaultValue = false)] public string enUS { get; set; }
            [DataMember(Name = "zh-CN", EmitDefaultValue = false)] public string zhCN { get; set; }
        }

        [DataContract]
        public class CAuthor
        {
            [DataMember(EmitDefaultValue = false)] public string Name { get; set; }
            [DataMember(EmitDefaultValue = false)] public string Address { get; set; }
            [DataMember(EmitDefaultValue = false)] public string URL { get; set; }
            [DataMember(EmitDefaultValue = false)] public string EMail { get; set; }
            [DataMember(EmitDefaultValue = false)] public string TEL { get; set; }
            [DataMember(EmitDefaultValue = false)] public string FAX { get; set; }
        }

        /// <summary>A version range on another add-on, boot software or module.</summary>
        [DataContract]
        public class CVersionRange
        {
            /// <summary>
            /// Later is the inclusive lower bound and Earlier the inclusive upper bound, each a
            /// version compared on major.minor only, and an empty bound is open. Name is looked up
            /// among the candidate dictionary's keys.
            /// </summary>
            [DataMember(EmitDefaultValue = false)] public string Name { get; set; }
            [DataMember(EmitDefaultValue = false)] public string Later { get; set; }
            [DataMember(EmitDefaultValue = false)] public string Earlier { get; set; }
        }

        /// <summary>
        /// These four add no members. The resolver reads EssentialAddon ranges as requirements and
        /// ExclusiveAddon ranges as conflicts.
        /// </summary>
        [DataContract] public class CEssentialAddon : CVersionRange { }
        [DataContract] public class CExclusiveAddon : CVersionRange { }
        [DataContract] public class CBootSoftware : CVersionRange { }
        [DataContract] public class CModuleVersion : CVersionRange { }

        [DataContract]
        public class CFunction
        {
            [DataMember] public int Number { get; set; }
            [DataMember(EmitDefaultValue = false)] public string Version { get; set; }
            [DataMember] public CHelpText Text { get; set; } = new CHelpText();
        }

        [DataContract]
        public class CAddons
        {
            /// <summary>
            /// Name doubles as the key under which ResolveAddonInstallInfo finds and removes the
            /// add-on, and Version must parse as at least major.minor for Validate to accept the
            /// package.
            /// </summary>
            [DataMember(EmitDefaultValue = false)] public string Name { get; set; }
            [DataMember] public int Type { get; set; }
            [DataMember] public List<string> TypeInfo { get; set; } = new List<string>();
            [DataMember] public CHelpText HelpText { get; set; } = new CHelpText();
            [DataMember(EmitDefaultValue = false)] public string Version { get; set; }
            [DataMember] public CAuthor Author { get; set; } = new CAuthor();
            [DataMember] public List<CEssentialAddon> EssentialAddon { get; set; } = new List<CEssentialAddon>();
            [DataMember] public List<CExclusiveAddon> ExclusiveAddon { get; set; } = new List<CExclusiveAddon>();
            [DataMember] public List<CBootSoftware> BootSoftware { get; set; } = new List<CBootSoftware>();
            [DataMember] public List<CModuleVersion> ModuleVersion { get; set; } = new List<CModuleVersion>();
            [DataMember] public List<string> Parameter { get; set; } = new List<string>();
            /// <summary>
            /// ResolveAddonInstallInfo overwrites Path with "disabled/" for an add-on it drops, and
            /// ResolveFrameworkVerision skips entries holding exactly that value.
            /// </summary>
            [DataMember(EmitDefaultValue = false)] public string Path { get; set; }
            [DataMember(EmitDefaultValue = false)] public string FileName { get; set; }
            [DataMember(EmitDefaultValue = false)] public string Status { get; set; }
            [DataMember] public List<CFunction> Functions { get; set; } = new List<CFunction>();

            [OnDeserializing]
            private void OnDeserializing(StreamingContext context)
            {
                // The data contract reader builds the object without its constructor.
                TypeInfo = new List<string>(); HelpText = new CHelpText(); Author = new CAuthor();
                // Every collection and nested object is reset so that a key absent from the file
                // yields an empty value instead of null; the resolver's foreach loops over
                // EssentialAddon and ExclusiveAddon depend on that.
                EssentialAddon = new List<CEssentialAddon>(); ExclusiveAddon = new List<CExclusiveAddon>();
                BootSoftware = new List<CBootSoftware>(); ModuleVersion = new List<CModuleVersion>();
                Parameter = new List<string>(); Functions = new List<CFunction>();
            }
        }

        [DataContract]
        public class CPackage
        {
            [DataMember(EmitDefaultValue = false)] public string Name { get; set; }
            [DataMember] public CHelpText HelpText { get; set; } = new CHelpText();
            [DataMember(EmitDefaultValue = false)] public string Version { get; set; }
            [DataMember] public CAuthor Author { get; set; } = new CAuthor();
        }

        [DataMember] public CAddonInfo AddonInfo { get; set; } = new CAddonInfo();
        [DataMember] public List<CAddons> Addons { get; set; } = new List<CAddons>();
        [DataMember] public CPackage Package { get; set; } = new CPackage();

        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            // The same reset applies at the top level: a file without "Addons" reads as an empty
            // list, which Validate then rejects because it needs exactly one entry.
            AddonInfo = new CAddonInfo(); Addons = new List<CAddons>(); Package = new CPackage();
        }

        /// <summary>A deep copy, made through the model's own JSON form.</summary>
        public object Clone()
        {
            return AddOnManagementJson.Copy(this);
        }
    }
}

// Written from its callers (AddOnManagementAppStorage, which fills them from the work and install
// folders' MCParts libraries, the application add-on controller and the add-on management dialog):
// a motion control parts library (one add-on's folder, its csv file and help/string files), its
// parts (csv\pou\*.csv) and its data structures (csv\sdt\*.csv).
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    public class McLibrary
    {
        public string Name { get; set; }

        public string FileName { get; set; }

        public string DirPath { get; set; }

        public string Path { get; set; }

        public string HelpDirPath { get; set; }

        public string StringPath { get; set; }

        public string HelpDefDirPath { get; set; }

        public string StringDefPath { get; set; }

        public List<McPart> McParts { get; } = new List<McPart>();

        public List<McStruct> McStructs { get; } = new List<McStruct>();
    }

    public class McPart
    {
        public McLibrary Parent { get; set; }

        public string Name { get; set; }

        public string Path { get; set; }
    }

    public class McStruct
    {
        public McLibrary Parent { get; set; }

        public string Name { get; set; }

        public string Path { get; set; }
    }
}

// Stand-in for the parameter window's bridge to the native mainframe (a C++/CLI assembly not in
// the first commit): opens another project read-only under its own root name in the entity
// database and closes it again.
using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.Entity.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditorBridge
{
    public partial class MainframeBridge
    {
        private static readonly HashSet<string> s_OpenRoots = new HashSet<string>();

        /// <summary>
        /// Creates the root <paramref name="rootName"/> (of the kind <paramref name="from"/>) for
        /// the project file; false when the file does not exist or the root cannot be made.
        /// </summary>
        public bool OpenReferencedProject(string from, string rootName, string projectPath, string password)
        {
            if (string.IsNullOrEmpty(projectPath) || !File.Exists(projectPath))
            {
                return false;
            }
            using (var provider = new EntityProvider())
            {
                if (provider.CreateRoot(from, projectPath, rootName) == null)
                {
                    return false;
                }
            }
            lock (s_OpenRoots)
            {
                s_OpenRoots.Add(rootName);
            }
            return true;
        }

        /// <summary>Forgets a root opened by OpenReferencedProject; false when it was not open.</summary>
        public bool CloseReferencedProject(string rootName)
        {
            lock (s_OpenRoots)
            {
                return s_OpenRoots.Remove(rootName);
            }
        }

        /// <summary>The unit (project) name of a project file: its name without the extension.</summary>
        public string GetProjectUnitName(string projectPath)
        {
            return string.IsNullOrEmpty(projectPath) ? string.Empty : Path.GetFileNameWithoutExtension(projectPath);
        }
    }
}

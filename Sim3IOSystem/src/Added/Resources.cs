// The program's string resources (Resources/Resources.resx), as Program.Main and the window read them.
using System.Globalization;
using System.Resources;

namespace Sim3IOSystem.Properties
{
    internal class Resources
    {
        /// <summary>
        /// Holds the manager once created, so every lookup after the first reuses it.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // Resources are looked up under this base name in the assembly that holds this
                    // class.
                    resourceMan = new ResourceManager("Sim3IOSystem.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            // A null Culture means the current UI culture; a missing name yields null.
            return ResourceManager.GetString(name, Culture);
        }
    }
}

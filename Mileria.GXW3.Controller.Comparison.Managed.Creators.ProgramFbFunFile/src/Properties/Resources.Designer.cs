namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.ProgramFbFunFile.Properties {

    /// <summary>
    ///   The assembly's resources (src/Properties/Resources.resx: its page icons, plain placeholder
    ///   drawings).
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Mileria.GXW3.Controller.Comparison.Managed.Creators.ProgramFbFunFile.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Icon ProgramFile {
            get {
                return ((global::System.Drawing.Icon)(ResourceManager.GetObject("ProgramFile", null)));
            }
        }

        internal static global::System.Drawing.Icon FBFile {
            get {
                return ((global::System.Drawing.Icon)(ResourceManager.GetObject("FBFile", null)));
            }
        }

        internal static global::System.Drawing.Icon FUNFile {
            get {
                return ((global::System.Drawing.Icon)(ResourceManager.GetObject("FUNFile", null)));
            }
        }
    }
}

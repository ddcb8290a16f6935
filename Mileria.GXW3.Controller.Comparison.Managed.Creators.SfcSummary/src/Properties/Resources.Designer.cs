namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.SfcSummary.Properties {

    /// <summary>
    ///   The assembly's resources (src/Properties/Resources.resx: its page icons, plain placeholder
    ///   drawings).
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Mileria.GXW3.Controller.Comparison.Managed.Creators.SfcSummary.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Icon SfcEditor {
            get {
                return ((global::System.Drawing.Icon)(ResourceManager.GetObject("SfcEditor", null)));
            }
        }
    }
}

namespace Mileria.GXW3.Dialog.MemoryCard.Properties {
    /// <summary>
    ///   ÉçÉâÉCÉYÇ≥ÇÍÇΩï∂éöóÒÇ»Ç«ÇÇåüçıÇ∑ÇÈÇ»Ç«ÅAÉçÅ[ÉJÉâÉCÉYÇ≥ÇÍÇΩÉäÉ\Å[ÉXÇìIëÇ∑ÇÈÇΩÇﬂÇÃÅA
    ///   ã≠å^Ç≥ÇÍÇΩÉäÉ\Å[ÉXÇÃÇÍÇ╗ÇÆÇÃÉNÉâÉXÅBÅ@
    /// </summary>
    // Çadll Ç…ClassLibraryÇ≈èoóÕÇ≥ÇÍÇÈÇÊÇ§ì˜óùÇ∑ÇÈÇÒÇ≈Ç∑ÅB
    // ÇÃÉNÉâÉX Ç©ÇÁÉÅÉìÉoÅ[ÇÇôÌèúÇ∑ÇÈÇ© VS ÉvÉçÉWÉFÉNÉgÇçƒì«Ç›çûÇ›ÇµÇƒÉ\Å[ÉXÇçƒê∂ê¨ÇµÇƒÇ≠ÇæÇ≥Ç¢ÅB
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   ÇªÇÃÉNÉâÉXÇ™égópÇ∑ÇÈÉLÉÉÉbÉVÉÖä«óùÉlÉbÉgÉèÅ[ÉNÇ…ïÙâßÇ≥ÇÍÇƒÇ¢ÇÈ
        ///   ÉLÉÉÉbÉVÉÖÇµÇΩ ResourceManager ÉCÉìÉXÉ^ÉìÉXÇï‘ÇµÇ‹Ç∑ÅB
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Mileria.GXW3.Dialog.MemoryCard.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   çÏê¨ílÇì¸óÕÇ∑ÇÈÇΩÇﬂÅAÇªÇÃÉNÉâÉXÇÃÇ∑ÅèÇ◊ÇƒÇÃÉäÉ\Å[ÉXÅE
        ///   ÉãÉbÉNÉAÉbÉvÅEÉpÉtÉHÅ[É}ÉìÉXÉÅãììÆÇÃÅ@
        ///   CurrentUICulture ÉvÉçÉpÉeÉBÅ[ÇIÅ[ÉoÅ[ÉâÉCÉhÇµÇ‹Ç∑ÅB
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}

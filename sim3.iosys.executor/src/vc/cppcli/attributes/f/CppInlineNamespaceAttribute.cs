/*
 * Declares an assembly-level attribute that takes one string; AllowMultiple lets an assembly carry
 * several.
 */
namespace vc.cppcli.attributes.f {
    [System.AttributeUsage(System.AttributeTargets.Assembly,AllowMultiple=true)]
    class CppInlineNamespaceAttribute
        : System.Attribute {
        /// <summary>
        /// The empty body keeps nothing, so the string lives only as constructor data in metadata.
        /// </summary>
        public CppInlineNamespaceAttribute(string value
            ) 
        {}
    }
}

/*
 * Declares an assembly attribute that may be applied several times; its constructor ignores its
 * string argument.
 */
namespace vc.cppcli.attributes.h {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string A_0) {
        }
    }
}

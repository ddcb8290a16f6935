/*
 * Declares an internal attribute that takes one string and may be applied to an assembly several
 * times.
 */
using System;

namespace vc.cppcli.attributes.e {
        [global::System.AttributeUsage(global::System.AttributeTargets.Assembly, AllowMultiple=true)]
        internal class /* class */ CppInlineNamespaceAttribute : global::System.Attribute {
            public CppInlineNamespaceAttribute(string A_0) {
            }
        }
}

/*
 * Assembly-level marker attribute, repeatable, whose constructor ignores its string argument.
 */
using System;

namespace vc.cppcli.attributes.d {
    [System.AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute {
        public CppInlineNamespaceAttribute(string dummy) {

        }
    }
}

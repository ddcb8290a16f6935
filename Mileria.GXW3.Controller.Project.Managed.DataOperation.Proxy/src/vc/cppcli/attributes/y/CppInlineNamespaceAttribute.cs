/*
 * Assembly-level marker that may be repeated; its constructor ignores the name it receives.
 */
using System;

namespace vc.cppcli.attributes.y
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string name) { }
    }
}

/*
 * Declares two identically shaped assembly-level attributes, one per namespace, each taking a
 * single string that its constructor ignores; AllowMultiple lets an assembly carry several
 * instances.
 */
using System;

namespace vc.cppcli.attributes.d
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    class CppInlineNamespaceAttribute : Attribute
    {
        // This is a positional argument
        public CppInlineNamespaceAttribute(string value)
        {
        }
    }
}

namespace vc.cppcli.attributes.f
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    class CppInlineNamespaceAttribute : Attribute
    {
        // This is a positional argument
        public CppInlineNamespaceAttribute(string value)
        {

        }
    }
}

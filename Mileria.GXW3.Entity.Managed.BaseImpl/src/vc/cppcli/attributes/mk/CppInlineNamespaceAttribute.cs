/*
 * Defines a repeatable assembly-level attribute whose constructor takes an inline namespace name
 * but stores nothing.
 */
using System;

namespace vc.cppcli.attributes.mk
{
    [AttributeUsage( AttributeTargets.Assembly, AllowMultiple=true )]
    internal class CppInlineNamespaceAttribute: Attribute
    {
        public CppInlineNamespaceAttribute( string i_inlineNamespaceName )
        {
        }
    }
}

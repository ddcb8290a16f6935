/*
 * Declares a repeatable, assembly-level attribute that takes one string argument and does not
 * store it.
 */
using System;
using Microsoft.Win32;

namespace vc.cppcli.attributes.f
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
       public CppInlineNamespaceAttribute(string s) { }
    }

} // namespace vc.cppcli.attributes.f

/*
 * Declares the assembly-level, repeatable attribute for this namespace; its constructor takes one
 * string and keeps nothing, so the argument has no effect at run time.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using System.Security;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Security.Permissions;

namespace vc.cppcli.attributes.g
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
      public CppInlineNamespaceAttribute(string s) { }
    }

} // namespace vc.cppcli.attributes.g

/*
 * Declares a repeatable assembly attribute for this namespace; its single string argument is
 * accepted and then discarded.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ConstrainedExecution;

namespace vc.cppcli.attributes.i
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
      public CppInlineNamespaceAttribute(string s) { }
    }

} // namespace vc.cppcli.attributes.i

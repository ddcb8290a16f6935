/*
 * Declares two identical assembly-level attribute classes in sibling namespaces. Each constructor
 * takes a string and keeps nothing. AllowMultiple lets one assembly carry several instances.
 */
using System;
namespace vc.cppcli.attributes.i
{
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  class CppInlineNamespaceAttribute : Attribute
  {
    public CppInlineNamespaceAttribute(string inlineScopeDecl_) {}
  }
}
namespace vc.cppcli.attributes.j
{
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  class CppInlineNamespaceAttribute : Attribute
  {
    public CppInlineNamespaceAttribute(string inlineScopeDecl_) {}
  }
}

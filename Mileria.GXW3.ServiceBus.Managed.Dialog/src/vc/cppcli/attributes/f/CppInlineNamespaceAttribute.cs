/*
 * Defines an attribute that can be applied to an assembly more than once; its constructor takes a
 * name and discards it.
 */
namespace vc.cppcli.attributes.f
{
    using System;
    
    
    [AttributeUsageAttribute(AttributeTargets.Assembly, AllowMultiple=true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        
        public CppInlineNamespaceAttribute(string Name)
        {
        }
    }
}

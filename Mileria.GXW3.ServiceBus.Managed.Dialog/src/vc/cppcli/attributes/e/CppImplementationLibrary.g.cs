namespace vc.cppcli.attributes.e
{
    using System;
    
    
    [AttributeUsageAttribute(AttributeTargets.Assembly, AllowMultiple=true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        
        public CppInlineNamespaceAttribute(string _0)
        {
        }
    }
}

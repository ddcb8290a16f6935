using System;

namespace vc.cppcli.attributes.j
{
    /// <summary>
    /// The C++/CLI attribute @c CppInlineNamespace.
    /// </summary>
    /// <remarks>
    ///   <para>The attribute @c CppInlineNamespace has only a 1-parameter constructor taking a @c System::String^.</para>
    /// </remarks>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        /// <summary>
        /// The name is discarded, and the attribute may be applied several times to one assembly.
        /// </summary>
        public CppInlineNamespaceAttribute(string name)
        {
        }
    }
}

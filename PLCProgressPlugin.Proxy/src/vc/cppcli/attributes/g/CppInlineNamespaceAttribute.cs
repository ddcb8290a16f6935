using System;

namespace vc.cppcli.attributes.g
{
    /// <summary>
    /// The C++/CLI attribute @c CppInlineNamespace.
    /// </summary>
    /// <remarks>
    ///   <para>The attribute @c CppInlineNamespace has only a 1-parameter constructor taking a @c System::String^.</para>
    /// </remarks>
    [global::System.AttributeUsageAttribute(global::System.AttributeTargets.Assembly, AllowMultiple=true)]
    internal class CppInlineNamespaceAttribute : global::System.Attribute
    {
        /// <summary>
        /// The name argument is accepted but never stored. The attribute only marks the assembly
        /// and may repeat.
        /// </summary>
        public CppInlineNamespaceAttribute(string name)
        {
        }
    }
}

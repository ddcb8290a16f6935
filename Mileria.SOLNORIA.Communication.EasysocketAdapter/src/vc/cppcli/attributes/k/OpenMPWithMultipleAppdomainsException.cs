/*
 * Declares this namespace's repeatable assembly attribute and a serializable exception that
 * carries no data of its own, offering only a parameterless constructor and the serialization
 * constructor.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Microsoft.Win32;

namespace vc.cppcli.attributes.k
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
      public CppInlineNamespaceAttribute(string s) { }
    }

} // namespace vc.cppcli.attributes.k

namespace CrtImplementationDetails
{
    [Serializable]
    internal class OpenMPWithMultipleAppdomainsException : System.Exception
    {
        protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Passes nothing to the base, so Message is the default text that System.Exception
        /// supplies.
        /// </summary>
        public OpenMPWithMultipleAppdomainsException()
        {
        }
    }

} // namespace CrtImplementationDetails

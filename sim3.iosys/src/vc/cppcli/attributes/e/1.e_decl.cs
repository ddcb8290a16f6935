/*
 * Declares an assembly-level attribute in the e namespace that takes one string. The aliases map
 * C++-style names onto .NET types: unsafe_ptr and unsafe_entity become IntPtr, auto_ptr and
 * shared_ptr become Object.
 */
using System;

namespace vc.cppcli.attributes.e {

    using Byte  = System.Byte;
    using SByte = System.SByte;

    using Int16  = System.Int16;
    using UInt16 = System.UInt16;

    using Int32  = System.Int32;
    using UInt32 = System.UInt32;    

    using Int64  = System.Int64;
    using UInt64 = System.UInt64;

    using Single  = System.Single;
    using Double  = System.Double;
    using Decimal = System.Decimal;

    using Char          = System.Char;
    using Boolean       = System.Boolean;
    using IntPtr        = System.IntPtr;
    using UIntPtr       = System.UIntPtr;
    using Object        = System.Object;

    using String        = System.String;

    using unsafe_ptr    = System.IntPtr;
    using unsafe_entity = System.IntPtr;

    using vector        = System.Collections.ArrayList;
    using map           = System.Collections.IDictionary;
    using auto_ptr      = System.Object;
    using shared_ptr    = System.Object;
    using weak_ptr      = System.Type;

    /// <summary>
    /// The attribute applies only to assemblies, and one assembly may carry it several times.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple=true)]   
    class CppInlineNamespaceAttribute : System.Attribute {
        /// <summary>
        /// The string argument is accepted but never stored, so reflection cannot read it back.
        /// </summary>
        public CppInlineNamespaceAttribute(string v) {}
    }
}

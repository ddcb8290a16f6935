/*
 * Declares eight internal attribute classes, all named CppInlineNamespaceAttribute, one in each of
 * the namespaces vc.cppcli.attributes.l, o, q, j, u, r, w and k. Each can be applied only to an
 * assembly, any number of times, and each constructor takes a single string and keeps none of it.
 * The classes sit in different namespaces, so they do not clash even though they share a name, and
 * any use must name the full namespace.
 */
namespace vc.cppcli.attributes.l
{
    using System;

    /// <summary>
    /// AllowMultiple = true lets one assembly carry several of these attributes, one per string.
    /// The constructor stores nothing, so the string can be read back only from the recorded
    /// constructor argument, for example through CustomAttributeData.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute
    {
        // Methods
        public CppInlineNamespaceAttribute(string A_0)
        {
        }
    }
}

namespace vc.cppcli.attributes.o
{
    using System;

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute
    {
        // Methods
        public CppInlineNamespaceAttribute(string A_0)
        {
        }
    }
}

namespace vc.cppcli.attributes.q
{
    using System;

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute
    {
        // Methods
        public CppInlineNamespaceAttribute(string A_0)
        {
        }
    }
}

namespace vc.cppcli.attributes.j
{
    using System;

    /// <summary>
    /// This declaration matches the others in every respect except its namespace.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute
    {
        // Methods
        public CppInlineNamespaceAttribute(string A_0)
        {
        }
    }
}

namespace vc.cppcli.attributes.u
{
    using System;

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute
    {
        // Methods
        public CppInlineNamespaceAttribute(string A_0)
        {
        }
    }
}

namespace vc.cppcli.attributes.r
{
    using System;

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute
    {
        // Methods
        public CppInlineNamespaceAttribute(string A_0)
        {
        }
    }
}

namespace vc.cppcli.attributes.w
{
    using System;

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute
    {
        // Methods
        public CppInlineNamespaceAttribute(string A_0)
        {
        }
    }
}

namespace vc.cppcli.attributes.k
{
    using System;

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute
    {
        // Methods
        public CppInlineNamespaceAttribute(string A_0)
        {
        }
    }
}

/*
 * Repeatable assembly-level attribute whose constructor takes a namespace string and keeps none of
 * it.
 */
using System;

namespace vc.cppcli.attributes.f
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : System.Attribute
	{
		public CppInlineNamespaceAttribute(String ns)
		{
		}
	}
}

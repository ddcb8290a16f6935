/*
 * Assembly-level attribute that can be applied repeatedly and accepts a name without storing it.
 */
namespace vc.cppcli.attributes.h {
	using System;

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	class CppInlineNamespaceAttribute : Attribute {
		public CppInlineNamespaceAttribute(String name) { }
	}
}

/*
 * Declares an assembly-level attribute whose constructor takes a name and stores nothing, then
 * applies it once.
 */
using System;
using System.Windows.Forms;
using vc.cppcli.attributes.c;

[assembly: CppInlineNamespace("ElectricGearDialog")]

namespace vc.cppcli.attributes.c
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}

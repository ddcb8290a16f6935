/*
 * Defines an assembly attribute that takes a string but stores nothing.
 */
namespace vc.cppcli.attributes.l
{
	/// <summary>
	/// Several may be applied to one assembly.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    class CppInlineNamespaceAttribute : System.Attribute
	{
		public CppInlineNamespaceAttribute(string stdString) { }
	}
}

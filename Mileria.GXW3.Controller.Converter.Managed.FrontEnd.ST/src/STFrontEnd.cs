/*
 * Declares a front-end class that adds nothing to its base, and a compile option class with two
 * boolean flags.
 */
using System;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator;
namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST
{
	public class STFrontEnd : STFrontEndBase
	{
	}
	public class STFrontEndOption : CompileOption
	{
		public bool TranslateInlineST;
		public bool TranslateSFC;
		/// <summary>
		/// Passes rootName straight to the base constructor; both flags start false as field
		/// defaults.
		/// </summary>
		public STFrontEndOption(string rootName) : base(rootName)
		{
		}
	}
}

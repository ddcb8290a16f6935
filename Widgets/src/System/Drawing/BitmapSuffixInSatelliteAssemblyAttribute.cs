/*
 * Declares an assembly-level marker attribute with no data, usable once per assembly.
 */
using System;
using System.Reflection;

namespace System.Drawing
{
	[AttributeUsageAttribute(AttributeTargets.Assembly, AllowMultiple = false)]
	internal class BitmapSuffixInSatelliteAssemblyAttribute : Attribute
	{
		public BitmapSuffixInSatelliteAssemblyAttribute()
		{
		}
	}
}

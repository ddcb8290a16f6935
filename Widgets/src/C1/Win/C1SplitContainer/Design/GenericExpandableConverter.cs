using System;
using System.ComponentModel;
using System.Globalization;

namespace C1.Win.C1SplitContainer.Design
{
	/// <summary>
	/// Use this type converter if you wish to display the class name in the properties grid of a class that derives from ExpandableObject.
	/// If you don't use this then the properties grid will display nothing which would make it difficult for the user to use the expandable object.
	/// </summary>
	internal class GenericExpandableConverter : ExpandableObjectConverter
	{
		// Override CanConvertFrom so we only return true if we're not converting from a string. 
		// If we return true when converting from a string then the properties grid will attempt to set the string to the property.  
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string))
				return false;
			else
				return base.CanConvertFrom(context, sourceType);
		}

		// Convert to string and return the expected class name
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null)
				throw new ArgumentNullException("destinationType");

			if (destinationType.Equals(typeof(string)) && value != null)
			{
				// Returns the simple type name after the last dot, for example Point for
				// System.Drawing.Point.
				string name = value.GetType().ToString();
				int i = name.LastIndexOf('.');
				if (i != -1)
					return name.Substring(i + 1);
				else
					return name;
			}
			else
				return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}

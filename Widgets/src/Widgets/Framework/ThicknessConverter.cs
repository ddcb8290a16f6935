using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace Widgets.Framework
{
	internal class ThicknessConverter : TypeConverter
	{
		#region private members

		/// <summary>
		/// The order must match the four-int Thickness constructor, because it is used for both the
		/// InstanceDescriptor arguments and CreateInstance.
		/// </summary>
		private static string[] properties = new string[4]{
			"Left",
			"Top",
			"Right",
			"Bottom"
			};

		#endregion

		/// <summary>
		/// Reads the values of the named properties from the specified object.
		/// </summary>
		/// <param name="instance">The object to read from.</param>
		/// <param name="names">The property names.</param>
		/// <returns>The property values, or null if a property is not found.</returns>
		internal static object[] GetPropertyValues(object instance, params string[] names)
		{
			// Throws if instance is null. Returns null as soon as any name is missing, so callers
			// get all values or none.
			Type type = instance.GetType();
			object[] values = new object[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				PropertyInfo pi = type.GetProperty(names[i]);
				if (pi == null)
					return null;
				values[i] = pi.GetValue(instance, null);
			}
			return values;
		}

		#region TypeConverter overrides
		///<summary>
		///Gets a value indicating whether this converter can convert an object in the given source type to a <see cref="Thickness"/> objec.
		///</summary>
		///
		///<returns>
		///true if this object can perform the conversion; otherwise, false.
		///</returns>
		///
		///<param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
		///<param name="sourceType">A <see cref="T:System.Type"/> that represents the type you want to convert from.</param>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return (sourceType == typeof(string)) || base.CanConvertFrom(context, sourceType);
		}
		///<summary>
		///Returns whether this converter can convert the object to the specified type, using the specified context.
		///</summary>
		///
		///<returns>
		///true if this converter can perform the conversion; otherwise, false.
		///</returns>
		///
		///<param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
		///<param name="destinationType">A <see cref="T:System.Type"/> that represents the type you want to convert to.</param>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(InstanceDescriptor) || base.CanConvertTo(context, destinationType);
		}
		///<summary>
		///Converts the given object to the type of this converter, using the specified context and culture information.
		///</summary>
		///
		///<returns>
		///An <see cref="T:System.Object"/> that represents the converted value.
		///</returns>
		///
		///<param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
		///<param name="culture">The <see cref="T:System.Globalization.CultureInfo"/> to use as the current culture.</param>
		///<param name="value">The <see cref="T:System.Object"/> to convert.</param>
		///<exception cref="T:System.NotSupportedException">The conversion cannot be performed.</exception>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string s = value as string;
			if (s != null)
				s = s.Trim();
			if (s == null || s.Length == 0)
				return base.ConvertFrom(context, culture, value);

			if (culture == null)
				culture = System.Globalization.CultureInfo.CurrentCulture;

			// Splits on the first character of the culture's list separator. Example: "1, 2, 3, 4"
			// under a comma culture gives four parts. Each part must convert to an int, or the int
			// converter throws.
			string[] arr = s.Split(culture.TextInfo.ListSeparator[0]);
			int[] arrInt = new int[arr.Length];
			TypeConverter intconverter = TypeDescriptor.GetConverter( typeof( int ) );
			for (int i = 0; i < arrInt.Length; i++)
				arrInt[i] = (int)intconverter.ConvertFromString(context, culture, arr[i]);

			// One value sets all sides, two set horizontal and vertical pairs, and four are left,
			// top, right, bottom. Three values, or more than four, are rejected.
			switch (arrInt.Length)
			{
				case 1:
					return new Thickness(arrInt[0]);
				case 2:
					return new Thickness(arrInt[0], arrInt[1]);
				case 4:
					return new Thickness(arrInt[0], arrInt[1], arrInt[2], arrInt[3]);
				default:
					throw new ArgumentException("Cannot parse string value into Thickness.");
			}
		}
		///<summary>
		///Converts the given object to the specified type, using the specified context and culture information.
		///</summary>
		///
		///<returns>
		///An <see cref="T:System.Object"/> that represents the converted value.
		///</returns>
		///
		///<param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
		///<param name="culture">A <see cref="T:System.Globalization.CultureInfo"/>. If null is passed, the current culture is assumed.</param>
		///<param name="value">The <see cref="T:System.Object"/> to convert.</param>
		///<param name="destinationType">The <see cref="T:System.Type"/> to convert the <paramref name="value"/> parameter to.</param>
		///<exception cref="T:System.NotSupportedException">The conversion cannot be performed.</exception>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null)
				throw new ArgumentNullException("Missing destinationType.");

			if (destinationType == typeof( InstanceDescriptor ))
			{
				ConstructorInfo constructor = typeof( Thickness ).GetConstructor( new Type[]
				{
					typeof( int ),
					typeof( int ),
					typeof( int ),
					typeof( int )
				} );
				if (constructor != null)
				{
					// Property values are read by reflection in Left, Top, Right, Bottom order. If
					// any is missing, the code falls through to the later branches.
					object[] properties = ThicknessConverter.GetPropertyValues( value, ThicknessConverter.properties );
					if (properties != null)
						return new InstanceDescriptor( constructor, properties );
				}
			}
			if (value is Thickness && destinationType == typeof( string ))
			{
				Thickness t = (Thickness)value;
				TypeConverter intconverter = TypeDescriptor.GetConverter( typeof( int ) );
				if (culture == null)
					culture = CultureInfo.CurrentCulture;

				// The text uses the shortest form that ConvertFrom reads back to the same value.
				// Example: 5,10,5,10 becomes "5, 10" under a comma culture.
				string numberSeparator = culture.TextInfo.ListSeparator + " ";

				string[] values;
				// Create a list of values to save based on whether or not the 
				// properties have same values.
				if (t.Left == t.Right
					&& t.Left == t.Top
					&& t.Left == t.Bottom)
				{
					values = new string[1];
					values[0] = intconverter.ConvertToString(context, culture, t.Left);
				}
				else if (t.Left == t.Right
					&& t.Top == t.Bottom)
				{
					values = new string[2];
					values[0] = intconverter.ConvertToString(context, culture, t.Left);
					values[1] = intconverter.ConvertToString(context, culture, t.Top);
				}
				else
				{
					values = new string[4];
					values[0] = intconverter.ConvertToString(context, culture, t.Left);
					values[1] = intconverter.ConvertToString(context, culture, t.Top);
					values[2] = intconverter.ConvertToString(context, culture, t.Right);
					values[3] = intconverter.ConvertToString(context, culture, t.Bottom);
				}
				return String.Join(numberSeparator, values);
			}
			if (value is Thickness && destinationType == typeof(InstanceDescriptor))
			{
				Thickness t = (Thickness)value;
				ConstructorInfo ci = typeof(Thickness).GetConstructor(new Type[]{
					typeof(int),
					typeof(int),
					typeof(int),
					typeof(int)});
				if (ci != null) return new InstanceDescriptor(ci, new object[] { t.Left, t.Top, t.Right, t.Bottom });
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
		///<summary>
		///Creates an instance of the type that this converter is associated with, using the specified context and property values.
		///</summary>
		///
		///<returns>
		///A new <see cref="Thickness"/>, or null if the values are incomplete.
		///</returns>
		///
		///<param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
		///<param name="propertyValues">The new property values.</param>
		public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
		{
			if (propertyValues == null)
				return null;

			object[] values = new object[properties.Length];

			for (Int32 i = 0; i < values.Length; i++)
			{
				// Every side must be present and boxed as Int32. Otherwise null is returned
				// instead of a partial thickness.
				values[i] = propertyValues[properties[i]];

				if (values[i] == null
					|| !(values[i] is Int32))
					return null;
			}

			return new Thickness((Int32)values[0], (Int32)values[1], (Int32)values[2], (Int32)values[3]);
		}
		///<summary>
		///Returns whether changing a value on this object requires a call to <see cref="M:System.ComponentModel.TypeConverter.CreateInstance(System.Collections.IDictionary)"/> to create a new value, using the specified context.
		///</summary>
		///
		///<returns>
		///true if changing a property on this object requires a call to <see cref="M:System.ComponentModel.TypeConverter.CreateInstance(System.Collections.IDictionary)"/> to create a new value; otherwise, false.
		///</returns>
		///
		///<param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
		public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(Thickness), attributes);
			// Sorting fixes the grid order to Left, Top, Right, Bottom rather than alphabetical.
			return props.Sort(properties);
		}
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		#endregion
	}
}

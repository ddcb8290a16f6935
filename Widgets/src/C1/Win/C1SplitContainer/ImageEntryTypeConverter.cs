/*
 * Lets designer code generation rebuild an ImageEntry as a call to its (string, Image)
 * constructor. It does this by turning an entry into an InstanceDescriptor that carries the
 * entry's Key and Image as the arguments.
 */
namespace C1.Win.C1SplitContainer
{
	public class ImageEntryTypeConverter : System.ComponentModel.TypeConverter
	{
		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destType)
		{
			if (destType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo(context, destType);
		}

		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destType)
		{
			if (destType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				System.Reflection.ConstructorInfo constructor = typeof(ImageEntry).GetConstructor(new System.Type[]
				{
					typeof(string),
					typeof(System.Drawing.Image)
				});
				// value is cast without a check, so anything other than an ImageEntry throws
				// InvalidCastException.
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructor, new object[]
				{
					((ImageEntry)value).Key,
					((ImageEntry)value).Image
				});
			}
			return base.ConvertTo(context, culture, value, destType);
		}
	}
}

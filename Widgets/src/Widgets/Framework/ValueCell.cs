/*
 * Holds one object as an element's value, returned by GetValue. A change, judged by reference
 * since object != compares references, requests a layout when HasFixedSize is set and otherwise
 * only invalidates.
 */
namespace Widgets.Framework
{
	internal class ValueCell : ValueElement
	{
		protected object cellValue;

		// constructor(s)...
		public ValueCell(Context context, object value)
		{
			SetContext(context);
			Value = value;
		}

		public ValueCell(object value) : this((Context)null, value)
		{
		}

		public ValueCell() : this((Context)null, (object)null)
		{
		}

		// public property Value...
		public object Value
		{
			get
			{
				return cellValue;
			}
			set
			{
				if (cellValue != value)
				{
					cellValue = value;
					if (HasFixedSize)
					{
						RequestLayout();
						return;
					}
					Invalidate();
				}
			}
		}

		public override object GetValue()
		{
			return Value;
		}
	}
}

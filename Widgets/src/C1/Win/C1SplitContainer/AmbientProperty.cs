/*
 * Gives a control a property value that falls back to the nearest ancestor control exposing a
 * property of the same name, and pushes changes down the control tree. GetValue returns the
 * explicitly set value, or walks Parent links through FindAncestorValue and TryConvert. SetValue,
 * and any reparenting of the control, start NotifyControl, which uses reflection to find
 * ShouldSerialize<name> and OnAmbientChanged<name> members on each descendant. The isSet flag
 * decides which of these paths GetValue takes.
 */
using System.Windows.Forms;
using System.Reflection;

namespace C1.Win.C1SplitContainer
{
	internal class AmbientProperty<T0>
	{
		private const BindingFlags InstanceMembers = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		private string propertyName;

		private T0 value;

		private T0 defaultValue;

		private Control control;

		private bool isSet;

		public AmbientProperty(Control control, string propertyName, T0 defaultValue)
		{
			this.propertyName = propertyName;
			// value starts equal to the default; while isSet is false GetValue ignores it and asks
			// the ancestors instead.
			this.defaultValue = (this.value = defaultValue);
			this.control = control;
			// Reparenting can change what the ancestors supply, so the control and its descendants
			// are notified just as after SetValue.
			this.control.ParentChanged += new System.EventHandler(this.OnParentChanged);
		}

		public void SetValue(T0 value)
		{
			this.isSet = true;
			this.value = value;
			// Only the descendants are notified, not this control itself.
			C1.Win.C1SplitContainer.AmbientProperty<T0>.ResetDescendants(this.control, propertyName);
		}

		public T0 GetValue()
		{
			if (!this.isSet)
			{
				return C1.Win.C1SplitContainer.AmbientProperty<T0>.FindAncestorValue(this.control, propertyName, this.defaultValue);
			}
			return value;
		}

		public bool IsSet()
		{
			return this.isSet;
		}

		public void Reset()
		{
			this.isSet = false;
			// Caches the ancestor value, though GetValue recomputes it anyway while isSet is
			// false.
			value = C1.Win.C1SplitContainer.AmbientProperty<T0>.FindAncestorValue(this.control, propertyName, this.defaultValue);
		}

		private void OnParentChanged(object sender, System.EventArgs e)
		{
			C1.Win.C1SplitContainer.AmbientProperty<T0>.NotifyControl(this.control, propertyName);
		}

		internal static void ResetDescendants(Control parent, string propertyName)
		{
			foreach (Control control in parent.Controls)
			{
				C1.Win.C1SplitContainer.AmbientProperty<T0>.NotifyControl(control, propertyName);
			}
		}

		/// <summary>
		/// Recurses through the whole subtree. A control that lacks the property is passed over,
		/// but its children are still visited. A control whose ShouldSerialize&lt;name&gt; returns
		/// false gets OnAmbientChanged&lt;name&gt; invoked. A missing or non-bool ShouldSerialize
		/// method means no callback.
		/// </summary>
		private static void NotifyControl(Control control, string propertyName)
		{
			System.Type type = control.GetType();
			PropertyInfo property = type.GetProperty(propertyName);
			if (property == null)
			{
				C1.Win.C1SplitContainer.AmbientProperty<T0>.ResetDescendants(control, propertyName);
				return;
			}
			MethodInfo method = type.GetMethod("ShouldSerialize" + propertyName, InstanceMembers);
			if (method != null && method.ReturnType == typeof(bool))
			{
				bool flag = (bool)method.Invoke(control, null);
				if (!flag)
				{
					method = type.GetMethod("OnAmbientChanged" + propertyName, InstanceMembers);
					if (method != null)
					{
						method.Invoke(control, null);
					}
				}
			}
			C1.Win.C1SplitContainer.AmbientProperty<T0>.ResetDescendants(control, propertyName);
		}

		/// <summary>
		/// Starts at the parent, not the control itself. An ancestor whose value fails to convert
		/// is skipped and the search goes on upward, ending with defaultValue past the top.
		/// </summary>
		internal static T0 FindAncestorValue(Control control, string propertyName, T0 defaultValue)
		{
			for (control = control.Parent; control != null; control = control.Parent)
			{
				System.Type type = control.GetType();
				PropertyInfo property = type.GetProperty(propertyName);
				if (property != null)
				{
					object value = property.GetValue(control, null);
					T0 result;
					if (C1.Win.C1SplitContainer.AmbientProperty<T0>.TryConvert(value, defaultValue, out result))
					{
						return result;
					}
				}
			}
			return defaultValue;
		}

		private static bool TryConvert(object source, T0 defaultValue, out T0 converted)
		{
			converted = defaultValue;
			bool result;
			// Values from two enum types are matched by name, case-sensitively; a source name that
			// T0 lacks gives false, so the ancestor search continues.
			if (source != null && source.GetType().IsEnum && typeof(T0).IsEnum)
			{
				string text = source.ToString();
				string[] names = System.Enum.GetNames(typeof(T0));
				for (int i = 0; i < names.Length; i++)
				{
					string text2 = names[i];
					if (text == text2)
					{
						converted = (T0)System.Enum.Parse(typeof(T0), text);
						result = true;
						return result;
					}
				}
				return false;
			}
			try
			{
				// Unboxing needs the exact type, so a boxed int with T0 of long throws and gives
				// false. A null source gives false for a value-type T0 but a null result for a
				// reference type.
				T0 t = (T0)source;
				converted = t;
				result = true;
			}
			catch
			{
				result = false;
			}
			return result;
		}
	}
}

using System;
using System.Collections;
using System.Reflection;

namespace Widgets.Framework
{
	/// <summary>
	/// Collection of elements that keeps their parent up to date
	/// </summary>
	[DefaultMember("Item")]
	internal class ElementList : ArrayList
	{
		/// <summary>
		/// Element that owns this collection
		/// </summary>
		private VisualElement owner;

		/// <summary>
		/// Initializes the collection with the specified owner element
		/// </summary>
		internal ElementList(VisualElement owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// Gets the owner of this collection
		/// </summary>
		public VisualElement Owner()
		{
			return this.owner;
		}

		/// <summary>
		/// Moves all elements by the specified amount
		/// </summary>
		/// <param name="dx">Horizontal amount</param>
		/// <param name="dy">Vertical amount</param>
		public void SetLocation(int dx, int dy)
		{
			this.SetLocationRange(dx, dy, 0, this.Count);
		}

		/// <summary>
		/// Moves the elements in the specified range by the specified amount
		/// </summary>
		/// <param name="dx">Horizontal amount</param>
		/// <param name="dy">Vertical amount</param>
		/// <param name="start">Location</param>
		/// <param name="count">Count</param>
		public void SetLocationRange(int dx, int dy, int start, int count)
		{
			for (int i = 0; i < count; i++)
			{
				this.GetAt(start + i).Offset(dx, dy);
			}
		}

		/// <summary>
		/// Notifies the owner that the collection changed
		/// </summary>
		protected virtual void OnChanged()
		{
			// Every structural change asks the owner for a new layout; owner must not be null.
			this.owner.RequestLayout();
		}

		/// <summary>
		/// Gets the element at the specified index in the collection
		/// </summary>
		public VisualElement GetAt(int index)
		{
			return (VisualElement)base[index];
		}

		/// <summary>
		/// Sets the element at the specified index in the collection
		/// </summary>
		public void SetAt(int index, VisualElement element)
		{
			// Replacing an element detaches the old one and attaches the new one to the owner;
			// assigning the same element does nothing.
			VisualElement previous = (VisualElement)this[index];
			if (element != previous)
			{
				if (previous != null)
				{
					previous.SetParent(null);
				}
				// This indexer assignment goes to ArrayList directly and does not re-enter SetAt.
				this[index] = element;
				if (element != null)
				{
					element.SetParent(this.owner);
				}
				this.OnChanged();
			}
		}

		/// <summary>
		/// Adds an object to the end of the collection
		/// </summary>
		public override int Add(object value)
		{
			// Add goes through Insert so parenting and change notification happen in one place.
			int result = this.Count;
			this.Insert(result, value);
			return result;
		}

		/// <summary>
		/// Inserts an element into the collection at the specified index
		/// </summary>
		public override void Insert(int index, object value)
		{
			VisualElement co = (VisualElement)value;
			if (co != null)
			{
				co.SetParent(this.owner);
			}
			base.Insert(index, co);
			this.OnChanged();
		}

		/// <summary>
		/// Inserts the specified set of elements into the collection at the specified index
		/// </summary>
		public override void InsertRange(int index, ICollection c)
		{
			// Every element must be a VisualElement or null; the cast in the loop throws
			// otherwise.
			foreach (VisualElement co in c)
			{
				if (co != null)
				{
					co.SetParent(this.owner);
				}
			}
			base.InsertRange(index, c);
			this.OnChanged();
		}

		/// <summary>
		/// Deletes an element at the specified index
		/// </summary>
		public override void RemoveAt(int index)
		{
			VisualElement co = this.GetAt(index);
			if (co != null)
			{
				co.SetParent(null);
			}
			base.RemoveAt(index);
			this.OnChanged();
		}

		/// <summary>
		/// Removes multiple elements from the specified index
		/// </summary>
		public override void RemoveRange(int index, int count)
		{
			for (int i = 0; i < count; i++)
			{
				// Removing at the same index repeatedly takes consecutive elements, since later
				// ones shift down after each removal; each removal notifies the owner.
				this.RemoveAt(index);
			}
		}

		/// <summary>
		/// Reverses the sequence of the range of elements in the collection
		/// </summary>
		public override void Reverse(int index, int count)
		{
			base.Reverse(index, count);
			this.OnChanged();
		}

		/// <summary>
		/// Reverses the sequence of the elements in the collection
		/// </summary>
		public override void Reverse()
		{
			base.Reverse();
			this.OnChanged();
		}

		/// <summary>
		/// Removes all the elements of the collection
		/// </summary>
		public override void Clear()
		{
			// Children are detached before the list is emptied.
			foreach (VisualElement child in this)
			{
				if (child != null)
				{
					child.SetParent(null);
				}
			}
			base.Clear();
			this.OnChanged();
		}

		/// <summary>
		/// Gets the last element of the collection
		/// </summary>
		public VisualElement Last()
		{
			if (this.Count <= 0)
			{
				return null;
			}
			return this.GetAt(this.Count - 1);
		}

		/// <summary>
		/// Replaces the last element of the collection
		/// </summary>
		public void Last(VisualElement element)
		{
			// On an empty list the index is -1 and the indexer throws.
			this.SetAt(this.Count - 1, element);
		}
	}
}

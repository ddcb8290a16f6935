/*
 * Keeps an ordered list of key/image entries, found by position or by key, and raises ListChanged
 * after each insert, removal, replacement or clear. Add, Insert, Remove and the int indexer all go
 * through CollectionBase.List, whose completion hooks below build the matching
 * ListChangedEventArgs. ToDictionary turns the list into a case-insensitive key-to-image map.
 */
namespace C1.Win.C1SplitContainer
{
	[System.ComponentModel.Editor("C1.Win.C1SplitContainer.Design.ImageCollectionEditor, C1.Win.C1SplitContainer.4.Design, Version=4.0.20143.18", typeof(System.Drawing.Design.UITypeEditor))]
	public class ImageCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Open-file filter written as display|pattern pairs; the same text is set inline in
		/// ImageEntry.NewEntries. It is hidden from editor completion.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public const string IMAGE_FILTER = "All Image Files|*.bmp;*.png;*.gif;*.jpg;*.dib;*.ico;*.cur;*.wmf;*.emf|Bitmaps (*.bmp;*.dib)|*.bmp;*.dib|Icons & Cursors (*.ico;*.cur)|*.ico;*.cur|Web Images (*.gif;*.jpg;*.png)|*.gif;*.jpg;*.png|Metafiles (*.wmf;*.emf)|*.wmf;*.emf|All Files (*.*)|*.*";

		private System.ComponentModel.Component owner;

		private System.ComponentModel.ListChangedEventHandler listChanged;

		/// <summary>
		/// The accessors update the delegate with a compare-and-swap loop. If another thread
		/// changed listChanged between the read and the swap, CompareExchange returns that newer
		/// value and the combine or remove is retried on it, so no subscription is lost.
		/// </summary>
		public event System.ComponentModel.ListChangedEventHandler ListChanged
		{
			add
			{
				System.ComponentModel.ListChangedEventHandler listChangedEventHandler = this.listChanged;
				System.ComponentModel.ListChangedEventHandler listChangedEventHandler2;
				do
				{
					listChangedEventHandler2 = listChangedEventHandler;
					System.ComponentModel.ListChangedEventHandler value2 = (System.ComponentModel.ListChangedEventHandler)System.Delegate.Combine(listChangedEventHandler2, value);
					listChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.ListChangedEventHandler>(ref this.listChanged, value2, listChangedEventHandler2);
				}
				while ((object)listChangedEventHandler != (object)listChangedEventHandler2);
			}
			remove
			{
				System.ComponentModel.ListChangedEventHandler listChangedEventHandler = this.listChanged;
				System.ComponentModel.ListChangedEventHandler listChangedEventHandler2;
				do
				{
					listChangedEventHandler2 = listChangedEventHandler;
					System.ComponentModel.ListChangedEventHandler value2 = (System.ComponentModel.ListChangedEventHandler)System.Delegate.Remove(listChangedEventHandler2, value);
					listChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.ListChangedEventHandler>(ref this.listChanged, value2, listChangedEventHandler2);
				}
				while ((object)listChangedEventHandler != (object)listChangedEventHandler2);
			}
		}

		public ImageCollection(System.ComponentModel.Component owner)
		{
			this.owner = owner;
		}

		public int Add(ImageEntry entry)
		{
			// List is the validating view of CollectionBase, whose default validation rejects
			// null. On success, OnInsertComplete raises ItemAdded with the new index.
			return List.Add(entry);
		}

		public int Add(string key, System.Drawing.Image image)
		{
			return Add(new ImageEntry(key, image));
		}

		public void Add(System.Windows.Forms.ImageList list)
		{
			// Each key is read back through the ImageList's string indexer, so entries are added
			// in the order of the Keys collection, each under its ImageList key.
			foreach (string text in list.Images.Keys)
			{
				Add(text, list.Images[text]);
			}
		}

		public void Insert(int index, ImageEntry entry)
		{
			List.Insert(index, entry);
		}

		public void Remove(ImageEntry entry)
		{
			List.Remove(entry);
		}

		public ImageEntry this[int index]
		{
			get
			{
				return (ImageEntry)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		public int IndexOf(ImageEntry entry)
		{
			return List.IndexOf(entry);
		}

		public bool Contains(ImageEntry entry)
		{
			return List.Contains(entry);
		}

		/// <summary>
		/// Returns the first entry whose key matches ignoring case, or null when none does.
		/// Duplicates after the first cannot be reached by key.
		/// </summary>
		public ImageEntry this[string key]
		{
			get
			{
				int num = IndexOf(key);
				if (num >= 0)
				{
					return (ImageEntry)List[num];
				}
				return null;
			}
		}

		public bool Contains(string key)
		{
			return IndexOf(key) > -1;
		}

		public int IndexOf(string key)
		{
			// Linear scan using string.Compare, ignoring case under the current culture. For
			// example, keys "Open" and "OPEN" both match "open", and the lower index wins.
			for (int i = 0; i < List.Count; i++)
			{
				if (string.Compare(this[i].Key, key, true) == 0)
				{
					return i;
				}
			}
			return -1;
		}

		internal System.Collections.IDictionary ToDictionary()
		{
			// Keys compare case-insensitively under the invariant culture, and each assignment
			// overwrites. With duplicate keys, the last entry's image ends up in the map, whereas
			// the string indexer returns the first. Entries with a null Image are left out, and a
			// null Key on an entry with an image makes Hashtable throw.
			System.Collections.Hashtable hashtable = new System.Collections.Hashtable(System.StringComparer.InvariantCultureIgnoreCase);
			foreach (ImageEntry imageEntry in this)
			{
				if (imageEntry.Image != null)
				{
					hashtable[imageEntry.Key] = imageEntry.Image;
				}
			}
			return hashtable;
		}

		/// <summary>
		/// Called only from the Complete hooks, after the list already holds the change.
		/// </summary>
		protected virtual void OnListChanged(System.ComponentModel.ListChangedEventArgs e)
		{
			if (this.listChanged != null)
			{
				this.listChanged(this, e);
			}
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			// Clear reports a single Reset with index -1 rather than one deletion per item.
			OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, -1));
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemAdded, index));
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemDeleted, index));
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete(index, oldValue, newValue);
			// Replacing an entry through the int indexer is reported as ItemChanged at the same
			// index.
			OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, index));
		}
	}
}

/*
 * Pairs a string key with an image, with custom ISerializable support, cloning, and a file-picker
 * helper that creates entries from image files. The serialization constructor reads back the Key
 * and Image values that GetObjectData writes. NewEntries shows an open-file dialog and loads each
 * chosen file, and NewEntry wraps it for a single pick.
 */
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace C1.Win.C1SplitContainer
{
	[System.Serializable]
	[System.ComponentModel.TypeConverter(typeof(C1.Win.C1SplitContainer.ImageEntryTypeConverter))]
	public class ImageEntry : System.ICloneable, System.Runtime.Serialization.ISerializable
	{
		private System.Drawing.Image image;

		private string key;

		public ImageEntry(string key, System.Drawing.Image image)
		{
			this.key = key;
			this.image = image;
		}

		public ImageEntry()
			: this(System.String.Empty, null)
		{
		}

		/// <summary>
		/// Walks the stored entries by name instead of asking for each name, so a missing Key or
		/// Image entry leaves that field null and unknown names are ignored.
		/// </summary>
		protected ImageEntry(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			System.Runtime.Serialization.SerializationInfoEnumerator enumerator = info.GetEnumerator();
			while (enumerator.MoveNext())
			{
				System.Runtime.Serialization.SerializationEntry current = enumerator.Current;
				string name;
				if ((name = current.Name) != null)
				{
					if (name == "Key")
					{
						key = (string)current.Value;
						continue;
					}
					if (name == "Image")
					{
						image = (System.Drawing.Image)current.Value;
					}
				}
			}
		}

		void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("Key", key);
			info.AddValue("Image", image);
		}

		/// <summary>
		/// Shallow copy: the clone refers to the same Image object, so disposing it through one
		/// entry affects the other.
		/// </summary>
		object System.ICloneable.Clone()
		{
			return new ImageEntry(key, image);
		}

		public string Key
		{
			get
			{
				return key;
			}
			set
			{
				key = value;
			}
		}

		public System.Drawing.Image Image
		{
			get
			{
				return image;
			}
			set
			{
				image = value;
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public static System.Collections.ArrayList NewEntries(bool multiSelect)
		{
			System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Filter = "All Image Files|*.bmp;*.png;*.gif;*.jpg;*.dib;*.ico;*.cur;*.wmf;*.emf|Bitmaps (*.bmp;*.dib)|*.bmp;*.dib|Icons & Cursors (*.ico;*.cur)|*.ico;*.cur|Web Images (*.gif;*.jpg;*.png)|*.gif;*.jpg;*.png|Metafiles (*.wmf;*.emf)|*.wmf;*.emf|All Files (*.*)|*.*";
				// The preset file name is a wildcard pattern shown in the dialog's name box.
				openFileDialog.FileName = "*.bmp;*.dib;*.ico;*.cur;*.gif;*.jpg;*.wmf;*.emf;*.png";
				openFileDialog.Multiselect = multiSelect;
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					string[] fileNames = openFileDialog.FileNames;
					foreach (string fileName in fileNames)
					{
						try
						{
							// Files that fail to load are skipped by the empty catch. The key is
							// the file name without its folder, so a picked logo.png in any folder
							// gets the key "logo.png".
							System.Drawing.Image image = System.Drawing.Image.FromFile(fileName);
							ImageEntry imageEntry = new ImageEntry
							{
								Key = Path.GetFileName(fileName),
								Image = image
							};
							arrayList.Add(imageEntry);
						}
						catch
						{
						}
					}
				}
			}
			return arrayList;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public static ImageEntry NewEntry()
		{
			// Returns null when the dialog is cancelled or the single chosen file fails to load.
			System.Collections.ArrayList arrayList = NewEntries(false);
			if (arrayList.Count != 0)
			{
				return (ImageEntry)arrayList[0];
			}
			return null;
		}
	}
}

using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System;

namespace Widgets.Framework
{	
	/// <summary>
	/// Defines routines for manual embedded resource acquiring.<see cref="Image"/> and
	/// <see cref="Stream"/> objects could be acquired from loaded assemblies.
	/// </summary>
	public class ResourceLoader
	{
		/// <summary>
		/// The cache is keyed by assembly full name and built once per assembly. Its image keys
		/// ignore case in the invariant culture.
		/// </summary>
		private static IDictionary _resources = new Hashtable(StringComparer.InvariantCultureIgnoreCase);

		///<summary>
		///Get Images that reside in manifest of the entry assembly
		///</summary>
		///<returns>
		///A <see cref="IDictionary"/> that represents a collection of loaded images.
		///</returns>
		public static IDictionary GetImages()
		{
			return GetImages(Assembly.GetEntryAssembly());
		}

		///<summary>
		///Get Images that reside in manifest of the a given assembly
		///</summary>
		///<returns>
		///A <see cref="IDictionary"/> that represents a collection of loaded images.
		///</returns>
		public static IDictionary GetImages(Assembly a)
		{
			// The entry assembly can be null when the process is not started from a managed
			// executable, so the parameterless overloads then yield null.
			if (a == null) return null;

			string key = a.FullName;
			IDictionary d = (IDictionary)_resources[key];
			if (d == null)
			{
				d = new Hashtable(StringComparer.InvariantCultureIgnoreCase);
				foreach (string resourceName in a.GetManifestResourceNames())
				{
					string lower;
					if (resourceName.EndsWith("resources"))
					{
						// A .resources file that cannot be read is skipped, so one unreadable file
						// does not stop the other images from loading.
						try
						{
							ResourceReader rr = new ResourceReader(a.GetManifestResourceStream(resourceName));
							foreach (DictionaryEntry entry in rr)
							{
								// Only entries whose value is an Image are kept; strings and other
								// resource types are ignored.
								if (entry.Value is Image)
									d[entry.Key] = entry.Value;
							}
						}
						catch
						{
						}
					}
					else
					{
						lower = resourceName.ToLower();
						if (lower.EndsWith(".bmp")
						|| lower.EndsWith(".png")
						|| lower.EndsWith(".gif")
						|| lower.EndsWith(".jpg")
						|| lower.EndsWith(".jpeg")
						|| lower.EndsWith(".emf")
						|| lower.EndsWith(".wmf"))
						{
							// Loose image files are keyed by their full manifest name, which
							// usually includes the namespace prefix.
							d[resourceName] = Image.FromStream(a.GetManifestResourceStream(resourceName));
						}
					}
				}
				_resources[key] = d;
			}
			return d;
		}

		///<summary>
		///Get an Image that reside in manifest of the entry or the executing assembly
		///</summary>
		///<param name="name">Image name</param>
		///<returns>
		///A <see cref="Image"/> that represents loaded image.
		///</returns>
		public static Image GetImage(string name)
		{
			Image img = GetImage(System.Reflection.Assembly.GetEntryAssembly(), name);
			if (img == null) // some images are in Widgets.Framework as well (Resources)
				img = GetImage(System.Reflection.Assembly.GetExecutingAssembly(), name);
			return img;
		}

		///<summary>
		///Get an Image that reside in manifest of specified assembly
		///</summary>
		///<param name="a">The assembly resources are taken from.</param>
		///<param name="name">Image name</param>
		///<returns>
		///A <see cref="Image"/> that represents loaded image.
		///</returns>
		public static Image GetImage(Assembly a, string name)
		{
			IDictionary d = GetImages(a);
			if (d == null) return null;
			Image img = d[name] as Image;
			if (img == null)
			{
				name = name.ToLower();
				// try longer name match (say Resources.*.name)
				foreach (string key in d.Keys)
				{
					if (key.ToLower().EndsWith(name))
					{
						img = d[key] as Image;
						break;
					}
				}
			}
			return img;
		}

		///<summary>
		///Get a stream that represents manifest resource of type .resources, .apps, etc.
		///It scans the entry and the executing assembly and matches the given name.
		///</summary>
		///<param name="name">Stream name</param>
		///<returns>
		///A <see cref="Stream"/> that represents loaded resource.
		///</returns>
		public static Stream GetStream(string name)
		{
			Stream s = GetStream(System.Reflection.Assembly.GetEntryAssembly(), name);
			if (s == null) // streams are in Widgets.Framework as well
				s = GetStream(System.Reflection.Assembly.GetExecutingAssembly(), name);
			return s;
		}

		///<summary>
		///Get a stream that represents manifest resource of type .resources, .apps, etc.
		///It scans resources of <paramref name="a"/>.
		///</summary>
		///<param name="a">The assembly resources are taken from.</param>
		///<param name="name">Stream name</param>
		///<returns>
		///A <see cref="Stream"/> that represents loaded resource.
		///</returns>
		public static Stream GetStream(Assembly a, string name)
		{
			// Returns the first manifest name ending with name, ignoring case. The caller owns the
			// returned stream and must dispose it.
			if (a != null)
			{
				// Throws if name is null.
				name = name.ToLower();
				foreach (string key in a.GetManifestResourceNames())
				{
					if (key.ToLower().EndsWith(name))
						return a.GetManifestResourceStream(key);
				}
			}
			return null;
		}

		/// <summary>
		/// Converts string data to a <see cref="Image"/> object.
		/// </summary>
		/// <param name="data">The Base-64 encoded image to convert.</param>
		/// <returns>
		/// A new <see cref="Image"/> object that represents an encoded data.
		/// </returns>
		public static Image DecodeImage(string data)
		{
			// Throws FormatException if data is not valid Base-64.
			byte[] serialised = Convert.FromBase64String(data);
			// The stream must stay open for the lifetime of the image.
			MemoryStream stream = new MemoryStream(serialised);
			return (Image)Image.FromStream(stream);
		}
	}
}

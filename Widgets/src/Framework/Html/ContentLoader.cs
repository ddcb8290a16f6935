using System;
using System.IO;
using System.Net;
using System.Collections;
using Drawing = System.Drawing;

namespace Framework.Html
{
	/// <summary>
	/// Loads texts and images from resources, local files or the web and caches them.
	/// </summary>
	internal class ContentLoader
	{
		//Cache storage.
		private static Hashtable cache = new Hashtable(StringComparer.InvariantCultureIgnoreCase);

		/// <summary>
		/// Same as ReadText: the url is used as given and is not combined with any base path.
		/// </summary>
		public static string ReadText2(string url, bool remote)
		{
			return ReadText(url,remote);
		}
		/// <summary>
		/// Retrieves a text file from the web, disk or even a resource.
		/// </summary>
		/// <param name="path"></param>
		/// <param name="src"></param>
		/// <param name="remote"></param>
		/// <returns></returns>
		public static string ReadSource(string path, string src, bool remote)
		{
			// Resolves src against path first, so relative references load from beside the
			// document, or from the site root for web documents.
			string url = GetFullPath(path,src);
			return ReadText(url,remote);
		}
		/// <summary>
		/// Retrieves a image file from the web, disk or even a resource.
		/// </summary>
		/// <param name="url"></param>
		/// <param name="remote"></param>
		/// <returns></returns>
		public static Drawing.Image LoadImage(string url, bool remote)
		{
			return LoadImageCore(url,remote);
		}
		public static Drawing.Image LoadImage(string path, string src, bool remote)
		{
			string url = GetFullPath(path,src);
			return LoadImageCore(url,remote);
		}
		public static bool IsCached(string path, string src)
		{
			string url = GetFullPath(path,src);
			if(url.StartsWith("http://") && cache[url]==null) //remote resource must be in cache.
				return false;
			return true;
		}
		/// <summary>
		/// Resets the cache.
		/// </summary>
		public static void ClearCache()
		{
			cache.Clear();
		}
		/// <summary>
		/// Reads a text from the cache, a resource, the web or a local file.
		/// </summary>
		/// <param name="url"></param>
		/// <param name="remote"></param>
		/// <returns></returns>
		public static string ReadText(string url, bool remote)
		{
			// Texts and images share the table. An image stored under the same key gives null
			// here, and the text is loaded again.
			string ret = cache[url] as string;
			if(ret!=null)
			{	//Ooops.. it's in the cache.
				return ret;
			}
			string lowerUrl = url.ToLower();
			// The prefix test ignores case, but the name after the six-character prefix keeps its
			// original case when it is passed to ResourceLoader. Resource text is never cached.
			if(lowerUrl.StartsWith("res://"))
			{
				using(Stream s = ResourceLoader.GetStream(url.Substring(6)))
				{
					using(StreamReader sr = new StreamReader(s,System.Text.Encoding.Default))
					{
						return sr.ReadToEnd();
					}
				}
			}
			if(lowerUrl.StartsWith("www."))url="http://"+url;
			if(remote && (url.StartsWith("http://") || lowerUrl.StartsWith("http://")))
			{
				WebRequest request = System.Net.WebRequest.Create(url);
				using(WebResponse webResponse = request.GetResponse())
				using(Stream stream = webResponse.GetResponseStream())
				{
					using(StreamReader sr = new StreamReader(stream,System.Text.Encoding.Default ))
					{
						ret = sr.ReadToEnd();
						cache[url] = ret;
						return ret;
					}
				}
			}
			else if(File.Exists(url)) //local files or wrong passed urls.
			{
				// Local text files are read on every call and never cached.
				using(StreamReader sr = new StreamReader(url, System.Text.Encoding.Default))
				{
					return sr.ReadToEnd();
				}
			}
			// Null means the source was not found. Exceptions from network or file reads are not
			// caught here.
			return null;
		}
		/// <summary>
		/// Private helper for LoadImage
		/// </summary>
		/// <param name="url"></param>
		/// <param name="remote"></param>
		/// <returns></returns>
		private static Drawing.Image LoadImageCore(string url, bool remote)
		{
			Drawing.Image ret = cache[url] as Drawing.Image;
			if(ret!=null)
			{	//Ooops.. it's in the cache.
				return ret;
			}
			else if(url.StartsWith("res://"))
			{
				return ResourceLoader.GetImage(url.Substring(6));
			}
			else if(remote && url.StartsWith("http://"))
			{
				WebRequest request = System.Net.WebRequest.Create(url);
				using(WebResponse webResponse = request.GetResponse())
				using(Stream stream = webResponse.GetResponseStream())
				{
					// The decoded image is copied into a new Bitmap before the stream closes,
					// because an Image made with FromStream needs its stream for as long as it
					// lives.
					using(Drawing.Image img = Drawing.Image.FromStream(stream))
						ret = new Drawing.Bitmap(img);
					// Every later caller asking for this url gets this same Bitmap instance.
					cache[url] = ret;
					return ret;
				}
			}
			else if(File.Exists(url)) //local files or wrong passed urls.
			{
				// FromFile keeps the file locked while the image lives. Copying it into a Bitmap
				// and disposing the original releases the lock, and the cached copy stays usable.
				ret = Drawing.Image.FromFile(url);
				Drawing.Bitmap bm = new Drawing.Bitmap(ret);
				ret.Dispose();
				cache[url] = bm;
				return bm;
			}
			else //Not found...
			{
				return null;
			}
		}

		/// <summary>
		/// Retrieves the combined path from the base path and the source.
		/// </summary>
		/// <param name="basePath"></param>
		/// <param name="source"></param>
		/// <returns></returns>
		private static string GetFullPath(string basePath, string source)
		{
			// source must not be null; a null basePath is treated as empty.
			if(basePath==null)basePath=String.Empty;
			if(basePath.StartsWith("www."))basePath="http://"+basePath;
			if(source.StartsWith("www."))source="http://"+source;
			if(source.StartsWith("res://"))return source;
			if(source.StartsWith("http://"))return source;
			else if(basePath.StartsWith("http://"))
			{
				int indexOfSlashInUrl = basePath.IndexOf('/',8);
				if(indexOfSlashInUrl>-1)
					basePath = basePath.Substring(0,indexOfSlashInUrl);
				if(!source.StartsWith("/"))
					source="/"+source;
				return basePath+source;
			}
			else if(source.StartsWith("file:///"))
			{
				source = source.Substring(8);
				source = TextUtil.NormalizePath(source);
				if(source.Length>2 && source[1]==':')//Check if it was absolute path.
					return source;
			}
			if(basePath.Length>0)
			{
				// A local base names a file, so its directory is used. Base C:\docs\page.htm with
				// src img/a.png gives C:\docs\img/a.png, which becomes C:\docs\img\a.png after the
				// slash replacement.
				string bpDir = Path.GetDirectoryName(basePath);
				source = Path.Combine(bpDir,source);
			}
			source = source.Replace('/','\\');

			return TextUtil.NormalizePath(source);
		}
	}
}

/*
 * Copies, deletes and moves single files or whole directory trees, and reports success as a bool
 * instead of throwing. CopyFiles and DeleteFiles check whether the path is a directory and hand
 * off to recursive helpers. A directory copy calls CopyFile for each file, so overwrite handling
 * and read-only clearing apply to every file. The first failure stops the walk and leaves whatever
 * was already copied or deleted in place.
 */
using System.IO;

namespace Mileria.GXW3.AddOnManagement
{
	public class FileUtility
	{
		/// <summary>
		/// Any exception, such as a missing src, is turned into false here.
		/// </summary>
		public static bool CopyFiles(string src, string dst, bool ow)
		{
			bool result = true;
			try
			{
				FileAttributes att = File.GetAttributes(src);
				if (att.HasFlag(FileAttributes.Directory))
				{
					result = CopyDirectories(src, dst, ow);
				}
				else
				{
					result = CopyFile(src, dst, ow);
				}
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// dst must be the full target file path. When ow is false and dst exists, this returns
		/// false before anything is copied. The parent directory is created only when dst does not
		/// exist yet.
		/// </summary>
		static bool CopyFile(string src, string dst, bool ow)
		{
			try
			{
				if (File.Exists(dst))
				{
					if (false == ow)
					{
						return false;
					}
				}
				else
				{
					// ディレクトリが無いかもしれないので作っておく
					// dstにファイル名を加えなくてよくなったので、
					// dstがパスの場合GetDirectoryName()は残りを取っちゃうので注意
					Directory.CreateDirectory(Path.GetDirectoryName(dst));
				}
				File.Copy(src, dst, ow);
				FileAttributes att = File.GetAttributes(dst);
				if (att.HasFlag(FileAttributes.ReadOnly))
				{
					// Clearing ReadOnly on the copy keeps a later MoveFile from refusing it, since
					// MoveFile returns false for read-only sources.
					File.SetAttributes(dst, att & ~FileAttributes.ReadOnly);
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Has no catch of its own, so exceptions reach the catch in CopyFiles. Files are copied
		/// before subdirectories, depth first, and the first false is returned at once.
		/// </summary>
		static bool CopyDirectories(string src, string dst, bool ow)
		{
			DirectoryInfo srcInfo = new DirectoryInfo(src);
			DirectoryInfo dstInfo = new DirectoryInfo(dst);
			if (false == dstInfo.Exists)
			{
				dstInfo.Create();
				// Mono keeps the "missing" state read above until the info is refreshed.
				dstInfo.Refresh();
				// Source attributes are applied only to a directory created here; an existing
				// target keeps its own.
				dstInfo.Attributes = srcInfo.Attributes;
			}
			foreach (FileInfo info in srcInfo.GetFiles())
			{
				// For example, dst "C:\a" and file "x.txt" give "C:\a\x.txt" on Windows.
				string s = dstInfo.FullName + Path.DirectorySeparatorChar + info.Name;
				if (false == CopyFile(info.FullName, s, ow)) { return false; }
			}
			foreach (DirectoryInfo info in srcInfo.GetDirectories())
			{
				string d = dstInfo.FullName + Path.DirectorySeparatorChar + info.Name;
				if (false == CopyDirectories(info.FullName, d, ow)) { return false; }
			}

			return true;
		}



		/// <summary>
		/// Any exception becomes false, possibly after part of a tree was already removed.
		/// </summary>
		public static bool DeleteFiles(string path)
		{
			bool result = true;
			try
			{
				FileAttributes att = File.GetAttributes(path);
				if (att.HasFlag(FileAttributes.Directory))
				{
					DeleteDirectories(path);
				}
				else
				{
					File.Delete(path);
				}
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Files and subdirectories are removed first because Directory.Delete(path) without the
		/// recursive flag throws on a non-empty directory.
		/// </summary>
		static void DeleteDirectories(string path)
		{
			foreach (string info in Directory.GetFiles(path))
			{
				File.Delete(info);
			}
			foreach (string info in Directory.GetDirectories(path))
			{
				DeleteDirectories(info);
			}
			Directory.Delete(path);
		}


		/// <summary>
		/// Moves files only. It returns false for a missing or read-only src, or for an existing
		/// dst when ow is false.
		/// </summary>
		public static bool MoveFile(string src, string dst, bool ow)
		{
			try
			{
				if (false == File.Exists(src))
				{
					return false;
				}
				if (true == File.GetAttributes(src).HasFlag(FileAttributes.ReadOnly))
				{
					return false;
				}
				if (File.Exists(dst))
				{
					if (true == ow)
					{
						// The old target is deleted before the move, so if File.Move then fails,
						// the old dst is already gone.
						File.Delete(dst);
					}
					else
					{
						return false;
					}
				}
				else
				{
					// ディレクトリが無いかもしれないので作っておく
					// dstにファイル名を加えなくてよくなったので、
					// dstがパスの場合GetDirectoryName()は残りを取っちゃうので注意
					Directory.CreateDirectory(Path.GetDirectoryName(dst));
				}
				File.Move(src, dst);
			}
			catch
			{
				return false;
			}
			return true;
		}
	}
}

/*
 * Reads a binary package of named entries and unpacks each entry's gzip data on request. Open
 * checks a two-character marker, reads four Int16 version numbers and an Int32 entry count, then
 * an 8-byte length pair per entry, then every name (UTF-8) and data block in that order. The
 * blocks are stored still compressed in fileDatas, keyed by name. LoadFile decompresses one block
 * each time it is called. Open adds to the current entries, so Clear, or a new instance, should
 * come before each Open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Compression;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
	public class GuideItemFlowDataFile
	{
		//--------------------------------
		//	Constructor/Destructor
		//--------------------------------
		public GuideItemFlowDataFile()
		{
			// Running Clear here means fileDatas is never null for the other members.
			Clear();
		}

		//--------------------------------
		//	public Properties
		//--------------------------------
		public List<string> FileList
		{
			get
			{
				// Returns a new list each call, so editing it leaves the stored entries unchanged.
				return fileDatas.Keys.ToList();
			}
		}
		public Int16 ItemMajorVersion
		{
			get;
			set;
		}
		public Int16 ItemMinorVersion
		{
			get;
			set;
		}
		public Int16 RequiredMajorVersion
		{
			get;
			set;
		}
		public Int16 RequiredMinorVersion
		{
			get;
			set;
		}
		//--------------------------------
		//	public Methods
		//--------------------------------
		public void Clear()
		{
			fileDatas = new Dictionary<string, byte[]>();
			ItemMajorVersion = 0;
			ItemMinorVersion = 0;
			RequiredMajorVersion = 0;
			RequiredMinorVersion = 0;
		}
		public bool Open(string path)
		{
			var finfo = new FileInfo(path);
			if (!finfo.Exists)
			{
				return false;
			}
			if (0 >= finfo.Length)
			{
				return false;
			}

			var rc = true;
			using (var fs = finfo.OpenRead())
			{
				using (var bw = new BinaryReader(fs))
				{
					if (('F' == bw.ReadChar()) && ('X' == bw.ReadChar()))
					{
						ItemMajorVersion = bw.ReadInt16();
						ItemMinorVersion = bw.ReadInt16();
						RequiredMajorVersion = bw.ReadInt16();
						RequiredMinorVersion = bw.ReadInt16();

						var cnt = bw.ReadInt32();
						// Each entry has two Int32 lengths, so 3 entries need 24 bytes left; the
						// long cast stops a large count from overflowing.
						if ((0 > cnt) || ((long)cnt * 8 > fs.Length - fs.Position))
						{
							return false;
						}
						var fnameLength = new List<int>();
						var fdataLength = new List<int>();
						long total = 0;
						for (int i = 0; i < cnt; i++)
						{
							var nameLen = bw.ReadInt32();
							var dataLen = bw.ReadInt32();
							if ((0 > nameLen) || (0 > dataLen))
							{
								return false;
							}
							// The sum stays in a long and is checked against the remaining bytes
							// before any name or data is read.
							total += (long)nameLen + dataLen;
							fnameLength.Add(nameLen);
							fdataLength.Add(dataLen);
						}
						if (total > fs.Length - fs.Position)
						{
							return false;
						}

						for (int i = 0; i < cnt; i++)
						{
							var fname = Encoding.UTF8.GetString(bw.ReadBytes(fnameLength[i]));
							var fdata = bw.ReadBytes(fdataLength[i]);
							// A repeated name makes Open return false.
							if (fileDatas.ContainsKey(fname))
							{
								return false;
							}
							fileDatas.Add(fname, fdata);
						}
					}
					else
					{
						// A wrong marker leaves the version properties at their previous values.
						rc = false;
					}

				}
			}

			return rc;
		}
		public byte[] LoadFile(string filename)
		{
			if (false == fileDatas.ContainsKey(filename))
			{
				return null;
			}

			// 展開
			byte[] rdata = null;
			// Stored bytes are gzip data; nothing decompressed is cached.
			using (var ms = new MemoryStream(fileDatas[filename]))
			{
				using (var gzipStream = new GZipStream(ms, CompressionMode.Decompress))
				{
					// 1KB でバッファリング
					byte[] buf = new byte[1024];
					using (MemoryStream outMs = new MemoryStream())
					{
						while (true)
						{
							int size = gzipStream.Read(buf, 0, buf.Length);
							// Read returns 0 at the end of the stream.
							if (0 >= size)
							{
								break;
							}
							outMs.Write(buf, 0, size);
						}
						rdata = outMs.ToArray();
					}
				}
			}
			return rdata;
		}
		//--------------------------------
		//	private Fields
		//--------------------------------
		private Dictionary<string, byte[]> fileDatas;
	}
}

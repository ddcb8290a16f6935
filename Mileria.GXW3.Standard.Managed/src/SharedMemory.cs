/*
 * Collects byte arrays in memory and, on Commit, writes them into a named Windows file mapping
 * backed by the paging file, preceded by a line holding their total byte count in decimal. The
 * nested writer turns values into CRLF-terminated UTF-8 lines, appends them to the buffer list and
 * commits when disposed. The nested reader copies from the first buffered entry in memory and
 * empties the list when disposed. Disposing the outer object closes the mapping handle and sets
 * the buffer list to null.
 */
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using Mileria.GXW3.Standard.Managed.Globalization;


namespace Mileria.GXW3.Standard.Managed {
	public class SharedMemory : System.IDisposable {
		public readonly int PageSize;
		public readonly System.IntPtr InvalidHandleValue;
		/// <summary>
		/// Reassigned by each Commit and closed by ReleaseMemoryMap.
		/// </summary>
		protected System.IntPtr m_hSrcHandle;

		public enum FileMapAccess {
			FILE_MAP_COPY = 0x0001,
			FILE_MAP_WRITE = 0x0002,
			FILE_MAP_READ = 0x0004,
			FILE_MAP_ALL_ACCESS = 0xf001f
		}

		public enum FileProtection : uint
		{
			PAGE_NOACCESS			=		0x0001,
			PAGE_READONLY			=		0x0002,
			PAGE_READWRITE			=		0x0004,
			PAGE_WRITECOPY			=		0x0008,
			PAGE_EXECUTE			=		0x0010,
			PAGE_EXECUTE_READ		=		0x0020,
			PAGE_EXECUTE_READWRITE	=		0x0040,
			PAGE_EXECUTE_WRITECOPY	=		0x0080,
			PAGE_GUARD				=		0x0100,
			PAGE_NOCACHE			=		0x0200,
			PAGE_WRITECOMBINE		=		0x0400,
			SEC_FILE				=		0x800000,
			SEC_IMAGE				=		0x1000000,
			SEC_RESERVE				=		0x4000000,
			SEC_COMMIT				=		0x8000000,
			SEC_NOCACHE				=		0x10000000
		}

		protected readonly string _filename;
		protected List<byte[]> _PreCommitList;
		protected bool _disposed;

		public SharedMemory(string szFilePath)
		{
			// Commit rounds the mapping size up to a multiple of this value.
			PageSize = 4096;
			// Passing -1 as the file handle to CreateFileMapping creates a section backed by the
			// system paging file instead of a disk file.
			InvalidHandleValue = new System.IntPtr(-1);
			
			_filename = szFilePath;
			_PreCommitList = new List<byte[]>();
		}
		/// <summary>
		/// Dispose(bool) ignores its flag, so the finalizer also calls CloseHandle and drops the
		/// buffer list.
		/// </summary>
		~SharedMemory()
		{
			Dispose(false);
		}

		public virtual void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if( !this._disposed ) {
				ReleaseMemoryMap();
				this._disposed = true;
			}
		}

		[DllImport("Kernel32")]
		public static extern System.IntPtr CreateFileMapping(System.IntPtr hFile,
															System.IntPtr pAttributes,
															FileProtection flProtect,
															uint dwMaximumSizeHigh,
															uint dwMaximumSizeLow,
															string pName);

		[DllImport("Kernel32", SetLastError=true)]
		public static extern System.IntPtr OpenFileMapping(
												FileMapAccess dwDesiredAccess,
												bool bInheritHandle,
												string lpName);

		[DllImport("Kernel32")]
		public static extern System.IntPtr MapViewOfFile(System.IntPtr hFileMappingObject,
														FileMapAccess dwDesiredAccess,
														uint dwFileOffsetHigh,
														uint dwFileOffsetLow,
														System.IntPtr dwNumberOfBytesToMap);

		[DllImport("Kernel32")]
		public static extern bool UnmapViewOfFile(System.IntPtr address);

		[DllImport("Kernel32")]
		public static extern bool CloseHandle(System.IntPtr handle);

		public void AppendBuffer(byte[] buff) {
			_PreCommitList.Add(buff);
		}

		public bool Commit() {
			bool ret = true;
			int len = _PreCommitList.Select<byte[], int>((buff) => buff.Length).Sum();
			// The header is the digits of len plus CRLF. Each digit is one UTF-8 byte, so the +2
			// covers CRLF. The size is rounded up to the next page. For example, len 10 gives
			// (2+2+10)/4096+1 = 1 page (4096 bytes), and len 5000 gives 5006/4096+1 = 2 pages
			// (8192 bytes).
			long MapSize = ((len.ToString().Length + 2 + len)/PageSize + 1) * PageSize;
			System.IntPtr viewPtr = System.IntPtr.Zero;
			try {
				int index = 0;

				// The mapping is named by _filename, so another process can open it with
				// OpenFileMapping. The high size word is 0, so the cast keeps only the low 32 bits
				// of MapSize.
				m_hSrcHandle = CreateFileMapping(this.InvalidHandleValue, System.IntPtr.Zero,
				FileProtection.PAGE_READWRITE, 0, (uint)MapSize, _filename);	// セクションオブジェクトを作成
				// A byte count of zero maps the whole section.
				viewPtr = MapViewOfFile(m_hSrcHandle, FileMapAccess.FILE_MAP_WRITE, 0, 0, System.IntPtr.Zero);		// セクションオブジェクトの先頭からマップ

				// Payload bytes follow this header directly. Separators between entries come only
				// from the entries themselves, such as the writer's CRLF.
				byte[] bLenBuff = System.Text.Encoding.UTF8.GetBytes(len.ToString()+"\r\n");
				Marshal.Copy(bLenBuff, 0, viewPtr + index, bLenBuff.Length);
				index += bLenBuff.Length;
				foreach(byte[] buff in _PreCommitList) {
					Marshal.Copy(buff, 0, viewPtr + index, buff.Length);
					index += buff.Length;
				}
			}
			catch(System.SystemException) {
				ret = false;
			}
			finally {
				if (System.IntPtr.Zero != viewPtr)
				{
					UnmapViewOfFile(viewPtr);					//マップを解除
					viewPtr = System.IntPtr.Zero;
				}
			}

			return ret;
		}

		public bool ReleaseMemoryMap() {
			bool ret = CloseHandle(m_hSrcHandle);
			m_hSrcHandle = System.IntPtr.Zero;
			// Clear later restores an empty list.
			_PreCommitList = null;
			return ret;
		}

		public void Clear() {
			_PreCommitList = new List<byte[]>();
		}

		public MemoryMappedStreamWriter StreamWriter {
			get {
				return new MemoryMappedStreamWriter(this);
			}
		}

		public class MemoryMappedStreamWriter : System.IDisposable {
			protected SharedMemory _src;
			protected bool _disposed;

			public MemoryMappedStreamWriter(SharedMemory _src) {
				this._src = _src;
			}

			public void WriteLine<T>(T value) where T : System.IConvertible {
				string str = value.ToString(NumberFormat.DefaultInfo);
				WriteLine(str);
			}

			public void WriteLine(string value) {
				byte[] bBuff = System.Text.Encoding.UTF8.GetBytes(value);
				int len = bBuff.Length;
				// Two bytes are appended for the line end. For example, "ab" becomes 61 62 0D 0A.
				System.Array.Resize(ref bBuff, len + 2);
				bBuff[len] = 0x0D;
				bBuff[len + 1] = 0x0A;
				_src.AppendBuffer(bBuff);
			}

			public virtual void Dispose()
			{
				Dispose(true);
				System.GC.SuppressFinalize(this);
			}

			/// <summary>
			/// Disposing flushes the buffered lines through Commit. _src is then set to null, so a
			/// second Dispose does not commit again.
			/// </summary>
			protected void Dispose(bool disposing)
			{
				if( !this._disposed )
				{
					if( disposing )
					{
						if( _src != null ) {
							_src.Commit();
						}
						_src = null;
					}
				}
			}

			/// <summary>
			/// Close does nothing; only Dispose commits.
			/// </summary>
			public void Close() {}
		}

		public MemoryMappedStreamReader StreamReader {
			get {
				return new MemoryMappedStreamReader(this);
			}
		}

		public class MemoryMappedStreamReader : System.IDisposable {
			protected SharedMemory _src;
			protected bool _disposed;

			public MemoryMappedStreamReader(SharedMemory _src) {
				this._src = _src;
			}

			public void Read(ref byte[] array) {
				// Copies array.Length bytes from the first buffered entry rather than from the
				// mapping, so the array must not be longer than that entry.
				System.Array.Copy(_src._PreCommitList[0], 0, array, 0, array.Length);
			}
			public void Read(ref string str) {
				// The buffer is sized to the first entry, whose bytes are decoded as UTF-8.
				byte[] array = new byte[_src._PreCommitList[0].Length];
				Read(ref array);
				str = System.Text.Encoding.UTF8.GetString(array);
			}

			public virtual void Dispose()
			{
				Dispose(true);
				System.GC.SuppressFinalize(this);
			}

			protected void Dispose(bool disposing)
			{
				if( !this._disposed )
				{
					if( disposing )
					{
						// Disposing the reader discards every buffered entry of the source object.
						_src._PreCommitList = new List<byte[]>();
					}
				}
			}

			public void Close() {}
		}
	}
}

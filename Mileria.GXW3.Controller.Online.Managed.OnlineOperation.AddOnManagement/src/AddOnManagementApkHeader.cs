/*
 * Decodes a fixed 112-byte APK header into this struct's fields. Initialize is the only step, and
 * it fills the fields in declaration order from one stream.
 */
using System;
using System.Linq;
using System.IO;
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement

{
	public struct AddOnManagementApkHeader
	{
		public uint		apkSignature;
		public uint		headerSize;
		public uint		headerCrc32;
		public ushort	headerVersion;
		public ushort	reserve1;
		public uint		option;
		public ulong	targetPlatform;
		public uint		companyId;
		public byte		min;
		public byte		hour;
		public byte		day;
		public byte		month;
		public ushort	year;
		public byte[]	reserve2;
		public uint		dataSize;
		public uint		infoArchiveOffset;
		public uint		infoArchiveSize;
		public uint		objectArchiveOffset;
		public uint		objectArchiveSize;
		public ushort	keyId;
		public byte[]	reserve3;
		public byte[]	reserve4;
		public byte[]	reserve5;

		// 引数はバイナリで読み出したAPK情報をベースにバイト列にする。構造体で転記するのは本来なら危険なので、リトルエンディアンのときということだけ君！
		public void Initialize(
			byte[] byteArray)
		{
			// The reads below consume exactly 112 bytes (38 up to year, 44 after reserve2, 66
			// after keyId, 112 after reserve5), so this check keeps every read inside the array;
			// any other length leaves all fields untouched.
			if (byteArray.Count() == 112)
			{
				using (var reader = new BinaryReader(new MemoryStream(byteArray)))
				{
					this.reserve2		= new byte[6];
					this.reserve3		= new byte[14];
					this.reserve4		= new byte[16];
					this.reserve5		= new byte[16];

					// Each read advances the stream, so the statement order must match the byte
					// layout exactly; swapping two lines shifts every later field.
					this.apkSignature				= reader.ReadUInt32();
					this.headerSize					= reader.ReadUInt32();
					this.headerCrc32				= reader.ReadUInt32();
					this.headerVersion				= reader.ReadUInt16();
					this.reserve1					= reader.ReadUInt16();
					this.option						= reader.ReadUInt32();
					this.targetPlatform				= reader.ReadUInt64();
					this.companyId					= reader.ReadUInt32();
					// The timestamp starts at offset 32: four single bytes, then a two-byte year
					// ending at offset 38.
					this.min						= reader.ReadByte();
					this.hour						= reader.ReadByte();
					this.day						= reader.ReadByte();
					this.month						= reader.ReadByte();
					this.year						= reader.ReadUInt16();
					this.reserve2					= reader.ReadBytes(6);
					this.dataSize					= reader.ReadUInt32();
					this.infoArchiveOffset			= reader.ReadUInt32();
					this.infoArchiveSize			= reader.ReadUInt32();
					this.objectArchiveOffset		= reader.ReadUInt32();
					this.objectArchiveSize			= reader.ReadUInt32();
					// keyId sits at offsets 64–65; the three reserve blocks fill the remaining 46
					// bytes.
					this.keyId						= reader.ReadUInt16();
					this.reserve3					= reader.ReadBytes(14);
					this.reserve4					= reader.ReadBytes(16);
					this.reserve5					= reader.ReadBytes(16);
				}
			}
		}
	}
}

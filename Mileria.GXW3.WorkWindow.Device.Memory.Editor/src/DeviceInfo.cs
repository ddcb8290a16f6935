using System;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
	/// <summary>
	/// デバイス情報
	/// </summary>
	public class DeviceInfo
	{
		/// <summary>
		/// デバイス
		/// </summary>
		public DeviceSet Device { get; set; }

		/// <summary>
		/// 先頭ビットインデックス
		/// </summary>
		public Int32 StartNo { get; set; }

		/// <summary>
		/// デバイスレコード数
		/// </summary>
		public Int32 Count { get; set; }

		/// <summary>
		/// ビットインデックスフラグ
		/// </summary>
		public bool IsBitIndex { get; set; }

		/// <summary>
		/// デバイスの進数法
		/// </summary>
		public Mileria.GXW3.Utility.Managed.DeviceAnalyzer.RadixType RadixType { get; set; }

		/// <summary>
		/// デバイスの文字列表記
		/// </summary>
		public string DeviceString { get; set; }

		/// <summary>
		/// 読み取り専用
		/// </summary>
		public bool IsReadonly { get; set; }

		// Set by the device monitor (031) when it reads a device: its kind (DeviceAnalyzer.DeviceKind
		// value), whether it is a timer/counter, a local, a safety device, and whether the device
		// needs the online re-check.
		public short DeviceKind { get; set; }
		public bool IsTCDevice { get; set; }
		public bool IsLocal { get; set; }
		public bool IsSafetyDevice { get; set; }
		public bool IsNeedOnlineChk { get; set; }

		// Read by the device comment editor (021): the bits a device row opens into (its bit
		// width: 16 for a word device), and the comment cells of the whole range in one comment
		// column (each device and, when its bits take comments, each of its bits).
		public int BitCount { get { return null == Device ? 1 : Device.BitWidth; } }
		public int MaxCommentCount { get { return Count * (IsBitIndex ? 1 + BitCount : 1); } }
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DeviceInfo()
		{
			// Other properties keep their defaults: 0, false, and null for the string.
			this.Device = null;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="device">デバイス情報</param>
		/// <param name="startNo">先頭ビットインデックス</param>
		/// <param name="count">デバイスレコード数</param>
		/// <param name="isBitIndex">ビットインデックスフラグ</param>
		public DeviceInfo(DeviceSet device, Int32 startNo, Int32 count, bool isBitIndex)
		{
			this.Device = device;
			this.StartNo = startNo;
			this.Count = count;
			this.IsBitIndex = isBitIndex;
		}
	}
}

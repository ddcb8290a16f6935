/*
 * Event arguments that carry one or more device memory values together with the kind of
 * value-setting operation behind them. The values can arrive as a single item, as a ready-made
 * list, or as a tab-separated string that is parsed item by item. With the string form, an
 * operation name is also mapped to a SetValueType code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
	/// <summary>
	/// データ値用のイベント引数クラス
	/// </summary>
	public class MemoryDataEventArgs : CommentBaseEventArgs
	{
		/// <summary>
		/// デバイスメモリデータのリスト
		/// </summary>
		public List<DeviceMemoryData> MemoryDataList { get; set; }

		/// <summary>
		/// 値設定の種別
		/// </summary>
		public int Type { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MemoryDataEventArgs()
			: base()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="memoryData">デバイスメモリデータ</param>
		public MemoryDataEventArgs(DeviceMemoryData memoryData)
			: base()
		{
			// A single item is wrapped in a new one-element list, so handlers can always iterate
			// MemoryDataList.
			this.MemoryDataList = new List<DeviceMemoryData>();
			this.MemoryDataList.Add(memoryData);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="memoryDataList">デバイスメモリの複数値を格納したオブジェクト</param>
		public MemoryDataEventArgs(List<DeviceMemoryData> memoryDataList)
			: base()
		{
			// The caller's list itself is kept, not a copy, so later changes to that list show
			// through these arguments.
			this.MemoryDataList = memoryDataList;
		}

		public MemoryDataEventArgs(String setValueTypeString, String memoryDataString)
			: base()
		{
			// A name that matches no case leaves Type at its default of 0, and parsing of the
			// values still goes ahead.
			switch (setValueTypeString)
			{
				case "Input":
					this.Type = SetValueType.Input;
					break;
				case "Paste":
					this.Type = SetValueType.Paste;
					break;
				case "Delete":
					this.Type = SetValueType.Delete;
					break;
				case "Fill":
					this.Type = SetValueType.Fill;
					break;
				case "InputText":
					this.Type = SetValueType.InputText;
					break;
				case "UndoRedo":
					this.Type = SetValueType.UndoRedo;
					break;
			}

			this.MemoryDataList = new List<DeviceMemoryData>();
			// Each tab-separated field becomes one DeviceMemoryData. Empty fields are skipped:
			// "a\t\tb\t" gives four fields but only two items.
			String[] values = memoryDataString.Split('\t');
			for (int i = 0; i < values.Length; i++)
			{
                if (String.IsNullOrEmpty(values[i]))
                {
                    continue;
                }
                DeviceMemoryData data = new DeviceMemoryData(values[i]);
                this.MemoryDataList.Add(data);
			}
		}
	}
}

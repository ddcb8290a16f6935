/*
 * Declares the device memory setting data as an internal framework element, adding only a
 * constructor that chains to Element's.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
	/// <summary>デバイスメモリ設定データ要素</summary>
	internal partial class DeviceMemorySettingData : Framework.Element, IDeviceMemorySettingData
	{
		#region コンストラクタ
		public DeviceMemorySettingData() : base(){}
		#endregion // コンストラクタ
	}
}

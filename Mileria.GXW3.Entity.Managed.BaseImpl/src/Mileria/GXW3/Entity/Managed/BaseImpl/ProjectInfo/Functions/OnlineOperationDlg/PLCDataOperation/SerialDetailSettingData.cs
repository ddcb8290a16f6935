/*
 * Declares the serial detail setting data as an internal framework element, adding only a
 * constructor that chains to Element's.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
	/// <summary>詳細設定(シリアル通信)設定データ要素</summary>
	internal partial class SerialDetailSettingData : Framework.Element, ISerialDetailSettingData
	{
		#region コンストラクタ
		public SerialDetailSettingData() : base(){}
		#endregion // コンストラクタ
	}
}

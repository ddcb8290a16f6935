/*
 * Declares the positioning detail setting data as an internal framework element, adding only a
 * constructor that chains to Element's.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
	/// <summary>詳細設定(位置決め)設定データ要素</summary>
	internal partial class PositioningDetailSettingData : Framework.Element, IPositioningDetailSettingData
	{
		#region コンストラクタ
		public PositioningDetailSettingData() : base(){}
		#endregion // コンストラクタ
	}
}

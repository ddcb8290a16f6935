/*
 * Declares the target station setting data as an internal framework element whose only member is a
 * constructor chaining to Element's.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
	/// <summary>対象局情報設定データ要素</summary>
	internal partial class SlaveUnitSettingData : Framework.Element, ISlaveUnitSettingData
	{
		#region コンストラクタ
		public SlaveUnitSettingData() : base(){}
		#endregion // コンストラクタ
	}
}

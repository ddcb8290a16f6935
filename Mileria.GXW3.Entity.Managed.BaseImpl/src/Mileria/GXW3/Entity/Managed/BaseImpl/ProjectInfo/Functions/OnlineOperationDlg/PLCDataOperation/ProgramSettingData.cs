/*
 * Declares the program setting data as an internal framework element whose only member is a
 * chaining constructor.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
	/// <summary>プログラム設定データ要素</summary>
	internal partial class ProgramSettingData : Framework.Element, IProgramSettingData
	{
		#region コンストラクタ
		public ProgramSettingData() : base() {}
		#endregion // コンストラクタ
	}
}

/*
 * Declares the file register setting data as an internal framework element whose only member is a
 * constructor chaining to Element's.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
	/// <summary>ファイルレジスタ設定データ要素</summary>
	internal partial class FileRegistorSettingData : Framework.Element, IFileRegistorSettingData
	{
		#region コンストラクタ
		public FileRegistorSettingData() : base(){}
		#endregion // コンストラクタ
	}
}

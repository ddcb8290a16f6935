using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation;
using Managed=Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg.PLCDataOperation;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg.PLCDataOperation {
	/// <summary>
	/// 機能定義Executeクラスのラッパークラスです。
	/// 状態を保持しないため、Iteratorとして機能します。
	/// </summary>
	internal partial class FileRegistorSettingData: Element,
		IFileRegistorSettingData {

		#region Constructors

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public FileRegistorSettingData() {
			
		}

		#endregion
	}
}

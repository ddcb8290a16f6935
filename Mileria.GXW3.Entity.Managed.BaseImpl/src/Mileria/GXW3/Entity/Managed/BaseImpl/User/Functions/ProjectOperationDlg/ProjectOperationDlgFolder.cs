using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.ProjectOperationDlg;
using Managed=Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.ProjectOperationDlg;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.ProjectOperationDlg {
	/// <summary>
	/// 機能定義Executeクラスのラッパークラスです。
	/// 状態を保持しないため、Iteratorとして機能します。
	/// </summary>
	internal partial class ProjectOperationDlgFolder: Element, IProjectOperationDlgFolder {

		#region Constructors

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public ProjectOperationDlgFolder() {
			
		}

		#endregion
	}
}

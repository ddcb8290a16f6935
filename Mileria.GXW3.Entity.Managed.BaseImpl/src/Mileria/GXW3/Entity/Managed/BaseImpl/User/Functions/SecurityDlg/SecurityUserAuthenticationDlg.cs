using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.SecurityDlg;
using Managed=Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.SecurityDlg;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.SecurityDlg {
	/// <summary>
	/// 機能定義Executeクラスのラッパークラスです。
	/// 状態を保持しないため、Iteratorとして機能します。
	/// </summary>
	internal partial class SecurityUserAuthenticationDlg: Element, ISecurityUserAuthenticationDlg {
		
		#region Constructors

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public SecurityUserAuthenticationDlg() {
			
		}

		#endregion
	}
}

using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Base.User.Functions;
using Managed=Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions {
	/// <summary>
	/// 機能定義Executeクラスのラッパークラスです。
	/// 状態を保持しないため、Iteratorとして機能します。
	/// </summary>
	internal partial class UnDefineLabelSetDlg: Element, IUnDefineLabelSetDlg {
		#region Constructors

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public UnDefineLabelSetDlg() {
			
		}

		#endregion
	}
}

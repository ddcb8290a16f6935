using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineProgramChangeDlg;
using Managed=Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineProgramChangeDlg;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineProgramChangeDlg {
	/// <summary>
	/// 機能定義Executeクラスのラッパークラスです。
	/// 状態を保持しないため、Iteratorとして機能します。
	/// </summary>
	internal partial class OnlineProgramChange: Element, IOnlineProgramChange {

		#region Constructors

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public OnlineProgramChange() {
			
		}

		#endregion
	}
}

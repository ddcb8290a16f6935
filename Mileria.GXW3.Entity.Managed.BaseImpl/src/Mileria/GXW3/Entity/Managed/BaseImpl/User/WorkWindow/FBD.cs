using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Base.User.WorkWindow;
using Managed=Mileria.GXW3.Entity.Managed.BaseImpl.User.WorkWindow;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.WorkWindow {
	/// <summary>
	/// 機能定義Executeクラスのラッパークラスです。
	/// 状態を保持しないため、Iteratorとして機能します。
	/// </summary>
	internal partial class Fbd: Diagram, IFbd {
		#region Constructors

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public Fbd() {
			
		}

		#endregion
	}
}

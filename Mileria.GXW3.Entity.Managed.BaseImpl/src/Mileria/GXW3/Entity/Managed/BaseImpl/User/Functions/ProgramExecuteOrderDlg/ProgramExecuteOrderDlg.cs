using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.ProgramExecuteOrderDlg;
using Managed=Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.ProgramExecuteOrderDlg;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.ProgramExecuteOrderDlg {
	/// <summary>
	///   機能定義のラッパークラス
	/// </summary>
	internal partial class ProgramExecuteOrderDlg: Element, IProgramExecuteOrderDlg {
		
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public ProgramExecuteOrderDlg() { }

	}
}

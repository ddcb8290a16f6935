using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.Print;
using Managed=Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.Print;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.Print {
	/// <summary>
	/// 機能定義Executeクラスのラッパークラスです。
	/// 状態を保持しないため、Iteratorとして機能します。
	/// </summary>
	public partial class PrinterSetting: Element, IPrinterSetting  {

		#region Constructors

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public PrinterSetting() {
		}

		#endregion
	}
}

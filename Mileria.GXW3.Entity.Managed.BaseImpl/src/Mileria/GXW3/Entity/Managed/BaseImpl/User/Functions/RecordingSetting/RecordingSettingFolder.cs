using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.RecordingSetting;
using Managed=Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.RecordingSetting;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.RecordingSetting {
	/// <summary>
	/// 機能定義Executeクラスのラッパークラスです。
	/// 状態を保持しないため、Iteratorとして機能します。
	/// </summary>
	internal partial class RecordingSettingFolder: Element, IRecordingSettingFolder {
		#region Constructors

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public RecordingSettingFolder() {
			
		}

		#endregion
	}
}

using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
	/// <summary>
	/// 複数パーツのサービスインターフェース
	/// </summary>
	public interface IBaseMultiPartsBizService : IBasePartsBizService
	{
		/// <summary>
		/// Write-only; implementers keep the current selection for later group operations.
		/// </summary>
		NodeCollection SelectNodes { set; }

		/// <summary>
		/// グループ変更
		/// </summary>
		/// <param name="objListBeforeChange"></param>
		/// <param name="objListAfterChange"></param>
		void GroupChanged(List<object> objListBeforeChange, List<object> objListAfterChange);

		/// <summary>
		/// ピンポイントを更新する
		/// </summary>
		void ApplayPinPoint(object objects);
		
		/// <summary>
		/// 接続ユニットコリクションの更新
		/// </summary>
		/// <param name="objListAfterChange"></param>
		void UpdateSCobjectConnectedUnit(List<object> objListAfterChange);

		/// <summary>
		/// 未接続ユニットコリクションの更新
		/// </summary>
		/// <param name="objListAfterChange"></param>
		void UpdateSCobjectDisconnectedUnit(List<object> objListAfterChange);
	}
}

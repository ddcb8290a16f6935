/*
 * Declares a versioned service for a label's FB properties. It updates them for a window, shows a
 * management dialog, and opens label settings on the FB property tab, with a bool query for
 * whether that tab can be shown.
 */
using System;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Action.Managed {
    /// <summary>
    /// ファンクションIFBPropertyActionの定義です。
    /// </summary>
    /// <remarks>
    /// ファンクション定義をしています。
	/// </remarks>
	public interface IFBPropertyAction: IService, IVersionable
	{
        void UpdateFBProperty(UInt64 labelElementID, string labelName,
			string labelDataType,
			UInt64 tagStructLabelElementID, string tagStructLabelName,
			string tagStructLabelDataType, UInt64 windowElementId);
        /// <summary>
        /// Takes the same label and tag-structure label triples as UpdateFBProperty, but an online
        /// flag in place of the window element ID.
        /// </summary>
        void ShowFBPropertyManagementDialog(UInt64 labelElementID, string labelName, string labelDataType,
			UInt64 tagStructLabelElementID, string tagStructLabelName,
			string tagStructLabelDataType, bool isOnline);

		/// <summary>
		/// ラベル設定のFBプロパティタブを選択状態にして、ラベル設定画面を表示する
		/// </summary>
        void ShowFBPropertyPage();

		/// <summary>
		/// FBプロパティタブを選択状態にできるかどうか
		/// </summary>
		bool CanShowFBPropertyPage();
    }
}

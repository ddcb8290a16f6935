/*
 * Connects a caller's callback to change signals of the project's color/font element and later
 * removes those connections. RegistEventColorFontElement finds the element under the root named by
 * ProjectUserName, creates a slot in the shared SignalHandler, and records the element with its
 * slot ID as an ElementSlotItem. ClearEvent, also reached through Terminate, disconnects each
 * recorded item and then disposes the handler.
 */
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    ///  Element登録/実行処理管理クラス
    /// </summary>
    public class ElementEventRegister
    {
        private SignalHandler m_SignalHandler = new SignalHandler(); // エレメントが確定シグナルを送った時に、それを受けて実行される関数を管理するスロットを作成するために、SignalHandlerを定義
        /// <summary>
        /// Each entry pairs an element with the slot ID its Connect call returned, so ClearEvent
        /// can disconnect it.
        /// </summary>
        private List<ElementSlotItem> m_SlotItemListt = new List<ElementSlotItem>(); // ElementEventRegisterが各ユニットに対して紐づけたスロットを管理するためのリスト

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ElementEventRegister() {
        }

        /// <summary>
        /// 終了
        /// </summary>
        public void Terminate() {
            ClearEvent();
        }

        public void ClearEvent() {
            // Every slot is disconnected from its element before the handler that created the
            // slots is disposed.
            foreach (ElementSlotItem item in m_SlotItemListt) {
                item.Disconnect();
            }

            // シグナルハンドラーを破棄
            m_SignalHandler.Dispose();
        }

        /// <summary>
        /// エレメント色／フォント情報関数登録
        /// </summary>
        public void RegistEventColorFontElement(CallBack func) {
            // ProjectUserName is static, so changing it affects the lookup for every instance.
            var root = (IElement)new EntityProvider().FindRoot(ProjectUserName);
            var elements = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Types.ColorFontInfo);
            // When no color/font element exists, nothing is connected or recorded, and func is
            // never called.
            if (elements.Length == 0) {
                return;
            }
            var slot = m_SignalHandler.CreateSlot(func, Events.Changed, Types.NoBubbling);
            var item = new ElementSlotItem();
            // Only the first matching element is connected, even when several are found.
            item.Element = elements[0];
            item.SlotId = item.Element.Connect(slot);

            m_SlotItemListt.Add(item);
        }
        // プロジェクトのユーザ名
        public static string ProjectUserName = "User";
    }

    /// <summary>
    /// ElementとSlotIDの管理クラス
    ///   Elementを登録した時に紐づいたSlotIDを、一緒に管理しとく
    /// </summary>
    public class ElementSlotItem
    {
        /// <summary>
        /// Elementプロパティ
        /// </summary>
        public IElement Element { get; set; }

        /// <summary>
        /// SlotIDプロパティ
        /// </summary>
        public ulong SlotId { get; set; }

        /// <summary>
        /// Disconnect
        /// </summary>
        public void Disconnect() {
            // An item is skipped when it has no element or its SlotId is still 0, the property's
            // default.
            if (Element != null && 0 < SlotId) {
                Element.Disconnect(SlotId);
            }
        }
    }
}

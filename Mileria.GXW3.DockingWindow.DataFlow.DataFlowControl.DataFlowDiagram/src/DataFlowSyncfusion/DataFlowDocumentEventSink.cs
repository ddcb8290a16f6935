/*
 * Strips Label and Group handlers out of a diagram document's event sink, so those objects stop
 * reacting to document property and selection changes. The static constructor reads three private
 * static event keys from the library's EventSink by reflection, once per type.
 * RemoveUnnecessaryEvent then uses those keys to index the inherited Handlers table. For each key
 * it filters the stored multicast delegate by the type of each handler's target, then writes back
 * the reduced delegate or drops the entry. It only edits handlers already subscribed when it runs;
 * anything added afterwards stays in place.
 */
namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using Syncfusion.Windows.Forms.Diagram;

    internal class DataFlowDocumentEventSink : DocumentEventSink
    {
        /// <summary>
        /// PropertyChanged イベントキー。リフレクションで取得。
        /// </summary>
        private static readonly EventKey m_keyPropertyChanged;

        /// <summary>
        /// SelectionChanging イベントキー。リフレクションで取得。
        /// </summary>
        private static readonly EventKey m_keySelectionChanging;

        /// <summary>
        /// SelectionChanged イベントキー。リフレクションで取得。
        /// </summary>
        private static readonly EventKey m_keySelectionChanged;

        /// <summary>
        /// static コンストラクタ
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Type.InvokeMember(System.String,System.Reflection.BindingFlags,System.Reflection.Binder,System.Object,System.Object[])", Justification = "固定値")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "不備が有った場合でも後続しょり継続")]
        static DataFlowDocumentEventSink()
        {
            // m_keyPropertyChanged、m_keySelectionChanging、m_keySelectionChanged を static メンバから自動的に取得
            Type typeEventSink = typeof(EventSink);
            // The strings must match the private static field names declared on EventSink, and
            // GetValue(null) works because the fields are static; holding the same key objects
            // lets Handlers be indexed with exactly those keys.
            m_keyPropertyChanged = (EventKey)typeEventSink.GetField("m_keyPropertyChanged", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            m_keySelectionChanging = (EventKey)typeEventSink.GetField("m_keySelectionChanging", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            m_keySelectionChanged = (EventKey)typeEventSink.GetField("m_keySelectionChanged", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        /// <summary>
        /// Label クラスから PropertyChanged をハンドリングして Label 位置を再計算する実装が含まれているのでイベントを削除。
        /// Diagram.RefreshCachedData()  で全てのLabel.PostLayout() が呼ばれるので個別のLableの再描画は必要ない。
        /// Group クラスでの実装も必要ないので削除
        /// </summary>
        public void RemoveUnnecessaryEvent()
        {
            // EventSink に保持しているハンドラから Label.OnDocumentPropertyChanged をはずす
            EventKey key = m_keyPropertyChanged;
            // Handlers keeps one combined delegate per key; an absent or non-delegate entry yields
            // null and this key is skipped.
            Delegate handler = Handlers[key] as Delegate;
            if (handler != null)
            {
                // GetInvocationList returns its own array, so reassigning handler inside the loop
                // does not disturb the iteration. Example: a list of label1, label2 and one other
                // handler ends the loop holding only the other handler.
                foreach (Delegate tmpHandler in handler.GetInvocationList())
                {
                    // A handler for a static method has a null Target, so it never matches and is
                    // kept.
                    if (tmpHandler.Target is Label)
                    {
                        handler = Delegate.Remove(handler, tmpHandler);
                    }
                }

                // Delegate.Remove returns null once the last entry is gone, so the key is removed
                // instead of storing null.
                if (handler != null)
                {
                    Handlers[key] = handler;
                }
                else
                {
                    Handlers.Remove(key);
                }
            }

            // EventSink に保持しているハンドラから Group の SelectionChanging ハンドラをはずす
            key = m_keySelectionChanging;
            // Same filtering for the selection-changing list, this time removing handlers whose
            // target is a Group.
            handler = Handlers[key] as Delegate;
            if (handler != null)
            {
                foreach (Delegate tmpHandler in handler.GetInvocationList())
                {
                    if (tmpHandler.Target is Group)
                    {
                        handler = Delegate.Remove(handler, tmpHandler);
                    }
                }

                if (handler != null)
                {
                    Handlers[key] = handler;
                }
                else
                {
                    Handlers.Remove(key);
                }
            }

            // EventSink に保持しているハンドラから Group.documentEventSink_SelectionChanged をはずす
            key = m_keySelectionChanged;
            // Third pass over the selection-changed list, again removing Group targets.
            handler = Handlers[key] as Delegate;
            if (handler != null)
            {
                foreach (Delegate tmpHandler in handler.GetInvocationList())
                {
                    if (tmpHandler.Target is Group)
                    {
                        handler = Delegate.Remove(handler, tmpHandler);
                    }
                }

                if (handler != null)
                {
                    Handlers[key] = handler;
                }
                else
                {
                    Handlers.Remove(key);
                    return;
                }
            }
        }
    }
}

/*
 * Strips handlers out of the diagram document's event sink: those Label objects registered for
 * property changes, and those Group objects registered for selection changing and selection
 * changed. The keys to those events are private static fields of the library's EventSink. The
 * static constructor reads them once by reflection, and RemoveUnnecessaryEvent then filters each
 * key's multicast delegate by target type.
 */
#region ---- using ----
using System;
using System.Reflection;
using Syncfusion.Windows.Forms.Diagram;
#endregion

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    internal class ProgramStructureDocumentEventSink : DocumentEventSink
    {
        // ------------------------------------------------------------------------------------------
        // 静的メンバの初期化
        // ------------------------------------------------------------------------------------------
        static ProgramStructureDocumentEventSink()
        {
            // Each name must match a private static field of EventSink exactly. If GetField finds
            // none it returns null, GetValue then throws, and this type cannot be initialized.
            Type type = typeof(EventSink);
            m_keyPropertyChanged = (EventKey)type.GetField("m_keyPropertyChanged", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            m_keySelectionChanging = (EventKey)type.GetField("m_keySelectionChanging", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            m_keySelectionChanged = (EventKey)type.GetField("m_keySelectionChanged", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// 不要なイベントを削除する
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public void RemoveUnnecessaryEvent()
        {
            // Labelが受けるイベントを削除
            {
                EventKey eventKey = ProgramStructureDocumentEventSink.m_keyPropertyChanged;
                // The handler list stores one multicast delegate per key. When nobody subscribed,
                // the cast gives null and nothing is changed.
                Delegate del = Handlers[eventKey] as Delegate;
                if (del != null)
                {
                    // GetInvocationList returns a separate array, so reassigning del inside the
                    // loop is allowed. Static handlers have a null Target and never match.
                    foreach (Delegate item in del.GetInvocationList())
                    {
                        if (item.Target is Label)
                        {
                            // Remove returns a new delegate without this entry, or null once the
                            // last entry is gone. Example: handlers from two Labels and one Node
                            // leave only the Node's handler.
                            del = Delegate.Remove(del, item);
                        }
                    }
                    // Remaining handlers replace the stored delegate. With none left, the key
                    // itself is dropped rather than kept with a null value.
                    if (del != null)
                    {
                        Handlers[eventKey] = del;
                    }
                    else
                    {
                        Handlers.Remove(eventKey);
                    }
                }
            }
            // Groupが受けるイベントを削除
            {
                // The same filtering as above, applied to SelectionChanging handlers owned by
                // Group objects.
                EventKey eventKey = ProgramStructureDocumentEventSink.m_keySelectionChanging;
                Delegate del = Handlers[eventKey] as Delegate;
                if (del != null)
                {
                    foreach (Delegate item in del.GetInvocationList())
                    {
                        if (item.Target is Group)
                        {
                            del = Delegate.Remove(del, item);
                        }
                    }
                    if (del != null)
                    {
                        Handlers[eventKey] = del;
                    }
                    else
                    {
                        Handlers.Remove(eventKey);
                    }
                }
            }
            {
                // The same again for SelectionChanged.
                EventKey eventKey = ProgramStructureDocumentEventSink.m_keySelectionChanged;
                Delegate del = Handlers[eventKey] as Delegate;
                if (del != null)
                {
                    foreach (Delegate item in del.GetInvocationList())
                    {
                        if (item.Target is Group)
                        {
                            del = Delegate.Remove(del, item);
                        }
                    }
                    if (del != null)
                    {
                        Handlers[eventKey] = del;
                    }
                    else
                    {
                        Handlers.Remove(eventKey);
                    }
                }
            }
        }

        /// <summary>
        /// Set once by the static constructor and shared by all instances.
        /// </summary>
        private static readonly EventKey m_keyPropertyChanged;
        private static readonly EventKey m_keySelectionChanging;
        private static readonly EventKey m_keySelectionChanged;
    }
}

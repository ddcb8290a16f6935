/*
 * Syncfusion diagram document event sink that can strip certain handlers from the library's event
 * table. The static constructor reads three private event keys from the library's EventSink class
 * by reflection. RemoveUnnecessaryEvent uses them to remove PropertyChanged handlers whose target
 * is a Label, and SelectionChanging and SelectionChanged handlers whose target is a Group.
 * Handlers registered after the call are not affected, so it only strips what has subscribed by
 * then.
 */
using System.Reflection;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    /// <summary>
    /// 不要な面倒くさいイベント抑止
    /// </summary>
    internal class GuideFlowDocumentEventSink : DocumentEventSink
    {
        public GuideFlowDocumentEventSink() :
            base()
        {

        }

        //----------------------------------------------------------------------------------------
        // イベントオブジェクトキーの実体を取得
        // クラス設計と実装からしてこの実装に依存せざるをえないというか
        // しかしまあハードコードよりは全然いいわ
        private static readonly EventKey m_keyPropertyChanged;
        private static readonly EventKey m_keySelectionChanging;
        private static readonly EventKey m_keySelectionChanged;
        static GuideFlowDocumentEventSink()
        {
            // These names must match private static fields of Syncfusion's EventSink. If one is
            // missing, GetField returns null, the lookup throws and the type cannot be
            // initialized.
            System.Type t = typeof(EventSink);
            m_keyPropertyChanged = (EventKey)(t.GetField("m_keyPropertyChanged", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            m_keySelectionChanging = (EventKey)(t.GetField("m_keySelectionChanging", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            m_keySelectionChanged = (EventKey)(t.GetField("m_keySelectionChanged", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
        }
        #region 不要イベントの削除
        //--------------------------------------
        // 不要イベントの抑止/設計
        //--------------------------------------
        public void RemoveUnnecessaryEvent()
        {
            // PropertyChanged
            {
                EventKey key = m_keyPropertyChanged;
                // A key with no handlers is left untouched.
                System.Delegate d = Handlers[key] as System.Delegate;
                if (d != null)
                {
                    // GetInvocationList returns an array, so reassigning d inside the loop does
                    // not disturb the iteration.
                    foreach (System.Delegate f in d.GetInvocationList())
                    {
                        // 設計的に特に関係ないと思うのでとにかく消しちゃう
                        if (f.Target is Label)
                        {
                            // Delegates are immutable, so Remove returns a new delegate that must
                            // be stored back below. Removing the last handler returns null.
                            d = System.Delegate.Remove(d, f);
                        }
                    }

                    // For example, a Label handler plus one other handler leaves just the other
                    // stored. A list holding only Label handlers removes the key altogether.
                    if (d != null)
                    {
                        Handlers[key] = d;
                    }
                    else
                    {
                        Handlers.Remove(key);
                    }
                }
            }

            // SelectionChanging
            {
                EventKey key = m_keySelectionChanging;
                System.Delegate d = Handlers[key] as System.Delegate;
                if (d != null)
                {
                    foreach (System.Delegate f in d.GetInvocationList())
                    {
                        // Group選択でLine描画用Handleとか出てくるから消す
                        if (f.Target is Group)
                        {
                            // Same removal as for PropertyChanged, but for handlers whose target
                            // is a Group.
                            d = System.Delegate.Remove(d, f);
                        }
                    }

                    if (d != null)
                    {
                        Handlers[key] = d;
                    }
                    else
                    {
                        Handlers.Remove(key);
                    }
                }
            }

            // SelectionChanged
            {
                EventKey key = m_keySelectionChanged;
                System.Delegate d = Handlers[key] as System.Delegate;
                if (d != null)
                {
                    foreach (System.Delegate f in d.GetInvocationList())
                    {
                        // Group選択でLine描画用Handleとか出てくるから消す
                        if (f.Target is Group)
                        {
                            // Same removal again, for selection-changed handlers targeting a
                            // Group.
                            d = System.Delegate.Remove(d, f);
                        }
                    }

                    // As above, the reduced delegate is written back, or the key is dropped when
                    // nothing remains.
                    if (d != null)
                    {
                        Handlers[key] = d;
                    }
                    else
                    {
                        Handlers.Remove(key);
                    }
                }
            }
        }
        #endregion
    }
}

/*
 * Diagram model whose document event sink is swapped for a GuideFlowDocumentEventSink. After the
 * base constructor runs, reflection writes the replacement into the base class's private sink
 * field and starts it. It then re-runs the base's private wiring on the child node collection, so
 * that document and child events are set up again after the swap.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    /// <summary>
    /// フロー図のデータモデルです。ドキュメントのイベントシンクを独自のものに差し替えます
    /// </summary>
    [Serializable]
    [ToolboxItem(false), DesignerCategory("")]
    class GuideFlowModel : Syncfusion.Windows.Forms.Diagram.Model
    {
        private EventSink m_eventSink = new GuideFlowDocumentEventSink();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">このモデルを格納しているコンテナ</param>
        public GuideFlowModel(IContainer container)
            : base(container)
        {
            // Depends on the private member names m_eventSink, m_nodesChildren,
            // AddDocumentSinkEvents and SubscribeForChildrenEvents; if any is absent, GetField or
            // GetMethod returns null and the constructor throws.
            Type type = typeof(Syncfusion.Windows.Forms.Diagram.Model);
            type.GetField("m_eventSink",
                (BindingFlags.Instance | BindingFlags.NonPublic)).SetValue(this, m_eventSink);
            this.m_eventSink.Start();

            NodeCollection nodes = (NodeCollection)type
                            .GetField("m_nodesChildren", (BindingFlags.Instance | BindingFlags.NonPublic))
                            .GetValue(this);
            nodes.UpdateServiceReferences(this);
            type.GetMethod("AddDocumentSinkEvents", (BindingFlags.Instance | BindingFlags.NonPublic))
                .Invoke(this, null);
            type.GetMethod("SubscribeForChildrenEvents", (BindingFlags.Instance | BindingFlags.NonPublic))
                .Invoke(this, null);
        }
    }
}

/*
 * Builds a diagram model whose private event sink is a DataFlowDocumentEventSink, wired in through
 * reflection on the base Model's non-public members. The replacement is stored into the
 * m_eventSink field and started before the children collection's service references are updated.
 * Only then are the private AddDocumentSinkEvents and SubscribeForChildrenEvents methods invoked.
 * Renaming any of those base members would make the lookups return null and the constructor throw.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    [Serializable]
    [ToolboxItem(false)]
    [DesignerCategory("")]
    internal class DataFlowModel : Model
    {
        private EventSink m_eventSink = new DataFlowDocumentEventSink();

        public DataFlowModel(IContainer container)
            : base(container)
        {
            Type typeFromHandle = typeof(Model);
            typeFromHandle.GetField("m_eventSink", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, m_eventSink);
            m_eventSink.Start();
            ((CollectionEx)typeFromHandle.GetField("m_nodesChildren", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this)).UpdateServiceReferences(this);
            typeFromHandle.GetMethod("AddDocumentSinkEvents", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            typeFromHandle.GetMethod("SubscribeForChildrenEvents", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
        }
    }
}

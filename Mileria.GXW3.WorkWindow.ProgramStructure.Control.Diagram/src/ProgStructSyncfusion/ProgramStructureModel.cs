/*
 * Replaces the event sink that the diagram library's Model creates internally with a
 * ProgramStructureDocumentEventSink, using reflection, then reruns the wiring that depends on that
 * sink. Private members are looked up by name, so the base Model must contain those names; a
 * missing one yields null, and the next call on it throws NullReferenceException.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using Syncfusion.Windows.Forms.Diagram;


namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
	/// <summary>
	/// ProgramStructureのModelクラスです。
	/// </summary>
	[Serializable]
	[ToolboxItem(false)]
	[DesignerCategory("")]
	internal class ProgramStructureModel : Syncfusion.Windows.Forms.Diagram.Model
	{
		#region メンバ変数
		/// <summary>
		/// Field initializers run before the base constructor, so this sink already exists when the
		/// constructor body swaps it in.
		/// </summary>
		private Syncfusion.Windows.Forms.Diagram.EventSink m_eventSink = new ProgramStructureDocumentEventSink();
		#endregion

		#region コンストラクタ
		public ProgramStructureModel(IContainer container) : base(container)
		{

			Type modelType = typeof(Syncfusion.Windows.Forms.Diagram.Model);

			//ModelのEventSinkの設定です。EventSinkはModel生成時に
			// 内部で生成されて紐付けられているので、生成したものを登録しています。
			// FieldInfo.SetValueで書き換えています。
			FieldInfo fieldEventSinkInfo = modelType.GetField("m_eventSink", BindingFlags.Instance | BindingFlags.NonPublic);
			// This overwrites the base class's private sink field and starts the new sink before
			// any document events are attached to it.
			fieldEventSinkInfo.SetValue(this, m_eventSink);
			m_eventSink.Start();

			// 子を持っているServiceを更新しています。
			FieldInfo fieldNodeChildInfo = modelType.GetField("m_nodesChildren", BindingFlags.Instance | BindingFlags.NonPublic);
			NodeCollection nodesChildren = (NodeCollection)fieldNodeChildInfo.GetValue(this);
			// After the swap, the child collection refreshes its service references, then document
			// sink events are added and child events subscribed, all against this model and in
			// this order.
			nodesChildren.UpdateServiceReferences(this);

			// ドキュメントにEventSinkの追加を行います。
			modelType.GetMethod("AddDocumentSinkEvents", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(this, null);

			// 子を監視するようにします。
			modelType.GetMethod("SubscribeForChildrenEvents", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(this, null);

		}
		#endregion
	}
}

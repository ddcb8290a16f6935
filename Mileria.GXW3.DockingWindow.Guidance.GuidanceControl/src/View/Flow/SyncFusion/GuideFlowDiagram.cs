/*
 * Diagramming control for the guidance flow that replaces the controller's select tool with a
 * GuideFlowSelectTool, supplies a GuideFlowDiagramView as its view, and pairs begin and end update
 * calls through IGuideFlowUpdater. Initialize should run once Controller is available.
 */
namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using Syncfusion.Windows.Forms;
    using Syncfusion.Windows.Forms.Diagram;
    using Syncfusion.Windows.Forms.Diagram.Controls;

    [Description("Interactive 2D graphics and diagramming."), ToolboxItem(true), Designer(typeof(DiagramDesigner)), DesignerCategory("")]
    internal class GuideFlowDiagram : Syncfusion.Windows.Forms.Diagram.Controls.Diagram, IGuideFlowUpdater
    {
        internal GuideFlowDiagram(IContainer container)
            : base(container)
        {
        }

        internal void Initialize()
        {
            // アクティブにあるツールを削除して
            SelectTool tool = Controller.GetTool("SelectTool") as SelectTool;
            Controller.UnRegisterTool(tool);
            // 自分のツールを登録する。
            GuideFlowSelectTool myTool = new GuideFlowSelectTool(Controller, this);
            Controller.RegisterTool(myTool);
            // 処理が走るようにする。
            Controller.ActivateTool("SelectTool");
        }

        public override Syncfusion.Windows.Forms.Diagram.View CreateView()
        {
            // The base diagram takes its view from this override.
            return new GuideFlowDiagramView(this);
        }

        #region IGuideFlowUpdater メンバー

        /// <summary>
        /// 更新前の処理。
        /// </summary>
        /// <param name="options">更新オプション</param>
        public void BeginUpdateDiagram(BeginUpdateOptions options = default(BeginUpdateOptions))
        {
            // The options are passed on unchanged to the base BeginUpdate.
            BeginUpdate(options);
        }

        /// <summary>
        /// 更新後の処理。
        /// </summary>
        public void EndUpdateDiagram()
        {
            // Because of this check, calling EndUpdateDiagram without a matching begin, or calling
            // it twice, does nothing.
            if (Updating)
            {
                EndUpdate();
            }
        }
        #endregion
    }
}

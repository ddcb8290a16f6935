/*
 * Declares the pair of calls that open and close a diagram update, where the options for
 * BeginUpdateDiagram default to default(BeginUpdateOptions).
 */
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using System.Windows.Forms;


namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    /// <summary>
    /// ガイド依頼に対応する一覧項目の更新操作を提供する
    /// </summary>
    internal interface IGuideFlowUpdater
    {
        void BeginUpdateDiagram(BeginUpdateOptions options = default(BeginUpdateOptions));

        void EndUpdateDiagram();
    }
}

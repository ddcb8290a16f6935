/*
 * Selectable link text in the flow. The label uses the link colour with an underline, and both a
 * click and Enter on the active node trigger the link's jump. Index is set by
 * SelectableNodeList.Add and drives Tab movement.
 */
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    class LinkParts : TitleLabelParts, ISelectableNode
    {
        //リンク情報
        private Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model.ILink LinkInfo;

        /// <summary>Procedure間移動リストのIndex</summary>
        public int Index { get; set; }

        /// <summary>
        /// Procedureの文字列一段分
        /// </summary>
        /// <param name="parent">親Node</param>
        /// <param name="maxWidth">表示する最大幅</param>
        /// <param name="link">配置対象のリンク情報</param>
        /// <param name="labelText">表示する文字列</param>
        public LinkParts(GuideFlowRectangle parent, float maxWidth, ILink link, string labelText)
            : base(parent, maxWidth, labelText, LayoutConstants.LinkLabelColor)
        {
            // リンク情報の保持
            this.LinkInfo = link;
            // The underline is added to the label after the base constructor has applied the link
            // colour.
            this.m_label.FontStyle.Underline = true;
        }

        /// <summary>フォーカス中のノードがクリックされた時の処理</summary>
        public void OnNodeClick()
        {
            this.LinkInfo.DoJump();
        }

        /// <summary>アクティブのノードに対してのキー押下された時の処理</summary>
        public void OnActiveNodeKeyDown(KeyEventArgs eventArgs)
        {
            // KeyData includes modifiers, so only Enter with no Shift, Ctrl or Alt triggers the
            // jump.
            if ((Keys.Return == eventArgs.KeyData))
            {
                this.LinkInfo.DoJump();
            }
        }
    }
}

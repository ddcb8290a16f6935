/*
 * Describes an extension display block listed under a data-flow block: a label with its colour, an
 * icon and detail text, plus the IsEmpty flag inherited from IData.
 */
namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram
{
    using System.Drawing;

    public interface IExtensionData : IData
    {
        /// <summary>
        /// 拡張表示ブロックのラベルを返します。
        /// </summary>
        string Label
        {
            get;
        }

        /// <summary>
        /// 拡張表示ブロックのラベル色を返します。
        /// </summary>
        Color LabelColor
        {
            get;
        }

        /// <summary>
        /// 拡張表示ブロックのアイコンを返します。
        /// </summary>
        Bitmap Icon
        {
            get;
        }

        /// <summary>
        /// 拡張表示ブロックの詳細情報を返します。
        /// </summary>
        string Infomation
        {
            get;
        }
    }
}

/*
 * Display cell for an IST block in the ladder grid, carrying its title and size. One constructor
 * keeps the model cell. The other leaves the model cell unset and instead looks up the block's
 * element id through the PlatformAdapter, so IstBlockId is 0 unless that constructor was used.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// ViewCellクラスincludes ist
    /// </summary>
    public class IstViewCell : ViewCell
    {
        /// <summary>
        /// Title
        /// </summary>
        public string Title
        {
            get;
            set;
        }
        /// <summary>
        /// IST要素の要素ID
        /// </summary>
        public ulong IstBlockId
        {
            get;
            set;
        }
        /// <summary>
        /// IstCellの描画キーを設定する
        /// </summary>
        /// <param name="cell"></param>
        internal IstViewCell(IstCell cell)
        {
            this.ModelCell = cell;
            this.Dimension = cell.Dimension;
            this.RendererKey = LadderViewCellCommon.ViewCellKey.IstCellKey;
            this.Title = cell.Ist.Title;
        }

        /// <summary>
        /// IstCellの描画キーを設定する
        /// </summary>
        /// <param name="cell"></param>
        internal IstViewCell(IstCell cell, UInt64 bodyId, PlatformAdapter pad)
        {
            this.Dimension = cell.Dimension;
            this.RendererKey = LadderViewCellCommon.ViewCellKey.IstCellKey;
            this.Title = cell.Ist.Title;

            // Looks up the body element by id and finds its child that matches the IST storage;
            // the id of that child identifies the block.
            IElement istElement = pad.GetBodyElement(bodyId).FindChild(cell.Ist.Storage);
            this.IstBlockId = istElement.Id;
        }
    }
}

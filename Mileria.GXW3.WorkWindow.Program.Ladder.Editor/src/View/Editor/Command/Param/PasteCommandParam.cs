/*
 * Describes a paste: the target block and grid position, the Windows Forms data object, and a raw
 * byte buffer with its data type for the common clipboard format.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class PasteCommandParam : CellCommandParamBase
    {
        #region コンストラクター

        public PasteCommandParam(Tuple<Id, GridPos> pastePosTuple, IDataObject dataObject, byte[] commonclipBoard, uint commonDataType)
        {
            this.PastePosTuple = pastePosTuple;
            this.DataObject = dataObject;
            // The byte array is kept by reference, not copied, so changes to the caller's buffer
            // show through CommonClipBoardFromat.
            this.CommonClipBoardFromat = commonclipBoard;
            this.CommonClipBoardDataType = commonDataType;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// This is the only property here with a non-private setter, so the paste target can be
        /// changed after construction.
        /// </summary>
        internal Tuple<Id, GridPos> PastePosTuple { get; set; }
        internal IDataObject DataObject { get; private set; }
        internal byte[] CommonClipBoardFromat { get; private set; }
        internal uint CommonClipBoardDataType { get; private set; }

        #endregion
    }
}

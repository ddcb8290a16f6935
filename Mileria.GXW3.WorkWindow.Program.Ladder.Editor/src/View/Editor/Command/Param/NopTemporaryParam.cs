/*
 * Holds a wide set of cell-command inputs and results: source positions per block, a rectangle, a
 * clipboard data object, a POU id, a dialog manager, a cell selector, and an error flag with its
 * error code.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LDAppException = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    internal class NopTemporaryParam : CellCommandParamBase
    {
        #region コンストラクター

        public NopTemporaryParam()
        {
            SourcePosList = null;
            // Starts as an all-zero rectangle, the same value as Rectangle.Empty.
            Rectangle = new Rectangle();
            DataObject = null;
            PouId = 0;
            // Unlike the other references here, a new DialogControl over a new, empty
            // DialogContext is built, so this property is non-null after construction unless a
            // caller replaces it.
            DialogControl = new DialogControl(new DialogContext());
            isError = false;
            // errorCode is preset to CANT_EXEC_CELL_ERROR even though isError starts false. The
            // code therefore does not show whether an error happened; isError does.
            errorCode = LDAppException.ErrorCode.CANT_EXEC_CELL_ERROR;
        }
        #endregion

        #region プロパティ

        internal List<Tuple<Id, List<GridPos>>> SourcePosList { get; set; }

        internal Rectangle Rectangle { get; set; }
        internal IDataObject DataObject { get; set; }
        /// <summary>
        /// POUID
        /// </summary>
        internal ulong PouId { get; set; }
        internal DialogControl DialogControl { get; set; }

        internal bool isError { get; set; }
        /// <summary>
        /// Not set in the constructor, so it starts null.
        /// </summary>
        internal ISelectCell SelectCell { get; set; }

        internal LDAppException.ErrorCode errorCode { get; set; }
        #endregion
    }
}

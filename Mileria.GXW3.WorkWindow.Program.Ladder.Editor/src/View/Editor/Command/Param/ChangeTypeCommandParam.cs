using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// モードの切り替えをするコマンドパラメータ
    /// </summary>
    internal class ChangeTypeCommandParam : CellCommandParamBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        internal ChangeTypeCommandParam()
            : base()
        {
            // CellRectangle and LadderProgramRectangle are left at Rectangle's default. ChangeAB
            // reads them to size the image cache, so callers must set them.
            EditorGridModel = null;
            DialogControl = null;
            PouId = 0;
            TotalColCount = 0;
            // ChangeAB calls SelectCell without a null check, so it must be assigned before
            // dispatch.
            SelectCell = null;
        }

        /// <summary>
        /// Ladder表示領域
        /// </summary>
        internal Rectangle CellRectangle { get; set; }

        /// <summary>
        /// 回路本体のモデルデータ
        /// </summary>
        internal LDEditorGridModel EditorGridModel { get; set; }

        /// <summary>
        /// ラダー表示領域
        /// </summary>
        internal Rectangle LadderProgramRectangle { get; set; }

        /// <summary>
        /// ダイアログ制御   
        /// </summary>
        internal DialogControl DialogControl { get; set; }

        /// <summary>
        /// POU ID
        /// </summary>
        internal ulong PouId { get; set; }

        /// <summary>
        /// 全体の列数
        /// </summary>
        internal int TotalColCount { get; set; }

        /// <summary>
        /// セル選択
        /// </summary>
        internal ISelectCell SelectCell { get; set; }
    }
}

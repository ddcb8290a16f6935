/*
 * Carries the direction for changing an output coil's end connection point, together with the
 * shift-cell interface passed along with it. Both are set once in the constructor and are
 * read-only afterwards.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 出力コイルの末尾接続点チェンジコマンドコマンドパラメータ
    /// </summary>
    internal class ChangeConnectParam : CellCommandParamBase
    {
        /// <summary>
        /// Constructor
        /// <param name="direction">方向</param>
        /// <param name="shiftcellCommand">行移動インタフェース</param>
        /// </summary>
        public ChangeConnectParam(ConnectDirection direction, IShiftCellCommand shiftcellCommand)
        {
            // Neither argument is checked, so a null interface is stored exactly as given.
            ConnectDirection = direction;
            ShiftCellCommand = shiftcellCommand;
        }

        /// <summary>
        /// 出力コイルの末尾接続点方向
        /// </summary>
        public ConnectDirection ConnectDirection { get; private set; }

        /// <summary>
        /// セル移動インタフェース
        /// </summary>
        public IShiftCellCommand ShiftCellCommand { get; private set; }
    }
}

/*
 * An in/out record for asking whether a line can connect at one grid cell. The row and column are
 * fixed inputs. The flag, view cell, model, grid position and block Id are slots that stay open
 * for the code that answers.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class GetLineContactableCommandParam : CommandParamBase
    {
        #region コンストラクター

        internal GetLineContactableCommandParam(int row, int col)
        {
            this.Row = row;
            this.Col = col;
            // The flag starts false. ViewCell, LadderViewModel, CurrentGridPos and CurrentBlockID
            // are not set here and so start null.
            this.IsLineContactable = false;
        }
        #endregion

        #region プロパティ

        public int Row { get; private set; }
        public int Col { get; private set; }
        internal bool IsLineContactable { get; set; }
        internal ViewCell ViewCell { get; set; }
        internal LadderViewModel LadderViewModel { get; set; }
        internal GridPos CurrentGridPos { get; set; }
        internal Id CurrentBlockID { get; set; }

        #endregion
    }
}

/*
 * Describes a zoom change in one of two ways. Either it holds a SCALING direction with Scale at
 * 100, or it holds an explicit scale value marked with SCALING.SPECIFICATION.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class SetScaleCommandParam : CommandParamBase
    {
        #region コンストラクター

        public SetScaleCommandParam(SCALING direction)
        {
            // 100 is the starting Scale for a direction request. Scale has an internal setter, so
            // it can be changed afterwards.
            this.Scale = 100;
            SetScaleCommand = null;
            this.Direction = direction;
        }

        public SetScaleCommandParam(int setScale)
        {
            // The value is stored without checking, so 0 or a negative number reaches the command
            // as it is.
            this.Scale = setScale;
            SetScaleCommand = null;
            this.Direction = Utility.SCALING.SPECIFICATION;
        }

        #endregion

        #region プロパティ

        internal int Scale { get; set; }
        internal ISetScaleCommand SetScaleCommand { get; set; }
        internal SCALING Direction { get; private set; }

        #endregion
    }
}

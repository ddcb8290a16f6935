using System;
using System.Resources;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    /// <summary>
    /// グリッドモデルに関する例外クラス
    /// </summary>
    public class GridModelException : System.Exception
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public GridModelException()
            : base()
        {
        }
    }
}

using System;
using System.Collections.Generic;
using Com = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Exc = Mileria.GXW3.Exception.Managed;
using Lad = Mileria.GXW3.WorkWindow.Program.Ladder.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// CellCommand基底クラスの定義
    /// </summary>
    partial class CellCommandBase
    {
        #region フィールド

        /// <summary>
        /// ラダー専用グリッドコントローラ
        /// </summary>
        protected LadderProcessor m_ladderProcessor;

        /// <summary>
        /// メソッド名格納用辞書
        /// </summary>
        internal Dictionary<Com.COMMAND_TYPE, DoRealCommand> m_methodMappingDictionary;

        #endregion
    }
}

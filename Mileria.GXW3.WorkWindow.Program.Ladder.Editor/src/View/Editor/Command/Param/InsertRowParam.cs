/*
 * Collects a row-insert request as a map from (block Id, int) keys to int values, together with
 * the splitter control and the row selector the command uses.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Syncfusion.Windows.Forms;
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class InsertRowParam : CommandParamBase
    {

        #region コンストラクター

        public InsertRowParam()
        {
            this.SplitterControl = null;
            this.SelectRow = null;
            // The map starts empty. Its Tuple keys compare component by component, so adding the
            // same Id instance with the same int twice throws ArgumentException.
            this.InsertRowList = new Dictionary<Tuple<Id, int>, int>();
        }

        #endregion

        #region プロパティ

        internal Dictionary<Tuple<Id, int>, int> InsertRowList { get; set; }

        internal SplitterControl SplitterControl { get; set; }
        internal ISelectRow SelectRow { get; set; }

        #endregion
    }
}

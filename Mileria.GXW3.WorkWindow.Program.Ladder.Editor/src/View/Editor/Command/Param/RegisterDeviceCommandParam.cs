/*
 * Gathers the view cells for a device-registration command, together with the PlatformAdapter it
 * works through.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class RegisterDeviceCommandParam : CommandParamBase
    {
        #region コンストラクター

        internal RegisterDeviceCommandParam()
        {
            // The list starts empty. PlatformAdapter is not set here and so starts null.
            this.ViewCellList = new List<ViewCell>();
        }
        #endregion

        #region プロパティ

        internal PlatformAdapter PlatformAdapter { get; set; }
        internal List<ViewCell> ViewCellList { get; set; }

        #endregion
    }
}

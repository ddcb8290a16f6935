/*
 * Carries a view-refresh request: the IRefreshView target, an LD body id and a PlatformAdapter.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class RefreshViewCommand : CommandParamBase
    {

        #region コンストラクター

        internal RefreshViewCommand()
        {
            RefreshView = null;
            LdBodyId = 0;
            // All three start empty, two as null and the id as 0, so the code that creates this
            // object fills them in through the setters.
            PlatformAdapter = null;
        }

        #endregion

        #region プロパティ

        internal IRefreshView RefreshView { get; set; }

        internal ulong LdBodyId { get; set; }

        internal PlatformAdapter PlatformAdapter { get; set; }

        #endregion
    }
}

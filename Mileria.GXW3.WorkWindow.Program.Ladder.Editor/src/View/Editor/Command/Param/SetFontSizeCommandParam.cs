/*
 * Carries a font-size change: the PlatformAdapter, the ISetFontSize handler, an LD body id, and
 * the current font size as a float.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class SetFontSizeCommandParam : CommandParamBase
    {

        #region コンストラクター

        internal SetFontSizeCommandParam()
        {
            this.PlatAdapter = null;
            this.SetFontSize = null;
            // The font size starts at 0. LdBodyId is not set here and so also starts at 0.
            this.CurrentFontSize = 0;
        }

        #endregion

        #region プロパティ

        internal PlatformAdapter PlatAdapter { get; set; }
        internal ISetFontSize SetFontSize { get; set; }
        internal ulong LdBodyId { get; set; }
        internal float CurrentFontSize { get; set; }

        #endregion
    }
}

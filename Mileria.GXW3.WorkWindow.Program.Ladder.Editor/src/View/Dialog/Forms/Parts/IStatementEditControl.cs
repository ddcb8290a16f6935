/*
 * Pointer statement edit control whose target pointer is DeviceSymbol.I; otherwise it keeps the
 * base class behaviour and only sets its own header labels.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
    /// <summary>
    /// インターミディエイトポインタ編集コントロールクラス
    /// </summary>
    internal class IStatementEditControl : PIStatementEditControl
    {
        internal IStatementEditControl()
        {
        }

        /// <summary>
        /// グリッドのヘッダの初期化
        /// </summary>
        protected override void InitializeGridHeader()
        {
            // Row 0 is the header row, and its labels are looked up from the string resources.
            var resource = Mileria.GXW3.Standard.Managed.Singleton<ResourceControllerFactory>.Instance.Create();
            m_grid[0, COL_TYPE] = resource.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_STR_TYPE);
            m_grid[0, COL_CAPTION] = resource.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_STR_COMMENT);
            m_grid[0, COL_STATEMENT] = resource.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_STR_STATEMENT);
        }

        /// <summary>
        /// ポインタターゲット
        /// </summary>
        protected override Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol TargetPointer()
        {
            // The only difference from the base control's target is this symbol, I.
            return Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol.I;
        }
    }
}

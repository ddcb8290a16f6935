/*
 * Adapts the shared statement edit control to P pointers: it fills the grid's header row with
 * localized captions and returns P as the device symbol that the inherited logic works on.
 */
using System.Text;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
    /// <summary>
    /// Pコメントの編集コントロール(文章編集)
    /// </summary>
    internal class PStatementEditControl : PIStatementEditControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal PStatementEditControl() : base() { }

        /// <summary>
        /// グリッドのヘッダ部の初期化
        /// </summary>
        protected override void InitializeGridHeader()
        {
            // The captions come from the string table, so the headers follow the loaded resource
            // language.
            Mileria.GXW3.Resource.StringTable.Managed.StringTable resource = Singleton<ResourceControllerFactory>.Instance.Create();

            // Row 0 is the header row, and each column constant gets its own caption.
            m_grid[0, COL_TYPE] = resource.GetString(GXW3StringID.STRING_ID_2001010);
            m_grid[0, COL_CAPTION] = resource.GetString(GXW3StringID.STRING_ID_2001014);
            m_grid[0, COL_STATEMENT] = resource.GetString(GXW3StringID.STRING_ID_2001003);
        }

        /// <summary>
        /// P接点を取得します。
        /// </summary>
        /// <returns>接点</returns>
        protected override DeviceSymbol TargetPointer()
        {
            // This is a fixed value, so every instance of this control targets P.
            return DeviceSymbol.P;
        }
    }
}

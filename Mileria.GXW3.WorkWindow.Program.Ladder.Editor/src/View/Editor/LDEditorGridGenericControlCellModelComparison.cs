/*
 * Cell model variant for comparison views: it keeps the base's editor model and changes only which
 * renderer is created, returning a new comparison renderer for each control that asks for one.
 */
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Domain.Managed.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    //------------------------------------------------
    // Grid Specific Control
    //------------------------------------------------

    /// <summary>
    /// LdEdotr画面 - ｻﾎﾟｰﾄ
    /// 全般に所有するセルモデル
    /// </summary>
	public class LDEditorGridGenericControlCellModelComparison : LDEditorGridGenericControlCellModel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="grid"></param>
        internal LDEditorGridGenericControlCellModelComparison(GridModel grid, LDEditorGridModel model) : base(grid, model)
		{}

        /// <summary>
        /// レンダラ生成
        /// </summary>
        /// <param name="control">グリッドコントロール</param>
        /// <returns>LDEditorGridGenericControlCellRenderer</returns>
        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            // Reaches the editor model through the protected property because the field is private
            // to the base; the value is null after deserialization.
            return new LDEditorGridGenericControlCellRendererComparison(control, this, EditorGridmodel);
        }
    }
}

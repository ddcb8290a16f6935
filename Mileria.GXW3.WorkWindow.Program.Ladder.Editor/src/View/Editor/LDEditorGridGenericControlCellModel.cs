/*
 * Grid cell model that holds the ladder editor grid model and passes it to each renderer it
 * creates. Subclasses override CreateRenderer to choose a renderer variant and reach the model
 * through the EditorGridmodel property.
 */
using System;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using System.Runtime.Serialization;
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
	[Serializable]
    public class LDEditorGridGenericControlCellModel : GridGenericControlCellModel, IDeserializationCallback
    {
        /// <summary>
        /// Excluded from serialization, and OnDeserialization sets it to null, so a deserialized
        /// cell model creates renderers with a null model.
        /// </summary>
        [NonSerialized]
        private LDEditorGridModel m_editorGridmodel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="grid"></param>
        internal LDEditorGridGenericControlCellModel(GridModel grid, LDEditorGridModel model) : base(grid)
		{
			m_editorGridmodel = model;
		}

        /// <summary>
        /// レンダラ生成
        /// </summary>
        /// <param name="control">グリッドコントロール</param>
        /// <returns>LDEditorGridGenericControlCellRenderer</returns>
        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            // Each call creates a new renderer bound to this cell model and the stored editor
            // model.
            return new LDEditorGridGenericControlCellRenderer(control, this, m_editorGridmodel);
        }

        /// <summary>
        /// デシリアライズイベント
        /// </summary>
        /// <param name="sender">発生オブジェクト</param>
        public void OnDeserialization(object sender)
        {
            this.m_editorGridmodel = null;
        }

        /// <summary>
        /// グリッドモデルプロパティ
        /// </summary>
        protected LDEditorGridModel EditorGridmodel
        {
            // Protected read access, so that derived models pass the same editor model to their
            // own renderers.
            get { return this.m_editorGridmodel; }
        }
    }
}

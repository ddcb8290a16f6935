/*
 * Defines serializable static cell models for the ladder editor grid whose job is to hand out a
 * matching renderer that also receives the editor grid model. The base model stores the
 * LDEditorGridModel given at construction and passes it into each renderer it creates. The
 * comparison, image-clip and print subclasses follow the same pattern and differ only in the
 * renderer type they construct. The grid model reference is marked NonSerialized and cleared after
 * deserialization, so renderers created from a deserialized cell model receive null for it.
 */
using System;
using Syncfusion.Windows.Forms.Grid;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

using System.Runtime.Serialization;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// 基本セルモデル
    /// </summary>
    [Serializable()]
    public class LDEditorGridStaticCellModel : GridStaticCellModel, IDeserializationCallback
    {
        #region プロパティ/フィールド
        /// <summary>
        /// グリッドモデル
        /// </summary>
        [NonSerialized()]
        protected LDEditorGridModel m_editorGridmodel;

        #endregion プロパティ/フィールド

        #region コンストラクタ/デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="grid">グリッド</param>
        /// <param name="model">モデル</param>
        public LDEditorGridStaticCellModel(GridModel grid, LDEditorGridModel model)
            : base(grid)
        {
            // Kept only in memory; it is the value every CreateRenderer in this file hands to its
            // renderer.
            m_editorGridmodel = model;
        }
        #endregion コンストラクタ/デストラクタ

        #region メソッド

        /// <summary>
        /// CreateRendererをオーバーライド
        /// </summary>
        /// <param name="control">コントロール</param>
        /// <returns>セルレンダラー生成する</returns>
        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            // The renderer gets the grid control, this cell model and the stored editor model,
            // which is null when this instance came from deserialization.
            return new LDEditorGridStaticCellRenderer(control, this, m_editorGridmodel);
        }
        #endregion メソッド

        #region IDeserializationCallback メンバ

        /// <summary>
        /// Called after the object graph has been deserialized. The grid model field is not
        /// restored from the stream and is explicitly left null here.
        /// </summary>
        public void OnDeserialization(object sender)
        {
            m_editorGridmodel = null;
        }
        #endregion
    }

    /// <summary>
    /// 比較用セルモデル
    /// </summary>
    class LDEditorGridStaticCellModelComparison : LDEditorGridStaticCellModel
    {
        #region フィールド

        /// <summary>
        /// Holds the most recently created comparison renderer. Each CreateRenderer call replaces
        /// it.
        /// </summary>
        LDEditorGridStaticCellRendererComparison m_GridCellRendererBase;

        #endregion フィールド

        #region コンストラクタ/デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="grid">グリッド</param>
        /// <param name="model">モデル</param>
        public LDEditorGridStaticCellModelComparison(GridModel grid, LDEditorGridModel model)
            : base(grid, model)
        {
        }
        #endregion コンストラクタ/デストラクタ

        #region メソッド
        /// <summary>
        /// CreateRendererをオーバーライド
        /// </summary>
        /// <param name="control">コントロール</param>
        /// <returns>セルレンダラー生成する</returns>
        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            // A new renderer is built on every call and stored in the field before being returned,
            // so the field always points at the last one handed to a grid control.
            m_GridCellRendererBase = new LDEditorGridStaticCellRendererComparison(control, this, m_editorGridmodel);
            return m_GridCellRendererBase;
        }
        #endregion メソッド

    }




    /// <summary>
    /// 画像切り抜き用モデル
    /// </summary>
    class LDEditorGridStaticCellModelImageClip : LDEditorGridStaticCellModel
    {
        #region public method

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="grid">グリッド</param>
        /// <param name="model">モデル</param>
        public LDEditorGridStaticCellModelImageClip(GridModel grid, LDEditorGridModel model)
            : base(grid, model)
        {
        }

        #endregion Constructor

        #endregion public method

        #region protected method

        /// <summary>
        /// CreateRendererをオーバーライド
        /// </summary>
        /// <param name="control">コントロール</param>
        /// <returns>セルレンダラー生成する</returns>
        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            // Same pattern as the base class, but it constructs the image-clip renderer with the
            // same control, cell model and editor model.
            return new LDEditorGridStaticCellRendererImageClip(control, this, m_editorGridmodel);
        }

        #endregion protected method

    }//end of LDEditorGridStaticCellModelImageClip



    /// <summary>
    /// Cell model paired with the print renderer. Like its siblings, it adds nothing beyond the
    /// renderer it creates.
    /// </summary>
    class LDEditorGridStaticCellModelPrint : LDEditorGridStaticCellModel
    {
        #region public method
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="grid">グリッド</param>
        /// <param name="model">モデル</param>
        public LDEditorGridStaticCellModelPrint(GridModel grid, LDEditorGridModel model)
            : base(grid, model)
        {
        }
        #endregion Constructor

        #endregion public method


        #region protected method
        /// <summary>
        /// CreateRendererをオーバーライド
        /// </summary>
        /// <param name="control">コントロール</param>
        /// <returns>セルレンダラー生成する</returns>
        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            // Passes the stored editor model to the print renderer exactly as the other cell
            // models do.
            return new LDEditorGridStaticCellRendererPrint(control, this, m_editorGridmodel);
        }
        #endregion protected method
    }//end of LDEditorGridStaticCellModelPrint
}

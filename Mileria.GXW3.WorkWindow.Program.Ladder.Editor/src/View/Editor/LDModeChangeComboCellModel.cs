/*
 * Grid combo-box cell models that hand the ladder editor grid model to the renderers they create.
 * The base model builds an LDModeChangeComboCellRenderer. The print subclass builds
 * LDModeChangeComboCellRendererPrint from the same stored reference, reaching it through the
 * protected Gridmodel property. The reference is excluded from serialization and cleared after
 * deserialization, so a deserialized model passes null to any renderer it creates.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	/// <summary>
	/// コンボボックス用のセルモデル
	/// </summary>
	[System.Serializable]
	internal class LDModeChangeComboCellModel : GridComboBoxCellModel, System.Runtime.Serialization.IDeserializationCallback
	{
		/// <summary>
		/// The grid model is not serialized with the cell model and is set only by the constructor.
		/// </summary>
		[System.NonSerialized]
		private LDEditorGridModel m_editorGridmodel;
		public LDModeChangeComboCellModel( GridModel grid, LDEditorGridModel model ) : base( grid )
		{
			m_editorGridmodel = model;
		}
		/// <summary>
		/// セルのレンダラーを作成
		/// </summary>
		/// <param name="control">レンダラーが参照するコントロール</param>
		/// <returns>セルのレンダラー</returns> 
		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			return( new LDModeChangeComboCellRenderer( control, this, m_editorGridmodel ) );
		}
		/// <summary>
		/// デシリアライズが行われた時のイベント
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		public void OnDeserialization(object sender)
		{
			// Clears the grid model after deserialization, so later CreateRenderer calls receive
			// null.
			m_editorGridmodel = null;
		}
		/// <summary>
		/// エディタのグリッドモデルを取得する
		/// </summary>
		protected LDEditorGridModel Gridmodel
		{
			get { return m_editorGridmodel; }
		}
	}

	/// <summary>
	/// コンボボックス（印刷用）のセルモデル
	/// </summary>
	class LDModeChangeComboCellModelPrint : LDModeChangeComboCellModel
	{
		public LDModeChangeComboCellModelPrint( GridModel grid, LDEditorGridModel model ) : base( grid, model )
		{
		}
		/// <summary>
		/// セルのレンダラーを作成
		/// </summary>
		/// <param name="control">レンダラーが参照するコントロール</param>
		/// <returns>セルのレンダラー</returns> 
		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			// Reads the stored model through Gridmodel because the field is private to the base
			// class.
			return( new LDModeChangeComboCellRendererPrint( control, this, Gridmodel ) );
		}
	}
}

using Mileria.TextEditCtrl;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	/// <summary>
	/// イメージクリップ出力コントロールクラス
	/// </summary>
	public class LDIstEditorControlImageClip : LDIstEditorControl
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LDIstEditorControlImageClip() : base( true )
		{
		}
		/// <summary>
		/// ビューの設定を復元する
		/// </summary>
		protected override void RestoreEditingSettings()
		{
		}
	}
}

/*
 * Print variant of the note edit control that overrides only the two model-manager hooks. Opening
 * and closing a model are routed to the singleton ModelManager's OpenModelPrint and
 * CloseModelPrint. The base class decides when these hooks run; this class changes only which
 * manager calls they reach.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
	using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
	using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
	using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;

	internal class NoteEditControlPrint : NoteEditControl
	{
		/// <summary>
		/// コンストラクター
		/// </summary>
		internal NoteEditControlPrint()
		{
		}

		/// <summary>
		/// モデルマネージャーにモデルを開かせます。
		/// </summary>
		/// <param name="bodyId">開くモデルのシンボルID</param>
		/// <param name="viewId">開くモデルのビュー位置情報</param>
		/// <param name="platformAdapter">プラットフォームアダプター</param>
		/// <param name="firstOpen">Blockを新規に開くならtrue</param>
		protected override void _ModelManager_OpenModel(ulong bodyId, Mileria.GXW3.Domain.Managed.Lang.Id viewId, PlatformAdapter platformAdapter, bool firstOpen)
		{
			// Passes all four arguments unchanged to the print-specific open; firstOpen still
			// marks a block being opened anew.
			Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.ModelManager.GetModelManager().OpenModelPrint(bodyId, viewId, platformAdapter, firstOpen);
		}
		/// <summary>
		/// モデルマネージャーにモデルを閉じさせます。
		/// </summary>
		/// <param name="bodyId">閉じるモデルのシンボルID</param>
		/// <param name="viewId">閉じるモデルのビュー位置情報</param>
		protected override void _ModelManager_CloseModel(ulong bodyId, Mileria.GXW3.Domain.Managed.Lang.Id viewId)
		{
			// Mirrors the open hook: the same two identifiers go to the print-specific close.
			Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.ModelManager.GetModelManager().CloseModelPrint(bodyId, viewId);
		}
	}
}

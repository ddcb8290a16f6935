namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
	using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
	using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
	using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;

	/// <summary>
	/// Print variant of the pointer statement edit control; only the model open and close calls
	/// differ from the base control.
	/// </summary>
	internal class PStatementEditControlPrint : PStatementEditControl
	{
		/// <summary>
		/// コンストラクター
		/// </summary>
		internal PStatementEditControlPrint()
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
			// Routes the open to the print model of the shared model manager instead of the
			// editing model.
			Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.ModelManager.GetModelManager().OpenModelPrint(bodyId, viewId, platformAdapter, firstOpen);
		}
		/// <summary>
		/// モデルマネージャーにモデルを閉じさせます。
		/// </summary>
		/// <param name="bodyId">閉じるモデルのシンボルID</param>
		/// <param name="viewId">閉じるモデルのビュー位置情報</param>
		protected override void _ModelManager_CloseModel(ulong bodyId, Mileria.GXW3.Domain.Managed.Lang.Id viewId)
		{
			// Must mirror the print open above so the print model is released on close.
			Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.ModelManager.GetModelManager().CloseModelPrint(bodyId, viewId);
		}
	}
}

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;

#region Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller_引用元＆関連ファイル
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    /// <summary>
    /// ラダー印刷依頼された時の処理クラス
    /// </summary>
    class  LadderProcessorPrint : LadderProcessor
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bodyId">ボディＩＤ</param>
        /// <param name="platformAdapter">プラットフォームアダプタ</param>
        /// <param name="firstOpen">初回オープンか</param>
        public LadderProcessorPrint(ulong bodyId, Model.PlatformAdapter platformAdapter, bool firstOpen)
            : base(bodyId, platformAdapter, firstOpen)
        {
        }

        /// <summary>
        /// モデルを開く
        /// </summary>
        /// <param name="bodyId">ボディＩＤ</param>
        /// <param name="viewId">ビューＩＤ</param>
        /// <param name="platformAdapter">プラットフォームアダプタ</param>
        /// <param name="firstOpen">初回オープンか</param>
        protected override void _ModelManager_OpenModel(ulong bodyId, Domain.Managed.Lang.Id viewId, Model.PlatformAdapter platformAdapter, bool firstOpen)
        {
            //モデル管理クラスからモデルを開く
            ModelManager.GetModelManager().OpenModelPrint(bodyId, viewId, platformAdapter, firstOpen);
        }
    }
}
#endregion

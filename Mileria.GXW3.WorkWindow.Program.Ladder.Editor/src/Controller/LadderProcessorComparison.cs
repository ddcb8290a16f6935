/*
 * Specializes LadderProcessor so that its model is opened and looked up in the
 * ModelManagerComparison singleton rather than through the base override. The model-opening
 * override forwards to that manager and always passes false for firstOpen, whatever the caller
 * gave. InitializeProcessor opens the model for the inherited editViewId, fetches that view model
 * from the same manager, and stores the body id and adapter in the inherited fields. It then
 * applies the body's scope block id when the adapter returns one.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    /// <summary>
    /// LadderProcessorのサブクラス
    /// </summary>
    class LadderProcessorComparison : LadderProcessor
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bodyId">Id</param>
        /// <param name="platformAdapter">PlatformAdapter</param>
        /// <param name="firstOpen">First Open(Unused)</param>
        public LadderProcessorComparison(ulong bodyId, PlatformAdapter platformAdapter, bool firstOpen)
            : base(bodyId, platformAdapter, firstOpen)
        {
        }

        /// <summary>
        /// Model管理を実施する
        /// </summary>
        /// <param name="bodyId">BODYID</param>
        /// <param name="viewId">ViewID</param>
        /// <param name="platformAdapter">PlatformAdapter</param>
        /// <param name="firstOpen">First Open(Unused)</param>
        protected override void _ModelManager_OpenModel(ulong bodyId, Id viewId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            // Model_Comparisonで管理する
            ModelManagerComparison.GetModelManagerComparison().OpenModel(bodyId, viewId, platformAdapter, false);
        }

        /// <summary>
        /// プロセッサ初期化する
        /// </summary>
        /// <param name="bodyId">BODYID</param>
        /// <param name="platformAdapter">PlatformAdapter</param>
        /// <param name="firstOpen">First Open(Unused)</param>
        public override void InitializeProcessor(ulong bodyId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            // モデル構築  
            _ModelManager_OpenModel(bodyId, editViewId, platformAdapter, firstOpen);            

            //モデル取得
            m_ladderViewModel = ModelManagerComparison.GetModelManagerComparison().GetLadderViewModel(editViewId);

            //各メンバ変数の設定
            m_bodyId = bodyId;
            // The model open and view-model lookup above use the parameters rather than these
            // fields, so assigning the fields afterwards does not affect those calls.
            m_platformAdapter = platformAdapter;


            Id scopeId = platformAdapter.GetScopeBlockId(bodyId);
            // A null scope id means SetPosScope is not called, so the view model's scope is left
            // untouched.
            if (scopeId != null)
            {
                //SecondParamのScopExtractionのBlockIDを設定する。                
                m_ladderViewModel.SetPosScope(scopeId);
            }
       }    
    }
}

/*
 * Builds the watch-register variant of the ladder editor grid model by overriding the factory
 * hooks of LDEditorGridModel. The platform adapter, the ladder processor and the model-open step
 * each use their watch-register versions. The base class decides when these hooks run. This
 * subclass only chooses which concrete types are created and which ModelManager open call is made,
 * and it passes every argument through unchanged.
 */
using Syncfusion.Windows.Forms.Grid;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;

using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;

using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;



namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// ウォッチレジスタ用エディタグリッドモデル
    /// </summary>
    public class LDEditorGridModelWatchRegister : LDEditorGridModel
    {
        #region constructor/destructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal LDEditorGridModelWatchRegister()
            : base()
        {

        }
        #endregion constructor/destructor

        #region public method

        #endregion public method

        #region virtual method

        /// <summary>
        /// プラットフォームアダプターインスタンス生成
        /// </summary>
        /// <param name="id">ボディID</param>
        /// <returns>プラットフォームアダプター</returns>
        protected override PlatformAdapter _CreateInstance_PlatformAdapter(ulong id)
        {
            // Both adapter overloads create the watch-register adapter, so whichever overload the
            // base class calls, the body ID ends up in the same adapter type.
            return new PlatformAdapterWatchRegister(id);
        }
 
        /// <summary>
        /// プラットフォームアダプターインスタンス生成
        /// </summary>
        /// <param name="id">ボディID</param>
        /// <param name="bConsume">立ち上がり/立ち下がりコイルの消費分の時刻を加算するかのフラグ</param>
        /// <returns>プラットフォームアダプター</returns>
        protected override PlatformAdapter _CreateInstance_PlatformAdapter(ulong id, bool bConsume)
        {
            // bConsume is forwarded unchanged. Per its parameter doc, it decides whether the time
            // consumed by rising and falling edge coils is added.
            return new PlatformAdapterWatchRegister(id, bConsume);
        }

        /// <summary>
        /// プロセッサインスタンス生成
        /// </summary>
        /// <param name="bodyId">ボディID</param>
        /// <param name="platformAdapter">プラットフォームアダプタ</param>
        /// <param name="firstOpen">初回オープンフラグ</param>
        /// <returns>プロセッサ</returns>
        internal override Controller.LadderProcessor _CreateInstance_LadderProcessor(ulong bodyId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            // The processor receives the adapter instance that the caller passes in, so the
            // processor and the model can work against one adapter for this body.
            return new Controller.LadderProcessorWatchRegister(bodyId, platformAdapter, firstOpen);
        }
        #endregion

        #region protected member

        /// <summary>
        /// モデル情報オープン
        /// </summary>
        /// <param name="bodyId">ボディID</param>
        /// <param name="viewId">ビューID</param>
        /// <param name="platformAdapter">プラットフォームアダプタ</param>
        /// <param name="firstOpen">初回オープンフラグ</param>
        protected override void _ModelManager_OpenModel(ulong bodyId, Id viewId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            // Sends opening to the watch-register open path of ModelManager rather than the base
            // path, with body ID, view ID, adapter and first-open flag unchanged.
            ModelManager.OpenModelWatchRegister(bodyId, viewId, platformAdapter, firstOpen);
        }

        #endregion protected member

    }//end of LDEditorGridModelWatchRegister
}

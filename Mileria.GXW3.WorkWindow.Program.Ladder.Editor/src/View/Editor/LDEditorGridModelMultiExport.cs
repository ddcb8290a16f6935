/*
 * Editor grid model for multi-export. Every override returns or opens the MultiExport variant of a
 * base building block, so a model built through the base factory methods uses the export-specific
 * platform adapter, ladder processor and model opening. LDEditorGridModelMonitorHtmlMultiExport
 * builds on it.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.Domain.Managed.Lang;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// LdEdotr画面 - データ
    /// MultiExport用のＭＯＤＥＬ情報
    /// </summary>
	public class LDEditorGridModelMultiExport : LDEditorGridModel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal LDEditorGridModelMultiExport()
            : base()
        {
        }

        /// <summary>
        /// ＭＯＤＥＬ情報に設定するプラットフォームウォッチャのインスタンスを生成する
        /// </summary>
        /// <param name="id">パスを指定するＩＤ</param>
        /// <returns></returns>
        protected override Model.PlatformAdapter _CreateInstance_PlatformAdapter(ulong id)
        {
            // One-argument adapter factory; returns the multi-export adapter for the given id.
            return new Model.PlatformAdapterMultiExport(id);
        }

        /// <summary>
        /// ＭＯＤＥＬ情報に設定するプラットフォームウォッチャのインスタンスを生成する
        /// </summary>
        /// <param name="id"></param>
        /// <param name="bConsume"></param>
        /// <returns></returns>
        protected override Model.PlatformAdapter _CreateInstance_PlatformAdapter(ulong id, bool bConsume)
        {
            // Same adapter type, with bConsume passed through.
            return new Model.PlatformAdapterMultiExport(id, bConsume);
        }

        /// <summary>
        /// 言語でのプロセスの作成
        /// </summary>
        /// <param name="platformAdapter">プラットフォームアダプター</param>
        /// <param name="firstOpen">初オープンフラグ</param>
        /// <returns></returns>
        internal override LadderProcessor _CreateInstance_LadderProcessor(ulong bodyId, Model.PlatformAdapter platformAdapter, bool firstOpen)
        {
            // Creates the multi-export ladder processor with the given body id, adapter and
            // first-open flag.
            return new LadderProcessorMultiExport(bodyId, platformAdapter, firstOpen);
        }

        /// <summary>
        /// モデル管理へ[プログラム画面]を生成を指示する 
        /// </summary>
        /// <param name="bodyId">[プログラム]／[ツール]の識別ＩＤ</param>
        /// <param name="viewId">表示画面ＩＤ</param>
        /// <param name="platformAdapter">プラットフォームアダプタ</param>
        /// <param name="firstOpen">初回オープンか</param>
        protected override void _ModelManager_OpenModel(ulong bodyId, Id viewId, Model.PlatformAdapter platformAdapter, bool firstOpen)
        {
            // Routes model opening to ModelManager's multi-export entry point instead of the base
            // one.
            ModelManager.OpenModelMultiExport(bodyId, viewId, platformAdapter, firstOpen);
        }


    }
}

/*
 * Editor grid model for printing. Its overrides supply the print variants of font colours, option
 * data, platform adapter, ladder processor and model opening. RestoreOptionData asks ModelManager
 * to restore the print option data for this model's adapter. SetLdBodyOptionData lets the base set
 * the body options first and then chooses the label display mode from the print adapter's options.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.Domain.Managed.Lang;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// LdEdotr画面 - データ
    /// 印刷用のＭＯＤＥＬ情報
    /// </summary>
	public class LDEditorGridModelPrint : LDEditorGridModel
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal LDEditorGridModelPrint()
            : base()
        {
        }

        /// <summary>
        /// 色フォント設定情報を生成する
        /// </summary>
        /// <returns></returns>
        protected override LDEditorFontColor _CreateInstance_LDEditorFontColor()
        {
            // Print-specific font and colour settings replace the editor defaults.
            return new LDEditorFontColorPrint();
        }

        internal override LDEditorOpitonData _CreateInstance_LDEditorOpitonData()
        {
            // Supplies the print-specific option data object in place of the default one.
            return new LDEditorOpitonDataPrint();
        }

        /// <summary>
        /// ＭＯＤＥＬ情報に設定するプラットフォームウォッチャのインスタンスを生成する
        /// </summary>
        /// <param name="id">パスを指定するＩＤ</param>
        /// <returns></returns>
        protected override Model.PlatformAdapter _CreateInstance_PlatformAdapter(ulong id)
        {
            // One-argument adapter factory; returns the print adapter for the given id.
            return new Model.PlatformAdapterPrint(id);
        }

        /// <summary>
        /// ＭＯＤＥＬ情報に設定するプラットフォームウォッチャのインスタンスを生成する
        /// </summary>
        /// <param name="id"></param>
        /// <param name="bConsume"></param>
        /// <returns></returns>
        protected override Model.PlatformAdapter _CreateInstance_PlatformAdapter(ulong id, bool bConsume)
        {
            // Builds the same PlatformAdapterPrint as the one-argument overload, from the id
            // alone.
            return new Model.PlatformAdapterPrint(id);
        }

        /// <summary>
        /// 言語でのプロセスの作成
        /// </summary>
        /// <param name="platformAdapter">プラットフォームアダプター</param>
        /// <param name="firstOpen">初オープンフラグ</param>
        /// <returns></returns>
        internal override LadderProcessor _CreateInstance_LadderProcessor(ulong bodyId, Model.PlatformAdapter platformAdapter, bool firstOpen)
        {
            // The ladder processor is the print variant, built from the same body id, adapter and
            // first-open flag.
            return new LadderProcessorPrint(bodyId, platformAdapter, firstOpen);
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
            // Opens the model through ModelManager's print entry point instead of the base one.
            ModelManager.OpenModelPrint(bodyId, viewId, platformAdapter, firstOpen);
        }

        public void RestoreOptionData()
        {
            // Delegates to ModelManager with this model's platform adapter.
            ModelManager.RestoreOptionDataForPrint(PlatformAdapter);
        }

        protected override void SetLdBodyOptionData()
        {
            // The base option values are applied first; only LabelDisplay is changed afterwards.
            base.SetLdBodyOptionData();

            // If the adapter's option accessor is not a LadderOptionPrint, the cast gives null and
            // LabelDisplay keeps the value the base set.
            Model.PlatformAdapterPrint.LadderOptionPrint option = PlatformAdapter.LadderOptionAccessor as Model.PlatformAdapterPrint.LadderOptionPrint;
            if (option != null)
            {
                // DevLabelReturn set to true selects DEV_LBL_DISP_TYPE.ALL, and false selects
                // LABEL.
                if (option.DevLabelReturn)
                {
                    //  ラベルに返却結果を出力するかどうか
                    LdBodyOption.LabelDisplay = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DEV_LBL_DISP_TYPE.ALL;
                }
                else
                {
                    //  ラベルに返却結果を出力するかどうか
                    LdBodyOption.LabelDisplay = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DEV_LBL_DISP_TYPE.LABEL;
                }
            }
        }
    }
}

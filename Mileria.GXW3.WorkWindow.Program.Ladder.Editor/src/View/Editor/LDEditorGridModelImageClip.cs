/*
 * Editor grid model for exporting ladder images. Each factory override substitutes the ImageClip
 * variant of the font colours, platform adapter, ladder processor and model opening. SetFontColor
 * then sets the current-block, overwrite and insert colours to transparent.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.Domain.Managed.Lang;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// LdEdotr画面 - データ
    /// 画像エクスポート用のＭＯＤＥＬ情報
    /// </summary>
	public class LDEditorGridModelImageClip : LDEditorGridModel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal LDEditorGridModelImageClip()
            : base()
        {
        }

        /// <summary>
        /// 色フォント設定情報を生成する
        /// </summary>
        /// <returns></returns>
        protected override LDEditorFontColor _CreateInstance_LDEditorFontColor()
        {
            // Supplies the image-clip font and colour settings in place of the editor defaults.
            return new LDEditorFontColorImageClip();
        }

        /// <summary>
        /// ＭＯＤＥＬ情報に設定するプラットフォームウォッチャのインスタンスを生成する
        /// </summary>
        /// <param name="id">パスを指定するＩＤ</param>
        /// <returns></returns>
        protected override Model.PlatformAdapter _CreateInstance_PlatformAdapter(ulong id)
        {
            // Both adapter overloads return PlatformAdapterImageClip for the given id.
            return new Model.PlatformAdapterImageClip(id);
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
            return new Model.PlatformAdapterImageClip(id, bConsume);
        }

        /// <summary>
        /// 言語でのプロセスの作成
        /// </summary>
        /// <param name="platformAdapter">プラットフォームアダプター</param>
        /// <param name="firstOpen">初オープンフラグ</param>
        /// <returns></returns>
        internal override LadderProcessor _CreateInstance_LadderProcessor(ulong bodyId, Model.PlatformAdapter platformAdapter, bool firstOpen)
        {
            // The processor for this model is the image-clip variant, built with the same body id,
            // adapter and first-open flag.
            return new LadderProcessorImageClip(bodyId, platformAdapter, firstOpen);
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
            // Opens the model through ModelManager's image-clip entry point instead of the base
            // one.
            ModelManager.OpenModelImageClip(bodyId, viewId, platformAdapter, firstOpen);
        }

        /// <summary>
        /// フォント色の設定
        /// </summary>
        public override void SetFontColor()
        {
            // The base colours are set first, so the three transparent values below are not
            // overwritten by them.
            base.SetFontColor();
            FontColor.CurrentBlockBackColor = System.Drawing.Color.Transparent;
            FontColor.OverWriteMode = System.Drawing.Color.Transparent;
            FontColor.InsertModeColor = System.Drawing.Color.Transparent;
        }
    }
}

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model
{
    /// <summary>
    /// [クラス説明]
    /// ツールヒント機能のデータ設定クラス
    /// 
    /// [リリース番号]
    /// 0.1
    /// </summary>
    internal class LDEditorToolHint
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        internal LDEditorToolHint()
        {
            // Tooltips start showing monitor values, allocated device and wiring. Label class,
            // device and label comments, initial values, data type and remarks stay off until
            // enabled.
            this.EnableMonitor = true;
            this.EnableAllocateDevice = true;
            this.EnableCarrige = true;
            this.EnableLableClass = false;
            this.EnableDeviceCommnet = false;
            this.EnableLabelComment = false;
            this.EnableLabelConstant = false;
            this.EnableLabelDataType = false;
            this.EnableRemarks = false;
        }


        /// <summary>
        /// モニタ値を有効にするかどうか
        /// </summary>
        internal bool EnableMonitor { get; set; }

        /// <summary>
        /// ラベルクラスを有効にするかどうか
        /// </summary>
        internal bool EnableLableClass { get; set; }

        /// <summary>
        /// 配置経路を有効にするかどうか
        /// </summary>
        internal bool EnableAllocateDevice { get; set; }

        /// <summary>
        /// デバイスコメントを有効にするかどうか
        /// </summary>
        internal bool EnableDeviceCommnet { get; set; }

        /// <summary>
        /// ラベルデータタイプを有効にするかどうか
        /// </summary>
        internal bool EnableLabelDataType { get; set; }

        /// <summary>
        /// ラベルコメントを有効にするかどうか
        /// </summary>
        internal bool EnableLabelComment { get; set; }

        /// <summary>
        /// ラベル初期値を有効にするかどうか
        /// </summary>
        internal bool EnableLabelConstant { get; set; }

        /// <summary>
        /// 注釈を有効にするかどうか
        /// </summary>
        internal bool EnableRemarks { get; set; }

        /// <summary>
        /// 配線を有効にするかどうか
        /// </summary>
        internal bool EnableCarrige { get; set; }

    }
}

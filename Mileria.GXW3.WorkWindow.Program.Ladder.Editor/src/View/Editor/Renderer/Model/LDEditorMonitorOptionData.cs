using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Option = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model
{
    /// <summary>
    /// [クラス説明]
    /// ラダーモニタデータ
    /// 
    /// [リリース番号]
    /// 0.1
    /// </summary>
    internal class LDEditorMonitorOptionData
    {
        /// <summary>
        /// 表示モード　変数/(10進法)デバイス値
        /// </summary>
        public const int MonValueDispModeDec = 0;

        /// <summary>
        /// 表示モード　配線アドレス/16進法デバイス値
        /// </summary>
        public const int MonValueDispModeHex = 1;

        /// <summary>
        /// 「常に表示」が外部設定されている場合に常にモニタ線を表示
        /// </summary>
        public const int MonitorLineDispModeAlwaysDisp = 0;

        /// <summary>
        /// モニタ線非表示(ユーザがモニタ線の表示/非表示を切り替えるまで非表示を保持する)
        /// </summary>
        public const int MonitorLineDispModeAlwaysHide = 1;

        /// <summary>
        /// ユーザがモニタ画面の表示/非表示を切り替える毎に非表示を切り替える
        /// </summary>
        public const int MonitorLineDispModeOnlyWhen = 2;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal LDEditorMonitorOptionData()
        {
            // Monitor values start as decimal device values, and the body starts outside monitor or test
            // mode. MonitorLineDispMode is not set, so it keeps its enum default.
            this.MonValueDispMode = Option.Monitor_Value.Dec;
            this.IsMonitoringBody = false;

        }

        /// <summary>
        /// モニタバッファのメモリ上書き防止
        /// </summary>
        internal bool BufferLinkMemoryMoniteringCheck { get; set; }

        /// <summary>
        /// デバイス名
        /// </summary>
        internal bool DeviceNameReverseCheck { get; set; }

        /// <summary>
        /// 表示モード　配線アドレス:0/(10進法)デバイス値:1
        /// </summary>
        internal Option.Monitor_Value MonValueDispMode { get; set; }
       
        /// <summary>
        /// モニタ設定に従い、常にON表示
        /// </summary>
        internal Option.Monitor_Line_Value MonitorLineDispMode { get; set; }

        /// <summary>
        /// モニタ・試験モードか
        /// </summary>
         internal bool IsMonitoringBody { get; set; }
    }
}

using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;

namespace Mileria.GXW3.Dialog.Zoom.Managed
{
    /// <summary>
    /// Contract for the zoom dialog: preset ratio, automatic scale or typed percentage.
    /// </summary>
    public interface IZoomDialog : IDialog
    {
        /// <summary>
        /// 初期化
        /// </summary>
        void Initialize(IZoomInfo zoomInfo, bool bCheckFlg);
        
        /// <summary>
        /// スケールの設定
        /// </summary>
		void SetScaleRange(uint uiMin, uint uiMax);
        
        /// <summary>
        /// スケールデータ
        /// </summary>
        uint Scale { get; set; }

        /// <summary>
        /// 自動倍率チェックの使用可不可諸元
        /// </summary>
        bool AutoScaleEnable { get; set; }

        /// <summary>
        /// 自動倍率チェック
        /// </summary>
        bool AutoScale { get; set; }

        /// <summary>
        /// 倍率指定チェック
        /// </summary>
        bool ZoomSetting { get; set; }

    }
}

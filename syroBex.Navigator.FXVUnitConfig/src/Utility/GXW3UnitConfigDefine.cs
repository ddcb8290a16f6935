/*
 * Adds the GXW3 diagram constants to the FXV definitions: the zoom limits and step, the default
 * CPU position, and values for unit change notices.
 */
using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.FXVUnitConfig.Utility
{
    public abstract class GXW3UnitConfigDefine : FXVUnitConfigDefine
    {
        /// <summary>
        /// The zoom ratio runs from 10 to 200 and moves in steps of 15.
        /// </summary>
        public const int GXW3_MIN_ZOOM_RATIO = 10;
        public const int GXW3_MAX_ZOOM_RATIO = 200;
        public const int GXW3_ZOOM_INTERVAL = 15;

        // CPU位置情報
        public const int CPU_DEFAULT_POS_X = 208;
        public const int CPU_DEFAULT_POS_Y = 72;

        // ユニット変更通知
        public const int GXW3_NOTICE_DEFAULT = 0x00000000;
        /// <summary>
        /// Notice values follow the zero default: 1 means the first CPU position has been set, 2
        /// means a unit has changed, and 3 means only the CPU unit may change position.
        /// </summary>
        public const int GXW3_NOTICE_CPU_FIRST_POS_SET      = 0x00000001;  // CPU第一ポジション配置設定済み
        public const int GXW3_NOTICE_UNIT_CHANGED      = 0x00000002;  // ユニット変更発生
        public const int GXW3_NOTICE_CPU_NOT_CHANG_POS = 0x00000003;  // CPUユニット以外はポジション変更不可状態

        public const int GXW3_POS_CHANGED = 1024;
    }
}

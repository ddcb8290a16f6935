using System.Windows.Forms;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Common.Properties;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// モジュール局一覧GridViewのカラムの定数
    /// </summary>
    public class MILALIAModuleStationColumnConstant
    {
        /// <summary>
        /// アイコンのデータプロパティ名称
        /// </summary>
        public static readonly string ICON_DATAPROPERTYNAME = "cIcon";
        /// <summary>
        /// スロット番号のデータプロパティ名称
        /// </summary>
        public static readonly string SLOT_DATAPROPERTYNAME = "strSlot";
        /// <summary>
        /// ユニット名のデータプロパティ名称
        /// </summary>
        public static readonly string UNITNAME_DATAPROPERTYNAME = "strUnitName";
        /// <summary>
        /// 占有スロット数のデータプロパティ名称
        /// </summary>
        public static readonly string OCCUPIEDSLOT_DATAPROPERTYNAME = "iOccupiedSlot";
        /// <summary>
        /// カスタムデバイス名のデータプロパティ名称
        /// </summary>
        public static readonly string CUSTOMDEVICENAME_DATAPROPERTYNAME = "strCustomDeviceName";
    }
}

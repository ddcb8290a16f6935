/*
 * A general unit on a base that decides its double-click action in two steps: a unit that
 * IsCPUUnit reports as a CPU gets the disabled action first, and otherwise ownership of the SCUnit
 * decides between no action and opening the target settings. Clone goes through the copy
 * constructor so the copy stays this type.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>QnXの拡張用汎用ユニットのBizサービス／Readerクラスです。</summary>
    [Serializable()]
    public class GXW3PartsGeneralUnitForBaseUnit : QnXPartsGeneralUnitForBaseUnit
    {
        #region コンストラクタ群

        /// <summary>コンストラクタです。</summary>
        public GXW3PartsGeneralUnitForBaseUnit()
            : base() { }

        /// <summary>複製用のコンストラクタです。</summary>
        /// <param name="src">複製元</param>
        public GXW3PartsGeneralUnitForBaseUnit(GXW3PartsGeneralUnitForBaseUnit src)
            : base(src)
        {
        }

        #endregion

        #region OverRideメソッド

        /// <summary>クローンを作成します。</summary>
        /// <returns>新しく作成したクローンです。</returns>
        public override object Clone()
        {
            return new GXW3PartsGeneralUnitForBaseUnit(this);
        }

        /// <summary>ダブルクリック時点での情報を取得します。</summary>
        /// <param name="strProjectName">プロジェクト名。</param>
        public override ActionType GetDoubleClickAction(
                    ref string strProjectName,
                    ref uint uiPackageType
        )
        {
            // CPUユニットの場合、処理をしない
            if ( IsCPUUnit() )
            {
                // One below DOUBLECLICKEDACTION_NONE means double-click is disabled, a different
                // value from the plain NONE returned below for a unit that is not its own.
                return (((ActionType)ActionType.DOUBLECLICKEDACTION_NONE - 1));
            }
            // An object that is not an SCUnit skips the ownership test and falls through to
            // opening the target settings.
            SCUnit scunit = PartsAttributes.GetObject() as SCUnit;
            if (scunit != null)
            {
                if (!scunit.Own)
                {
                    return ActionType.DOUBLECLICKEDACTION_NONE;
                }
            }

            // Reached when the unit is its own or is not an SCUnit.
            return ActionType.DOUBLECLICKEDACTION_OPEN_TARGETSETTING;
        }

        #endregion

    }
}

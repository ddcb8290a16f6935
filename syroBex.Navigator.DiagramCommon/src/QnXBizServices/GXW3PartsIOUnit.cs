/*
 * An I/O unit on a base whose double-click action is decided by its profile first and its
 * ownership second. A MachineType or QSeriesB profile, or an SCUnit that is not its own, gives
 * DOUBLECLICKEDACTION_NONE; anything else opens the target settings. Clone goes through the copy
 * constructor so the copy stays a GXW3PartsIOUnit.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>

    /// IOユニットのBizサービス／Readerクラスです。

    /// </summary>

    [Serializable()]
    public class GXW3PartsIOUnit : QnXPartsIOUnit
    {
        #region コンストラクタ群

        /// <summary>コンストラクタです。</summary>

        public GXW3PartsIOUnit() : base() { }



        /// <summary>複製用のコンストラクタです。</summary>

        /// <param name="src">複製元</param>

        public GXW3PartsIOUnit(GXW3PartsIOUnit src)

            : base(src)
        {
        }

        #endregion



        #region OverRideメソッド



        /// <summary>クローンを作成します。</summary>

        /// <returns>新しく作成したクローンです。</returns>

        public override object Clone()
        {
            return new GXW3PartsIOUnit(this);
        }



        /// <summary>ダブルクリック時点での情報を取得します。</summary>

        /// <param name="strProjectName">プロジェクト名。</param>

        public override ActionType GetDoubleClickAction(
                    ref string strProjectName,
                    ref uint uiPackageType
        )
        {
            // The profile is checked before ownership, so a MachineType or QSeriesB unit returns
            // NONE even when it is its own; a missing profile property skips this test.
            SCPropertyProfile pro = PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
            if (pro != null)
            {
                if (ProfileCondition.MachineType == pro.ProfileCondition ||
                    ProfileCondition.QSeriesB == pro.ProfileCondition)
                {
                    return ActionType.DOUBLECLICKEDACTION_NONE;
                }
            }

            // An object that is not an SCUnit skips the ownership test and goes on to open the
            // target settings.
            SCUnit scunit = PartsAttributes.GetObject() as SCUnit;
            if (scunit != null)
            {
                if (!scunit.Own)
                {
                    return ActionType.DOUBLECLICKEDACTION_NONE;
                }
            }

            // Reached only when the profile allows it and the unit is its own or not an SCUnit.
            return ActionType.DOUBLECLICKEDACTION_OPEN_TARGETSETTING;
        }
        #endregion
    }
}

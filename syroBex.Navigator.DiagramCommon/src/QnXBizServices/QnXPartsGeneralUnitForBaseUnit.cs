/*
 * Supplies the diagram behavior for a general unit placed on a base unit in a QnX diagram, layered
 * on QnXPartsUnit. The tooltip is built from the unit's SCUnit object and its general-info
 * property, including joint errors, kind, name, ID and current consumption. The double-click
 * action is always None, and the interface type ID is one fixed string. A few shortcut menu states
 * are set from the object's type and base unit ID, and the rest come from the base class.
 * Initialization and cloning hand off entirely to the base class and the copy constructor.
 */
namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    using System;
    using System.Text;
    using syroBex.Navigator.Config.MSFData;
    using syroBex.Navigator.Config.QnXData;
    using syroBex.Navigator.Config.Data;
    using syroBex.Navigator.Config.Utility;

    /// <summary>
    /// QnXGeneralUnitForBaseUnit
    /// </summary>
    [Serializable]
    public class QnXPartsGeneralUnitForBaseUnit : QnXPartsUnit
    {
        #region [QnXGeneralUnitForBaseUnit use]

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public QnXPartsGeneralUnitForBaseUnit()
            : base()
        {
        }

        /// <summary>
        /// コピーコンストラクタ.
        /// </summary>
        /// <param name="src">コピー元</param>
        public QnXPartsGeneralUnitForBaseUnit(QnXPartsGeneralUnitForBaseUnit src)
            : base(src)
        {
        }

        /// <summary>
        /// QnX用の汎用ユニット(ベースユニット上)のインスタンスを生成する
        /// </summary>
        /// <returns>Copyのオブジェクト</returns>
        public override object Clone()
        {
            //新規オブジェクト作成時は呼びません
            return new QnXPartsGeneralUnitForBaseUnit(this);
        }

        /// <summary>
        /// ノードにビジネスロジックの初期化を行います
        /// </summary>
        /// <param name="isReLoad">リロード有無</param>
        public override void InitializeNode(bool isReLoad)
        {
            // No work is added here; initialization is exactly that of QnXPartsUnit.
            base.InitializeNode(isReLoad);
        }

        /// <summary>
        /// 図形の ToolTip文字列.
        /// </summary>
        /// <returns>表示文字列</returns>
        public override string GetToolTipHint()
        {
            StringBuilder toolTipHint = new StringBuilder();

            // The general-info property and an SCUnit object are both required; if either is
            // missing, NullReferenceException is thrown before any text is built.
            SCPropertyGeneralInfo scPropertyInfo = (SCPropertyGeneralInfo)this.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYGENERALINFO);
            if (scPropertyInfo == null)
            {
                throw new NullReferenceException();
            }

            SCUnit scUnit = this.PartsAttributes.SCObject as SCUnit;
            if (scUnit == null)
            {
                throw new NullReferenceException();
            }

            // A joint error message, when present, is placed before every other line.
            string errorMessage = scUnit.ErrMessage;
            if (!string.IsNullOrEmpty(errorMessage))
            {
                toolTipHint.Append(MSGResources.IDS_TOOLTIP_JOINT_ERROR);
                toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
                toolTipHint.Append(errorMessage);
                toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            string unitType = this.PartsAttributes.UnitTypeName;
            string unitName = scUnit.ObjectName;

            // The object ID string is appended directly after the name, and only when it is
            // non-empty.
            string objectID = this.GetObjectID();

            toolTipHint.Append(MSGResources.IDS_TOOLTIP_UNITKIND);
            toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
            toolTipHint.Append(unitType);
            toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
            toolTipHint.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
            toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
            toolTipHint.Append(unitName);

            if (!string.IsNullOrEmpty(objectID))
            {
                toolTipHint.Append(objectID);
            }

            toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
            // The consumption line appears only for a positive value. The value is cast to uint,
            // formatted by GetCurrentUintToString, and followed by the
            // IDS_TOOLTIP_POWERCHECKRESULT_CU1 text.
            if (scPropertyInfo.CurrentConsumption > 0)
            {
                toolTipHint.Append(MSGResources.IDS_TOOLTIP_CURRENT_CONSUMPTION);
                toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
                toolTipHint.Append(this.GetCurrentUintToString((uint)scPropertyInfo.CurrentConsumption));
                toolTipHint.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1);
                toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            // The comment text is always the last part of the tooltip.
            string comment = this.GetToolTipHintComment();

            toolTipHint.Append(comment);

            // 改行コードを除いた文字列を取得
            string sToolTipText = toolTipHint.ToString();
            return this.DeleteEndOfLineParagraph(sToolTipText);
        }

        /// <summary>
        /// 図形のダブルクリック動作を取得する
        /// </summary>
        /// <param name="strProjectName">プロジェクト或はリンクフアイル</param>
        /// <param name="uiPackageType">実行ファイルNO</param>
        /// <returns>ダブルクリック動作</returns>
        public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
        {
            // The result is always None, and both ref arguments are left exactly as the caller
            // passed them.
            ActionType actionType = ActionType.None;

            // ダブルクリックされたものの属性を全て取得する
            ObjectType objType = this.PartsAttributes.GetObject().ObjectType;

            return actionType;
        }

        /// <summary>
        /// 汎用ユニット(ベースユニット上)の場合のユニットIF機種ID
        /// </summary>
        /// <returns>全シリーズ共通の機種ID</returns>
        public override string GetUnitCommIFTypeID()
        {
            // Every instance returns the same fixed ID, whatever its object type.
            return "All_Series";
        }

        /// <summary>
        /// ショートカットメニューのメニュー状態を返します
        /// </summary>
        /// <param name="menuID">図形MenuID</param>
        /// <returns>図形のメニュー状態</returns>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // An undefined MenuKind throws ArgumentOutOfRangeException before the object is
            // checked.
            if (!Enum.IsDefined(typeof(MenuKind), menuID))
            {
                throw new ArgumentOutOfRangeException();
            }

            MenuStatus shortCutMenu = MenuStatus.Invalid;

            // The object must be an SCUnit; otherwise NullReferenceException is thrown.
            SCUnit scObject = this.PartsAttributes.SCObject as SCUnit;

            if (scObject == null)
            {
                throw new NullReferenceException();
            }

            switch (menuID)
            {
                case MenuKind.ベースユニットの一覧:
                    {
                        // The menu stays Invalid when there is no base unit ID (0) or the unit is
                        // a field-bus input unit, and is Disabled otherwise.
                        if (scObject.ObjectIDOfBaseUnit == 0)
                        {
                            shortCutMenu = MenuStatus.Invalid;
                        }
                        else if (scObject.ObjectType == ObjectType.QnXFieldBusInputUnit)
                        {
                            // QnX用Field-busユニットの場合
                            shortCutMenu = MenuStatus.Invalid;
                        }
                        else
                        {
                            shortCutMenu = MenuStatus.Disabled;
                        }

                        break;
                    }

                case MenuKind.パーツ類の詳細情報:
                    {
                        // Pipe-second and field-bus input units get Disabled, and every other unit
                        // type gets Invalid.
                        if (scObject.ObjectType == ObjectType.QnXPipeSecondUnit ||
                            scObject.ObjectType == ObjectType.QnXFieldBusInputUnit)
                        {
                            shortCutMenu = MenuStatus.Disabled;
                        }
                        else
                        {
                            shortCutMenu = MenuStatus.Invalid;
                        }

                        break;
                    }

                case MenuKind.リンクファイル参照:
                    {
                        // Link file reference is always Invalid; any menu not listed above is left
                        // to the base class.
                        shortCutMenu = MenuStatus.Invalid;
                        break;
                    }

                default:
                    {
                        // 上記以外の場合
                        shortCutMenu = base.GetShortCutMenu(menuID);
                        break;
                    }
            }

            return shortCutMenu;
        }
        #endregion
    }
}

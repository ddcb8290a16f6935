#region AZKI1
//-------------------------------------------------------------------------------------
// AZKI1 前視図FXV図
// iQ Works, NAVIGATOR
// FXV型 汎用アダプタユニットビジネスサービスクラス実装
//-------------------------------------------------------------------------------------
#endregion

using syroBex.Navigator.Config;
using syroBex.Navigator.Config.FXVData;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Resources.Properties;
using System;
using System.Text;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Data;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// 汎用アダプター部品クラス
    /// </summary>
    [global::System.Serializable]
    public class FXVPartsCommonUnit : AbstractFXVProfilePartsUnit
    {
        #region 構築／消滅
        /// <summary></summary>
        /// コンストラクタ
        public FXVPartsCommonUnit()
            : base()
        {
        }


        /// <summary></summary>
        /// コピーコンストラクタ
        /// <param name="src">参照するコピー</param>
        public FXVPartsCommonUnit(FXVPartsCommonUnit src)
            : base(src)
        {
        }

        #region ICloneable インターフェイスの実装
        /// <summary>
        /// クローンメソッド
        /// </summary>
        /// <returns>クローンした自分自身</returns>
        public override object Clone()
        {
            // The copy is made through the copy constructor, which adds no state of its own.
            return new FXVPartsCommonUnit(this);
        }
        #endregion
        #endregion
        /// <summary>
        /// ノード情報取得時の初期化を行います。
        /// </summary>
        /// <param name="isReLoad">是否ロード</param>
        public override void InitializeNode(bool isReLoad)
        {
            // The base initialization runs before the steps below, which read ShapeNode and
            // PartsAttributes.
            base.InitializeNode(isReLoad);

            // The node must be a BaseBitmap, so the as-cast to b further down always gives a
            // non-null shape.
            if (ShapeNode is BaseBitmap == false)
            {
                throw new System.InvalidOperationException();
            }
            // The SC object is cast directly to SCUnit, and its IONumber is reset to 0 on every
            // initialization, including reloads.
            SCUnit scObject = (SCUnit)this.PartsAttributes.SCObject;
            scObject.IONumber = 0;
            // 表示情報設定
            FXVUnitInfo fvcui = this.PartsAttributes.SpecificUnitInfo as FXVUnitInfo;
            BaseBitmap b = this.ShapeNode as BaseBitmap;
            // Padding, font orientation and font colour are applied only when the unit info is an
            // FXVUnitInfo; otherwise this step is skipped.
            if (b != null && fvcui != null)
            {
                b.SetDisplayInfo(fvcui.UnitDispPadding,
                    fvcui.UnitDispFontOrientation,
                    fvcui.UnitDispFontColor);
            }

            // The draw order stored in the SC object follows the node's current ZOrder.
            scObject.DrawOrder = this.ShapeNode.ZOrder;

            // The image is set first and the unit name label after it.
            SetImage();

            // ユニット名を初期設定
            this.CreateUnitLabelstring();

            b.NeedDisplayNumber = true;    // 番号表示
            b.CanAttach = true;    // 多重接続
            b.iUnitConfigName = 1;
            // The application type is copied from the data manager, and only APPTYPE_GXW3 goes on
            // to the XY display setup below; every other type ends initialization here.
            b.lAppType = this.PartsAttributes.DataManager.Apptype;
            if (b.lAppType == (long)MSFDefServiceMgr.APPTYPE_GXW3)
            {
                // If the unit has a unit parameter, the XY flag and the real input and output
                // counts are set on the shape; if it has none, only the XY flag is set.
                SCParameterUnit spu = (b.BizService.PartsAttributes.GetObject() as SCUnit).GetParameterInfo(ParameterType.ParameterTypeUnit) as SCParameterUnit;
                if (spu != null)
                {
                    // CC-Link(縦)であれば処理を抜ける
                    if (((int)spu.UnitType == 210) || ((int)spu.UnitType == 212) || ((int)spu.UnitType == 214))
                    {
                        // The three listed UnitType codes return here, leaving the XY flag and the
                        // input and output counts unset.
                        return;
                    }
                    // ESPA/CC-IE選択であれば
                    bool bXYDisplay = this.PartsAttributes.DataManager.XYDisplay;
                    // The XY display flag is copied from the data manager onto the shape and also
                    // passed to SetParameterByOffset.
                    b.bXYDisplay = bXYDisplay;
                    b.uiNumOfRealInput = spu.InputPoint;
                    b.uiNumOfRealOutput = spu.OutputPoint;
                    String strInputString = String.Empty;
                    String strOutputString = String.Empty;
                    // The input and output texts passed to SetParameterByOffset each start with
                    // Environment.NewLine.
                    strInputString = System.Environment.NewLine + strInputString;
                    strOutputString = System.Environment.NewLine + strOutputString;
                    b.SetParameterByOffset(bXYDisplay, strInputString, strOutputString);
                    

                }
                else
                {
                    // CC-IE対応ラック以外の場合
                    IBaseShapeIF shape = null;
                    // Without a unit parameter, setup continues only for a shape that implements
                    // IBaseShapeIF and whose object does not match
                    // OBJ_TY_FXV_GENERAL_ADAPTER_UNIT; either failing case returns with nothing
                    // more set.
                    shape = this.ShapeNode as IBaseShapeIF;
                    if (shape == null)
                    {
                        return;
                    }
                    SCObject operate2 = shape.BizService.PartsAttributes.SCObject;
                    if (MSFDefServiceMgr.IsMatchObjectKey(MSFDefServiceMgr.OBJ_TY_FXV_GENERAL_ADAPTER_UNIT, operate2))
                    {
                        return;
                    }
                    // This branch sets only the XY flag and offsets; no real input or output
                    // counts are set here.
                    bool bXYDisplay = this.PartsAttributes.DataManager.XYDisplay;
                    b.bXYDisplay = bXYDisplay;
                    String strInputString = String.Empty;
                    String strOutputString = String.Empty;
                    strInputString = System.Environment.NewLine + strInputString;
                    strOutputString = System.Environment.NewLine + strOutputString;
                    b.SetParameterByOffset(bXYDisplay, strInputString, strOutputString);
                }
            }
        }

        #region メソッド

        #region ユーザメソッド
        /// <summary>
        /// ツールチップヒントを取得します。
        /// </summary>
        /// <returns>ヒント</returns>
        public override string GetToolTipHint()
        {
            // An ObjectIDOfBaseUnit of 0 counts as not connected, and two error lines then come
            // first; the unit kind heading, a break, the type name, another break, the unit name
            // and the comment follow in every case.
            StringBuilder strToolTip = new StringBuilder();
            string strObjectName = string.Empty;

            // CPUに接続されていない場合は接続エラーを表示
            if ((this.PartsAttributes.GetObject() as SCUnit).ObjectIDOfBaseUnit == 0)
            {
                // 「親スレーブと接続されていません。」
                strToolTip.Append(MSGResources.IDS_TOOLTIP_CONNECT_ERROR);
                strToolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);
                // 「運転中のFXVまたはCPUに接続できません。」
                strToolTip.Append(MSGResources.IDS_TOOLTIP_CPU_JOINT_FXV_ERROR);
                strToolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }
            // ユニット種別
            strToolTip.Append(MSGResources.IDS_TOOLTIP_UNITKIND);
            strToolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);
            // The type name comes from PartsAttributes rather than from the SC object.
            strToolTip.Append(this.PartsAttributes.UnitTypeName);
            strToolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);

            // ユニット名
            strToolTip.Append(GetToolTipHintObjectName());
            // コメント
            strToolTip.Append(GetToolTipHintComment());

            // 改行の削除
            return DeleteEndOfLineParagraph(strToolTip.ToString());
        }

        /// <summary>
        /// SCオブジェクトの内容でノードを更新します
        /// </summary>
        public override void UpdateNodeBySCObject()
        {
            // The label is rebuilt first; the input and output counts are refreshed only when a
            // unit parameter exists, and otherwise the shape keeps the counts it had before.
            ChangeProperty();
            BaseBitmap b = this.ShapeNode as BaseBitmap;
            SCParameterUnit spu = (b.BizService.PartsAttributes.GetObject() as SCUnit).GetParameterInfo(ParameterType.ParameterTypeUnit) as SCParameterUnit;
            if (spu != null)
            {
                b.uiNumOfRealInput = spu.InputPoint;
                b.uiNumOfRealOutput = spu.OutputPoint;
            }
        }

        /// <summary>
        /// 属性の再設定を行います
        /// </summary>
        public override void ChangeProperty()
        {
            // ユニット名を初期設定
            this.CreateUnitLabelstring();
        }

        /// <summary>
        /// 予約設定されているかを返します
        /// </summary>
        /// <returns>予約設定されているか</returns>
        public bool IsReserved()
        {
            // A missing SC object or unit parameter throws NullReferenceException instead of
            // returning false.
            SCUnit scunit = (SCUnit)this.PartsAttributes.SCObject;
            if (scunit == null)
            {
                throw new System.NullReferenceException();
            }
            SCParameterUnit unit = scunit.GetParameterInfo(ParameterType.ParameterTypeUnit) as SCParameterUnit;
            if (unit == null)
            {
                throw new System.NullReferenceException();
            }
            (this.ShapeNode as BaseBitmap).bReserveFlag = unit.ReservationSetting;
            // The ReservationSetting value is written to the shape's bReserveFlag before it is
            // returned, so each call also updates the shape.
            return (unit != null && unit.ReservationSetting);
        }

        #endregion

        #region AbstractFMBaseUnit
        /// <summary>
        /// ショートカットメニューのステータスを取得します
        /// </summary>
        /// <param name="menuID">メニュー識別ＩＤ</param>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // A MenuKind value that the enum does not define throws ArgumentOutOfRangeException
            // before any menu is checked.
            if (!Enum.IsDefined(typeof(MenuKind), menuID))
            {
                throw new ArgumentOutOfRangeException();
            }
            MenuStatus retMenuStatus = MenuStatus.MenuStatusDisable;
            // クローンであれば使用不可,CPUに接続していないユニットは削除以外無効に
            SCUnit scunit = this.PartsAttributes.GetObject() as SCUnit;
            switch (menuID)
            {
                // Equipment settings are enabled only for a unit that is not a clone and has a
                // nonzero ObjectIDOfBaseUnit; a clone stays disabled even when it is connected.
                case MenuKind.ConnectUnitCPUFXVSettings:	        // 通信系機器設定
                    if (this.PartsAttributes.GetObject().ObjectType == ObjectType.ObjectTypeClone)
                    {
                        retMenuStatus = MenuStatus.MenuStatusDisable;
                    }
                    else
                    {
                        if (scunit.ObjectIDOfBaseUnit == 0)
                        {
                            retMenuStatus = MenuStatus.MenuStatusDisable;
                        }
                        else
                        {
                            retMenuStatus = MenuStatus.MenuStatusEnable;
                        }
                    }
                    break;
                // The corresponding number setting is always enabled, whether or not the unit is
                // connected.
                case MenuKind.CorrespondinglNo:	// 対応NO設定
                    retMenuStatus = MenuStatus.MenuStatusEnable;
                    break;
                // Reloading the unit configuration is always enabled as well.
                case MenuKind.ReloadUnitConfigFXV:
                    {
                        retMenuStatus = MenuStatus.MenuStatusEnable;
                    }
                    break;
                // Every other defined menu ID takes the base class answer.
                default:
                    retMenuStatus = base.GetShortCutMenu(menuID);
                    break;
            }

            return retMenuStatus;
        }
        #endregion

        #endregion

    }
}

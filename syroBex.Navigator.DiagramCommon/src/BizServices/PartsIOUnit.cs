/*
 * Drives a diagram node for a baseless I/O unit. InitializeNode checks that the attached object
 * and shape have the expected types, then builds the label, image, port layout, port colours and
 * port parameter labels in that order. A port layout is built only for local units with sub-info 6
 * or 11. CreateConnectionPoint turns the existing ports into a single upper-station label, and
 * UpdateNodeBySCObject rebuilds that label after property changes. The other members answer
 * diagram queries: which nodes go with a delete, what tooltip text to show and which action a
 * double click starts, each reading the unit's specific and shared info through PartsAttributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using System.Drawing;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Data;

namespace syroBex.Navigator.DiagramCommon.BizServices {
  /// <summary>
  /// パーツ部品を扱うクラスです。
  /// </summary>
  [Serializable()]
  public class PartsIOUnit : BasePartsUnit {
    #region コンストラクタ
    /// <summary>
    /// 空のインスタンスを生成します。
    /// </summary>
    public PartsIOUnit() : base() { }

    /// <summary>
    /// src を元にインスタンスを初期化します。
    /// </summary>
    /// <param name="src">コピー元のオブジェクト。</param>
    public PartsIOUnit(PartsIOUnit src)
        : base(src) {
    }

    /// <summary>
    /// シリアライズを使用する場合に呼び出されます。
    /// </summary>
    /// <param name="info">SerializationInfo</param>
    /// <param name="context">StreamingContext</param>
    protected PartsIOUnit(SerializationInfo info, StreamingContext context)
        : base(info, context) { }
    #endregion

    #region 公開メソッド
    /// <summary>このオブジェクトの複製を作成します。</summary>
    /// <returns>このオブジェクトのコピー。</returns>
    public override object Clone() {
      // Copies through the copy constructor, so the clone carries only the state that the base
      // copy constructor copies.
      return new PartsIOUnit(this);
    } // End of Clone

    /// <summary>
    /// ユニットを初期化します。
    /// </summary>
    /// <param name="isReLoad">リ組み上げかどうか。</param>
    public override void InitializeNode(bool isReLoad) {
      // Base initialization runs first; the type checks below read PartsAttributes and ShapeNode
      // after it has finished.
      base.InitializeNode(isReLoad);

      // Every later step assumes a baseless unit object on a bitmap shape; any other pairing
      // throws here before the node is changed further.
      if (!(PartsAttributes.GetObject() is SCBaselessUnit) ||
          !(ShapeNode is BaseBitmap))
        throw new InvalidOperationException();

      CreateUnitLabelstring();

      ShapeNode.DrawPorts = true;

      SetImage();

      // Layouts go to the bitmap before ChangeColor walks ShapeNode.Ports and before
      // CreateConnectionPoint, which yields a label only when at least one port exists.
      CreateConnectionPointLayout();

      ChangeColor();

      // ポート位置を作成
      BaseBitmap bitmap = ShapeNode as BaseBitmap;
      // Parameter info is applied only when CreateConnectionPoint found ports and connection point
      // resources; otherwise the bitmap keeps whatever parameter info it had.
      if (CreateConnectionPoint())
        bitmap.SetParameterInfoByOffset(ConnectionPointPropertyArray);

      // ベースユニット初期化
      bitmap.InitialText = MSGResources.IDS_UNIT_FRAM_BASELESS;
      bitmap.NeedDisplayNumber = true;
    }

    /// <summary>
    /// Colours each port by its position using the list from GetColorIndexes, so that list needs at
    /// least as many entries as ShapeNode.Ports. A port's fill takes the same colour only when its
    /// first connection belongs to a parts branch line whose head and tail both have end points;
    /// every other port is filled with the empty-port colour.
    /// </summary>
    public override void ChangeColor() {
      int i = 0;
      ColorInfo color;
      bool existPartsBranch = false;

      List<ColorInfo> colors = GetColorIndexes();
      int count = 0;
      foreach (ConnectionPoint port in ShapeNode.Ports) {

        // The position in the port collection picks the colour, e.g. the third port uses
        // colors[2].
        count = ShapeNode.Ports.IndexOf( port );
        color = colors[count];
        port.LineStyle.LineColor = color.Color;

        if (port.Connections.Count > 0) {
          // i stays 0, so only the first connection of each port is examined.
          Node node = port.Connections[i].Container;
          if (node != null) {
            IBaseShapeIF tempShape = (IBaseShapeIF)node;

            if (tempShape.BizService is BasePartsBranchLine) {
              if (((ConnectorBase)node).TailEndPoint != null && ((ConnectorBase)node).HeadEndPoint != null) {
                ShapeNode.Ports[count].FillStyle.ForeColor = color.Color;
                existPartsBranch = true;
              }
            }
          }
        }

        if (!existPartsBranch)
          this.ShapeNode.Ports[count].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;

        // Reset so the next port's fill is decided from its own connection alone.
        existPartsBranch = false;
      } // End of foreach Connection
    }

    /// <summary>
    /// 単体削除の時の削除するノードを取得する
    /// </summary>
    /// <returns>削除対象のノード</returns>
    public override NodeCollection GetDeleteNodes() {
      AbstractUnitInfo unitInfo = PartsAttributes.SpecificUnitInfo;
      // 空ポートは通信ケーブルで削除（接続中の場合は一緒に削除される)
      NodeCollection addDeleteNodes = base.GetDeleteNodes();

      // Only local units with sub-info 6 add to the base delete set: each connected node that is a
      // parts shape, plus its Pair when it has one. Other units return the base set unchanged.
      if (unitInfo.ObjectType == ObjectType.ScLocalUnit
          && unitInfo.ObjectSubInfo == 6) {
        NodeCollection nodes = this.GetConnectionNodes();
        foreach (Node node in nodes) {
          IBasePartsShapeIF partsShape = node as IBasePartsShapeIF;
          if (null != partsShape)
            addDeleteNodes.Add(node);
          if (null != partsShape && null != partsShape.Pair)
            addDeleteNodes.Add(partsShape.Pair);
        }
      }
      return addDeleteNodes;
    } // end of GetDeleteNodes

    /// <summary>
    /// ツールチップ文字列を取得する
    /// </summary>
    /// <returns>ツールチップ文字列</returns>
    public override string GetToolTipHint() {
      StringBuilder buffer = new StringBuilder();
      AbstractUnitInfo unitInfo = PartsAttributes.SpecificUnitInfo;

      // Sub-info 10 takes the generic tooltip, which can read the current from the S property
      // extension, and skips the list-info check below.
      if (10 == unitInfo.ObjectSubInfo) {
        buffer.Append(GetToolTipHint_Generic());
        return DeleteEndOfLineParagraph(buffer.ToString());
      }

      SharedUnitListAllInfo listInfo
          = PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;
      // All other units must carry SharedUnitListAllInfo; without it, building the tooltip throws.
      if (null == listInfo)
        throw new NullReferenceException();

      string current = GetCurrentUintToString(listInfo.ConsumptionCurrent);
      // ベースクラス(BasePartsFigure)のGetToolTipHint()
      buffer.Append(base.GetToolTipHint());

      SCBaselessUnit unit = PartsAttributes.GetObject() as SCBaselessUnit;

      // Space units show only the base tooltip and the comment; all others also get the
      // consumption current line.
      if (!MSFDefServiceMgr.IsMatchObjectKey(MSFDefServiceMgr.OBJ_CL_L_SPACEUNIT , unit)) {
        buffer.Append(MSGResources.IDS_TOOLTIP_CURRENT_CONSUMPTION);
        buffer.Append(MSGResources.IDS_ALL_PARAGRAPH);
        buffer.Append(current);
        buffer.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1);
        buffer.Append(MSGResources.IDS_ALL_PARAGRAPH);

        // The I/O occupation point line is left out for intelligent units, both the plain and the
        // local type.
        if (ObjectType.ScIntelligentUnit != unitInfo.ObjectType
            && ObjectType.ScIntelligentUnitLocal != unitInfo.ObjectType) {
          buffer.Append(MSGResources.IDS_TOOLTIP_IO_OCCUPATION_POINT);
          buffer.Append(MSGResources.IDS_ALL_PARAGRAPH);
          buffer.Append(listInfo.IoOccupationPoint);
          buffer.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_IO1);
          buffer.Append(MSGResources.IDS_ALL_PARAGRAPH);
        }
      }
      buffer.Append(GetToolTipHintComment());

      return DeleteEndOfLineParagraph(buffer.ToString());
    } // end of GetToolTipHint

    /// <summary>
    /// UnitInfoオブジェクト(SC)を元にノードを更新する。
    /// </summary>
    public override void UpdateNodeBySCObject() {
      //ユニットの情報を元に、値を書き換える
      ChangeProperty();

      if (CreateConnectionPoint()) {
        BaseBitmap bitmap = ShapeNode as BaseBitmap;
        bitmap.SetParameterInfoByOffset(ConnectionPointPropertyArray);
      }
    } // end of UpdateNodeBySCObject

    /// <summary>
    /// 図形にイメージをセットする
    /// </summary>
    public override void SetImage() {
      Bitmap offBitmap = null;
      Bitmap onBitmap = null;

      BaseBitmapImage bitmapImage = ShapeNode as BaseBitmapImage;
      AbstractDataManager manager = PartsAttributes.DataManager;

      // Both the image shape and the data manager are required; a missing one throws before any
      // bitmap is fetched.
      if (null == bitmapImage || null == manager)
        throw new NullReferenceException();

      GetUnitBitmap(out offBitmap, out onBitmap);

      if (offBitmap == null || onBitmap == null) {
        throw new NullReferenceException();
      }
      // The off bitmap serves figure mode and the on bitmap serves text mode; IsTextMode, taken
      // from the manager's CanUnitDispay, picks which one is shown.
      bitmapImage.FigureModeImage = offBitmap;
      bitmapImage.TextModeImage = onBitmap;
      bitmapImage.IsTextMode = manager.CanUnitDispay;

      bitmapImage.LineStyle.LineWidth = 1;
      bitmapImage.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
    } // end of SetImage

    /// <summary>
    /// Openメニューを取得する
    /// </summary>
    /// <param name="strProjectName">プロジェクト名</param>
    /// <param name="uiPackageType">パッケージタイプの格納用UINT</param>
    /// <returns>アクションタイプ</returns>
    public override ActionType GetDoubleClickAction(ref string strProjectName
        , ref uint uiPackageType) {
      // Space units and units with no base unit ID give _UNKNOWN. A failed lookup of the base CPU
      // unit, or a base CPU unit with no project name, gives _INVALID. Only a base CPU unit with a
      // project name gives DISPLAY_DETAIL_OBJECT. The ref parameters are left unchanged.
      ActionType actionType = ActionType._UNKNOWN;

      SCUnit unit = PartsAttributes.GetObject() as SCUnit;

      // チェック１
      if (MSFDefServiceMgr.IsMatchObjectKey(MSFDefServiceMgr.OBJ_CL_L_SPACEUNIT, unit)) {
        actionType = ActionType._UNKNOWN;

        // チェック２
      } else {
        uint baseObjectId = unit.ObjectIDOfBaseUnit;
        if (0 == baseObjectId) {
          actionType = ActionType._UNKNOWN;

          // チェック３
        } else {
          SCObject objectBaseCPUUnit = new SCObject(ObjectType.ScBaselessCPUUnit);
          // A nonzero return from GetObjectForObjectID counts as a failed lookup, and
          // objectBaseCPUUnit is then not read.
          if (0 != ((BaseModel)ShapeNode.Root).UserControlDiagram.GetObjectForObjectID(
            baseObjectId, out objectBaseCPUUnit)) {
            actionType = ActionType._INVALID;

            // プロジェクト名が無いとき
          } else if (string.IsNullOrEmpty(
              ((SCBaselessCPUUnit)objectBaseCPUUnit).ProjectName)) {
            // インポート直後のモジュールはプロジェクトが作る前
            actionType = ActionType._INVALID;

            // プロジェクト名があるとき
          } else {
            actionType = ActionType.DISPLAY_DETAIL_OBJECT;
          } // end of if
        } // end of if
      } // end of if

      return actionType;
    } // end of GetDoubleClickAction

    #endregion

    #region 非公開メソッド

    /// <summary>
    /// ポート表示レイアウトを生成する。
    /// </summary>
    private void CreateConnectionPointLayout() {

      BaseBitmap bitmap = ShapeNode as BaseBitmap;
      SharedUnitListAllInfo listInfo
          = PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;
      // The list info check comes before the bitmap check, so missing list info throws even when
      // the shape is not a bitmap.
      if (null == listInfo)
        throw new NullReferenceException();

      if (null == bitmap) {
        return;
      }

      AbstractUnitInfo unitInfo = PartsAttributes.SpecificUnitInfo;
      if (unitInfo.ObjectType != ObjectType.ScLocalUnit) {
        return;
      }

      // Only local units with sub-info 6 or 11 get layouts; for all others the method returns
      // without calling CreateConnections.
      if (unitInfo.ObjectSubInfo != 6
          && unitInfo.ObjectSubInfo != 11) {
        return;
      }

      List<ConnectionPointLayout> layouts = new List<ConnectionPointLayout>();

      // One layout per network interface, each anchored right-bottom and limited to one
      // connection. x is the shape width minus 8, e.g. a width of 120 gives 112. Port 0 sits at y
      // 32 and every later port at y 64 (32 + 32), so with three interfaces ports 1 and 2 share
      // one offset.
      for (int port = 0; listInfo.NetworkIFCount > port; port++) {
        ConnectionPointLayout layout = new ConnectionPointLayout();

        if (port == 0) {
          layout.PositionType = Position.RIGHT_BOTTOM;

          // X方向にイメージの横幅分-端からのオフセット持たせる
          float x = ShapeNode.BoundingRectangle.Size.Width
              - 8.0f;
          float y = 32.0f;
          layout.Offset = new SizeF(x, y);
        } else {
          layout.PositionType = Position.RIGHT_BOTTOM;

          // X方向にイメージの横幅分-端からのオフセット持たせる
          float x = ShapeNode.BoundingRectangle.Size.Width
              - 8.0f;
          float offSetY = 32.0f;
          float y = 32.0f + offSetY;
          layout.Offset = new SizeF(x, y);
        }
        layout.ConnectionsLimit = 1;

        layouts.Add(layout);
      }
      // With a NetworkIFCount of zero no layouts exist, and CreateConnections is not called.
      if (layouts.Count > 0) {
        bitmap.CreateConnections(layouts);
      }
    } // end of CreateConnectionPointLayout

    /// <summary>
    /// ツールチップ文字列を取得する(共通)
    /// </summary>
    /// <returns>ツールチップ文字列</returns>
    public string GetToolTipHint_Generic() {

      StringBuilder buffer = new StringBuilder();
      string current = "";

      // The consumption current comes from the S property extension when the object has one,
      // otherwise from the shared list info, which must then be present.
      SCPropertyExtend propertyExt = PartsAttributes.SCObject
          .GetPropertyInfo(PropertyType.S) as SCPropertyExtend;

      if (null == propertyExt) {
        SharedUnitListAllInfo listInfo
            = PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;
        if (null == listInfo)
          throw new NullReferenceException();
        current = GetCurrentUintToString(listInfo.ConsumptionCurrent);
      }
      else {
        current = GetCurrentUintToString(propertyExt.GetConsumptionCurrent());
      }

      // ベースクラス(BasePartsFigure)のGetToolTipHint()
      buffer.Append(base.GetToolTipHint());
      buffer.Append(MSGResources.IDS_TOOLTIP_CURRENT_CONSUMPTION);
      buffer.Append(MSGResources.IDS_ALL_PARAGRAPH);
      buffer.Append(current);
      buffer.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1);
      buffer.Append(MSGResources.IDS_ALL_PARAGRAPH);

      buffer.Append(GetToolTipHintComment());

      // Unlike GetToolTipHint, this returns the text without DeleteEndOfLineParagraph; the
      // sub-info 10 branch of GetToolTipHint trims it.
      return buffer.ToString();
    } // end of GetToolTipHint_Generic

    /// <summary>
    /// ポートを接続情報をもとに、作成
    /// </summary>
    private bool CreateConnectionPoint() {
      // Builds at most one property, for the upper point, however many ports exist.
      bool ret = false;
      List<ConnectionPointProperty> propertyArray
          = new List<ConnectionPointProperty>();

      // With no ports, the array is replaced by an empty list and false is returned.
      if (0 < ShapeNode.Ports.Count) {

        // When the unit info has no connection point resources, the method returns false before
        // ConnectionPointPropertyArray is assigned, so the previous array stays. Otherwise
        // baseArray[0] is read, so at least one entry is required.
        List<ConnectionPointProperty> baseArray
            = PartsAttributes.SpecificUnitInfo.ConnectionPointProperties;

        // 資源が取得できなかったとき
        if (null == baseArray)
          return ret;

        // The station number defaults to 1 when the object has no U parameter at index 0; the
        // label is then the station prefix, the separator and "1".
        uint stationNo = 1;
        ConnectionPointProperty cpProperty = new ConnectionPointProperty();

        SCParameterUnit unitUpper = PartsAttributes.SCObject.GetParameterInfo(
            ParameterType.U, 0) as SCParameterUnit;

        if (null != unitUpper) {
          stationNo = unitUpper.StationNo;
        }
        StringBuilder bufferUpper = new StringBuilder();
        bufferUpper.Append(MSGResources.IDS_PREFIX_STATION_NO);
        bufferUpper.Append(MSGResources.IDS_ALL_PARAGRAPH);
        bufferUpper.Append(stationNo.ToString());

        cpProperty = new ConnectionPointProperty();
        cpProperty.PointType = PointType.Upper;
        cpProperty.PointIndex = 1;
        cpProperty.LabelOffset = baseArray[0].LabelOffset;
        cpProperty.StationNoString = bufferUpper.ToString();
        // Visibility follows the global ShowParameterInfo option as it stands when the label is
        // built.
        cpProperty.Visible = OptionInfo.ShowParameterInfo;

        propertyArray.Add(cpProperty);

        ret = true;
      } // end of if

      this.ConnectionPointPropertyArray = propertyArray;

      return ret;
    } // end of CreateConnectionPoint

    #endregion

  } // End of PartsIOUnit
}

/*
 * Models a base unit in a diagram: a board whose numbered slots hold other unit nodes, and which
 * links to further base units through its connection points. Slot occupancy is tracked in two
 * places that have to be kept in step: the slot nodes of the QnXBaseUnitBitmap shape, and the
 * per-frame ObjectIDArrayOfUnit list of the SCBaseUnit, which AllocateUnitIntoSlot and
 * RemoveUnitFromSlot update. Slot indexes, slot numbers and the CPU-allocatable range are all
 * derived from the ExSlotSize, PowerSlotSize and SlotSize counters that InitializeArrayOfUnit
 * fills from the unit's SlotInfo list. Group queries first find the model's basic base unit, then
 * follow each CONN_OUT link to the next base unit, and then scan the slots of every unit in that
 * chain in order. InitializeNode has to run before the slot and port queries, since it builds the
 * slots, ports and ID list they read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// QnXBaseUnitプロシージャーコンポーネント
    /// </summary>
    [Serializable]
    public class QnXPartsBaseUnit : QnXPartsUnit
    {
        /// <summary>Kinds of base unit GetBaseUnitType returns (0 is the main base).</summary>
        public enum TP_BASEUNIT_TYPE
        {
            TP_BASE_NORMAL = 0,
            TP_BASE_NEXT = 1,
            TP_BASE_BACKUP = 3,
            TP_BASE_BEHIND = 4,
        }

        public const int iCBaseUnitTypeBasic = 0;
        public const int iCBaseUnitTypeXQ = 2;
        public const int iCBaseUnitTypeSlim = 5;
        public const int iCBaseUnitTypeXQEx = 6;

        /// <summary>No connection point kind (a cable adds no line).</summary>
        public const ConnectPointType CONNECT_TYPE_NA = ConnectPointType.ECONNECTPOINTTYPE_NON;

        #region Fields

        /// <summary>
        /// 自動接続ポイント
        /// </summary>
        private ConnectionPoint m_AutoConnectPoint;

        #endregion

        #region Properties

        /// <summary>
        /// 自動接続ポイント
        /// </summary>
        public ConnectionPoint AutoConnectPoint
        {
            get { return m_AutoConnectPoint; }
            set { m_AutoConnectPoint = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// insance of QnXPartsBaseUnit
        /// </summary>
        public QnXPartsBaseUnit() : base() { }

        /// <summary>
        /// insance of QnXPartsBaseUnit
        /// </summary>
        /// <param name="src">source insance</param>
        public QnXPartsBaseUnit(QnXPartsBaseUnit src) : base(src) { }

        /// <summary>
        /// cloning object
        /// </summary>
        /// <returns>cloneobject</returns>
        public override object Clone()
        {
            // Goes through the copy constructor, which only passes src on to the base class;
            // AutoConnectPoint is not set in the copy.
            return new QnXPartsBaseUnit(this);
        }

        #endregion

        #region Public Methods Ovveride

        /// <summary>
        /// QnXBaseUnitノードの初期化処理を行ないます。
        /// </summary>
        /// <param name="isReLoad">再読込み：true、初期設定：false</param>
        public override void InitializeNode(bool isReLoad)
        {
            // 親クラスメソッドを呼びます。
            base.InitializeNode(isReLoad);

            // The shape and the SC object must be the base-unit types, because the later steps
            // cast to them without checking; a wrong type fails here with InvalidCastException
            // instead of deeper inside.
            if (ShapeNode as QnXBaseUnitBitmap == null)
            {
                throw new InvalidCastException();
            }

            // After this check the steps run in a fixed order: the ID list, then the slots built
            // from GetSlotInfoList, then the ports, and ChangeColor last, so that it colours the
            // ports created by CreateConnectionPointLayout.
            if (PartsAttributes.SCObject as SCBaseUnit == null)
            {
                throw new InvalidCastException();
            }

            // 全基本ユニットの配列情報の初期化
            InitializeArrayOfUnit();

            // ベースユニットのスロットの初期化
            (ShapeNode as QnXBaseUnitBitmap).CreateSlots(this.GetSlotInfoList());

            // ポートを表示する。
            ShapeNode.DrawPorts = true;

            //接続ポイントのレイアウトの再作成
            this.CreateConnectionPointLayout();

            // ノードの色を再設定
            ChangeColor();
        }

        #endregion


        #region protected Methods Ovveride

        /// <summary>
        /// ユニット毎のToolTipヒントを返却する
        /// </summary>
        /// <returns>ToolTipヒント</returns>
        public override string GetToolTipHint()
        {
            StringBuilder toolTip = new StringBuilder();

            // Get(ユニット名＋IOサイズ)
            toolTip.Append(base.GetToolTipHint());

            // プロファイル情報取得
            ProfileQnXConfigUnitInfo profInfo = this.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
            // A profile of any other type, or no profile at all, throws instead of yielding a
            // partial hint.
            if (profInfo == null)
            {
                throw new NullReferenceException();
            }


            // プロファイルに負荷率＞0を示す内部消費電流が設定されている場合は "内部消費電流：A" を追加
            if (profInfo.ConsumptionCurrent > 0)
            {
                // The consumption line is added only for a positive current, so a profile with
                // zero or negative current gives a hint with just the name, size and comment.
                toolTip.Append(MSGResources.IDS_TOOLTIP_CURRENT_CONSUMPTION);      /* "内部消費電流"*/
                toolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);

                // GetCurrentUintToString formats the raw profile value, and the unit text is
                // appended after it.
                toolTip.Append(GetCurrentUintToString(profInfo.ConsumptionCurrent));

                toolTip.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1);     /* "A"*/
                toolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);               /* "\n"*/
            }

            // ユニットのコメントを表示
            toolTip.Append(this.GetToolTipHintComment());

            // Each section ends with a paragraph separator, so the joined text goes through
            // DeleteEndOfLineParagraph before it is returned.
            return DeleteEndOfLineParagraph(toolTip.ToString());
        }

        /// <summary>
        /// Get Short cut menu
        /// </summary>
        /// <param name="menuID">menu ID</param>
        /// <returns>Menu display status</returns>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // Every menu is disabled when the shape is not a base-unit bitmap, because the slot
            // selection cannot be read.
            QnXBaseUnitBitmap baseUnit = this.ShapeNode as QnXBaseUnitBitmap;
            if (baseUnit == null)
            {
                return MenuStatus.Disable;
            }

            MenuStatus status = MenuStatus.Disable;
            switch (menuID)
            {
                case MenuKind.RedoMenu:
                case MenuKind.UndoMenu:
                case MenuKind.Paste:
                case MenuKind.ClipCopy:
                case MenuKind.Cut:
                case MenuKind.ChangeCode:
                    // While a slot (SelectedSlotIndex above zero) is selected, the edit and
                    // change-code commands are disabled; at zero or below they fall back to the
                    // base class rules.
                    if (baseUnit.SelectedSlotIndex > 0)
                    {
                        status = MenuStatus.Disable;
                    }
                    else
                    {
                        status = base.GetShortCutMenu(menuID);
                    }
                    break;
                case MenuKind.Erase:
                    // Erase is disabled while a slot is selected and otherwise fully enabled,
                    // without asking the base class.
                    if (baseUnit.SelectedSlotIndex > 0)
                    {
                        status = MenuStatus.Disable;
                    }
                    else
                    {
                        status = MenuStatus.ALL;
                    }
                    break;
                // Cool and Rename are always disabled for a base unit, whatever the selection.
                case MenuKind.Cool:
                case MenuKind.Rename:
                    status = MenuStatus.Disable;
                    break;
                default:
                    // Any other menu kind is left to the base class.
                    status = base.GetShortCutMenu(menuID);
                    break;
            }

            return status;
        }
        #endregion

        #region public Methods Ovveride

        /// <summary>
        /// 処理モードの切り替えによる変化を各ノードへ反映させます。
        /// </summary>
        public override void ChangeColor()
        {
            // カラー情報を取得する。
            ColorInfo colorInfo;
            bool result = false;
            // A single colour, the resource-text colour, is used both for every port outline and
            // for the fill of connected ports.
            colorInfo = this.PartsAttributes.DataManager.GetColorInfo(ColorIndex.ResourceText);

            // 端子台のカラーをリソーステキストに合わせる。
            for (int i = 0; i < this.ShapeNode.Ports.Count; i++)
            {
                ConnectionPoint port = this.ShapeNode.Ports[i];
                // The outline colour is set for every port, whether it is connected or not.
                port.LineStyle.LineColor = colorInfo.Color;

                // Connectionが無い場合はデフォルトカラー
                result = false;
                // Only the first connection of a port is checked; the port counts as connected
                // only when that connector is a branch line with both end points attached.
                if (0 < port.Connections.Count)
                {
                    Node connectedNode = port.Connections[0].Container;

                    if (connectedNode != null)
                    {
                        // The container is cast to IBaseShapeIF and ConnectorBase without a type
                        // check, so it is assumed to support both.
                        if (((IBaseShapeIF)connectedNode).BizService is AbstractQnXPartsBranchLine)
                        {
                            if (((ConnectorBase)connectedNode).TailEndPoint != null && ((ConnectorBase)connectedNode).HeadEndPoint != null)
                            {
                                result = true;
                            }
                        }
                    }
                }

                if (!result)
                {
                    // An unconnected port, or one whose connector is not a complete branch line,
                    // gets the empty-port fill colour.
                    port.FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
                }
                else
                {
                    port.FillStyle.ForeColor = colorInfo.Color;
                }
            }
        }
        #endregion

        #region public Methods

        /// <summary>
        /// 関連するユニットの配列を初期化する（２回目以降は初期化しない）
        /// </summary>
        private void InitializeArrayOfUnit()
        {
            // The ID list holds one entry per slot frame, for every SlotInfo. A list that already
            // has entries is kept as is, because a project that was loaded has filled it already;
            // in that case the size counters are not recomputed either.
            QnXUnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as QnXUnitInfo;
            SCBaseUnit scBaseUnit = this.PartsAttributes.SCObject as SCBaseUnit;

            // 既に初期化されていたら初期化しない（２回目以降は、プロジェクトを読込んだ時に初期化されているため）
            if (scBaseUnit.ObjectIDArrayOfUnit.Count != 0)
            {
                return;
            }

            // スロット数を初期化して、スロット情報uintリストを作成
            scBaseUnit.ObjectIDArrayOfUnit = new List<uint>();
            // The three counters are reset first because NOMAL and FIXED lengths are summed into
            // SlotSize.
            scBaseUnit.ExSlotSize = 0;
            scBaseUnit.PowerSlotSize = 0;
            scBaseUnit.SlotSize = 0;
            foreach (SlotInfo si in unitInfo.Slots)
            {
                // Example: slots EXTERN length 1, POWER length 1 and NOMAL length 5 give
                // ExSlotSize 1, PowerSlotSize 1, SlotSize 5, and seven zero entries in
                // ObjectIDArrayOfUnit.
                switch (si.SlotType)
                {
                    case SlotType.EXTERN:
                        // EXTERN and POWER lengths are assigned and not added, so when several
                        // slots of one type exist, the last one wins.
                        scBaseUnit.ExSlotSize = si.Length;
                        break;
                    case SlotType.POWER:
                        scBaseUnit.PowerSlotSize = si.Length;
                        break;
                    // NOMAL and FIXED lengths add up into SlotSize.
                    case SlotType.NOMAL:
                    case SlotType.FIXED:
                        scBaseUnit.SlotSize += si.Length;
                        break;
                    // Slot types not listed here change no counter, but their frames still get
                    // zero entries in the ID list below, so index positions stay in line with the
                    // SlotInfo order.
                    default:
                        break;
                }

                // オブジェクトID格納配列を初期化
                for (int j = 0; j < si.Length; j++)
                {
                    // ユニット無しを配列へ格納
                    scBaseUnit.ObjectIDArrayOfUnit.Add(0);
                }
            }
        }

        /// <summary>
        /// 指定のベースユニットに接続されているベースユニットを取得します。
        /// </summary>
        /// <param name="baseUnitInfo">自ユニット情報</param>
        /// <param name="connPointType">接続ポイント位置</param>
        /// <returns>ベースユニット情報</returns>
        private QnXBaseUnitBitmap GetConnectedBaseUnit(QnXBaseUnitBitmap baseUnitInfo, ConnectPointType connPointType)
        {
            // Looks through the given unit's ports for the first port of the requested kind that
            // has a connection, then returns the node at the other end of that connector. It
            // returns null when the argument is null, when no such port is connected, or when the
            // far node is not a base-unit bitmap.
            QnXBaseUnitBitmap baseUnit = null;

            // 指定パーツがnullの場合は、戻り値もnull
            if (baseUnitInfo == null)
            {
                return baseUnit;
            }

            // When the connector has no FromNode, this value, the given unit itself, is what gets
            // returned; GetBaseUnitGroup then stops because the unit is already in its list.
            baseUnit = baseUnitInfo;

            // 基本ユニットの全接続ポイントを取得
            ConnectionPointCollection connPointList = baseUnitInfo.Ports;

            // 接続ポイントが見つかった時の、接続ポイントに接続している線情報
            EndPoint connEndPt = null;

            // 基本ユニットの全接続ポイントに対してループを行う
            foreach (ConnectionPoint port in connPointList)
            {
                // 指定された位置の接続ポイントかチェックし、接続線があるか判定
                if (((AbstractQnXPartsBizService)((IBaseShapeIF)((AnchoringPrimitive)port).Container).BizService).
                                                    GetConnectPointType((BaseConnectionPoint)port) == connPointType)
                {
                    // 接続ポイントの接続をまず取得
                    EndPointCollection connList = port.Connections;

                    // 接続情報が１つでもあれば、次接続へのパスが見つかったので終了
                    if (connList.Count > 0)
                    {
                        // Only the first connection of the first matching port is followed; the
                        // remaining ports are not examined.
                        connEndPt = connList[0];
                        break;
                    }
                }
            }

            // 見つかっていなかったら終了
            if (connEndPt == null)
            {
                // No connected port of the requested kind means there is no neighbour in that
                // direction.
                return null;
            }

            // 取得した線を使用して、次/前のユニット情報を取得
            ConnectorBase connector = connEndPt.Container as ConnectorBase;
            // The connector can point either way, so when FromNode is the given unit the neighbour
            // is ToNode, and otherwise it is FromNode.
            Node conn = connector.FromNode as Node;
            if (conn != null)
            {
                // 基本ユニット(FromNode)なら、違うノード(ToNode)を取得
                // そうでないなら、基本ユニットと接続している(FromNode)を取得
                if (conn.Equals(baseUnit))
                {
                    conn = connector.ToNode as Node;
                }
                // A neighbour that is not a QnXBaseUnitBitmap, such as a branch node, results in
                // null.
                baseUnit = conn as QnXBaseUnitBitmap;
            }

            return baseUnit;
        }

        /// <summary>
        /// 指定のポートの接続ポイント位置タイプを取得する
        /// </summary>
        /// <param name="port">公開ポート情報</param>
        /// <returns>接続ポイント位置タイプ</returns>
        public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {
            // 親の処理（Genericな処理）を呼んで、接続ポイント位置タイプの取得を試みる
            ConnectPointType retConnType = base.GetConnectPointType(port);

            // ノードとインデックスを取得
            Node parentNode = ((AnchoringPrimitive)port).Container;
            // The port's position in its own container's port list selects an entry of that
            // container's ConnectionTypeArray, which overrides the result of the base class.
            int portIndex = parentNode.Ports.IndexOf((ConnectionPoint)port);

            // 接続ポイントタイプを取得
            SCPropertyConnectionPoint scPropCP = ((IBaseShapeIF)parentNode).BizService.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.PORT) as SCPropertyConnectionPoint;
            // A port missing from the list (index -1), an index past the end of the array, or a
            // missing PORT property leaves the base class result unchanged.
            if ((scPropCP != null) && (portIndex >= 0) && (portIndex < scPropCP.ConnectionTypeArray.Count))
            {
                retConnType = scPropCP.ConnectionTypeArray[portIndex];
            }

            return retConnType;
        }

        /// <summary>
        ///   Return unit type of baseunit
        /// </summary>
        /// <returns>Profile attribute of the unit</returns>
        public int GetBaseUnitType()
        {
            // プロファイル情報取得
            ProfileQnXConfigUnitInfo profInfo = this.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
            // Like the tooltip, this throws when the profile is missing or is not a QnX config
            // profile.
            if (profInfo == null)
            {
                throw new NullReferenceException();
            }

            // The returned value is compared with 0 in IsRedundantLabelDisp, where 0 matches
            // TP_BASE_NORMAL.
            return (int)profInfo.BaseType;
        }

        /// 指定ユニットのスロットの総数を返却
        /// <returns>スロットの総数</returns>
        public int GetSlotCount()
        {
            // Counts every frame: extension, power and ordinary slots; with 1, 1 and 5 this is 7,
            // the length of the ID list that InitializeArrayOfUnit builds.
            SCBaseUnit scBaseUnit = this.PartsAttributes.GetObject() as SCBaseUnit;

            return scBaseUnit.ExSlotSize + scBaseUnit.PowerSlotSize + scBaseUnit.SlotSize;
        }

        /// <summary>
        /// 指定ユニット以前の全スロット数を返却
        /// </summary>
        /// <returns>指定ユニット以前の全スロット数</returns>
        public virtual int GetNumberSlotCount()
        {
            SCBaseUnit scBaseUnit = this.PartsAttributes.GetObject() as SCBaseUnit;

            // This is the ordinary slot count minus one, for example 4 for SlotSize 5;
            // GetFirstAllocatedGeneralUnitSlotNumber adds it up to offset slot numbers across
            // chained base units.
            return scBaseUnit.SlotSize - 1;
        }

        /// 指定ユニットのスロットの総数を返却
        /// 増設スロットを含めたスロット数を返却
        /// <returns>スロットの総数</returns>
        public int GetAllSlotCount()
        {
            SCBaseUnit scBaseUnit = this.PartsAttributes.GetObject() as SCBaseUnit;

            // Despite the summary, only ordinary (NOMAL plus FIXED) slots are counted, without
            // extension or power slots.
            return scBaseUnit.SlotSize;
        }

        /// <summary>
        /// 指定のインデックス番目のスロットに配置されているユニットを取得する
        /// </summary>
        /// <param name="iSlotIndex">指定スロットインデックス番号</param>
        /// <returns>配置されているユニット情報(配置されていない場合はnull)</returns>
        public QnXBitmap GetAllocatedUnit(int iSlotIndex)
        {
            // 情報取得
            QnXBitmap assignedUnit = null;

            // A direct cast, so a shape of another type throws InvalidCastException.
            QnXBaseUnitBitmap baseUnit = (QnXBaseUnitBitmap)ShapeNode;
            // An index past the last slot gives null; negative indexes are not checked here.
            if (iSlotIndex >= baseUnit.Slots.Count)
            {
                return null;
            }
            BaseSlot slot = baseUnit.Slots[iSlotIndex];
            if (slot.Connections.Count > 0)
            {
                // The unit in a slot is its first connection.
                assignedUnit = (QnXBitmap)slot.Connections[0];
            }
            return assignedUnit;
        }


        /// <summary>
        /// インデックスからスロット番号を召喚する
        /// </summary>
        /// <returns>引数がスロットの範囲を超えていた場合は-1、増設スロットの場合はマイナスの値、それ以外はスロット番号をかえす</returns>
        public virtual int GetSlotNumberFromIndex(int iSlotIndex)
        {
            SCBaseUnit scBaseUnit = this.PartsAttributes.GetObject() as SCBaseUnit;

            // Example: with ExSlotSize 1 and PowerSlotSize 1, index 3 gives number 0, index 2
            // gives -1 and index 0 gives -3; the input is not range-checked.
            return iSlotIndex - (scBaseUnit.ExSlotSize + scBaseUnit.PowerSlotSize) - 1;
        }

        /// <summary>
        /// スロット番号からインデックスを召喚する
        /// </summary>
        /// <returns>増設スロットも含めたインデックス</returns>
        public virtual int GetSlotIndexFromNumber(int iSlotNumber)
        {
            SCBaseUnit scBaseUnit = this.PartsAttributes.GetObject() as SCBaseUnit;

            // The inverse of GetSlotNumberFromIndex: with ExSlotSize 1 and PowerSlotSize 1, number
            // 0 gives index 3 and number 4 gives index 7.
            return iSlotNumber + scBaseUnit.ExSlotSize + scBaseUnit.PowerSlotSize + 1;
        }

        /// <summary>
        /// ユニットが割り当てられているスロット番号を召喚する
        /// </summary>
        /// <param name="iSlotIndex">スロットインデックス</param>
        /// <returns>引数がスロットの範囲を超えていた場合は-1、増設スロットの場合はマイナスの値、それ以外はスロット番号をかえす</returns>
        public virtual int GetAllocatedSlotNumber(int iSlotIndex)
        {
            // The allocated slot number is just the number derived from the index; the slot is not
            // checked for a unit.
            return GetSlotNumberFromIndex(iSlotIndex);
        }

        /// <summary>
        /// CPU基本ユニットを起点に接続されている全ベースユニットを取得する。
        /// </summary>
        /// <returns>ベースユニットリスト</returns>
        public virtual List<QnXBaseUnitBitmap> GetBaseUnitGroup()
        {
            List<QnXBaseUnitBitmap> baseUnitList = new List<QnXBaseUnitBitmap>();

            // The walk starts at this unit and follows CONN_OUT links, so base units that come
            // before it in the chain are not included.
            QnXBaseUnitBitmap baseUnit = this.ShapeNode as QnXBaseUnitBitmap;
            while (baseUnit != null)
            {
                // 既に取得している場合は終了
                if (baseUnitList.Contains(baseUnit))
                {
                    // Stopping at a repeated unit ends the walk on a cycle, or when
                    // GetConnectedBaseUnit returns the unit it was given.
                    break;
                }

                // 取得結果を格納
                baseUnitList.Add(baseUnit);

                // 次ユニット情報を取得
                baseUnit = this.GetNextConnectedBaseUnit(baseUnit);
            }

            return baseUnitList;
        }

        /// <summary>
        /// CPUユニットが割り当て可能なスロット情報を取得する
        /// </summary>
        /// <returns>ベースユニットリスト</returns>
        public List<BaseSlot> GetCPUAllocatableSlots()
        {
            // CPU slots are collected across the whole chain that starts at the basic base unit,
            // not just from this unit, so any base unit returns the same list.
            List<QnXBaseUnitBitmap> baseUnitList = this.GetBaseUnitGroupConnectedToBasic();
            List<BaseSlot> slotList = new List<BaseSlot>();

            // 割り当て可能最大数
            int MAX_NUM = 8;

            foreach (QnXBaseUnitBitmap baseUnit in baseUnitList)
            {
                // 該当ベースユニットのスロット数取得
                int allocatableNum = (baseUnit.BizService.PartsAttributes.GetObject() as SCBaseUnit).SlotSize;

                // 指定ベースユニットの割り当て開始位置を取得する
                int startIndex = (baseUnit.BizService as QnXPartsBaseUnit).GetFirstCPUAllocatableSlotIndex();
                // At most eight slots are taken in total. Example: two base units with SlotSize 5
                // give 5 slots from the first (budget now 3) and 3 from the second (budget -2),
                // and the loop stops.
                int slotNum = allocatableNum > MAX_NUM ? MAX_NUM : allocatableNum;
                for (int j = 0; j < slotNum; j++)
                {
                    // Slots are taken from GetFirstCPUAllocatableSlotIndex onward, so extension
                    // and power frames are skipped.
                    slotList.Add(baseUnit.Slots[startIndex + j]);
                }

                // リストに格納した数を最大値から減ずる
                MAX_NUM -= allocatableNum;

                // 最大値以上になったら終了
                if (MAX_NUM <= 0)
                {
                    // The budget is reduced by the unit's full SlotSize, not by the number taken,
                    // so once the cap is reached it is zero or below and no further base unit is
                    // visited.
                    break;
                }
            }
            return slotList;
        }

        /// <summary>
        /// 割り当て済みCPU数を取得する
        /// </summary>
        /// <returns>割り当て済みCPU数</returns>
        public int GetAllocatedCPUCount()
        {
            // Counts every CPU-occupied slot within the eight-slot CPU range, even when a common
            // unit sits between CPU slots.
            List<BaseSlot> slotList = this.GetCPUAllocatableSlots();

            int cpuNum = 0;
            foreach(BaseSlot bs in slotList)
            {
                if(bs.IsSlotUsedByUnit(UNITTYPE.CPUUNIT))
                {
                    cpuNum++;
                }
            }
            
            return cpuNum;
        }

        /// <summary>
        /// 一番最後の割当済みCPU位置番号を取得する
        /// </summary>
        /// <returns>一番最後の割当済みCPU位置番号</returns>
        public int GetLastAllocateCPUSlotNumber()
        {
            // The result is -1 when no CPU slot comes before the first common-unit slot.
            int allocateNum = -1;
            List<BaseSlot> slotList = this.GetCPUAllocatableSlots();

            for (int k=0; k<slotList.Count; k++)
            {
                BaseSlot bs = slotList[k];
                if (bs.IsSlotUsedByUnit(UNITTYPE.CPUUNIT))
                {
                    // The stored value is the list position minus one, so CPUs at positions 0 and
                    // 1 give 0, and a single CPU at position 0 gives -1.
                    allocateNum = k - 1;
                }
                else if (bs.IsSlotUsedByUnit(UNITTYPE.COMMONUNIT))
                {
                    // The scan stops at the first common unit, so CPU slots after it are ignored.
                    break;
                }   
            }

            return allocateNum;
        }

        /// <summary>
        /// 汎用ユニットが割り当て可能なスロット情報を取得する
        /// </summary>
        /// <returns>割り当て可能なスロット情報</returns>
        public int GetFirstAllocatedGeneralUnitSlotNumber()
        {
            // The result is -1 when no base unit in the chain holds a common unit.
            int slotNum = -1;

            // 基本ユニット構成枠を集約したリストを取得し
            int count = 0;
            bool isSlotNumSet = false;
            foreach (QnXBaseUnitBitmap baseUnit in GetBaseUnitGroupConnectedToBasic())
            {
                QnXPartsBaseUnit unitBiz = (QnXPartsBaseUnit)baseUnit.BizService;
                // Each base unit is scanned from slot number 0 (its first ordinary slot) up to its
                // total frame count, so its extension and power frames are skipped.
                for (int k = unitBiz.GetSlotIndexFromNumber(0); k < unitBiz.GetSlotCount(); k++)
                {
                    if (unitBiz.GetSlotByIndex(k).IsSlotUsedByUnit(UNITTYPE.COMMONUNIT))
                    {
                        // 汎用ユニットの割り当て開始位置を取得する
                        slotNum = (unitBiz.GetSlotNumberFromIndex(k)) + count;
                        isSlotNumSet = true;
                        break;
                    }
                }
                if (isSlotNumSet) { break; }

                // 取得済み基本ユニットの数を足しこむ
                int tmpSlotCnt = unitBiz.GetNumberSlotCount();
                // Each base unit without a common unit adds SlotSize minus one to the offset.
                count += tmpSlotCnt;
            }

            return slotNum;
        }

        /// <summary>
        /// 指定されたスロットIndexが予約されていることが確認する
        /// </summary>
        /// <param name="iSlotIndex">スロットIndex</param>
        /// <returns>予約状態</returns>
        public bool IsSlotReserved(int iSlotIndex)
        {
            // GetSlotByIndex returns null for an out-of-range index, so the caller must pass a
            // valid index or this throws.
            return GetSlotByIndex(iSlotIndex).Reserved;
        }

        /// <summary>
        /// 指定意スロットIndexにユニットが配置されていることが確認する
        /// </summary>
        /// <param name="iSlotIndex">スロットIndex</param>
        /// <param name="instUnit">ユニット</param>
        /// <returns>配置状態</returns>
        public bool IsSlotAllocated(int iSlotIndex, SCUnit instUnit)
        {
            // A slot counts as taken when it has a connected node or a nonzero entry in the ID
            // list; both are read because allocation writes the list, including the marker values
            // on the frames after the first one.
            BaseConnectionNodeCollection conn = GetSlotByIndex(iSlotIndex).Connections;
            SCBaseUnit scBaseUnit = this.PartsAttributes.GetObject() as SCBaseUnit;

            if ((conn.Count > 0) || (scBaseUnit.ObjectIDArrayOfUnit[iSlotIndex]>0))
            {
                // 第一引数にユニット情報がnullで設定され本メソッドがコールされるケースがある。それ回避
                if(instUnit != null)
                {
                    // 自身の割り当てチェック
                    if ((scBaseUnit.ObjectIDArrayOfUnit[iSlotIndex] == instUnit.ObjectID) || (scBaseUnit.ObjectIDArrayOfUnit[iSlotIndex] == instUnit.RedundantObjectID))
                    {
                        // A slot taken by the asking unit itself, through its ObjectID or
                        // RedundantObjectID, is not reported as taken, so the unit can be placed
                        // again in the same place.
                        return false;
                    }

                    // スロットサイズ（場所）がの判定
                    if(0<iSlotIndex)
                    {
                        // スロットで１ワードユニットの場合
                        if (uint.MaxValue == scBaseUnit.ObjectIDArrayOfUnit[iSlotIndex] || (uint)0xfffffffe == scBaseUnit.ObjectIDArrayOfUnit[iSlotIndex])
                        {
                            // i-1番目が自身なら
                            if (instUnit.ObjectID == scBaseUnit.ObjectIDArrayOfUnit[iSlotIndex - 1])
                            {
                                // The two marker values that AllocateUnitIntoSlot writes for a
                                // two-frame unit are matched against the frame just before, so the
                                // following frame of the asking unit also reports false.
                                return false;
                            }
                        }
                        // スロットで２ワードユニットの場合
                        else if((uint)0xfffffffd == scBaseUnit.ObjectIDArrayOfUnit[iSlotIndex] || (uint)0xfffffffb == scBaseUnit.ObjectIDArrayOfUnit[iSlotIndex])
                        {
                            // For the marker values written for three or more frames, the previous
                            // SlotOccupation-1 frames are checked. Example: a three-frame unit at
                            // index 4 fills 5 and 6 with markers; for index 6 the check reaches
                            // index 4, finds the unit's ID and returns false.
                            for (int i = 1; i < instUnit.SlotOccupation;i++ )
                            {
                                if (instUnit.ObjectID == scBaseUnit.ObjectIDArrayOfUnit[iSlotIndex - i])
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ベースアットリビュートを召喚する
        /// </summary>
        /// <returns>Profile attribute of the unit</returns>
        public int GetBaseAttribute()
        {
            // プロファイル情報取得
            ProfileQnXConfigUnitInfo profInfo = this.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
            if (profInfo == null)
            {
                throw new NullReferenceException();
            }

            // Throws when the profile is missing, like GetBaseUnitType.
            return (int)profInfo.BaseAttr;
        }

        /// <summary>
        /// 指定されたスロットにユニットを割り当てる
        /// </summary>
        /// <param name="iSlotIndex">スロットインデックス番号</param>
        /// <param name="nodeUnit">ユニットノード情報</param>
        public void AllocateUnitIntoSlot(int iSlotIndex, Node nodeUnit)
        {
            // Steps: validate, write the unit's ID at the first frame, mark the frames it also
            // covers, then record the base and the slot on the unit and queue this base for
            // update.
            if (nodeUnit == null)
            {
                throw new ArgumentNullException();
            }
            SCBaseUnit scBaseUnit = this.PartsAttributes.SCObject as SCBaseUnit;

            int numSlots = this.GetSlotCount();

            // Index values from 0 to GetSlotCount() are accepted here, and a frame past the end of
            // the ID list throws from the list indexer.
            if (iSlotIndex < 0 || iSlotIndex > numSlots)
            {
                throw new ArgumentOutOfRangeException();
            }

            // The node must carry a QnXPartsUnit service with an SCUnit; otherwise
            // ArgumentNullException is thrown before anything is written.
            QnXPartsUnit qnxUnitBiz = ((IBaseShapeIF)nodeUnit).BizService as QnXPartsUnit;
            if (qnxUnitBiz == null)
            {
                throw new ArgumentNullException();
            }

            SCUnit scUnit = qnxUnitBiz.PartsAttributes.SCObject as SCUnit;

            if (scUnit == null)
            {
                throw new ArgumentNullException();
            }

            // オブジェクトID格納配列更新
            scBaseUnit.ObjectIDArrayOfUnit[iSlotIndex] = scUnit.ObjectID;

            // 占有枠数（2ワード型ユニットの場合は 2枠 or 2枠以上）の場合は；オブジェクトIDの格納処理を拡張
            //占有枠数取得（WO本体の値）
            int iSlotOccupation = 0;

            // プロファイル情報取得
            ProfileQnXConfigUnitInfo profInfo = (ProfileQnXConfigUnitInfo)qnxUnitBiz.PartsAttributes.GetProfileInfo();
            // The frame count comes from the unit's profile first; the two fallbacks follow below.
            if (profInfo != null)
            {
                iSlotOccupation = (int)profInfo.NumOccupiedSlots;
            }
            else
            {
                //①QnXで追加されたユニットの場合（入出力(XY)ユニットはQnxProfDevice.mdbにないため除く。）
                //  入出力点数を参照
                SCPropertyProfile scPropertyProfile = PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
                // The EPROPERTYPROFILE lookup is made on this base unit's own SC object: when it
                // is missing the shared unit list count is used, otherwise the unit's
                // SlotOccupation.
                if (scPropertyProfile == null)
                {
                    iSlotOccupation = ((SharedUnitListAllInfo)qnxUnitBiz.PartsAttributes.SharedUnitInfo).OccupationSlotCount;
                }
                else
                {
                    //②WO本体内で追加されたユニットの場合
                    //  スロット占有枠数を参照
                    iSlotOccupation = (int)scUnit.SlotOccupation;
                }                
            }

            // A two-frame unit marks one following frame, with a different value for CPU units and
            // for other units, and a count of 0 or 1 adds no markers.
            if (iSlotOccupation == 2)
            {
                if (qnxUnitBiz.IsCPUUnit())
                {
                    scBaseUnit.ObjectIDArrayOfUnit[iSlotIndex + 1] = (uint)0xfffffffe;
                }
                else
                {
                    scBaseUnit.ObjectIDArrayOfUnit[iSlotIndex + 1] = uint.MaxValue;
                }
            }
            else if (iSlotOccupation > 2)
            {
                // Three or more frames: each of the next iSlotOccupation-1 frames gets a marker,
                // for example frames 5 and 6 for a three-frame unit at index 4; a run past the end
                // of the list throws.
                for (int i = 1; i < iSlotOccupation; i++)
                {
                    if (qnxUnitBiz.IsCPUUnit())
                    {
                        scBaseUnit.ObjectIDArrayOfUnit[iSlotIndex + i] = (uint)0xfffffffb;
                    }
                    else
                    {
                        scBaseUnit.ObjectIDArrayOfUnit[iSlotIndex + i] = (uint)0xfffffffd;
                    }
                }
            }

            // ユニットへ情報を再設定
            scUnit.ObjectIDOfBaseUnit = scBaseUnit.ObjectID;
            // The unit keeps the raw frame index as its slot number, not the number from
            // GetSlotNumberFromIndex.
            scUnit.SlotNumber = (ushort)iSlotIndex;

            // 変更を知らせる
            ((QnXModel)ShapeNode.Root).UpdateNodeCollection.Add(ShapeNode);
        }

        /// <summary>
        /// 指定されたスロットからユニットを削除する
        /// </summary>
        /// <param name="iSlotIndex">ユニットが配置されているスロットインデックス</param>
        /// <param name="nodeUnit">ユニット</param>
        public void RemoveUnitFromSlot(int iSlotIndex, Node nodeUnit)
        {
            // チェック
            if (nodeUnit == null)
            {
                // Uses the same validation and frame-count lookup as AllocateUnitIntoSlot, so a
                // unit is cleared over the same frames it was given.
                throw new ArgumentNullException();
            }
            SCBaseUnit scBaseUnit = this.PartsAttributes.SCObject as SCBaseUnit;

            int numSlots = this.GetSlotCount();

            if (iSlotIndex < 0 || iSlotIndex > numSlots)
            {
                throw new ArgumentOutOfRangeException();
            }

            QnXPartsUnit qnxUnitBiz = ((IBaseShapeIF)nodeUnit).BizService as QnXPartsUnit;
            if (qnxUnitBiz == null)
            {
                throw new ArgumentNullException();
            }

            SCUnit scUnit = qnxUnitBiz.PartsAttributes.SCObject as SCUnit;
            if (scUnit == null)
            {
                throw new ArgumentNullException();
            }

            // 占有枠数
            int iSlotOccupation = 0;

            // プロファイル情報取得
            ProfileQnXConfigUnitInfo profInfo = (ProfileQnXConfigUnitInfo)qnxUnitBiz.PartsAttributes.GetProfileInfo();
            if (profInfo != null)
            {
                iSlotOccupation = (int)profInfo.NumOccupiedSlots;
            }
            else
            {
                SCPropertyProfile scPropertyProfile = PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
                if (scPropertyProfile == null)
                {
                    iSlotOccupation = ((SharedUnitListAllInfo)qnxUnitBiz.PartsAttributes.SharedUnitInfo).OccupationSlotCount;
                }
                else
                {
                    iSlotOccupation = (int)scUnit.SlotOccupation;
                }
            }

            // オブジェクトID格納配列更新
            QnXPartsPowerUnit powerUnit = qnxUnitBiz as QnXPartsPowerUnit;
            // A power unit clears one frame more than its count: with a count of 1 at index 1,
            // frames 1 and 2 are zeroed.
            if (powerUnit != null)
            {
                // 電源ユニットが配置されたスロットインデックスから、占有枠数＋１分削除する。
                for (int i = 0; i <= iSlotOccupation; i++)
                {
                    scBaseUnit.ObjectIDArrayOfUnit[iSlotIndex + i] = 0;
                }
            }
            else
            {
                // Other units clear exactly their own frame count starting at the given index,
                // which removes the ID and the markers written during allocation.
                for (int i = 0; i < iSlotOccupation; i++)
                {
                    scBaseUnit.ObjectIDArrayOfUnit[iSlotIndex + i] = 0;
                }
            }

            // ユニットへ情報を再設定
            scUnit.ObjectIDOfBaseUnit = 0;
            // The unit loses its base and slot number, and both the removed unit and this base are
            // queued for update.
            scUnit.SlotNumber = 0;

            // 変更を知らせる
            ((QnXModel)ShapeNode.Root).UpdateNodeCollection.Add(nodeUnit);
            ((QnXModel)ShapeNode.Root).UpdateNodeCollection.Add(ShapeNode);
        }

        /// <summary>
        /// スロット情報リストを取得（ユニットプロパティで定義されたスロット毎の情報を１枠毎の情報で作成）
        /// </summary>
        /// <returns>スロット情報リスト</returns>
        public List<SlotInfo> GetSlotInfoList()
        {
            // Splits each SlotInfo into one-frame copies, so the list has one entry per frame, in
            // the same order as the ID list.
            List<SlotInfo> newSlotInfoList = new List<SlotInfo>();
            QnXUnitInfo qnxUnitInfo = this.PartsAttributes.SpecificUnitInfo as QnXUnitInfo;

            // Example: a FIXED SlotInfo with StartIndex 5 and Length 3 gives three copies with
            // StartIndex 5, 6 and 7, display names "0", "1" and "2", each of length 1.
            for (int i = 0; i < qnxUnitInfo.Slots.Count; i++)
            {
                SlotInfo slotInfo = qnxUnitInfo.Slots[i];
                SlotInfo tmpSlotInfo = null;
                for (int j = 0; j < slotInfo.Length; j++)
                {
                    // Each entry is a clone, so changing Bounds, StartIndex or DisplayName leaves
                    // the unit's own SlotInfo as it was.
                    tmpSlotInfo = (SlotInfo)slotInfo.Clone();

                    // 改修元のロジックでは、Boundの値にはorgSlotInfo.Sizeの値が入っていた。
                    SizeF tmpSize = new SizeF((float)slotInfo.Width, (float)qnxUnitInfo.InitSize.Height);
                    tmpSlotInfo.Bounds = new RectangleF(PointF.Empty, tmpSize);

                    // 拡張スロットの表示名をインデックスに変換する
                    if (slotInfo.SlotType == SlotType.FIXED)
                    {
                        // Only FIXED slots are renamed to their position inside the group; other
                        // types keep the display name from the profile.
                        tmpSlotInfo.DisplayName = j.ToString();
                    }

                    // Offsetting by j gives each copy its own frame index.
                    tmpSlotInfo.StartIndex = tmpSlotInfo.StartIndex + j;
                    tmpSlotInfo.Length = 1; // １枠分にすべての情報が入っているので分割出来ないためここは１のまま
                    newSlotInfoList.Add(tmpSlotInfo);
                }
            }

            return newSlotInfoList;
        }

        /// <summary>
        /// スロットインデックスからスロット情報を取得（スロット情報リスト内の検索を行うのでそこそこ処理時間かかるかも） 
        /// </summary>
        /// <param name="iSlotIndex">GetSlotInfoListで生成し</param>
        /// <returns>スロット情報リスト</returns>
        public SlotInfo GetSlotInfoByIndex(int iSlotIndex)
        {
            // Produces the same one-frame entry that GetSlotInfoList would hold at this index, or
            // null when no SlotInfo covers the index.
            SlotInfo newSlotInfo = null;
            QnXUnitInfo qnxUnitInfo = this.PartsAttributes.SpecificUnitInfo as QnXUnitInfo;

            // The SlotInfo whose range covers the index is looked up directly, so the full list
            // does not have to be built.
            SlotInfo slotInfo = this.FindSlot(iSlotIndex);  // slotInfoは改修元のSlotInfo
            if (slotInfo != null)
            {
                newSlotInfo = (SlotInfo)slotInfo.Clone();

                // 改修元のロジックでは、Boundの値にはorgSlotInfo.Sizeの値が入っていた。
                SizeF tmpSize = new SizeF((float)slotInfo.Width, (float)qnxUnitInfo.InitSize.Height);
                newSlotInfo.Bounds = new RectangleF(PointF.Empty, tmpSize);

                // 拡張スロットの表示名をインデックスに変換する
                if (newSlotInfo.SlotType == SlotType.FIXED)
                {
                    // Matches the FIXED naming in GetSlotInfoList: index 6 in a group that starts
                    // at 5 is named "1".
                    newSlotInfo.DisplayName = (iSlotIndex - newSlotInfo.StartIndex).ToString();
                }

                newSlotInfo.Length = 1; // １枠分にすべての情報が入っているので分割出来ないためここは１のまま

                // StartIndex is set last because the FIXED name above is computed from the
                // original StartIndex.
                newSlotInfo.StartIndex = iSlotIndex;
            }
            return newSlotInfo;
        }

        /// <summary>
        /// スロットインデックスからスロット情報を取得（スロット情報リスト内の検索を行うのでそこそこ処理時間かかるかも）
        /// </summary>
        /// <param name="iSlotIndex"></param>
        /// <returns>引数になっているスロットインデックスを含んだSlotInfo、見つからなかった場合はnullを返す</returns>
        private SlotInfo FindSlot(int iSlotIndex)
        {
            // Returns the first SlotInfo whose range StartIndex to StartIndex+Length-1 contains
            // the index; a SlotInfo with Length 0 has an empty range and never matches.
            SlotInfo result = null;

            // ベースユニットに割り当てられているSlotInfoを走査する
            QnXUnitInfo qnxUnitInfo = this.PartsAttributes.SpecificUnitInfo as QnXUnitInfo;
            int iCurWordSize = 0;   // 現在走査中のSlotInfoのスタートインデックス
            int iEndWordSize = 0;   // 現在走査中のSlotInfoのエンドインデックス
            foreach (SlotInfo slotInfo in qnxUnitInfo.Slots)
            {
                iCurWordSize = slotInfo.StartIndex;
                // Example: StartIndex 2 and Length 5 cover indexes 2 through 6.
                iEndWordSize = slotInfo.StartIndex + slotInfo.Length - 1;
                if (iSlotIndex >= iCurWordSize && iSlotIndex <= iEndWordSize)
                {
                    // The first match wins if ranges overlap.
                    result = slotInfo;
                    break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// 指定のインデックス番目のスロットを取得する
        /// </summary>
        /// <param name="iSlotIndex">スロットインデックス番号</param>
        /// <returns>スロット</returns>
        public BaseSlot GetSlotByIndex(int iSlotIndex)
        {
            // Returns null for a negative index or one past the last slot; the shape is assumed to
            // be a base-unit bitmap.
            QnXBaseUnitBitmap baseUnit = this.ShapeNode as QnXBaseUnitBitmap;
            BaseSlot retSlot = null;

            // 指定のスロット番号がスロットリストの上限以下か、下限以上かをチェック
            if (iSlotIndex >= 0 && iSlotIndex < baseUnit.Slots.Count)
            {
                retSlot = baseUnit.Slots[iSlotIndex];
            }

            return retSlot;
        }

        /// <summary>
        /// 引数のベースユニットに接続しているベースユニットを取得する（指定のユニットの差しているベースユニット）
        /// </summary>
        /// <param name="baseUnitInfo">自分のベースユニット</param>
        /// <returns>指定のユニットの差しているベースユニット</returns>
        public QnXBaseUnitBitmap GetPreConnectedBaseUnit(QnXBaseUnitBitmap baseUnitInfo)
        {
            // Follows the CONN_IN side of the given unit, to the base unit before it in the chain.
            return this.GetConnectedBaseUnit(baseUnitInfo, ConnectPointType.CONN_IN);
        }

        /// <summary>
        /// 引数のベースユニットに接続しているベースユニットを取得する（指定のユニットを差しているベースユニット）
        /// </summary>
        /// <param name="nodeBaseUnit">自分のベースユニット</param>
        /// <returns>指定のユニットを差しているベースユニット</returns>
        public QnXBaseUnitBitmap GetNextConnectedBaseUnit(QnXBaseUnitBitmap nodeBaseUnit)
        {
            // Follows the CONN_OUT side of the given unit, to the base unit after it in the chain.
            return this.GetConnectedBaseUnit(nodeBaseUnit, ConnectPointType.CONN_OUT);
        }

        /// <summary>
        /// 基本ユニットに接続されている各ベースユニットを取得する。
        /// </summary>
        /// <returns>ベースユニットリスト</returns>
        protected List<QnXBaseUnitBitmap> GetBaseUnitGroupConnectedToBasic()
        {
            // The group always starts at the model's basic base unit, whichever unit calls this.
            QnXBaseUnitBitmap baseUnitRootInfo = Model.UtilitiesManager.GetBasicBaseUnit();

            List<QnXBaseUnitBitmap> baseUnitList = new List<QnXBaseUnitBitmap>();

            // With no basic base unit the list is empty, so the CPU and common-unit searches find
            // nothing.
            if (baseUnitRootInfo != null)
            {
                // getBaseUnitsが取得するのはNODE列なので、バイオロジックを取得する必要があります
                QnXPartsBaseUnit biz = (QnXPartsBaseUnit)baseUnitRootInfo.BizService;

                if (biz != null)
                {
                    // The service is cast directly, so a basic unit with a different service type
                    // throws.
                    baseUnitList = biz.GetBaseUnitGroup();
                }
            }

            return baseUnitList;
        }

        /// <summary>
        /// 先頭のCPU割当位置を指定する（基本ベースユニットでは増設ベースユニット分スロットをCPUユニットが割り当てられない）
        /// </summary>
        /// <returns>先頭のCPU割当位置</returns>
        public virtual int GetFirstCPUAllocatableSlotIndex()
        {
            // CPU slots start right after the extension and power frames. Example: with 1 and 1
            // this is index 2, one frame before slot number 0 (index 3).
            SCBaseUnit scBaseUnit = this.PartsAttributes.GetObject() as SCBaseUnit;

            // 増設スロット、電源スロットを加算する
            return scBaseUnit.ExSlotSize + scBaseUnit.PowerSlotSize;
        }

        /// <summary>
        /// CPUのCPU№からCPU基本ユニットを取得する。
        /// </summary>
        /// <param name="uiCpuNum">CPU№</param>
        /// <param name="cpuUnit">取得した基本ユニット情報</param>
        /// <returns>正常取得（true）、異常取得（false）</returns>
        public bool GetCPUInfoByCPUNum(uint uiCpuNum, out SCCPUUnit cpuUnit)
        {
            // Returns true only when the nth CPU slot is found and its node holds an SCCPUUnit; a
            // uiCpuNum of 0 never matches.
            bool ret = false;
            cpuUnit = null;
            List<BaseSlot> slotList = this.GetCPUAllocatableSlots();
            if (slotList == null)
            {
                return false;
            }

            // CPU基本ユニットで引数のCPU№と一致するものを取得する

            uint hitCpuNum = 0; //該当CPU№

            // （CPU 1号機からCPU 8号機を割り当てるスロットの場所が一覧に入っているので、そのスロット毎に検索・確認する
            // 汎用ユニットが見つかるかMAXまで見つけたり最後までループをしたら終わり。終わらないとまずい）
            foreach (BaseSlot bs in slotList)
            {
                // 汎用ユニットが見つかるか確認
                if (bs.IsSlotUsedByUnit(UNITTYPE.COMMONUNIT))
                {
                    // The count stops at the first common unit, so CPUs placed after a common unit
                    // cannot be reached by number.
                    break;
                }
                // CPUユニットが見つかるか確認
                else if (bs.IsSlotUsedByUnit(UNITTYPE.CPUUNIT))
                {
                    // CPU numbers are counted from 1 in slot order, over the slot list from
                    // GetCPUAllocatableSlots.
                    hitCpuNum++;

                    if (uiCpuNum == hitCpuNum)
                    {
                        ret = true;
                        // The first connection of the slot is taken as the CPU node.
                        Node unitNode = bs.Connections[0];
                        if (unitNode != null)
                        {
                            SCObject tmpScObj = ((IBaseShapeIF)unitNode).BizService.PartsAttributes.GetObject();
                            // A matching node whose object is not an SCCPUUnit leaves cpuUnit
                            // null, so false is returned below even though ret was set.
                            cpuUnit = tmpScObj as SCCPUUnit;
                            break;
                        }
                    }                  
                }

            }
            // ヒットしなかった場合の処理
            if (cpuUnit == null)
            {
                // This also covers the case where no CPU slot matched.
                return false;
            }

            return ret;
        }

        /// <summary>
        /// ベースユニットに割り当てられている全ユニット情報を列挙する
        /// </summary>
        /// <returns>Nodeコレクション</returns>
        public NodeCollection GetAllAllocatedUnit()
        {
            // Every frame, including extension and power frames, is checked, so units placed there
            // are listed too; a frame without a connected node adds nothing.
            NodeCollection nodeUnitList = new NodeCollection();

            // スロット数分ルーチン
            for (int i = 0; i < this.GetSlotCount(); i++)
            {
                // 割り当て情報を取得
                QnXBitmap allocUnit = this.GetAllocatedUnit(i);

                // あれば、結果を格納
                if (allocUnit != null)
                {
                    nodeUnitList.Add(allocUnit);
                }
            }

            return nodeUnitList;
        }

        /// <summary>
        /// 基本ユニットごとに割り当てられている全ユニット情報を列挙する
        /// </summary>
        /// <returns>Nodeコレクション</returns>
        public NodeCollection GetAllocatedUnitByBaseUnitGroup()
        {
            // Collects the placed units of each base unit in the chain that starts at the basic
            // base unit, following chain order and then frame order.
            NodeCollection nodeUnitList = new NodeCollection();

            foreach (QnXBaseUnitBitmap node in GetBaseUnitGroupConnectedToBasic())
            {
                QnXPartsBaseUnit qnxBaseUnitBiz = (QnXPartsBaseUnit)node.BizService;
                NodeCollection tmpUnitList = qnxBaseUnitBiz.GetAllAllocatedUnit();

                // Each base unit's list is appended in turn, so units stay grouped per base unit.
                nodeUnitList.AddRange(tmpUnitList);
            }

            return nodeUnitList;
        }

        /// <summary>
        /// ベースユニットにCPU/汎用ユニットの配置順でZOrderを流すために、
        /// 現在配置されているユニットの順序で全ノード順序を取得します。
        /// </summary>
        public NodeCollection GetAllNodeByOrderForZOrder()
        {
            // Builds the stacking order: the base itself first, then the slot units in slot order
            // with their linked branch parts, then the connectors on every slot unit's ports, then
            // the connectors on the base's own ports.
            NodeCollection nodeList = new NodeCollection();
            BaseNodeCollection adjustZOderNodeList = new BaseNodeCollection();

            adjustZOderNodeList.Add(ShapeNode);

            // CPU/汎用ユニットの順序を取得（ベースユニットは最後）
            foreach (BaseSlot slot in ((QnXBaseUnitBitmap)ShapeNode).Slots)
            {
                // An empty slot adds nothing; a unit is taken from the slot's first connection.
                if (slot.Connections.Count != 0)
                {
                    QnXBitmap node = slot.Connections[0] as QnXBitmap;
                    adjustZOderNodeList.Add(node);
                    List<uint> unitBranchLabel = new List<uint>();
                    unitBranchLabel = ((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
                    // Only units with a nonempty ConnectedUnitList bring their branch end nodes,
                    // those nodes' Pair, and the connector with its Pair.
                    if (unitBranchLabel != null && unitBranchLabel.Count > 0)
                    {
                        foreach (ConnectionPoint port in node.Ports)
                        {
                            if (port.Connections.Count != 0)
                            {
                                BaseOrthogonalConnector currentConnector = port.Connections[0].Container as BaseOrthogonalConnector;
                                if (currentConnector != null)
                                {
                                    // For each connected orthogonal connector, the tail node comes
                                    // before the head node, each followed by its Pair when it has
                                    // one.
                                    Node fromNode = ((ConnectorBase)currentConnector).TailEndPoint.Port.Container;
                                    Node toNode = ((ConnectorBase)currentConnector).HeadEndPoint.Port.Container;
                                    adjustZOderNodeList.Add(fromNode);
                                    IBasePartsShapeIF partsShapeIF = fromNode as IBasePartsShapeIF;
                                    if (partsShapeIF != null && (partsShapeIF.Pair != null))
                                    {
                                        adjustZOderNodeList.Add(partsShapeIF.Pair);
                                    }
                                    adjustZOderNodeList.Add(toNode);
                                    partsShapeIF = toNode as IBasePartsShapeIF;
                                    if (partsShapeIF != null && (partsShapeIF.Pair != null))
                                    {
                                        adjustZOderNodeList.Add(partsShapeIF.Pair);
                                    }
                                    // The connector and its Pair come after the nodes they join;
                                    // Pair is added even if it is null.
                                    adjustZOderNodeList.Add(currentConnector);
                                    adjustZOderNodeList.Add(currentConnector.Pair);
                                }
                            }
                        }
                    }
                }
            }

            // CPU/汎用ユニット、電源ユニットへの支線を取得（ベースユニットに未割り当ての支線ベースは後に持ってくるので、このタイミングでは考えない。）
            foreach (BaseSlot slot in ((QnXBaseUnitBitmap)ShapeNode).Slots)
            {
                // The second pass covers every occupied slot's port connectors, including units
                // that were skipped above, so a connector can appear in both passes.
                if (slot.Connections.Count != 0)
                {
                    QnXBitmap node = slot.Connections[0] as QnXBitmap;
                    foreach (ConnectionPoint port in node.Ports)
                    {
                        if (port.Connections.Count != 0)
                        {
                            BaseOrthogonalConnector currentConnector = port.Connections[0].Container as BaseOrthogonalConnector;
                            if (currentConnector != null)
                            {
                                // Connectors that are not BaseOrthogonalConnector are skipped.
                                adjustZOderNodeList.Add(currentConnector);
                                adjustZOderNodeList.Add(currentConnector.Pair);
                            }
                        }
                    }
                }
            }

            // ベースユニットの支線？を取得
            foreach (ConnectionPoint port in ShapeNode.Ports)
            {
                // The base's own port connectors are added last.
                if (port.Connections.Count != 0)
                {
                    BaseOrthogonalConnector currentConnector = port.Connections[0].Container as BaseOrthogonalConnector;
                    if (currentConnector != null)
                    {
                        adjustZOderNodeList.Add(currentConnector);
                        adjustZOderNodeList.Add(currentConnector.Pair);
                    }
                }
            }

            // The list is copied into a NodeCollection so it can be passed to
            // SetOrderAfterSlotEventSink.
            nodeList.AddRange(adjustZOderNodeList);

            return nodeList;
        }

        /// <summary>
        /// 全ユニットのZOrderを変更する
        /// </summary>
        /// <param name="nodeUnit">ノード</param>
        public void SetOrderAfterSlotEventSink(Node nodeUnit, bool bIsUnallocateUnit)
        {
            // Restacks the base and its related nodes one above the other, in the order from
            // GetAllNodeByOrderForZOrder, starting at the lowest ZOrder in the group.
            int offset = 0;
            // The base's own ZOrder is the starting minimum, in case the list holds lower values.
            int minZorder = ShapeNode.ZOrder;
            NodeCollection nodeUnitList = this.GetAllNodeByOrderForZOrder();

            if (bIsUnallocateUnit)
            {
                // A unit that is being taken out of a slot is no longer found through the slots,
                // so it is added at the end and goes on top of the group.
                nodeUnitList.Add(nodeUnit);
            }
            
            foreach (Node nodeItem in nodeUnitList)
            {
                // Example: ZOrders 7, 3 and 9 give a minimum of 3.
                minZorder = Math.Min(minZorder, nodeItem.ZOrder);
            }

            foreach (Node node in nodeUnitList)
            {
                // Those three nodes then get 3, 4 and 5 in list order, so the base ends up below
                // its units and connectors.
                node.ZOrder = minZorder + offset;
                offset++;
            }
        }

        /// <summary>
        /// 管理しているデータから接続ポイントを作成します。
        /// （基本ユニットのオーバーライド用）
        /// </summary>
        protected override void CreateConnectionPointLayout()
        {
            // 接続ポイントレイアウト情報の作成
            List<ConnectionPointLayout> layouts = new List<ConnectionPointLayout>();
            // Each layout from the unit info is cloned and the clones are passed to the node, not
            // the shared objects.
            foreach (ConnectionPointLayout layout in this.PartsAttributes.SpecificUnitInfo.ConnectionPointLayouts)
            {
                ConnectionPointLayout cpl = layout.Clone() as ConnectionPointLayout;
                layouts.Add(cpl);
            }

            // ノードに接続ポイントを作成する
            QnXBaseUnitBitmap node = this.ShapeNode as QnXBaseUnitBitmap;
            if (node != null)
            {
                // Connection points are created only when the shape is a base-unit bitmap;
                // otherwise nothing is created.
                node.CreateConnections(layouts);
            }
        }

        /// <summary>
        /// 汎用ユニットに最初に割り当てられているユニットを取得します。
        /// </summary>
        /// <returns>汎用ユニット（割当対象外）</returns>
        public QnXBitmap GetFirstAllocatedGeneralUnit()
        {
            // Scans the chain from the basic base unit over ordinary slots, in the same order as
            // GetFirstAllocatedGeneralUnitSlotNumber, and returns the node in the first
            // common-unit slot, or null.
            QnXBitmap retUnitItem = null;
            bool nestExit = false;
            foreach (QnXBaseUnitBitmap baseUnit in this.GetBaseUnitGroupConnectedToBasic())
            {
                QnXPartsBaseUnit unitBiz = (QnXPartsBaseUnit)baseUnit.BizService;
                // Each base unit is scanned from slot number 0 up to its total frame count.
                for (int k = unitBiz.GetSlotIndexFromNumber(0); k < unitBiz.GetSlotCount(); k++)
                {
                    BaseSlot slot = unitBiz.GetSlotByIndex(k);
                    if (slot.IsSlotUsedByUnit(UNITTYPE.COMMONUNIT))
                    {
                        if (slot.Connections.Count > 0)
                        {
                            // The slot's first connection is the unit node.
                            retUnitItem = (QnXBitmap)slot.Connections[0];
                        }
                        // The search stops at the first common-unit slot, even when it has no
                        // connected node, in which case null is returned.
                        nestExit = true;
                        break;
                    }
                }
                if (nestExit) { break; }
            }

            return retUnitItem;
        }

        /// <summary>
        /// 割り当てCPUに割り当てられている最後のユニットを取得します。
        /// </summary>
        /// <returns>割り当てCPUの最後の汎用ユニット</returns>
        public QnXBitmap GetLastAllocateCPUUnit()
        {
            // Returns the node in the last CPU slot before the first common unit within the CPU
            // range, or null when there is none.
            List<BaseSlot> slotList = this.GetCPUAllocatableSlots();
            QnXBitmap retUnitItem = null;

            for (int k = 0; k < slotList.Count; k++)
            {
                BaseSlot slot = slotList[k];
                if (slot.IsSlotUsedByUnit(UNITTYPE.CPUUNIT))
                {
                    if (slot.Connections.Count > 0)
                    {
                        // Later CPU slots overwrite earlier ones, so the last match is kept; a CPU
                        // slot with no connection keeps the earlier node.
                        retUnitItem = (QnXBitmap)slot.Connections[0];
                    }
                }
                else if (slot.IsSlotUsedByUnit(UNITTYPE.COMMONUNIT))
                {
                    // The scan stops at the first common unit, like GetLastAllocateCPUSlotNumber.
                    break;
                }
            }
            return retUnitItem;
        }

        /// <summary>
        /// 汎用ユニットに対する自動接続ポイントを取得する
        /// </summary>
        /// <returns>自動接続ポイント</returns>
        public ConnectionPoint GetAutoConnetablePoint()
        {
            return null;
        }

        /// <summary>
        /// 2重化ラベルを描画するか否かを判断し、描画処理を行う。
        /// </summary>
        /// <returns>true:描画成功、false:描画失敗</returns>
        public bool CreateRedundantLabel()
        {
            // Decides first, then either draws the redundancy label on the bitmap or removes it,
            // and returns what the bitmap call reports.
            bool isDisp = IsRedundantLabelDisp();
            bool ret = false;

            // ユニット情報
            QnXBaseUnitBitmap baseUnitInfo = this.ShapeNode as QnXBaseUnitBitmap;


            // The bitmap is used without a null check, so the shape must be a base-unit bitmap.
            if (isDisp)
            {
                // 表示する場合
                ret = baseUnitInfo.SetRedundantInfoByOffset();
            }
            else
            {
                // 表示しない場合
                ret= baseUnitInfo.RemoveRedundantInfo();
            }


            return ret;
        }

        /// <summary>
        /// 2重化ラベルを描画するか否かを判断をする。
        /// </summary>
        /// <returns>ture:描画する、false:描画しない</returns>
        public bool IsRedundantLabelDisp()
        {
            // The label is shown only on a base of type 0 that holds at least one unit with a
            // redundant-CPU profile.
            bool isDisp = false;

            int baseUnitType = this.GetBaseUnitType();

            // ベースユニットの場合、二重化の割当があるか確認する
            if (baseUnitType != 0)
            {
                // Any base type other than 0 gets no label and its slots are not checked.
                return false;
            }

            NodeCollection allocateUnit = new NodeCollection();
            allocateUnit = this.GetAllAllocatedUnit();

            foreach (Node nd in allocateUnit)
            {
                ProfileQnXConfigUnitInfo tmpInfo = ((IBaseShapeIF)nd).BizService.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;

                if (tmpInfo != null)
                {

                    // Placed units are matched by their profile's ExtChildModuleType text; units
                    // without a QnX config profile are skipped, and the loop ends at the first
                    // match.
                    if (tmpInfo.ExtChildModuleType == "Redundant_CPU")
                    {
                        isDisp = true;
                    }

                    if (isDisp)
                    {
                        break;
                    }
                }
            }

            return isDisp;
        }

        #endregion
    }
//EOF
}

/*
 * Decides whether diagram nodes of parts units may be attached to a target unit on the wrapped
 * diagram model, and returns numeric codes for the caller to act on. CheckAttachment tests a
 * single pair of units against the target's attachment table. It looks that table up by side,
 * object type, kind and connector type, which GetAttachmentKeyInfo derives from each unit's
 * profile or parameter block. CheckAttachmentLimit and CheckAttachmentSafetyUnitFXV work on whole
 * groups: they gather the target's group and the moved nodes, drop duplicates, find the connector
 * 0/1 node with CheckAttachmentUnitCountLimit and then test counts, per-series limits and
 * ordering. The only state is the model and the IsAppend flag, which must be set before
 * CheckAttachmentLimit runs because it changes both duplicate removal and ObjectID clearing.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.FXVData;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
  internal class FXVAttachmentValidator
  {
    /// <summary>アタッチメントチェックNo</summary>
    public enum EAttachCheckNo
    {
      /// <summary>
      /// Each value is an index into the flag list that CheckAttachment reads from the target's
      /// attachment table; the switch there picks one from the source unit's connector type and
      /// falls back to IoTreminalBlock.
      /// </summary>
      CPU_TerminalBlock = 0,
      CPUConneor = 1,
      Adapter = 2,
      IoTreminalBlock = 3,
      IoConneor = 4,
      PowerTreminalBlock = 5,
      PowerConneor = 6,
      ChangeBusUnit = 7,
      Intel = 8,
      ChangeUnit = 9,
      IoGeneral = 10,   //汎用入出力interface
      IntelGeneral = 11, //汎用インテリジェント
      SafetyUnitMain = 12, // 安全ユニット基板のの取付可能数
      SafetyUnitEx = 13, // 安全ユニット基板のの取付可能数
    }

    /// <summary>
    /// Set once by the constructor; every check reads the diagram controller, the moved units and
    /// the group list through it.
    /// </summary>
    private syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseModel m_Model;
    /// <summary>
    /// Read only by CheckAttachmentLimit: when true, source nodes already in the target group are
    /// kept there, and their ObjectIDs are sent as 0 to the join check.
    /// </summary>
    private bool m_bIsAppend;

    /// <summary>
    /// Model
    /// </summary>
    protected internal DiagramCommon.SyncfusionWrap.BaseModel Model
    {
      get { return m_Model; }
    }

    /// <summary>
    /// Fromを選択したか
    /// </summary>
    protected internal bool IsAppend
    {
      get { return m_bIsAppend; }
      set { m_bIsAppend = value; }
    }

    internal FXVAttachmentValidator(Syncfusion.Windows.Forms.Diagram.Model model)
    {
      // Direct cast, so a model that is not the wrapped BaseModel throws InvalidCastException here
      // rather than leaving the field null.
      this.m_Model = (syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseModel)model;
    }

    #region チェック

    /// <summary>
    /// 添付チェック
    /// </summary>
    /// <param name="unitSide"></param>
    /// <param name="fromAttachmentNode"></param>
    /// <param name="toAttachmentNode"></param>
    /// <returns></returns>
    internal int CheckAttachment(Node fromAttachmentNode, Node toAttachmentNode, syroBex.Navigator.DiagramCommon.SyncfusionWrap.UnitSide unitSide)
    {
      // Returns 1 when either node is not a shape with an AbstractFXVProfilePartsUnit service,
      // when the table is missing or a key is unreadable, and when the table's flag for the source
      // position is false. Returns 0 when no table entry matches, or when the flag is true and no
      // side rule below refuses.
      int iReturn = 1;
      IBaseShapeIF node = fromAttachmentNode as IBaseShapeIF;
      IBaseShapeIF toNode = toAttachmentNode as IBaseShapeIF;
      if (node == null || toNode == null) { return iReturn; }
      AbstractFXVProfilePartsUnit toPartsUnit = toNode.BizService as AbstractFXVProfilePartsUnit;
      AbstractFXVProfilePartsUnit fromPartsUnit = node.BizService as AbstractFXVProfilePartsUnit;
      if (toPartsUnit == null || fromPartsUnit == null) { return iReturn; }
      Dictionary<FXVAttachKey, List<bool>> attachUnitDic = toPartsUnit.PartsAttributes.GetAttachUnitInfo() as Dictionary<FXVAttachKey, List<bool>>;
      if (attachUnitDic == null) { return iReturn; }
      FXVAttachKey attachKey = new FXVAttachKey();
      attachKey.Eside = (FXVAttachKey.UnitSide)unitSide;
      attachKey.ObjType = toPartsUnit.PartsAttributes.GetObject().ObjectType;

      // 添付情報Keyを求める
      int conNector = 0;
      int moduleType = 0;
      int Kind = 0;
      // 添付対象情報を取得
      if (GetAttachmentKeyInfo(toPartsUnit, out Kind, out conNector))
      {
        // GetAttachmentKeyInfo returns true for a profiled connector type it has no case for, so
        // such a target is refused with 1.
        return 1;
      }
      // moduleType keeps the target's raw connector type for the side rules below, because
      // conNector is normalized next and later overwritten with the source's value.
      moduleType = conNector;
      // Table keys use the base code: 161 and 162 collapse to 160 and 131 to 128, so a target with
      // connector 162 looks up ConnectType 160. For 32 and 33 the connector stays as it is, but
      // the object type in the key becomes ECPUUNIT.
      if (161 == conNector || 162 == conNector)
      {
        conNector = 160;
      }
      else if (131 == conNector)
      {
        conNector = 128;
      }
      else if (32 == conNector || 33 == conNector)
      {
        attachKey.ObjType = ObjectType.ECPUUNIT;
      }
      attachKey.Kind = Kind;
      attachKey.ConnectType = conNector;

      // 添付チェック
      int index = 0;
      int temp = 0;
      List<bool> limitList = new List<bool>();
      // Dictionary enumerates Keys and Values in the same order, so counting positions in both
      // loops pairs the matching key with its own flag list; both counters effectively count from
      // 1.
      foreach (FXVAttachKey tempKey in attachUnitDic.Keys)
      {
        ++index;
        if (tempKey.ConnectType == attachKey.ConnectType
          && tempKey.Kind == attachKey.Kind
          && tempKey.Eside == attachKey.Eside
          && tempKey.ObjType == attachKey.ObjType)
        {
          foreach (List<bool> limit in attachUnitDic.Values)
          {
            ++temp;
            if (index == temp)
            {
              limitList = limit;
              break;
            }
          }
          break;
        }
      }


      // 該当する添付が無い場合
      if (limitList.Count == 0)
      {
        // An empty list means no key matched or the matched list was empty; this path returns 0
        // without looking at the source unit at all.
        return 0;
      }

      // Default position when the source connector type has no case below; for example, connector
      // 176 leaves pos at 3.
      int pos = (int)EAttachCheckNo.IoTreminalBlock;

      // 添付対象情報を取得
      if (GetAttachmentKeyInfo(fromPartsUnit, out Kind, out conNector))
      {
        return 1;
      }
      // Worked case: source connector 16 with kind 128 gives Intel (8), and any other kind gives
      // IoTreminalBlock (3). Connector 256 gives IoGeneral (10), or IntelGeneral (11) for kind
      // 128.
      switch (conNector)
      {
        case 0:
        case 1:
          pos = (int)EAttachCheckNo.CPU_TerminalBlock;
          break;
        case 160:
        case 161:
        case 162:
          pos = (int)EAttachCheckNo.Adapter;
          break;
        case 16:
        case 17:
          pos = (int)EAttachCheckNo.Intel;
          if (128 != Kind)
          {
            pos = (int)EAttachCheckNo.IoTreminalBlock;
          }
          break;
        case 32:
        case 33:
          pos = (int)EAttachCheckNo.PowerTreminalBlock;
          break;
        case 128:
        case 131:
          pos = (int)EAttachCheckNo.ChangeBusUnit;
          break;
        case 64:
          pos = (int)EAttachCheckNo.SafetyUnitMain;
          break;
        case 65:
          pos = (int)EAttachCheckNo.SafetyUnitEx;
          break;
        case 256:
          pos = (int)EAttachCheckNo.IoGeneral;
          if (128 == Kind)
          {
            pos = (int)EAttachCheckNo.IntelGeneral;
          }
          break;
      }

      // Indexing assumes the flag list has at least pos + 1 entries.
      if (limitList[pos])
      {
        // Even with the flag set, side rules can still refuse: a raw target connector 161 refuses
        // the Left side, and 162 refuses the Right side unless the source sits at
        // CPU_TerminalBlock.
        if (161 == moduleType)
        {
          // For instance, target 161 with source connector 0 on the Left returns 1, while the same
          // pair on the Right returns 0.
          if (FXVAttachKey.UnitSide.Left == attachKey.Eside)
          {
            return iReturn;
          }
        }
        else if (162 == moduleType)
        {
          if (FXVAttachKey.UnitSide.Right == attachKey.Eside && pos != (int)EAttachCheckNo.CPU_TerminalBlock)
          {
            return iReturn;
          }
        }
        else if ((int)EAttachCheckNo.Adapter == pos)
        {
          // Reached only when the target's raw connector is neither 161 nor 162 and the source
          // maps to Adapter. conNector now holds the source's raw value, so source 161 refuses
          // Right, and source 162 refuses Left unless the target's raw connector is 0 or 1.
          if (161 == conNector)
          {
            if (FXVAttachKey.UnitSide.Right == attachKey.Eside)
            {
              return iReturn;
            }
          }
          else if (162 == conNector && FXVAttachKey.UnitSide.Left == attachKey.Eside
            && moduleType != 0 && 1 != moduleType)
          {
            return iReturn;
          }
        }
        return 0;
      }
      return iReturn;
    }

    /// <summary>
    /// 上限チェック
    /// </summary>
    internal int CheckAttachmentLimit(Node toAttachmentNode, NodeCollection fromAttachmentNodes)
    {
      // Returns 0 only when both count checks pass, the model's join check returns 0 and it
      // reports transfer support; every other outcome is 1.
      int iReturn = 1;
      //追加前の構成取得
      NodeCollection toNodes = this.GetAttachmentNodes(toAttachmentNode, false);
      //添付するノードを除去
      fromAttachmentNodes = DeCompositionNodes(fromAttachmentNodes);

      // With IsAppend off, a source node that is already a sibling in the target group is taken
      // out of the before-state, so it is not counted on both sides; with IsAppend set it stays in
      // both lists.
      foreach (Node node in fromAttachmentNodes)
      {
        if (toNodes.Contains(node) && !m_bIsAppend)
        {
          toNodes.Remove(node);
        }
      }

      bool attatchable = false;
      //子基板数
      this.CheckAttachmentUnitCountLimitCPU(toNodes, fromAttachmentNodes, 1, out attatchable);
      // The 1 passed above selects the unit, adapter and board-count comparison rather than the
      // I/O point comparison.
      if (!attatchable)
      {
        return iReturn;
      }
      //子ユニット数
      this.CheckAttachmentUnitCountLimitUnit(toNodes, fromAttachmentNodes, out attatchable);
      if (!attatchable)
      {
        return iReturn;
      }

      //単一リンク接続チェック
      List<UnitSpecificInfo> toInfo = CreateSpecificList(toNodes, false);
      // With IsAppend set, the source infos go to the join check with ObjectID 0 while the target
      // infos keep theirs.
      List<UnitSpecificInfo> fromInfo = CreateSpecificList(fromAttachmentNodes, m_bIsAppend);
      bool isTransferSupport = false;
      int errNo = 0;
      int errDetail = 0;

      // The outcome depends only on the join check returning 0 together with isTransferSupport
      // being true.
      if (Model.UserControlDiagram.CheckJoinUnitForFX(fromInfo, toInfo, out isTransferSupport, out errDetail, out errNo) == 0
        && isTransferSupport)
      {
        iReturn = 0;
      }
      return iReturn;
    }

    /// <summary>
    /// 安全ユニット添付チェック
    /// </summary>
    /// <param name="fromAttachmentNode"></param>
    /// <param name="toAttachmentNode"></param>
    /// <param name="unitSide"></param>
    /// <param name="bFlagCtrl"></param>
    /// <returns></returns>
    internal int CheckAttachmentSafetyUnitFXV(Node fromAttachmentNode, Node toAttachmentNode, syroBex.Navigator.DiagramCommon.SyncfusionWrap.UnitSide unitSide, bool bFlagCtrl)
    {
      // Returns 0 when the order is acceptable or cannot be judged, and 62208 when a node after
      // the first connector-64 unit breaks the order rule.
      int iReturn = 0;
      NodeCollection orderNodes = new NodeCollection();
      NodeCollection toNodes = this.GetAttachmentNodes(toAttachmentNode, false);
      // Any entry in the model's parent group list ends the check with 0 before the moved nodes
      // are examined.
      if (m_Model.ParentGroupList.Count != 0)
      {
        return iReturn;
      }
      BaseSelectTool selectTool = m_Model.DiagramIF.Controller.ActiveTool as BaseSelectTool;
      NodeCollection fromNodes = new NodeCollection();
      // The source nodes come from the model's moved-unit list. A single entry may be a node
      // collection, a group or a single node. With any other count, the grabbed node is used
      // (expanded if it is a group) only while the active tool is a BaseSelectTool; otherwise the
      // source stays empty.
      if (1 != m_Model.MoveUnitNodes.Count)
      {
        if (selectTool != null)
        {
          fromNodes = this.GetAttachmentNodes(fromAttachmentNode, true);
        }
      }
      else if (m_Model.MoveUnitNodes[0] is NodeCollection)
      {
        fromNodes.AddRange(m_Model.MoveUnitNodes[0] as NodeCollection);
      }
      else if (m_Model.MoveUnitNodes[0] is BaseGroup)
      {
        BaseGroup baseGroup = m_Model.MoveUnitNodes[0] as BaseGroup;
        fromNodes.AddRange(baseGroup.Nodes);
      }
      else
      {
        fromNodes.Add(m_Model.MoveUnitNodes[0] as Node);
      }

      foreach (Node node in fromNodes)
      {
        // bFlagCtrl plays the role IsAppend plays in CheckAttachmentLimit: when false, moved nodes
        // already in the target group are removed from it before reordering.
        if (toNodes.Contains(node) && !bFlagCtrl)
        {
          toNodes.Remove(node);
        }
      }

      int iUnitCount = 0;
      int iAdapterCount = 0;
      int iBDCount = 0;
      int iPoint = 0;
      // Only the returned connector 0/1 nodes matter here. When neither the target group nor the
      // moved nodes hold one, the order is not checked and 0 is returned.
      Node toCpu = this.CheckAttachmentUnitCountLimit(toNodes, ref iUnitCount, ref iAdapterCount, ref iBDCount, ref iPoint);
      Node fromCpu = this.CheckAttachmentUnitCountLimit(fromNodes, ref iUnitCount, ref iAdapterCount, ref iBDCount, ref iPoint);
      if (toCpu == null && fromCpu == null)
      {
        return iReturn;
      }

      //添付後の並び順を作成
      AbstractFXVProfilePartsUnit toPartsUnit = ((IBaseShapeIF)toAttachmentNode).BizService as AbstractFXVProfilePartsUnit;
      // Rebuilds the order the group would have after the attach. Each target-group node keeps its
      // place, and the moved nodes are spliced in just before the node whose ObjectID matches the
      // target for the Left side, or just after it otherwise. For example, group [A, T, B] with
      // moved [M] on the Left gives [A, M, T, B].
      foreach (Node node in toNodes)
      {
        AbstractFXVProfilePartsUnit partsUnit = ((IBaseShapeIF)node).BizService as AbstractFXVProfilePartsUnit;
        if (toPartsUnit.PartsAttributes.ObjectID != partsUnit.PartsAttributes.ObjectID)
        {
          orderNodes.Add(node);
        }
        else if (syroBex.Navigator.DiagramCommon.SyncfusionWrap.UnitSide.Left == unitSide)
        {
          orderNodes.AddRange(fromNodes);
          orderNodes.Add(node);
        }
        else
        {
          orderNodes.Add(node);
          orderNodes.AddRange(fromNodes);
        }
      }

      //安全ユニット以降の並びを判断
      bool bFoundSafetyMain = false;
      int iSafetyExCount = 0;
      // After the first connector-64 node, each later node must be connector 65 or connector 256
      // with kind 0, and at most two such nodes are allowed. For example, [CPU, 64, 65, 65]
      // returns 0. [CPU, 64, 65, 256 kind 0, 65] reaches a count of 3 and returns 62208, as does
      // any other node type placed after the 64 unit.
      foreach (Node node in orderNodes)
      {
        int iConnectType = 0;
        int iKind = 0;
        AbstractFXVProfilePartsUnit partsUnit = ((IBaseShapeIF)node).BizService as AbstractFXVProfilePartsUnit;
        // The error flag returned by GetAttachmentKeyInfo is not checked here; the connector type
        // and kind it set are used as they are.
        GetAttachmentKeyInfo(partsUnit, out iKind, out iConnectType);
        if (!bFoundSafetyMain && 64 == iConnectType)
        {
          bFoundSafetyMain = true;
        }
        else if (bFoundSafetyMain)
        {
          if (65 == iConnectType)
          {
            ++iSafetyExCount;
          }
          else if (256 == iConnectType && iKind == 0)
          {
            ++iSafetyExCount;
          }
          else
          {
            iReturn = 62208;
            break;
          }
          if (2 < iSafetyExCount)
          {
            iReturn = 62208;
            break;
          }
        }
      }
      return iReturn;
    }

    /// <summary>
    /// 子ユニット数チェック
    /// </summary>
    /// <param name="toAttachmentNodes"></param>
    /// <param name="fromAttachmentNodes"></param>
    /// <param name="iCheckNo"></param>
    /// <param name="bAttatchable"></param>
    internal void CheckAttachmentUnitCountLimitCPU(NodeCollection toAttachmentNodes, NodeCollection fromAttachmentNodes, int iCheckNo, out bool bAttatchable)
    {
      // Starts false, so every early return below reports the group as not attachable, except the
      // path where no connector 0/1 node exists.
      bAttatchable = false;
      Node checkUnit = null;
      int iUnitCount = 0;
      int iAdapterCount = 0;
      int iBDCount = 0;
      int iPoint = 0;

      // Both calls add to the same counters, so the counts cover the target group and the moved
      // nodes together.
      Node toCpu = this.CheckAttachmentUnitCountLimit(toAttachmentNodes, ref iUnitCount, ref iAdapterCount, ref iBDCount, ref iPoint);
      Node fromCpu = this.CheckAttachmentUnitCountLimit(fromAttachmentNodes, ref iUnitCount, ref iAdapterCount, ref iBDCount, ref iPoint);

      // A connector 0/1 node on both sides would put two such units in one configuration, which is
      // refused.
      if (toCpu != null && fromCpu != null)
      {
        return;
      }

      if (toCpu != null)
      {
        checkUnit = toCpu;
      }
      else if (fromCpu != null)
      {
        checkUnit = fromCpu;
      }
      else
      {
        bAttatchable = true;
        return;
      }
      //プロファイル情報を取得
      SCPropertyProfile profileInfo = ((IBaseShapeIF)checkUnit).BizService.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.PRO_PROFILE_INFO) as SCPropertyProfile;

      // The limits stay 0 for TYPE_2 and TYPE_3 profiles, so with such a unit any counted unit,
      // adapter, board or I/O point exceeds them.
      int iUnitLimit = 0;
      int iAdpterLimit = 0;
      int iBDLimit = 0;
      int iPointLimit = 0;
      if (ProfileCondition.TYPE_2 != profileInfo.ProfileCondition
        && ProfileCondition.TYPE_3 != profileInfo.ProfileCondition)
      {
        ProfileFXVConfigUnitInfo unitInfo = ((IBaseShapeIF)checkUnit).BizService.PartsAttributes.GetProfileInfo() as ProfileFXVConfigUnitInfo;
        iUnitLimit = (int)unitInfo.LimitOfExUnits;
        iAdpterLimit = (int)unitInfo.LimitOfExADPs;
        iBDLimit = (int)unitInfo.LimitOfExBDs;
        iPointLimit = (int)unitInfo.NumOfIO;
      }
      //子ユニット数チェック
      if (1 == iCheckNo)
      {
        // Example: with LimitOfExUnits 8, five units in the target group and four moved units give
        // iUnitCount 9, and the group is refused.
        if (iUnitCount > iUnitLimit || iAdapterCount > iAdpterLimit || iBDCount > iBDLimit)
        {
          return;
        }
      }
      else
      {
        // Any other iCheckNo compares the summed I/O points with NumOfIO instead; the one call in
        // this file passes 1.
        if (iPoint > iPointLimit)
        {
          return;
        }
      }

      bAttatchable = true;
      return;
    }

    /// <summary>
    /// 子基板数取得
    /// </summary>
    /// <param name="attachmentNodes"></param>
    /// <returns>子基板数</returns>
    internal Node CheckAttachmentUnitCountLimit(NodeCollection attachmentNodes, ref int iUnitCount, ref int iAdapterCount, ref int iBDCount, ref int ipoint)
    {
      // Adds to the caller's counters rather than resetting them, and returns the last node with
      // connector type 0 or 1, or null when there is none.
      Node checkNode = null;
      int iUnitType = 0;
      int iKindType = 0;
      foreach (Node node in attachmentNodes)
      {
        SCObject scObject = ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject;
        SCPropertyProfile profileData = scObject.GetPropertyInfo(PropertyType.PRO_PROFILE_INFO) as SCPropertyProfile;
        // Units without a profile are counted by object key: adapters as adapters, power units not
        // at all, and everything else as units. Their I/O points come from the parameter block
        // when one is present.
        if (profileData == null)
        {
          if (MSFDefServiceMgr.IsMatchObjectKey(MSFDefServiceMgr.OBJ_TY_FXV_GENERAL_ADAPTER_UNIT, scObject))
          {
            ++iAdapterCount;
          }
          else if (!MSFDefServiceMgr.IsMatchObjectKey(MSFDefServiceMgr.OBJ_TY_FXV_GENERAL_POWER_UNIT, scObject))
          {
            ++iUnitCount;
          }
          SCParameterUnit pUnit = scObject.GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;
          if (pUnit != null)
          {
            ipoint += pUnit.IOPoint;
          }
          continue;
        }

        int iWeight = 0;
        // TYPE_2 and TYPE_3 profiles take the connector type from the property profile but the
        // weight and kind from the parameter block; other profiles take all three from the
        // configuration profile.
        if (ProfileCondition.TYPE_2 == profileData.ProfileCondition
          || ProfileCondition.TYPE_3 == profileData.ProfileCondition)
        {
          iUnitType = (int)profileData.ConnectorType;
          SCParameterUnit pUnit = scObject.GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;
          if (pUnit != null)
          {
            iWeight = pUnit.IOPoint;
            iKindType = (int)pUnit.UnitType;
          }
        }
        else
        {
          ProfileFXVConfigUnitInfo profileInfo = ((IBaseShapeIF)node).BizService.PartsAttributes.GetProfileInfo() as ProfileFXVConfigUnitInfo;
          iUnitType = (int)profileInfo.ConnectorType;
          iWeight = (int)profileInfo.NumOfIO;
          iKindType = (int)profileInfo.ModuleType;
        }

        // Connectors 0 and 1 mark the returned node and add nothing. 160–162 count as adapters,
        // 176 and 177 as boards, and the listed extension codes as units, each adding its weight
        // to the I/O points. 32 and 33 count as units only when kind is not 16, and they never add
        // points.
        switch (iUnitType)
        {
          case 0:
          case 1:
            checkNode = node;
            break;
          case 160:
          case 161:
          case 162:
            ++iAdapterCount;
            ipoint += iWeight;
            break;
          case 176:
          case 177:
            ++iBDCount;
            ipoint += iWeight;
            break;
          case 16:
          case 17:
          case 64:
          case 65:
          case 128:
          case 129:
          case 130:
          case 131:
            ++iUnitCount;
            ipoint += iWeight;
            break;
          case 32:
          case 33:
            if (16 != iKindType)
            {
              ++iUnitCount;
            }
            break;
          default:
            break;
        }
      }
      return checkNode;
    }

    /// <summary>
    /// 添付キー情報取得
    /// </summary>
    private bool GetAttachmentKeyInfo(AbstractFXVProfilePartsUnit partsUnit, out int iKind, out int iConnectType)
    {
      // Returns true only when a profiled unit has a connector type the switch has no case for;
      // iKind and iConnectType still hold the values read so far.
      iConnectType = 0;
      iKind = 0;
      bool err = false;
      SCObject scObject = partsUnit.PartsAttributes.SCObject;

      // プロファイル情報を取得
      SCPropertyProfile profileInfo = scObject.GetPropertyInfo(PropertyType.PRO_PROFILE_INFO) as SCPropertyProfile;
      //規定されていない(変換ユニットタイプ)
      if (profileInfo == null)
      {
        // Units with no profile get fixed codes from their object key. Any other such unit becomes
        // connector 32 with kind 16, the same kind the switch below gives profiled connectors 32
        // and 33.
        if (MSFDefServiceMgr.IsMatchObjectKey(MSFDefServiceMgr.OBJ_TY_FXV_GENERAL_ADAPTER_UNIT, scObject))
        {
          //変換ユニット(変換ユニットタイプ)
          iConnectType = 160;
          iKind = 0;
        }
        else if (MSFDefServiceMgr.IsMatchObjectKey(MSFDefServiceMgr.OBJ_TY_FXV_GENERAL_IO_UNIT, scObject))
        {
          //入出力ユニット
          iConnectType = 256;
          iKind = 0;
        }
        else if (MSFDefServiceMgr.IsMatchObjectKey(MSFDefServiceMgr.OBJ_TY_FXV_GENERAL_INTELLI_UNIT, scObject))
        {
          //知的ユニット
          iConnectType = 256;
          iKind = 128;
        }
        else
        {
          //その他
          iConnectType = 32;
          iKind = 16;
        }

      }
      else
      {
        // 添付対象情報を取得
        ProfileFXVConfigUnitInfo unitProfile = partsUnit.PartsAttributes.GetProfileInfo() as ProfileFXVConfigUnitInfo;
        // When the configuration profile is missing, the kind comes from the parameter block (0 if
        // that is missing too) and the connector from the property profile.
        if(unitProfile == null)
        {
          //パラメータより取得
          SCParameterUnit pUnit = scObject.GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;
          if(pUnit != null)
          {
            iKind = (int)pUnit.UnitType;
          }
          iConnectType = (int)profileInfo.ConnectorType;
        }
        else
        {
          iKind = (int)unitProfile.ModuleType;
          iConnectType = (int)unitProfile.ConnectorType;
        }


        // Kind is normalized per connector so that table keys match: 128 and 131 become kind 129,
        // 32 and 33 kind 16, and adapters and 129/130 kind 0. 16 and 17 keep kind 128 but
        // otherwise get 0, while 0, 1, 64 and 65 keep the kind read.
        switch (iConnectType)
        {
          case 0:
          case 1:
            break;
          case 64:
          case 65:
            break;
          case 128:
          case 131:
            iKind = 129;
            break;
          case 32:
          case 33:
            iKind = 16;
            break;
          case 160:
          case 161:
          case 162:
            iKind = 0;
            break;
          case 129:
          case 130:
            iKind = 0;
            break;
          case 16:
          case 17:
            if (128 != iKind)
            {
              iKind = 0;
            }
            break;
          default:
            err = true;
            break;
        }
      }
      return err;

    }

    /// <summary>
    /// ﾉｰﾄﾞ群取得
    /// </summary>
    private NodeCollection GetAttachmentNodes(Node node, bool bFlag)
    {
      // With bFlag false, the node's parent group supplies all its siblings; with bFlag true, the
      // node itself is expanded if it is a group. Either way, a node outside a group comes back
      // alone in a new collection.
      NodeCollection nodes = new NodeCollection();
      BaseGroup baseGroup = null;
      if (!bFlag)
        baseGroup = node.Parent as BaseGroup;
      else
        baseGroup = node as BaseGroup;
      if (baseGroup != null)
        nodes.AddRange(baseGroup.Nodes);
      else
        nodes.Add(node);
      return nodes;
    }

    /// <summary>
    /// 取得したノードの中に文章は除外
    /// </summary>
    private NodeCollection DeCompositionNodes(NodeCollection nodes)
    {
      NodeCollection checkNodes = new NodeCollection();
      // Text nodes are skipped and each group is replaced by its direct members; a group nested
      // inside a group stays as one node.
      foreach (Node node in nodes)
      {
        if (node is BaseText)
          continue;
        checkNodes.AddRange(this.GetAttachmentNodes(node, true));
      }
      return checkNodes;
    }

    private List<UnitSpecificInfo> CreateSpecificList(NodeCollection nodes, bool bIsClearObjectId)
    {
      // Nodes that are not shapes, or whose service is not an AbstractFXVPartsBizService, are
      // skipped, so the list can be shorter than the collection.
      List<UnitSpecificInfo> infoList = new List<UnitSpecificInfo>();
      IBaseShapeIF checkNode = null;
      AbstractFXVPartsBizService checkService = null;
      UnitSpecificInfo checkInfo = null;
      foreach (object obj in nodes)
      {
        checkNode = (Node)obj as IBaseShapeIF;
        if (checkNode != null)
        {
          checkService = checkNode.BizService as AbstractFXVPartsBizService;
          if (checkService != null)
          {
            checkInfo = checkService.CopyUnitSpecificInfo(ConnectPointType.Setting);
            if (bIsClearObjectId)
              checkInfo.ObjectID = (uint)0;
            infoList.Add(checkInfo);
          }
        }
      }
      return infoList;
    }

    /// <summary>
    /// ユニット数チェック
    /// </summary>
    /// <param name="toAttachmentNodes"></param>
    /// <param name="fromAttachmentNodes"></param>
    /// <param name="bAttatchable"></param>
    internal void CheckAttachmentUnitCountLimitUnit(NodeCollection toAttachmentNodes, NodeCollection fromAttachmentNodes, out bool bAttatchable)
    {
      // Starts true and is only ever set false, so a failing limit below stays failed even when a
      // later check passes.
      bAttatchable = true;
      NodeCollection nodesUnit = new NodeCollection();
      NodeCollection nodesExtend = new NodeCollection();
      NodeCollection nodesPower = new NodeCollection();
      NodeCollection nodesAdapter = new NodeCollection();
      NodeCollection nodesBusUnit = new NodeCollection();
      FXVAttachCount UnitCounter = new FXVAttachCount();
      //シリーズと型名を取得
      string subSeries = this.GetSubSeriesName(toAttachmentNodes, fromAttachmentNodes);
      int iSeriesIndex = 0;
      // The sub-series of the group's connector 0/1 unit picks the row of the limit table: 1 or 2
      // for the two named strings, and 0 for any other value, including when no such unit is
      // found.
      switch (subSeries)
      {
        case "FX5UJ":
          iSeriesIndex = 1;
          break;
        case "FX5S":
          iSeriesIndex = 2;
          break;
        default:
          iSeriesIndex = 0;
          break;
      }

      FXVAttachLimit.ST_ATTACHMENT_UNIT stAttachmentLimit = new FXVAttachLimit(iSeriesIndex).AttachmentUnitLimit;

      // Slot 12 of iExKindArray bounds the connector-64 units, slot 1 the bus units and slot 0 the
      // power units. The first two are checked even when no connector 0/1 unit is present.
      NodeCollection nodesSafetyUnit = new NodeCollection();
      //各バイトのノード群取得
      Node nodeUnit = CheckAttachmentUnit(toAttachmentNodes, ref nodesUnit, ref nodesExtend, ref nodesPower, ref nodesAdapter, ref nodesBusUnit, ref nodesSafetyUnit);
      Node fromUnit = CheckAttachmentUnit(fromAttachmentNodes, ref nodesUnit, ref nodesExtend, ref nodesPower, ref nodesAdapter, ref nodesBusUnit, ref nodesSafetyUnit);

      //上限内か判断

      if (stAttachmentLimit.iExKindArray[12] < nodesSafetyUnit.Count)
      {
        bAttatchable = false;
      }
      if (stAttachmentLimit.iExKindArray[1] < nodesBusUnit.Count)
      {
        bAttatchable = false;
      }
      // Without a connector 0/1 unit on either side, the power, adapter and extension limits are
      // not applied.
      if (nodeUnit == null && fromUnit == null)
      {
        return;
      }
      if (stAttachmentLimit.iExKindArray[0] < nodesPower.Count)
      {
        bAttatchable = false;
      }
      //変換数数制限
      if (0 < nodesAdapter.Count)
      {
        CheckAttachmentAdapter(toAttachmentNodes, fromAttachmentNodes, stAttachmentLimit, nodesAdapter, UnitCounter, ref bAttatchable);
      }
      //右拡張ユニット数制限
      if (0 < nodesUnit.Count)
      {
        // For the second named sub-series, any unit in nodesUnit refuses the group outright
        // instead of being counted.
        if ("FX5S" != subSeries)
        {
          CheckAttachmentExtUnit(toAttachmentNodes, fromAttachmentNodes, stAttachmentLimit, nodesUnit, UnitCounter, ref bAttatchable);
        }
        else
        {
          bAttatchable = false;
        }
      }
    }

    /// <summary>
    /// 変換数数制限
    /// </summary>
    internal void CheckAttachmentAdapter(NodeCollection toAttachmentNodes, NodeCollection fromAttachmentNodes,
                                         FXVAttachLimit.ST_ATTACHMENT_UNIT stAttachmentLimit,
                                         NodeCollection nodesAdapter, FXVAttachCount UnitCounter, ref bool bAttatchable)
    {
      // Counts accumulate in UnitCounter across all adapters, and the loop stops at the first one
      // that pushes a count over its limit; a limit of -1 leaves that slot unbounded.
      foreach (Node node in nodesAdapter)
      {
        SCObject scObject = ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject;
        SCPropertyProfile profileData = scObject.GetPropertyInfo(PropertyType.PRO_PROFILE_INFO) as SCPropertyProfile;
        SCParameterUnit unitParts = scObject.GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;
        int iModuleType = 0;
        int iConnectType = 0;
        // Units without a profile get a kind from their parameter unit type (210 gives 161, 212
        // gives 177, others 193, no parameter block 0). They keep connector 0, so their connector
        // slot is always 2.
        if (profileData == null)
        {
          if (unitParts != null)
          {
            if (210 == (int)unitParts.UnitType)
            {
              iModuleType = 161;
            }
            else if (212 == (int)unitParts.UnitType)
            {
              iModuleType = 177;
            }
            else
            {
              iModuleType = 193;
            }
          }
        }
        else
        {
          if (ProfileCondition.TYPE_2 == profileData.ProfileCondition
            || ProfileCondition.TYPE_3 == profileData.ProfileCondition)
          {
            iModuleType = (int)unitParts.UnitType;
            if (210 == iModuleType)
            {
              iModuleType = 161;
            }
            else if (212 == iModuleType)
            {
              iModuleType = 177;
            }
            else
            {
              iModuleType = 193;
            }
            iConnectType = (int)profileData.ConnectorType;
          }
          else
          {
            ProfileFXVConfigUnitInfo unitProfile = ((IBaseShapeIF)node).BizService.PartsAttributes.GetProfileInfo() as ProfileFXVConfigUnitInfo;
            iModuleType = (int)unitProfile.ModuleType;
            iConnectType = (int)unitProfile.ConnectorType;
          }
        }

        // Row 2 counts by connector: 162 goes to column 0 and 161 to column 1. Any other connector
        // uses column 2, which is compared here but never incremented. Row 1 works the same way by
        // kind, with 161 in column 0 and 177 in column 1.
        int iPosAdpIndex = 2;
        if (161 == iConnectType)
        {
          iPosAdpIndex = 1;
          ++(UnitCounter[2, iPosAdpIndex]);
        }
        else if (162 == iConnectType)
        {
          iPosAdpIndex = 0;
          ++(UnitCounter[2, iPosAdpIndex]);
        }

        int iPosKindIndex = 2;
        if (161 == iModuleType)
        {
          iPosKindIndex = 0;
          ++(UnitCounter[1, iPosKindIndex]);
        }
        else if (177 == iModuleType)
        {
          iPosKindIndex = 1;
          ++(UnitCounter[1, iPosKindIndex]);
        }

        // Example: with iAdpKindArray[0] set to 1, the second adapter of kind 161 makes
        // UnitCounter[1, 0] equal 2 and the check fails.
        if (-1 != stAttachmentLimit.iAdpKindArray[iPosKindIndex] && stAttachmentLimit.iAdpKindArray[iPosKindIndex] < UnitCounter[1, iPosKindIndex])
        {
          bAttatchable = false;
          return;
        }
        if (-1 != stAttachmentLimit.iAdpMaxArray[iPosAdpIndex] && stAttachmentLimit.iAdpMaxArray[iPosAdpIndex] < UnitCounter[2, iPosAdpIndex])
        {
          bAttatchable = false;
          return;
        }
      }
    }

    /// <summary>
    /// 子ユニット数チェック
    /// </summary>
    /// <param name="toAttachmentNodes"></param>
    /// <param name="fromAttachmentNodes"></param>
    /// <param name="stAttachmentLimit"></param>
    /// <param name="nodeRightUnit"></param>
    /// <param name="UnitCounter"></param>
    /// <param name="bAttatchable"></param>
    internal void CheckAttachmentExtUnit(NodeCollection toAttachmentNodes, NodeCollection fromAttachmentNodes,
                                         FXVAttachLimit.ST_ATTACHMENT_UNIT stAttachmentLimit,
                                         NodeCollection nodeRightUnit, FXVAttachCount UnitCounter, ref bool bAttatchable)
    {
      // Each node gets one category index into iExKindArray, starting at 17. Every matching rule
      // below increments its own row-0 counter and overwrites the index. So the last matching rule
      // decides which limit this node is checked against, while the earlier counters still grow.
      foreach (Node node in nodeRightUnit)
      {
        int iModuleType = 0;
        uint iMaxModTye = 0;
        int iProperCode = 0;
        int iModelType = 0;
        bool isCclinkIE = false;
        bool isCclink = false;
        bool isASlink = false;
        bool isEthernetENet = false;
        bool isEthernetIP = false;

        SCObject scObject = ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject;
        SCPropertyProfile profileData = scObject.GetPropertyInfo(PropertyType.PRO_PROFILE_INFO) as SCPropertyProfile;
        SCParameterUnit unitParts = scObject.GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;
        List<List<string>> ethernetInfo = new List<List<string>>();
        // Without a profile, unit type 42 maps to kind 65 and everything else to 255. Such units
        // carry no network list, proper code or connector, so only the kind and model-name rules
        // apply to them.
        if (profileData == null)
        {
          if (unitParts != null)
          {
            //規定されていない場合
            if (42 == (int)unitParts.UnitType)
            {
              iModuleType = 65;
            }
            else
            {
              iModuleType = 255;
            }
          }
        }
        else
        {
          if (ProfileCondition.TYPE_2 == profileData.ProfileCondition
            || ProfileCondition.TYPE_3 == profileData.ProfileCondition)
          {
            iMaxModTye = profileData.ConnectorType;
            iModuleType = (int)unitParts.UnitType;
            if (42 == iModuleType)
            {
              iModuleType = 65;
            }
            else
            {
              iModuleType = 255;
            }
          }
          else
          {
            ProfileFXVConfigUnitInfo unitProfile = ((IBaseShapeIF)node).BizService.PartsAttributes.GetProfileInfo() as ProfileFXVConfigUnitInfo;
            iMaxModTye = unitProfile.ConnectorType;
            iModuleType = (int)unitProfile.ModuleType;
            //ネットワーク入り出し情報
            ethernetInfo = unitProfile.NetworkIFArray;
            //適正コード
            iProperCode = (int)unitProfile.ProperCode;
          }
        }

        //ユニットタイプを取得
        iModelType = 17;
        // Kind 65 puts the node in category 2.
        if (65 == iModuleType)
        {
          iModelType = 2;
          ++(UnitCounter[0, iModelType]);
        }

        string modelName = ((IBaseShapeIF)node).BizService.PartsAttributes.UnitTypeName;
        // Each inner loop stops at the first network name it counts and moves on to the next list.
        // The flags keep one node from being counted twice for CCLinkIEField, CCLink, ASLINK or
        // either Ethernet model.
        foreach (List<string> netWorks in ethernetInfo)
        {
          foreach (string networkName in netWorks)
          {
            //Cclink ifフィールドネットワーク
            if ("CCLinkIEField".Equals(networkName) && !isCclinkIE)
            {
              iModelType = 3;
              ++(UnitCounter[0, iModelType]);
              isCclinkIE = true;
              break;
            }
            //Cclinkネットワーク
            else if ("CCLink".Equals(networkName) && !isCclink)
            {
              // With a parameter block, the CC-Link category comes from its type (Master gives 4,
              // IE_Master 5, other types are not counted). Without one, auto type 3 gives 5 and
              // anything else gives 4.
              if (null != unitParts)
              {
                //ユニタリマスタイプを判定
                if (ECCLinkType.Master == unitParts.CCLinkType)
                {
                  iModelType = 4;
                  ++(UnitCounter[0, iModelType]);
                  isCclink = true;
                  break;
                }
                else if (ECCLinkType.IE_Master == unitParts.CCLinkType)
                {
                  iModelType = 5;
                  ++(UnitCounter[0, iModelType]);
                  isCclink = true;
                  break;
                }
              }
              else
              {
                //自動ユニットタイプを判定
                if (((IBaseShapeIF)node).BizService.PartsAttributes.AutoCCLType == 3u) //IEマスタ
                {
                  iModelType = 5;
                  ++(UnitCounter[0, iModelType]);
                }
                else
                {
                  iModelType = 4;
                  ++(UnitCounter[0, iModelType]);
                }
                isCclink = true;
                break;
              }
            }

            //ASlinkネットワーク
            else if ("ASLINK".Equals(networkName) && !isASlink)
            {
              iModelType = 8;
              ++(UnitCounter[0, iModelType]);
              isASlink = true;
              break;
            }
            //Ethernetネットワーク
            else if ("Ethernet".Equals(networkName))
            {
              if ("FX5-ENET".Equals(modelName) && !isEthernetENet)
              {
                iModelType = 9;
                ++(UnitCounter[0, iModelType]);
                isEthernetENet = true;
                break;
              }
              else if ("FX5-ENET/IP".Equals(modelName) && !isEthernetIP)
              {
                iModelType = 10;
                ++(UnitCounter[0, iModelType]);
                isEthernetIP = true;
                break;
              }
            }
            //CC-Link IE TSN
            else if ("CCLinkIETSN".Equals(networkName))
            {
              // The two named models take category 16. Otherwise network type 5377 gives 6, 5378
              // gives 7, other values are not counted, and a node without a parameter block gets
              // 7.
              if ("FX5-40SSC-G(S)".Equals(modelName) || "FX5-80SSC-G(S)".Equals(modelName))
              {
                //シンプルモーション
                iModelType = 16;
                ++(UnitCounter[0, iModelType]);
                break;
              }
              else if (null != unitParts)
              {
                if (5377 == unitParts.UnitNWType)
                {
                  iModelType = 6;
                  ++(UnitCounter[0, iModelType]);
                  break;
                }
                else if (5378 == unitParts.UnitNWType)
                {
                  iModelType = 7;
                  ++(UnitCounter[0, iModelType]);
                  break;
                }
              }
              else
              {
                iModelType = 7;
                ++(UnitCounter[0, iModelType]);
                break;
              }
            }
          }
        }
        // The model-name, proper-code and connector rules run after the network scan and can
        // override its category. For example, a node with a motion-range proper code and connector
        // 64 increments 14 and then 12, and is checked against slot 12.
        if ("FX5-DP-M".Equals(modelName))
        {
          iModelType = 11;
          ++(UnitCounter[0, iModelType]);
        }
        //OPC UA サーバユニット
        else if ("FX5-OPC".Equals(modelName))
        {
          iModelType = 15;
          ++(UnitCounter[0, iModelType]);
        }
        //シンプルモーション判定
        //条件　適正コードが25536～25551
        if (IsSimpleMotionUnitFXV(iProperCode))
        {
          iModelType = 14;
          ++(UnitCounter[0, iModelType]);
        }
        switch (iMaxModTye)
        {
          case 64:
            iModelType = 12;
            ++(UnitCounter[0, iModelType]);
            break;
          case 65:
            iModelType = 13;
            ++(UnitCounter[0, iModelType]);
            break;
          default:
            break;
        }
        //上限か判断
        if (-1 != stAttachmentLimit.iExKindArray[iModelType] && stAttachmentLimit.iExKindArray[iModelType] < UnitCounter[0, iModelType])
        {
          // The first node over its limit stops the loop, so later nodes are not counted.
          bAttatchable = false;
          return;
        }
      }
    }

    /// <summary>
    /// 各バイトのノード群取得
    /// </summary>
    internal Node CheckAttachmentUnit(NodeCollection attachmentNodes,
                                      ref NodeCollection nodesUnit,
                                      ref NodeCollection nodesExtend,
                                      ref NodeCollection nodesPower,
                                      ref NodeCollection nodesAdapter,
                                      ref NodeCollection nodesBusUnit,
                                      ref NodeCollection nodesSafetyUnit)
    {
      // Sorts each node into the caller's collections, adding to them rather than replacing them,
      // and returns the last connector 0/1 node or null. One node can land in several collections;
      // for example, connector 64 goes to the extension, unit and safety lists.
      int iModuleType = 0;
      Node checkNode = null;
      int iModuleKind = 0;
      foreach (Node node in attachmentNodes)
      {
        SCObject scObject = ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject;
        SCPropertyProfile profileData = scObject.GetPropertyInfo(PropertyType.PRO_PROFILE_INFO) as SCPropertyProfile;
        // Units without a profile are sorted by object key: adapter, power, or otherwise both unit
        // and extension.
        if (profileData == null)
        {
          //変換ユニット
          //入出力ユニット
          if (MSFDefServiceMgr.IsMatchObjectKey(MSFDefServiceMgr.OBJ_TY_FXV_GENERAL_ADAPTER_UNIT, scObject))
          {
            nodesAdapter.Add(node);
          }
          else if (MSFDefServiceMgr.IsMatchObjectKey(MSFDefServiceMgr.OBJ_TY_FXV_GENERAL_POWER_UNIT, scObject))
          {
            nodesPower.Add(node);
          }
          else
          {
            nodesUnit.Add(node);
            nodesExtend.Add(node);
          }
          continue;
        }

        // For TYPE_2 and TYPE_3 profiles, the kind is 16 only for a FX_POWER parameter unit and
        // 255 for any other parameter type; this splits connectors 32 and 33 between the power and
        // unit lists.
        if (ProfileCondition.TYPE_2 == profileData.ProfileCondition
          || ProfileCondition.TYPE_3 == profileData.ProfileCondition)
        {
          iModuleType = (int)profileData.ConnectorType;
          SCParameterUnit unitParts = scObject.GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;
          if (unitParts != null)
          {
            if (unitParts.UnitType == ParameterUnitType.FX_POWER)
            {
              iModuleKind = 16;
            }
            else
            {
              iModuleKind = 255;
            }
          }
        }
        else
        {
          ProfileFXVConfigUnitInfo unitProfile = ((IBaseShapeIF)node).BizService.PartsAttributes.GetProfileInfo() as ProfileFXVConfigUnitInfo;
          iModuleType = (int)unitProfile.ConnectorType;
          iModuleKind = (int)unitProfile.ModuleType;
        }

        switch (iModuleType)
        {
          // Connectors 176 and 177, and any code without a case, are skipped, so those units never
          // reach the limits in CheckAttachmentUnitCountLimitUnit.
          case 176:
          case 177:
            break;
          case 0:
          case 1:
            checkNode = node;
            break;
          case 160:
          case 161:
          case 162:
            nodesAdapter.Add(node);
            break;
          case 128:
          case 131:
            nodesBusUnit.Add(node);
            nodesExtend.Add(node);
            nodesUnit.Add(node);
            break;
          case 32:
          case 33:
            if (16 == iModuleKind)
            {
              nodesPower.Add(node);
            }
            else
            {
              nodesUnit.Add(node);
            }
            break;
          case 16:
          case 17:
          case 65:
          case 129:
          case 130:
            //拡張数にとる
            nodesExtend.Add(node);
            nodesUnit.Add(node);
            break;
          case 64:
            nodesExtend.Add(node);
            nodesUnit.Add(node);
            nodesSafetyUnit.Add(node);
            break;
          default:
            break;
        }
      }
      return checkNode;
    }
    #endregion チェック
    #region 共通

    private string GetSubSeriesName(NodeCollection toAttachmentNodes, NodeCollection fromAttachmentNodes)
    {
      // Prefers the connector 0/1 node of the target group and falls back to the moved nodes; the
      // counts the helper fills are discarded.
      string subeSeriesName = string.Empty;
      Node checkUnitNode = null;
      int iUnitCount = 0;
      int iAdapterCount = 0;
      int iBDCount = 0;
      int iPoint = 0;

      checkUnitNode = CheckAttachmentUnitCountLimit(toAttachmentNodes, ref iUnitCount, ref iAdapterCount, ref iBDCount, ref iPoint);
      if (checkUnitNode == null)
      {
        checkUnitNode = CheckAttachmentUnitCountLimit(fromAttachmentNodes, ref iUnitCount, ref iAdapterCount, ref iBDCount, ref iPoint);
        if (checkUnitNode == null)
        {
          return subeSeriesName;
        }
      }
      // A node without a configuration profile, or no such node at all, yields string.Empty, which
      // the caller's switch sends to the default row.
      ProfileFXVConfigUnitInfo cpuProfile = ((IBaseShapeIF)checkUnitNode).BizService.PartsAttributes.GetProfileInfo() as ProfileFXVConfigUnitInfo;
      if (cpuProfile != null)
      {
        subeSeriesName = cpuProfile.SubSeriesName;
      }

      return subeSeriesName;
    }

    /// <summary>
    /// シンプルモーション判定
    /// 適正コードが25536～25551がシンプルモーション
    /// </summary>
    /// <param name="iProperCode">適正コード</param>
    /// <returns></returns>
    private bool IsSimpleMotionUnitFXV(int iProperCode)
    {
      bool isSimMotion = false;
      // Both bounds are inclusive, so exactly 16 proper codes qualify.
      if (25536 <= iProperCode
       && 25551 >= iProperCode)
      {
        isSimMotion = true;
      }
      return isSimMotion;
    }

    #endregion 共通
  }
}

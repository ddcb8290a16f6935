/*
 * Builds replacement unit objects, copies parameter values between objects, connects paired units
 * into adjacent slots, and answers menu-state queries for a diagram-editing control.
 * AddChangeUnitObjects fills a unit key from shared unit info and creates the new object through
 * the parts factory. It then gets an object ID through OnGetObjectIDEvent, carries the old
 * object's comments, name and adjusted position over, and announces the object through
 * OnUnitChangeEvent, all between configModel.BeginUpdate and EndUpdate. SetConfigID assigns config
 * IDs to wired nodes and hands the touched nodes to ModObjects, and the two
 * TryConnectRedundantPair overloads place a main node and its linked node into a slot and the slot
 * after it. Most Can* methods return MenuStatus.NOT_SUPPORTED unless GetMenuItemStatus succeeds,
 * and log any exception instead of passing it on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.NVException;
using Msg = syroBex.Navigator.Config.MSFData.MessageManager;
using QnXSF = syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using MSFData = syroBex.Navigator.Config.MSFData;
using QnXBiz = syroBex.Navigator.DiagramCommon.QnXBizServices;
using Svc = syroBex.Navigator.DiagramCommon;
using SF = syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using QnXUnitConfigMSG = syroBex.Navigator.Config.MSFData.MessageManager;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.QnXUnitConfig.Data.Factory;
using syroBex.Navigator.QnXUnitConfig.Interface;
namespace syroBex.Navigator.QnXUnitConfig
{
    /// <summary>
    /// QnXϿ[gۂ\[X
    /// </summary>
    public partial class QnXUnitConfigControl : BaseUnitConfigControl, IQnXUserControlDiagram, IQnXMenuExternalNotify, IQnXEventExternalNotify
    {
        #region IO[hb`
        #region IO[hb`
        /// <summary>
        /// UbgǋzpIuWFNg\z쐬icCݒ菈ʁj
        /// </summary>
        /// <param name="ukChangeUnitKey">[Xr炳UchboR[ht̃jbgL[</param>
        /// <param name="scObject">to[Xob`Ώۖʂ</param>
        /// <param name="bProfileUnit">ύXIuWFNgẴUbgɂtH[t̃f[^̃Ov瓮IuWFNgɐݒMtH[ύXO</param>
        /// <param name="bBaseChangeFlag">xEڑzubNԂւ̕ύX</param>
        /// <param name="uiObjectID">cĂIuWFNgID</param>
        /// <remarks>([kuhؗ)</remarks>
        protected void AddChangeUnitObjects(UnitKey ukChangeUnitKey, SCObject scObject, bool bProfileUnit, bool bBaseChangeFlag, ref uint uiObjectID)
        {
            // The try/finally pairs BeginUpdate with EndUpdate, so the model leaves update mode
            // even when either event below reports an error and an ExternalNotifyException is
            // thrown.
            try
            {
                //}
                configModel.BeginUpdate();

                //JgƏđ[XigłꍇjVpIuWFNg\𕡎ʂɍ쐬
                //̎擾

                SharedUnitListAllInfo unitList = configModel.UserControlDiagram.GetUnitListAllInfo(ukChangeUnitKey, bProfileUnit);

                // The key is filled from the looked-up unit list before SetCreateUnitInfo and the
                // parts factory read it, so the vendor fields, form name and configuration ID come
                // from the list rather than from the caller.
                ukChangeUnitKey.VendorCodeType = (int)unitList.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VendorIDType).NumericValue;
                ukChangeUnitKey.VendorCode = (int)unitList.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VendorCode).NumericValue;
                // FormName takes the list's display text, and UnitConfigurationID takes the
                // KeyCode entry's string value.
                ukChangeUnitKey.FormName = unitList.Text;
                ukChangeUnitKey.UnitConfigurationID = unitList.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.KeyCode).StringValue;

                //[Ȕꍇ́AŜ낤ih{tgEFALj擾(@\)
                if (bProfileUnit)
                {
                    // Only profile units carry a version from the unit list; for other units the
                    // version is set to an empty string below.
                    ukChangeUnitKey.UnitVersion = unitList.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.Version).StringValue;
                }
                //[Uȃꍇ́A̎擾̂Ŏ܂Ă
                else
                {
                    ukChangeUnitKey.UnitVersion = "";
                }

                // UbgU݊\ݒ肷B
                // UbgU݊́A^CvA^CvԂւ̇{LL̂łB
                // ̏ꍇffuweyhbvJ܂łɓ[Xɐìݒfirt@܂ԊOɏo͂jɂȂB

                SetCreateUnitInfo(ukChangeUnitKey, bProfileUnit, null);

                // SCObjc
                SCObject partsGenerator = ((syroBex.Navigator.QnXUnitConfig.Data.Factory.QnXUnitConfigPartsFactory)(object)configModel.PartsFactory).CreateObject(ukChangeUnitKey, bProfileUnit);

                // Slot sizing runs only when bBaseChangeFlag is set, and the created object is
                // then used as an SCBaseUnit whose sizes and ID array are built from the slot list
                // in QnXDataManager.
                if (bBaseChangeFlag)
                {
                    QnXUnitInfo unitInfo = QnXDataManager.GetUnitInfo(ukChangeUnitKey);

                    //ubNxɏʃgݒsB
                    SCBaseUnit baseUnit = partsGenerator as SCBaseUnit;

                    //ubNʗpXbghbgVɃXbğ񂩂Ύ擾B
                    foreach (SlotInfo slot in unitInfo.Slots)
                    {
                        // GSlot and PowerSlot assign their size, so the last such slot wins, while
                        // SlotSlot and ExSlotSlot add to SlotSize; for example a SlotSlot of
                        // length 4 and an ExSlotSlot of length 2 raise SlotSize by 6. Other slot
                        // types change no size.
                        switch (slot.SlotType)
                        {
                            case SlotType.GSlot: // GSubU
                                baseUnit.ExSlotSize = slot.Length;
                                break;
                            case SlotType.PowerSlot:
                                baseUnit.PowerSlotSize = slot.Length;
                                break;
                            case SlotType.SlotSlot:
                            case SlotType.ExSlotSlot:
                                baseUnit.SlotSize += slot.Length;
                                break;
                        }
                        //XbggĎXbhc0On邪CPUԍ͊Ǘpʂ
                        for (int i = 0; i < slot.Length; i++)
                        {
                            // One zero entry is appended per slot position for every slot,
                            // whatever its type, so slots of lengths 1, 4 and 2 add 7 zeros; zero
                            // marks an empty position, which is why OnCommandMultiCPUParameter
                            // skips zero IDs.
                            baseUnit.ObjectIDArrayOfUnit.Add(0);
                        }
                    }
                }

                // The ID request goes out through an event: the handler is expected to fill IDList
                // and ErrorCode on these arguments.
                SCIDEventArgs eventArgs = new SCIDEventArgs();

                // Exactly one ID is requested because only the single new object needs one; index
                // 0 of the returned list is read below.
                eventArgs.ListCount = 1;

                OnGetObjectIDEvent(eventArgs);

                // A nonzero error code from the ID handler is logged and rethrown as an
                // ExternalNotifyException; the finally block still ends the model update.
                if (eventArgs.ErrorCode != 0)
                {
                    TraceLog.LogOutput(eventArgs.ErrorCode, TraceType.EXTERNALNOTIFYERROR);

                    throw new ExternalNotifyException(eventArgs.ErrorCode, 24844);
                }
                //IuWFNgׂID^Wv
                List<uint> uiObjectIDList = eventArgs.IDList;

                //o^pɐpXgmthbuweyCebhQ܂anhEtH[ɃAjbg
                List<SCObject> addObjectList = new List<SCObject>();

                //ID̃Zbgsiʂ񋟁I
                partsGenerator.ObjectID = uiObjectIDList[0];

                //R̓RsłȂ
                partsGenerator.Comment1 = scObject.Comment1;
                // The three comments and the object name are taken from the object being replaced,
                // so the user's text survives the change of unit.
                partsGenerator.Comment2 = scObject.Comment2;
                partsGenerator.Comment3 = scObject.Comment3;

                // m[hIuWFNĝ̖̃vpeݒ肷B(Øg11/11)
                partsGenerator.ObjectName = scObject.ObjectName;

                // IuWFNg̈ʒuݒ肷B
                PointF ptPos = scObject.ObjectPoint;

                // TCYsvȏꍇ̈ʒuZ
                if (scObject.ObjectSize.Width != partsGenerator.ObjectSize.Width)
                {
                    // When widths differ, X becomes old X plus half the new width minus half the
                    // old width; old width 100 at X 500 with new width 140 gives delta 70 - 50 =
                    // 20 and X 520.
                    float fDelta = (partsGenerator.ObjectSize.Width / 2.0f) - (scObject.ObjectSize.Width / 2.0f);

                    // Xʒu
                    ptPos.X = scObject.ObjectPoint.X + fDelta;

                    // tg͈͓圬złȂꍇ́A͈͓ɓ悤ɂB
                    if (1200.0f < (ptPos.X + (partsGenerator.ObjectSize.Width / 2.0f)))
                    {
                        // If X plus half the new width passes 1200, X is pulled back to 1200 minus
                        // half the width; X 1150 with width 140 gives 1220, so X becomes 1130.
                        ptPos.X = 1200.0f - (partsGenerator.ObjectSize.Width / 2.0f);
                    }
                }
                // TCYsvȏꍇ̈ʒuZ
                if (scObject.ObjectSize.Height != partsGenerator.ObjectSize.Height)
                {

                    // Height follows the same rule as width: Y moves by half the new height minus
                    // half the old height, and it is limited against 3744 instead of 1200.
                    float fDelta = (partsGenerator.ObjectSize.Height / 2.0f) - (scObject.ObjectSize.Height / 2.0f);

                    // Yʒu
                    ptPos.Y = scObject.ObjectPoint.Y + fDelta;

                    // tg͈͓圬złȂꍇ́A͈͓ɓ悤ɂB
                    if (3744.0f < (ptPos.Y + (partsGenerator.ObjectSize.Height / 2.0f)))
                    {
                        // Y is pulled back so that Y plus half the new height equals 3744 when the
                        // shifted value would pass that limit.
                        ptPos.Y = 3744.0f - (partsGenerator.ObjectSize.Height / 2.0f);
                    }
                }
                // When both sizes match, neither branch runs and the old position is copied
                // unchanged.
                partsGenerator.ObjectPoint = ptPos;

                // [̓Zbg
                partsGenerator.ErrMessage = "";

                // The list receives only the single generated object.
                addObjectList.Add(partsGenerator);

                //IuWFNgID
                uiObjectID = uiObjectIDList[0];

                // The change event carries the new object to its handlers, which report failure
                // through ErrorCode on these arguments.
                UnitChangeEventArgs args = new UnitChangeEventArgs();

                // IuWFNgW}B
                args.AddObject(partsGenerator);

                #region ǉp
                // This notification runs last, after ID, text and position are set, so handlers
                // receive the finished object.
                OnUnitChangeEvent(args);

                // A nonzero code is logged and thrown with a second code that differs from the one
                // used for the ID failure, so the two failures can be told apart.
                if (args.ErrorCode != 0)
                {
                    TraceLog.LogOutput(args.ErrorCode, TraceType.EXTERNALNOTIFYERROR);

                    // Throwing here still runs the finally block, so EndUpdate follows even though
                    // the event failed.
                    throw new ExternalNotifyException(args.ErrorCode, 24834);
                }
                #endregion
            }
            finally
            {
                //<----[}]
                //ʍXVĂC[IuWFNg쐬
                configModel.EndUpdate();
            }
        }

        /// <summary>
        /// RshbocApXFNgAftFNg݂̃v[[ɏZbg
        /// </summary>
        /// <param name="beforeObject">蓌</param>
        /// <param name="afterObject">routput</param>
        /// <remarks>([kuhؗ)</remarks>
        protected void CopyObject(SCObject beforeObject, SCObject afterObject)
        {
            // Objects of type OBJECT_TYPE_UNITT are skipped entirely, and nothing is copied for
            // them.
            if (beforeObject.ObjectType != ObjectType.OBJECT_TYPE_UNITT)
            {
                // Both objects' unit parameters are fetched as SCParameterUnit, and the copy below
                // writes into the new object's parameter in place.
                SCParameterUnit beforeUnit = beforeObject.GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;
                SCParameterUnit afterUnit = afterObject.GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;

                //
                // Jyp̂c[vboRs
                //
                if (afterObject.ObjectType == ObjectType.OBJECT_TYPE_INTELLIGENT || 
                    afterObject.ObjectType == ObjectType.OBJECT_TYPE_HBASE)
                {
                    // Unit type and I/O point count are copied only when the new object is
                    // intelligent or HBASE; other types keep their own values.
                    afterUnit.UnitType = beforeUnit.UnitType;
                    afterUnit.IOPoint = beforeUnit.IOPoint;
                }

                // ĐݒoRs
                afterUnit.StartIO = beforeUnit.StartIO;

                // pCUԍRs
                afterUnit.ManagementCPUNo = beforeUnit.ManagementCPUNo;

                // CYvꍇ݂̂Rs
                if (afterObject.UnitType == 2)
                {
                    // The empty-slot-side I/O point value is copied only when the new object's
                    // UnitType is 2.
                    afterUnit.IOPointEmptySlotSide = beforeUnit.IOPointEmptySlotSide;
                }
            }
        }

        /// <summary>
        /// baseqpgŎgpĂbgnŏhɑΉp[^ݒɎgpB
        /// </summary>
        protected void baseCopyObject(SCObject beforeObject, SCObject afterObject, Node beforeNode, Node afterNode)
        {
            beforeObject.GetParameterInfo(ParameterType.EPARAMETERUNIT);
            // The direct casts require both nodes' business services to be QnXPartsBaseUnit, since
            // slot counts are read from them.
            SF.IBaseShapeIF beforeSF = beforeNode as SF.IBaseShapeIF;
            SF.IBaseShapeIF afterSF = afterNode as SF.IBaseShapeIF;
            QnXBiz.QnXPartsBaseUnit beforeBiz = (QnXBiz.QnXPartsBaseUnit)beforeSF.BizService;
            QnXBiz.QnXPartsBaseUnit afterBiz = (QnXBiz.QnXPartsBaseUnit)afterSF.BizService;
            // Xbg
            int bfSlotCount = beforeBiz.GetNumberSlotCount();
            int afSlotCount = afterBiz.GetNumberSlotCount();
            int bfSlotAllCount = beforeBiz.GetAllSlotCount();
            int afSlotAllCount = afterBiz.GetAllSlotCount();
            // startCount and endCount are the all-slot count minus the numbered-slot count for the
            // old and new base; parameters from index endCount onward in the new list are taken
            // from the old list starting at startCount.
            int startCount = bfSlotAllCount - bfSlotCount;
            int endCount = afSlotAllCount - afSlotCount;
            // For example, an old base with 10 slots, 8 numbered, gives start 2, and a new base
            // with 12, 10 numbered, gives end 2, so new[2] takes old[2], new[3] takes old[3], and
            // so on. Entries before endCount keep their own values.
            for (int i = 0; i < afterObject.ParameterInfoArray.Count; i++)
            {
                if (i >= endCount)
                {
                    // ¥[^ݒ肷B
                    afterObject.ParameterInfoArray[i] = beforeObject.ParameterInfoArray[startCount];

                    startCount++;
                    // Copying stops as soon as the old list runs out, so a larger new base keeps
                    // its own trailing entries.
                    if (startCount >= beforeObject.ParameterInfoArray.Count)
                    {
                        break;
                    }
                }
            }
        }
        #endregion
        #region Rs[IuWFNg
        /// <summary>
        /// R[Ժ؂̏
        /// </summary>
        /// <param name="nodes">e[Xm[heSNV</param>
        /// <param name="bSetFont">eLXgݒ肷邩itrue:ݒitfalse:ݒȂj</param>
        public virtual int GetAddObjectData(NodeCollection nodes, bool bSetFont, Dictionary<uint, uint> dictAllcationInfo)
        {
            // The result starts at 1 and becomes NORMAL only after a successful append, so a
            // refused CanAppendUnit check returns 1 without an error message.
            int iResult = 1;

            try
            {
                //NgȂꍇ́A
                if (nodes == null)
                {
                    // A null collection is thrown and then caught below, so the caller gets the
                    // error manager's return value rather than an exception.
                    throw new ArgumentNullException();
                }

                //`FbNnhEt[ɉZłedOԂ
                if (CanAppendUnit(nodes))
                {
                    // RsIuWFNg̏Zbg
                    ApplyObjectDataForCopy(nodes, bSetFont, dictAllcationInfo);

                    // ApplyObjectDataForCopy runs only when CanAppendUnit accepts the nodes, and
                    // it receives the font flag and allocation dictionary unchanged.
                    iResult = (int)QnXUnitConfigMSG.NV_MESSAGE_KIND.NORMAL;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including the null argument above, is shown through the error
                // message manager, and its return value becomes this method's result.
                iResult = base.DataManager.ErrorMessageManager.ShowErrorMessage(ex, 0);
            }
            return iResult;
        }
        #endregion
        #region 
        /// <summary>
        /// JeSĐݒelR[hݒ肷
        /// </summary>
        /// <param name="unitKey">[Xr炳UchboR[ht̃jbgL[</param>
        /// <param name="profileUnitInfo">ȈՓoCHhSFݒⳟtȈՓ[XCHݒϊݒiJeSݒ菈p</param>
        /// <returns>R[h</returns>
        protected uint ChangeCategoryID(UnitKey unitKey, ProfileQnXConfigUnitInfo profileUnitInfo)
        {
            // The category is chosen only from the config unit type; any type other than 1, 2 or 3
            // leaves the result at 0.
            uint categoryID = 0;

            switch (profileUnitInfo.QnXConfigUnitType)
            {
                // Type 1 always yields 0x4000 regardless of base type or module parameter.
                case 1: categoryID = 0x4000; break;

                //huǉhstCbZ[Wp[G^Őݒ肷邱Ƃɂ娐𔭐߉Ή
                case 2:
                    // For type 2 the base type decides: 0 gives 0x1000, 1 or 3 gives 0x1100, 2
                    // gives 0x1200, and any other value gives 0x1300.
                    switch (profileUnitInfo.BaseType)
                    {
                        case 0: categoryID = 0x1000; break;
                        case 1:
                        case 3: categoryID = 0x1100; break;
                        case 2: categoryID = 0x1200; break;
                        default: categoryID = 0x1300; break;
                    }
                    break;

                case 3:

                    ProfileQnXConfigUnitParameter paramater = null;
                    // Type 3 looks up the module parameter by unit key; when none is found the
                    // result falls back to 0x5000.
                    paramater = GetQnXConfigUnitParameter(unitKey);

                    if (paramater != null)
                    {
                        // ModuleType 0x90 depends on DeviceCategoryID in the inclusive range
                        // 0x3000 to 0x3300: 0x3200 gives 0x3000, while 0x3400 gives 0x2100. 0xFF
                        // gives 0x8000, and every other module type gives 0x5000.
                        switch (paramater.ModuleType)
                        {
                            //uhjXCebhIgItcȂhЂƂR[hL[output̕sւ̑[uΉ
                            case 0x90: //plcCèl{²J[h

                                //ªJeSR[hQ{CgƂĂ镔iȈՓo^lɒڑfB
                                if (profileUnitInfo.DeviceCategoryID >= 0x3000 && profileUnitInfo.DeviceCategoryID <= 0x3300)
                                {
                                    categoryID = 0x3000;
                                }
                                else
                                {
                                    categoryID = 0x2100;
                                }
                                break;
                            case 0xFF: categoryID = 0x8000; break;
                            default: categoryID = 0x5000; break;
                        }
                    }
                    else
                    {
                        categoryID = 0x5000;
                    }
                    break;
            }

            return categoryID;
        }
        #endregion
        #region 
        /// <summary>
        /// CcGubNURPݒB
        /// </summary>
        /// <param name="nodes">gmh</param>
        /// <param name="configID">rIuWFNgĂꂽꍇƂt̃CcGubNURP</param>
        /// <param name="uiObjectIdList">疳OݒdԎhDsrIuWFNgID</param>
        /// <returns>񂪐^J^FݒotʉɍڂR[h</returns>
        /// <remarks>[kuhؗ</remarks>
        protected override int SetConfigID(NodeCollection nodes, List<ObjectID> configID, List<uint> uiObjectIdList)
        {
            // altNodes collects only the nodes whose config ID is handled here, and only those are
            // handed to ModObjects at the end.
            int iRet = (int)Msg.NV_MESSAGE_KIND.NORMAL;
            NodeCollection altNodes = new NodeCollection();

            // A null node collection or an empty configID list returns NORMAL immediately, and
            // ModObjects is not called.
            if ((nodes == null) || (configID.Count == 0))
            {
                return (int)Msg.NV_MESSAGE_KIND.NORMAL;
            }

            // Each node is read through its business service to get both the SCObject and the
            // UnitKey that selects its profile info.
            foreach (Node node in nodes)
            {
                SCObject scObject = ((SF.IBaseShapeIF)node).BizService.PartsAttributes.GetObject();
                UnitKey unitKey = ((Data.QnXPartsAttributes)((SF.IBaseShapeIF)node).BizService.PartsAttributes).UnitKey;



                // ͂ꋵmۂB
                if (!QnXDataManager.ProfileQnXConfigUnitInfo.ContainsKey(unitKey))
                {
                    // Units without profile info are skipped rather than treated as errors.
                    continue;
                }
                ProfileQnXConfigUnitInfo unitInfo = QnXDataManager.ProfileQnXConfigUnitInfo[unitKey];

                //JeSR[h41ȖꍇhSݒp[^نadLtPbgɖ߂ꍇƂaŐݒsB
                if (QnXDataManager.IsAnyWireASLINK(unitInfo, scObject))
                {
                    Dictionary<uint, List<uint>> connectWire = new Dictionary<uint, List<uint>>();
                    // The connected-ID dictionary is keyed by the node's own object ID, and each
                    // value lists the IDs wired to it.
                    connectWire = ((SF.IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray;

                    // G[hc[`FbNi4ڒђ͑zB
                    if (!connectWire.ContainsKey(((SF.IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectID))
                    {
                        // A wired node with no entry ends the whole method with 1; nodes already
                        // collected in altNodes are not passed to ModObjects.
                        return 1;
                    }

                    List<uint> listWireObjectID = connectWire[((SF.IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectID];

                    // CIDݒʒuɂƂłnhDr[󂯎ĂRs[̂܂BLpsv
                    for (int i = 0; i < configID.Count; i++)
                    {
                        // configID and uiObjectIdList are paired by index, and a match on either
                        // of the first two wired IDs takes that config ID. With configID [A, B],
                        // IDs [10, 20] and wires [20, 30], the unit gets B; if several match, the
                        // last one wins.
                        if (listWireObjectID[0] == uiObjectIdList[i] || listWireObjectID[1] == uiObjectIdList[i])
                        {
                            scObject.UnitConfigID = configID[i];
                        }
                    }
                    // The node is collected even when no wired ID matched, so ModObjects sees
                    // every wired node with profile info.
                    altNodes.Add(node);
                }
            }

            //ݒ肪sĂꍇ́A[[[hEđO[hEIgXRVʂWΕϐɊi[Xɕԋp
            if ((iRet = ModObjects(altNodes)) != (int)Msg.NV_MESSAGE_KIND.NORMAL)
            {
                // ModObjects runs even for an empty collection, and a non-normal result is logged
                // and returned to the caller.
                TraceLog.LogOutput(iRet, TraceType.EXTERNALNOTIFYERROR);
            }
            return iRet;
        }
        #endregion
        #region IPv[h
        /// <summary>
        /// plcsJβ̉ɐڑ(Cϐ݂̈݊p)
        /// </summary>
        /// <remarks>́uhmCrɒڑhL[[hxݒn[Xfo͂̈ʉߔĵ3.76i1.08.18ȑOŒ蔭錳肷(2014.07.30ɊG)</remarks>
        /// <param name="unit">uhboRsudڑptߑzǂ</param>
        protected void TryConnectRedundantPair(QnXSF.QnXBitmap unit)
        {
            // The emphasized slot receives the main node, and the slot right after it receives the
            // linked node.
            QnXSF.QnXModel model = configModel as QnXSF.QnXModel;

            // bNIr݊m[hււ΁A^[܂B
            if (unit.nodeLinkNode == null)
            {
                // A node without a linked partner has no pair to place, so nothing is connected.
                return;
            }

            // ݊NbNĂбROtȌAedNbNĂbg̔݊m[hɑ΂ВR邱Ƃ͂ɋzB
            // ̈en_̃{bgɒڑĂƂhEđOɂlwېڒʒu玩뎩̐菜肪$ɂȂ̂ŁA
            // v2@\܂RɊׂĂ邱Ƃ͂ɂȂB
            // ͔iAԁׂɁAᗤAڑ菜cbrvd\godDڑɒڒ֊NbNʒůNbNƂ݊NbNőΏۂNbNs悤ɁALuNbNCxgBBBBB
            if (unit.bIsMainNode == false)
            {
                // When called with the linked node, the method switches to its main node, so the
                // main node always goes into the emphasized slot.
                unit = unit.nodeLinkNode as QnXSF.QnXBitmap;
            }

            // The main unit's object is kept so its error fields can be cleared after a successful
            // connection.
            SCUnit oldUnit = unit.BizService.PartsAttributes.GetObject() as SCUnit;

            QnXSF.QnXBaseUnitBitmap currentBase = model.EmphasisSlot.Container as QnXSF.QnXBaseUnitBitmap;

            // Gb, 1.11cvVXbgݒLpIjɂ楼Sݒό݊d̒ڑsȂlȟł͓dڑȂB(4.24N)
            QnXSF.QnXBitmap addUnit = unit.nodeLinkNode as QnXSF.QnXBitmap;

            int nIndex = 0;
            int nMaxCount = 0;

            // IXbgɑO̓ubXbg͈͓̔̕ɂ邩`FbN
            nIndex = currentBase.Slots.IndexOf(model.EmphasisSlot) + 1;
            nMaxCount = currentBase.Slots.Count - 1;

            // nIndex is one past the emphasized slot, and the pair is placed only if that slot
            // exists; with 5 slots and emphasis on index 4, nIndex 5 exceeds 4 and nothing
            // happens.
            if (nIndex <= nMaxCount)
            {
                // uhdxbNhʂRIuWFNg\ƂhmɑΉCݒsvȂ邱ƂĂ̑ɂvbALP[VȂĂ邱ƂɑΉB
                // 1.11i2007.09.11alj݊JgAPIRXяC
                SF.BaseSlot beforeSlot = currentBase.Slots[nIndex];

                // The next slot is tested before either node is connected, so a refusal leaves
                // both nodes where they were.
                if (beforeSlot.CanConnect(addUnit))
                {
                    // Rs悤ɏĈAdoΉ

                    // bN
                    model.EmphasisSlot.TryConnect(unit);

                    // [Xoߕ̓[Xɐq悤ݒotA[Xł
                    // ýႪƂɁAENwbhڑȂ͔iAԂ璍邱Ƃνhfxz͗Epȁj

                    SCUnit addUnitObject = (SCUnit)addUnit.BizService.PartsAttributes.GetObject();

                    // The main node is connected first and the linked node second, and then both
                    // units' error code and message are cleared.
                    beforeSlot.TryConnect(addUnit);

                    addUnitObject.ErrCode = 0;
                    addUnitObject.ErrMessage = string.Empty;

                    oldUnit.ErrCode = 0;
                    oldUnit.ErrMessage = string.Empty;

                }
            }
        }

        /// <summary>
        /// plcsJβ̉ɐڑ΂ɂ΂B
        /// </summary>
        /// <remarks>́uhmCrɒڑhL[[hxݒn[Xfo͂̈ʉߔĵ3.76i1.08.18ȑOŒ蔭錳肷(2014.07.30ɊG)</remarks>
        /// <param name="unit">uhboRsudڑptߑzǂ</param>
        protected void TryConnectRedundantPair(SF.BaseSlot slot, QnXSF.QnXBitmap unit)
        {
            // bNIr݊m[hււ΁A^[܂B
            if (unit.nodeLinkNode == null)
            {
                // The overload taking an explicit slot also does nothing when the node has no
                // linked partner.
                return;
            }

            SCUnit beforeUnit = null;
            SCUnit afterUnit = null;

            //dNbNΏۃm[hEݒмj͕݊҂̃^Ώۂ̂Ŕ͔sB
            if (unit.bIsMainNode == false)
            {
                // Unlike the other overload, a non-main node is not swapped for its partner here;
                // the call simply returns.
                return;
            }
            QnXSF.QnXBitmap addUnit = unit.nodeLinkNode as QnXSF.QnXBitmap;
            QnXSF.QnXModel model = configModel as QnXSF.QnXModel;
            QnXBiz.AllocateErrorData allocateError = null;

            QnXSF.QnXBaseUnitBitmap currentBase = slot.Container as QnXSF.QnXBaseUnitBitmap;

            // dN[XIuWFNg擾
            beforeUnit = unit.BizService.PartsAttributes.GetObject() as SCUnit;
            // Both unit objects are taken now so the result of the allocation check can be written
            // to them.
            afterUnit = addUnit.BizService.PartsAttributes.GetObject() as SCUnit;

            //ڕX݊ɂ̂
            int index = currentBase.Slots.IndexOf(slot) + 1;

            // Ic݊wbhR̃`FbN
            bool bDraged = false;
            // Holding the Control key at call time marks the placement as dragged, and that flag
            // is passed into the allocation check.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                bDraged = true;
            }

            // `FbN
            allocateError = model.QnXCheckManager.CheckBaseUnitAllocation(currentBase, index, addUnit, bDraged, BaseControlTyep.VALUE__BASECONTROL);

            // A nonzero result records the error only on the linked unit and connects nothing; the
            // main unit's error fields stay as they were.
            if (allocateError.ErrorCode != 0)
            {
                afterUnit.ErrCode = allocateError.ErrorCode;
                afterUnit.ErrMessage = allocateError.ErrorMessage;
            }
            else
            {
                // The slot after the given one is looked up only on this path, after the check has
                // reported zero for that index.
                SF.BaseSlot targetSlot = currentBase.Slots[index];

                // ڒʒu
                // bN
                slot.TryConnect(unit);

                // [Xoߕ̓[Xɐq悤ݒotB
                targetSlot.TryConnect(addUnit);

                // After both connections succeed, error code and message are cleared on both
                // units.
                beforeUnit.ErrCode = 0;
                beforeUnit.ErrMessage = string.Empty;

                afterUnit.ErrCode = 0;
                afterUnit.ErrMessage = string.Empty;
            }
        }
        #endregion
        #region ݊Zbguj[ID`FbN
        /// <summary>
        /// 󋵂tZbguj[ɗpID`FbNǗ֐
        /// </summary>
        /// <returns>pID`FbNǉ\Ȃ󋵂ǂ̔(0:\Ȃ/2:s)</returns>
        public virtual MenuStatus CanSetReserve()
        {
            // NOT_SUPPORTED is the fallback: an exception from GetMenuItemStatus is logged, and
            // the default is returned.
            MenuStatus result = MenuStatus.NOT_SUPPORTED;
            try
            {
                // RAEuĔsĂ݂
                // RAEu
                result = GetMenuItemStatus(MenuKind.UNIT_REDUNDENT);
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }
            return result;
        }
        #endregion
        #region }rEvZbgpID`FbN
        /// <summary>
        /// 󋵂}rEvZbgpID`FbNǗ֐
        /// </summary>
        /// <returns>}rEvZbgpID`FbNǉ\Ȃ󋵂ǂ̔(0:\Ȃ/2:s)</returns>
        public virtual MenuStatus CanSetMultiCPUParam()
        {
            // Same pattern as the other menu queries: only a successful GetMenuItemStatus call
            // changes the default result.
            MenuStatus result = MenuStatus.NOT_SUPPORTED;
            try
            {
                // QnXConfigurationCOMUnst就
                // }rEvZbg
                result = GetMenuItemStatus(MenuKind.MULTICPU_SET);

            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }
            return result;
        }

        /// <summary>
        /// 󋵂}rEvZbgs̔`FbNǗ֐
        /// </summary>
        public virtual int OnCommandMultiCPUParameter()
        {
            // The method returns 0 unless exactly one node is selected, it is a USB or UNITT
            // object, its base ID is nonzero, and a node exists for that ID.
            int settingCount = 0;
            NodeCollection nodes = GetSelectNodesCount(configDiagram.Controller.SelectionList);

            if (1 != nodes.Count)
            {
                return settingCount;
            }

            // The single selected node is read from the front of the selection list, matching the
            // count check above.
            SF.IBaseShapeIF node = (SF.IBaseShapeIF)configDiagram.Controller.SelectionList.First;

            ObjectType type = node.BizService.GetObjectType();
            if (ObjectType.OBJECT_TYPE_USB != type && ObjectType.OBJECT_TYPE_UNITT != type)
            {
                // BizService[UbgłȂꍇ́A
                return settingCount;
            }

            // S̓ubNłB݊̊Ȃꍇ́A
            uint baseID = (node.BizService.PartsAttributes.GetObject() as MSFData.SCUnit).ObjectIDOfBaseUnit;
            // A base ID of 0 means the unit is not placed on a base, so there is nothing to count.
            if (baseID == 0)
            {
                // ubN݂ȂɔݒăUbgꍇ́A
                return settingCount;
            }

            Node baseNode = null;

            // uweyCebhQṽA^bNw肳ꂽIuWFNgIDɑΉm[hւ̎QƂ܂無Όʃm[h͔sB
            GetNodeForObjectID(baseID, out baseNode);

            // G[O
            if (null == baseNode)
            {
                return settingCount;
            }

            // w[Ȕ݂쐬
            bool isCreated = false;
            List<QnXSF.QnXBaseUnitBitmap> baseUnitGroup = null;

            ObjectType baseType = ((SF.IBaseShapeIF)baseNode).BizService.GetObjectType();
            // An EUNIT base always counts; for other bases the group is taken through a cast to
            // QnXPartsBaseUnit and counts only if some member is EUNIT.
            if (ObjectType.EUNIT == baseType)
            {
                // uhȂc݊m[d\Ώ
                QnXBiz.QnXPartsBaseUnit partsBase = ((SF.IBaseShapeIF)baseNode).BizService as QnXBiz.QnXPartsBaseUnit;
                isCreated = true;

                // Gm[h̎qGSlotT[ŏ܂łubN\
                // IӑbNĩłAwUbgۑĂȂ\Ȃ̂Ŏq̂݊i[A
                // qͳɃucilsbgӖؗp^bn
                // ꂪGSlot򂩂؂`ĂȂ͈ۂɂ͂ɂτBNXƃfUCύXȂA
                // v{ɕKvɂȂꍇ͂ӎ{̃p[ĉQnXPartsBaseUnitof[hɍHs܂B
                baseUnitGroup = partsBase.GetBaseUnitGroup();
            }
            else
            {
                // hC݊mF݊\zL
                // repȊO݊m[dl邽߁A\
                QnXBiz.QnXPartsExBaseUnit partsBase = ((SF.IBaseShapeIF)baseNode).BizService as QnXBiz.QnXPartsExBaseUnit;

                // w[̓eXĂȂA^CvOɎȂlɗײ(dgIȊmF݂̂BgƂ͂ł)
                baseUnitGroup = ((QnXBiz.QnXPartsBaseUnit)partsBase).GetBaseUnitGroup();

                // The scan stops at the first EUNIT member, because a single one is enough to
                // enable counting.
                foreach (QnXSF.QnXBaseUnitBitmap bitmap in baseUnitGroup)
                {
                    ObjectType objectType = bitmap.BizService.GetObjectType();

                    // QnX
                    if (ObjectType.EUNIT == objectType)
                    {
                        isCreated = true;
                        break;
                    }
                }
            }

            // QnXxԂłꍇ́A݊UbgID݂Ă
            if (isCreated)
            {
                // ÔׂWJEg
                foreach (QnXSF.QnXBaseUnitBitmap unitBitmap in baseUnitGroup)
                {
                    // Each break leaves only its own loop, so later bases or parameter lists can
                    // still raise the count; the result reaches 2 or more once two settings are
                    // found.
                    if (null != unitBitmap)
                    {
                        SCBaseUnit baseUnit = unitBitmap.BizService.PartsAttributes.GetObject() as SCBaseUnit;

                        // jbgID̗
                        // Xbg̃[Xɂݒv邱Ƃo^邱Ƃ͂ɋz
                        foreach (uint objectID in baseUnit.ObjectIDArrayOfUnit)
                        {
                            // ݒ
                            if (0 != objectID)
                            {
                                // Zero entries are the empty slot placeholders and are skipped;
                                // each nonzero ID is resolved to its object before its type is
                                // tested.
                                SCObject scObject = null;

                                // IuWFNgID݊IuWFNgոׁ̃IuWFNg߼Ȃ
                                GetObjectForObjectID(objectID, out scObject);

                                // Only USB and UNITT objects in the base's slots add to the count.
                                if (ObjectType.OBJECT_TYPE_USB == scObject.ObjectType ||
                                    ObjectType.OBJECT_TYPE_UNITT == scObject.ObjectType)
                                {
                                    ++settingCount;

                                    // ih̓Sm[dg
                                    // JEgPɂȂAwAAJo[I[o[ɂȂ̂ŏI
                                    if (2 <= settingCount)
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                        // pwbh̏ꍇ́A^[QƐݒƂ݁Aфݒΐɂ
                        // IXbg춊WAPANͨ̂SɂĂ(2.90.16)銯́B
                        foreach (SCParameterInfo param in baseUnit.ParameterInfoArray)
                        {
                            // Unit parameters of type MULTICPU_REFERENCE on the base itself also
                            // count toward the same total.
                            if (null != param && param.Parameter == ParameterType.EPARAMETERUNIT)
                            {
                                SCParameterUnit unit = param as SCParameterUnit;
                                if (ParameterUnitType.MULTICPU_REFERENCE == unit.UnitType)
                                {
                                    ++settingCount;

                                    if (2 <= settingCount)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The caller receives the count, 0 when any precondition fails.
            return settingCount;
        }
        #endregion
        #region Ԉؑւpb`FbN
        /// <summary>
        /// 󋵂Ԉؑւpb`FbNǗ֐
        /// </summary>
        /// <returns>b`FbN\(ENoneQnX:None)</returns>
        public virtual MenuStatus CanSetSynchronousUnits()
        {
            // The menu kind is the only difference from the sibling queries; errors again fall
            // back to NOT_SUPPORTED.
            MenuStatus result = MenuStatus.NOT_SUPPORTED;
            try
            {
                // GVWȂgADs
                result = GetMenuItemStatus(MenuKind.REPLACECOMPATIBLE_UNITS);
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }
            return result;
        }
        #endregion
        #region IOkb`FbN
        /// <summary>
        /// 󋵂IOkb`FbNǗ֐
        /// </summary>
        /// <returns>b`FbN\(ENoneQnX:None)</returns>
        public virtual MenuStatus CanSetIOAssign()
        {
            // I/O assignment status comes from GetMenuItemStatus, and NOT_SUPPORTED is kept on
            // exception.
            MenuStatus result = MenuStatus.NOT_SUPPORTED;
            try
            {
                // 擾
                result = GetMenuItemStatus(MenuKind.IO_ASSIGNMENT);

            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }
            return result;
        }
        #endregion
        #region CCIE}X^ϐݒpID`FbN
        /// <summary>
        /// 󋵂CCIE}X^ϐݒpID`FbNǗ֐
        /// </summary>
        /// <returns>CCIE}X^ϐݒpID`FbNǉ\Ȃ󋵂ǂ̔(0:\Ȃ/2:s)</returns>
        public virtual MenuStatus CanSetCCIEControlAssign()
        {
            // The CC-IE master allocation menu status is queried the same way, and NOT_SUPPORTED
            // is kept on exception.
            MenuStatus result = MenuStatus.NOT_SUPPORTED;
            try
            {
                // QnXConfigurationCIE}X^ϐݒ
                result = GetMenuItemStatus(MenuKind.ALLOCATION_OF_CCIE_MASTER_REMOTE);

            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }
            return result;
        }
        #endregion
        #region [U[vcnshaP]v`FbN
        /// <summary>
        /// 󋵂[U[vcZbguj[p`FbNǗ֐
        /// </summary>
        /// <returns>b`FbNǉ\Ȃ󋵂ǂ̔(0:\Ȃ/2:s)</returns>
        public override MenuStatus CanAllocationOfEquipmentAndProject()
        {
            // When the first selected node is a standby unit, the result is NOT_SUPPORTED without
            // querying the menu status.
            MenuStatus result = MenuStatus.NOT_SUPPORTED;

            try
            {
                // IXbg엨São^[܂0n
                // ݊S{[Xì݊UbǵŘAXgCu엨svICɂČĂяoÁAUbgfB݊m[hIׂđICuMȂɂȂ̂ŏm[hIׂ݊VאfBȂ̂œs
                if (IsStandByUnit(configDiagram.Controller.SelectionList.First))
                {
                    result = MenuStatus.NOT_SUPPORTED;
                }
                else
                {
                    // GVW݊m݊̓oɂB
                    result = GetMenuItemStatus(MenuKind.INSTALLATION_AND_MODULE_ALLOCATION);
                }
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }

            return result;
        }
        #endregion
        #region VNgsID`FbN
        /// <summary>
        /// 󋵂VNgsID`FbNǗ֐
        /// </summary>
        /// <returns>b`FbN\(ENoneQnX:None)</returns>
        public override MenuStatus CanCreateProject()
        {
            // Project creation uses the same standby-unit guard before asking GetMenuItemStatus.
            MenuStatus result = MenuStatus.NOT_SUPPORTED;

            try
            {
                // IXbg엨São^[܂0n
                // ݊S{[Xì݊UbǵŘAXgCu엨svICɂČĂяoÁAUbgfB݊m[hIׂđICuMȂɂȂ̂ŏm[hIׂ݊VאfBȂ̂œs
                if (IsStandByUnit(configDiagram.Controller.SelectionList.First))
                {
                    result = MenuStatus.NOT_SUPPORTED;
                }
                else
                {
                    // GVWVNg݊m݊̓oɂB
                    result = GetMenuItemStatus(MenuKind.CREATE_PROJECT);
                }
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }

            return result;
        }
        #endregion
        #region @tMdtBh̃pID`FbN
        /// <summary>
        /// 󋵂@tMdtBh݂̃pID`FbNǗ֐
        /// </summary>
        /// <returns>pID`FbNǉ\Ȃ󋵂ǂ̔(0:\Ȃ/2:s)</returns>
        public override MenuStatus CanOpenCCIEFiled()
        {
            // A standby unit here does not block the menu; UpdateRedundantReleatedID is called on
            // it before the status is queried.
            MenuStatus status = MenuStatus.NOT_SUPPORTED;
            try
            {
                // qddRAEuǉsCݒ肵ȂƂ^CvEݕ\AOμNŎs
                if (IsStandByUnit(configDiagram.Controller.SelectionList.First))
                {
                    // IuWFNg݂Ă䂩݊JĂˁH
                    UpdateRedundantReleatedID(configDiagram.Controller.SelectionList.First);
                }

                // e[őICuWFNgꍇ́A@tMݒoɂ͔sB
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    // The status is queried only when no text edit is in progress; during editing
                    // it stays NOT_SUPPORTED.
                    status = GetMenuItemStatus(MenuKind.CCIE_SETTING_AID);
                }
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }
            return status;
        }
        #endregion
        #endregion
    }
}

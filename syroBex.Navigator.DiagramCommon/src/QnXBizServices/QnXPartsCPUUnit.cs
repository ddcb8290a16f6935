/*
 * Supplies the diagram behaviour of a CPU unit part: its tooltip text, its double-click action,
 * its shortcut-menu states, its connection-point types and its insert-time dialog. Each of these
 * is worked out from the part's SC object, its profile info and the diagram model the node belongs
 * to. Node setup runs through InitializeNode or UpdateNodeBySCObject. Both lay out the connection
 * points and recolour the shape, but they only create the points and push their parameter info to
 * the QnXBitmap when the part is a parameter display unit. Many members branch on three kinds of
 * CPU: a C language controller and a Windows CPU, each matched on profile vendor code, vendor type
 * and form name, and an (R) network robot CPU, recognised when the first entry of the profile's
 * first network interface is "Robot_CPU".
 */
using System;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Interface.Tool;
using Syncfusion.Windows.Forms.Diagram;
using System.Collections.Generic;
using System.Text;
using syroBex.Navigator.Config.QnXData;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// QnX CPUパーツのビジネスロジック
    /// </summary>
    [Serializable()]
	public class QnXPartsCPUUnit : QnXPartsUnit
	{
        #region プロファイル情報
        /// <summary>Ｃ言語コントローラのベンダコード(R12CCPU-V)</summary>
        private ulong CLANG_CTRL_VENDOR;
        /// <summary>Ｃ言語コントローラのベンダ種別(R12CCPU-V)</summary>
        private ulong CLANG_CTRL_TYPE = 16;
        /// <summary>Ｃ言語コントローラの形名(R12CCPU-V)</summary>
        private string CLANG_CTRL_NAME = "R12CCPU-V";
        /// <summary>ウインドウズＣＰＵのベンダコード</summary>
        private const int WINCPU_VENDOR = 0;
        /// <summary>ウインドウズＣＰＵのベンダ種別</summary>
        private const int WINCPU_TYPE = 16;
        /// <summary>ウインドウズＣＰＵの形名</summary>
        private const string WINCPU_NAME = "R102WCPU-W";
        #endregion
        #region コンストラクタ・デストラクタ
		#region QnXPartsCPUUnit
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public QnXPartsCPUUnit()
        {
        }
		#endregion
		#region QnXPartsCPUUnit
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="src">コピー元オブジェクト</param>
        public QnXPartsCPUUnit(QnXPartsCPUUnit src)
			: base(src)
		{
		}
		#endregion
        #endregion
        #region Cloneメソッド
		#region Clone
        /// <summary>
        /// クローンの作成
        /// </summary>
        /// <returns>正常終了:生成したクローンの参照</returns>
        public override object Clone()
		{
			// The copy constructor adds nothing beyond the base copy, so a clone carries only what
			// the base class copies. The profile-matching fields are set again from their declared
			// initial values.
			return new QnXPartsCPUUnit(this);
		}
		#endregion
		#endregion
        #region ChangePropertyメソッド
        /// <summary>
        /// 選択された項目のプロパティの更新処理を行う。
        /// </summary>
        public override void ChangeProperty()
        {
            // For a CPU, a property change only rebuilds the unit label text. UpdateNodeBySCObject
            // calls this first, so the label already matches the SC object before the connection
            // points are laid out.
            this.CreateUnitLabelstring();
        }
        #endregion
        #region UpdateNodeBySCObjectメソッド
        /// <summary>
        /// SCオブジェクトからノードのパラメータを設定する
        /// </summary>
        public override void UpdateNodeBySCObject()
        {
            //プロパティの更新.
            this.ChangeProperty();
            
            //接続ポイントのレイアウトを生成.
            CreateConnectionPointLayout();
            
            //パラメータが表示ユニットでない場合.
            if (!this.IsParameterDisplayUnit(false))
            {
                // A unit that is not a display unit stops after the layout step. It then gets no
                // connection points, no colour refresh and no parameter info on its shape. Unlike
                // InitializeNode, this method recolours only after this check.
                return;
            }
            //接続ポイントを生成する.
            CreateConnectionPoint();

            //色の更新処理を行う。
            this.ChangeColor();

            //接続ポイントの情報をセット
            ((QnXBitmap)this.ShapeNode).SetParameterInfoByOffset(this.ConnectionPointPropertyArray);
        }
        #endregion
        #region InitializeNodeメソッド
        /// <summary>
		/// ノードの初期化する
		/// </summary>
        /// <param name="isReLoad">再読込みか？（true:再読込み,false:それ以外）</param>
        public override void InitializeNode(bool isReLoad)
		{
            //基底クラスの処理を行う。
            base.InitializeNode(isReLoad);
            // Port drawing is switched on once the base initialization has run, and before the
            // layout and the points are created.
            ShapeNode.DrawPorts = true;

            //接続ポイントのレイアウトを生成.
            CreateConnectionPointLayout();
            
            // 画像描画の色設定処理.
            this.ChangeColor();

            // The shape from the as-cast is only used inside the display-unit branch. There it
            // receives the connection point properties that CreateConnectionPoint has just built.
            QnXBitmap shape = this.ShapeNode as QnXBitmap;

            //パラメータが表示ユニットの場合.
            if (this.IsParameterDisplayUnit(false))
            {
                //接続ポイントを生成する.
                CreateConnectionPoint();
                //接続ポイントの情報をセット
                shape.SetParameterInfoByOffset(this.ConnectionPointPropertyArray);
            }
			
		}
		#endregion

        #region [IsCPUSlotAllocatedメソッド]
        /// <summary>
        /// スロットが割りつけられたCPUかどうか判定を行う。
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsCPUSlotAllocated()
        {
            // The result is true only when three things hold: the CPU has a base unit ID, the base
            // unit holding its slot reports type 0, and the CPU's slot number equals that base
            // unit's first CPU-allocatable slot index. Every other path returns false.
            bool isAllocatedBaseUnit = false;
            SCCPUUnit scCPU = this.PartsAttributes.GetObject() as SCCPUUnit;
            // A base unit ID of 0 is treated throughout this class as "no base unit", so the
            // method returns before it reaches the slot container.
            if (scCPU.ObjectIDOfBaseUnit == 0)
            {
                return isAllocatedBaseUnit;
            }

            // The base unit is found through the diagram structure: the shape's slot, then the
            // slot's container bitmap, then that bitmap's BizService.
            QnXBaseUnitBitmap bitmap = (this.ShapeNode as QnXBitmap).Slot.Container as QnXBaseUnitBitmap;
            QnXPartsBaseUnit baseUnit = bitmap.BizService as QnXPartsBaseUnit;

            // Only a base unit whose GetBaseUnitType returns 0 is checked further. Any other type
            // leaves the result false.
            if (baseUnit.GetBaseUnitType() == 0)
            {
                // The same part object, read as SCUnit, gives the slot number used in the
                // comparison below. For example, if the first allocatable index is 0, SlotNumber 0
                // yields true and SlotNumber 1 yields false.
                SCUnit scUnit = PartsAttributes.GetObject() as SCUnit;

                //何回目のスロットに差し込んだか確認.
                if (scUnit.SlotNumber == baseUnit.GetFirstCPUAllocatableSlotIndex())
                {
                    isAllocatedBaseUnit = true;
                }
            }

            return isAllocatedBaseUnit;
        }
        #endregion
        #region GetToolTipHintメソッド
        /// <summary>
		/// ツールチップを取得する。
		/// </summary>
        /// <returns>ツールチップ</returns>
		public override string GetToolTipHint()
		{
			// 表示文字列
			StringBuilder strbuResult = new StringBuilder();
            //プロファイル情報の取得.
            ProfileQnXConfigUnitInfo pfUnit = this.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;

            //CPUユニット情報の取得.
            SCCPUUnit scCPU = this.PartsAttributes.SCObject as SCCPUUnit;
            // Both tooltip paths need the CPU unit data, so a part whose SC object is not an
            // SCCPUUnit throws instead of producing partial text.
            if (scCPU == null)
            {
                throw new NullReferenceException();
            }

            // Three conditions must all hold for the network robot tooltip: a profile is present,
            // it has at least one network interface whose first element is "Robot_CPU", and the
            // shape has at least one port. If the shape has no ports, the normal tooltip below is
            // built instead.
            bool isRNetCPU = false;

			// Ver.1.03.00追加　他社CC-IEフィールドGateway連携用Ver機能対応
			if( (pfUnit != null) && (0 < pfUnit.NetworkIFArray.Count) && ("Robot_CPU" == pfUnit.NetworkIFArray[0][0]) && (0 < this.ShapeNode.Ports.Count) )
			{
				isRNetCPU = true;
			}

            // The robot branch builds its text from the network modules found by the search, not
            // from the base tooltip, and it returns early. Project, config, link file, current and
            // IO sections are never added here.
            if (isRNetCPU)
            {
                #region (R)ネットロボット用CPU

                // ユニット検索用変数
                UnitResult searchResult = new UnitResult();
                // The search starts from this CPU's own shape node. TrinityCommon fills
                // searchResult.m_nInNodes with the nodes found.
                searchResult.m_eMode = KindMode.SEARCHLAN;

                // 起点ノード格納
                NodeCollection selectNodes = new NodeCollection();
                selectNodes.Add(ShapeNode);
                searchResult.m_nSelectNodes = selectNodes;

                // 上位ネットワークのみ検索
                searchResult.m_bFlag = false;

                // 上位ネットワーク情報の取得
                Model.UtilitiesManager.TrinityCommon(ref searchResult);

                // 検索方向の戻り値から行き先を指定
                foreach (Node node in searchResult.m_nInNodes)
                {
                    // Every node found is read as IBaseShapeIF, but only those whose object type
                    // is NETWORK_MODULE_U add text. With two matching modules the whole block is
                    // written twice.
                    IBaseShapeIF bitmap = node as IBaseShapeIF;

                    // 上記ネットワーク情報が入力方向一致の場合
                    if (ObjectType.NETWORK_MODULE_U == bitmap.BizService.PartsAttributes.GetObject().ObjectType)
                    {
                        // (R)ネットワークユニットのLang名称
                        string typeName1 = bitmap.BizService.PartsAttributes.UnitTypeName;
                        // (R)ネットワークユニットのオブジェクト名称
                        string strName1 = bitmap.BizService.PartsAttributes.GetObject().ObjectName;
						// The error block is added only when the CPU has no base unit ID and its
						// ErrMessage is not empty. Both values come from the CPU, not from the
						// network module.
						string strErr = scCPU.ErrMessage;
						if( (0 == scCPU.ObjectIDOfBaseUnit) && (false == string.IsNullOrEmpty(strErr)) )
						{
							// エラー内容をツールチップに追加
							strbuResult.Append(MSGResources.IDS_TOOLTIP_JOINT_ERROR);
							// Each section follows the same pattern: a title resource, a paragraph
							// separator, the value, then another separator.
							strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);
							strbuResult.Append(strErr);
							strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);
						}
                        // 名称
                        strbuResult.Append(MSGResources.IDS_TOOLTIP_TYPENAME);
                        strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);
                        // The name shown here is the network module's UnitTypeName, not the CPU's.
                        strbuResult.Append(typeName1);
                        strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);
                       
                        // オブジェクト名称
                        strbuResult.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
                        strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);
                        // The object name comes from the network module, but the ID appended after
                        // it is read from this CPU's own shape node.
                        strbuResult.Append(strName1);
                        //オブジェクトID
                        uint unObjId = ((IBaseShapeIF)ShapeNode).BizService.PartsAttributes.SCObject.ObjectID;
                        // The ID is shown only when the ShowObjectID option is on and the ID is
                        // positive. For example, ID 12 gives the name, a period resource, then 12.
                        // An ID of 0 adds nothing.
                        if( OptionInfo.ShowObjectID && 0 < unObjId)
                        {
                            strbuResult.Append(MSGResources.IDS_ALL_PERIOD);
                            strbuResult.Append(unObjId);
                        }
                        strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);

                        // (R)ネットワークユニットのプロジェクト名称
                        if (!string.IsNullOrEmpty(scCPU.ProjectName))
                        {
                            // プロジェクト名
                            strbuResult.Append(MSGResources.IDS_TOOLTIP_PROJECT);
                            // The project name comes from the CPU (scCPU), even though it sits in
                            // the block written for each network module.
                            strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);
                            strbuResult.Append(scCPU.ProjectName);
                            strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);
                        }

                        // (R)ネットワークユニットのコメント
                        string comment = bitmap.BizService.PartsAttributes.SCObject.Comment1;
                        if (!string.IsNullOrEmpty(comment))
                        {
                            // コメント
                            strbuResult.Append(MSGResources.IDS_TOOLTIP_COMMENT);
                            strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);
                            strbuResult.Append(comment);
                            strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);
                        }
                   
                    }
                }
                // If the search finds no NETWORK_MODULE_U node, the builder is still empty here,
                // so an empty string is passed on.
                return DeleteEndOfLineParagraph(strbuResult.ToString());

                #endregion

            }

            //ツールチップの取得.
            strbuResult.Append(base.GetToolTipHint());

            // プロジェクト名.
            if (!string.IsNullOrEmpty(scCPU.ProjectName))
            {
                // In the normal path, the project section follows the base class tooltip and is
                // skipped when the name is null or empty.
                strbuResult.Append(MSGResources.IDS_TOOLTIP_PROJECT);
                strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);
                strbuResult.Append(scCPU.ProjectName);
                strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            //EthernetユニットコンフィグID格納先
            Dictionary<uint, ObjectID> ethernetConfigIDArray = new Dictionary<uint, ObjectID>();

            //CCIE Basicユニットコンフィグ格納先
            Dictionary<uint, ObjectID> ccieBaseConfigIDArray = new Dictionary<uint, ObjectID>();

            //パーツがもっているオブジェクトを取得する
            SCObject scObject = this.PartsAttributes.GetObject();
            //モデルインスタンスを取得.
            BaseModel modelInstance = this.ShapeNode.Root as BaseModel;
            // The config sections need the node's Root to be a BaseModel. GetRelationUnitConfigID
            // fills the two dictionaries (Ethernet first, CCIE Basic second), and each is listed
            // only if it has entries.
            if (modelInstance != null)
            {
                //関連ユニットのコンフィグを取得.
                modelInstance.UserControlDiagram.GetRelationUnitConfigID(
                    scObject,
                    ParameterType.PARAMETER_VERTICAL,
                    ethernetConfigIDArray,
                    ccieBaseConfigIDArray);

                //Ethernetユニットコンフィグ名を取得する。
                if (0 < ethernetConfigIDArray.Count)
                {
                    // The heading is written once, then one config name per dictionary entry, each
                    // followed by a separator.
                    strbuResult.Append(MSGResources.IDS_TOOLTIP_ETHERNET_COMPOSTION_NAME);
                    strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);

                    foreach (KeyValuePair<uint, ObjectID> keyValuePair in ethernetConfigIDArray)
                    {
                        //コンフィグ情報の生成.
                        ConfigInfo configInfo = new ConfigInfo(keyValuePair.Value, keyValuePair.Key);
                        
                        //パラメータとして、設定されているコンフィグ名を取得するあとはなし.
                        ConfigInfoEventArgs e = new ConfigInfoEventArgs();
                        // Each entry becomes a ConfigInfo built from (value, key), in that order.
                        // GetDataMateProperty fills e.DataPropertyInfo, and its DataName is the
                        // text shown.
                        e.ConfigrationInfo = configInfo;
                        
                        //対象パーツDataMateの情報を取得する.
                        modelInstance.UserControlDiagram.GetDataMateProperty(e);
                        
                        //表示する.
                        strbuResult.Append(e.DataPropertyInfo.DataName);
                        strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    }
                }

                //CCIE Basicユニットコンフィグ名を取得する。
                if (0 < ccieBaseConfigIDArray.Count)
                {
                    // This is the same lookup as the Ethernet list, run over the CCIE Basic
                    // dictionary under its own heading.
                    strbuResult.Append(MSGResources.IDS_TOOLTIP_CCIEFBASIC_COMPOSTION_NAME);
                    strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);

                    foreach (KeyValuePair<uint, ObjectID> keyValuePair in ccieBaseConfigIDArray)
                    {
                        //コンフィグ情報の生成.
                        ConfigInfo configInfo = new ConfigInfo(keyValuePair.Value, keyValuePair.Key);
                        
                        //パラメータとして、設定されているコンフィグ名を取得するあとはなし.
                        ConfigInfoEventArgs e = new ConfigInfoEventArgs();
                        e.ConfigrationInfo = configInfo;
                        
                        //対象パーツDataMateの情報を取得する.
                        modelInstance.UserControlDiagram.GetDataMateProperty(e);
                        
                        //表示する.
                        strbuResult.Append(e.DataPropertyInfo.DataName);
                        strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);
                        
                    }
                }
            }

            // The link file path is shown only for a C language controller or a Windows CPU, and
            // only when the link property exists and its path is not empty.
            SCObject pobject = this.PartsAttributes.GetObject();

            // リンクファイル情報の取得.
            if (IsCLanguageController(pobject) || IsWinCpu())
            {

                SCPropertyLinkFileInfo linkFileInfo = pobject.GetPropertyInfo(PropertyType.PROPERTY_LINK) as SCPropertyLinkFileInfo;
                if (linkFileInfo != null && !string.IsNullOrEmpty(linkFileInfo.LinkFilePath))
                {
                    strbuResult.Append(MSGResources.IDS_TOOLTIP_LINK_FILE);
                    strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    strbuResult.Append(linkFileInfo.LinkFilePath);
                    strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);
                }
            }

            // 消費電流.
            if (0 < pfUnit.ConsumptionCurrent)
            {
                // 消費電流
                strbuResult.Append(MSGResources.IDS_TOOLTIP_CURRENT_CONSUMPTION);
                // Consumption current is shown only when it is positive. GetCurrentUintToString
                // formats the value, and the unit text resource follows it.
                strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);
                strbuResult.Append(this.GetCurrentUintToString(pfUnit.ConsumptionCurrent));
                strbuResult.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1);
                strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);

            }
            // IO点数.
            if (0 < pfUnit.NumOfIOAccessible)
            {
                // IO点数
                strbuResult.Append(MSGResources.IDS_TOOLTIP_IO_POINT);
                strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);
                // The accessible IO point count is appended as a raw number, followed by its unit
                // resource. A count of 0 omits the section.
                strbuResult.Append(pfUnit.NumOfIOAccessible);
                strbuResult.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_IO1);
                strbuResult.Append(MSGResources.IDS_ALL_PARAGRAPH);

            }

            // The comment section from GetToolTipHintComment always comes last, after all the
            // optional sections above.
            strbuResult.Append(this.GetToolTipHintComment());

            // Both return paths pass the finished text through DeleteEndOfLineParagraph.
            return DeleteEndOfLineParagraph(strbuResult.ToString());
		}
		#endregion
        #region GetDoubleClickActionメソッド
        /// <summary>
		/// ダブルクリック操作を取得する。
		/// </summary>
		/// <param name="strProjectName">アクティブ化するオブジェクトのプロジェクト名</param>
		/// <param name="uiPackageType">アクティブ化する際のパッケージのタイプ</param>
		/// <returns>アクション種別</returns>
		public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
		{
			// None is only the starting value. Every path below either returns early or assigns a
			// value.
			ActionType actionType = ActionType.None;

            // A C language controller or a Windows CPU always opens the unit config window, before
            // any project check. In that case both ref parameters are left unchanged.
            if (IsCLanguageController(this.PartsAttributes.GetObject()) || IsWinCpu())
            {
                return ActionType.OpenUnitConfigWindow;
            }
			
			// (R)ネットワーク用の判定処理を行う。
			bool isRNetCPU = false;
			// プロファイル情報の取得.
			// Ver.1.03.00追加　他社CC-IEフィールドGateway連携用Ver機能対応
			ProfileQnXConfigUnitInfo pfUnit = this.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
			// A robot CPU profile with no ports on the shape returns None and leaves both ref
			// parameters untouched. With ports, it is marked so that it gets the robot package
			// type.
			if( (null != pfUnit) && (0 < pfUnit.NetworkIFArray.Count) && ("Robot_CPU" == pfUnit.NetworkIFArray[0][0]) )
			{
				// 入力ラインがあるのに表示していない
				if (0 == this.ShapeNode.Ports.Count)
				{
					return ActionType.None;
				}
				isRNetCPU = true;
			}

			// プロジェクト名
			string strProject = ((SCCPUUnit)this.PartsAttributes.GetObject()).ProjectName;
			
			// プロジェクト名を取得する。
			if (!string.IsNullOrEmpty(strProject))
			{
				// When a project name exists it is handed back through the ref parameter. The
				// package type is APP_TYPE_ELVIVIA_RT2 for the robot CPU and APP_TYPE_ELVIVIA_GXW2
				// otherwise.
				strProjectName = strProject;
				// (R)ユニットの場合
				if (true == isRNetCPU)
				{
					// 選択したアイテムタイプ判定処理(RT22Iプロジェクト)を取得する。
                    uiPackageType = DZDefAAB.APP_TYPE_ELVIVIA_RT2;
				}
				else
				{
					// 選択したアイテムタイプ判定処理(GX Works22プロジェクト)を取得する。
                    uiPackageType = DZDefAAB.APP_TYPE_ELVIVIA_GXW2;
				}
				actionType = ActionType.ActiveProject;
			}
			else
			{
				// With no project name, the caller's project name is cleared to null and a project
				// selection dialog is requested. uiPackageType keeps whatever value the caller
				// passed in.
				strProjectName = null;
				actionType = ActionType.OpenProjectSelectDialog;
			}
			return actionType;
		}
		#endregion
        #region  GetShortCutMenuメソッド
        #region GetShortCutMenu
        /// <summary>
        /// ショートカットメニューを取得する。
        /// </summary>
        /// <param name="menuID">メニュー種別</param>
        /// <returns>ショートカットメニュー</returns>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // A MenuKind value outside the declared enum members, for example one cast from an
            // arbitrary integer, throws before any state is read.
            if (!Enum.IsDefined(typeof(MenuKind), menuID)) {
                throw new ArgumentOutOfRangeException();
            }
            
            // Remove is the fallback. Any case that never assigns ret, or that meets a failed
            // check, returns Remove.
            MenuStatus ret = MenuStatus.Remove;
			SCCPUUnit sccpu = this.PartsAttributes.GetObject() as SCCPUUnit;
			// Both dictionaries are filled only by the LeftOpenConfigObject and
			// LeftOpenEngineeringSetting cases. The first one decides the config object menu and
			// the second one decides the engineering menu.
			Dictionary<uint, ObjectID> configID = new Dictionary<uint, ObjectID>();
			Dictionary<uint, ObjectID> configID2 = new Dictionary<uint, ObjectID>();
			SCObject scObject = this.PartsAttributes.GetObject();
			BaseModel modelInstance = this.ShapeNode.Root as BaseModel;
            // A C language controller loses the open, register, edit and remove project menus and
            // EditType before the switch. A Windows CPU loses OpenProject, RegistProjName,
            // EditType and OpenWindowTool, but it still reaches the switch for EditProjName and
            // RemoveProjName.
            if (this.IsCLanguageController(this.PartsAttributes.GetObject()))
            {
                if ((MenuKind.OpenProject == menuID) || (MenuKind.RegistProjName == menuID) ||
                    (MenuKind.EditProjName == menuID) || (MenuKind.RemoveProjName == menuID) || (MenuKind.EditType == menuID))
                {
                    return ret;
                }
            }
            else if (this.IsWinCpu())
            {
                if ((MenuKind.OpenProject == menuID) || (MenuKind.RegistProjName == menuID) ||
                    (MenuKind.EditType == menuID) || (MenuKind.OpenWindowTool == menuID))
                {
                    return ret;
                }
            }
            // Ver.1.03.00追加　他社CC-IEフィールドGateway連携用Ver機能対応
            bool isRNetCPU = false;
            // Here isRNetCPU is true only for a "Robot_CPU" profile whose shape has zero ports.
            // That is the opposite port condition from the tooltip, which needs at least one port.
            QnXUnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as QnXUnitInfo;
            if (null != unitInfo)
            {
                // プロファイル情報の取得
                ProfileQnXConfigUnitInfo pfUnit = this.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
                if ((null != pfUnit) && (0 < pfUnit.NetworkIFArray.Count) && ("Robot_CPU" == pfUnit.NetworkIFArray[0][0]))
                {
                    if (0 == this.ShapeNode.Ports.Count)
                    {
                        isRNetCPU = true;
                    }
                }
            }
            // Each case below sets ret from the part's current data. Kinds not listed are decided
            // by the base class.
            switch (menuID)
            {
                //------------------------------
                // 右クリック・スロット情報登録
                case MenuKind.RegistIdentificationLang:
                    // 基幹ユニットにベースユニットがある場合
                    if (sccpu.ObjectIDOfBaseUnit == 0)
                    {
                        // 非依存
                        ret = MenuStatus.Remove;
                    }
                    else
                    {
                        // 依存
                        ret = MenuStatus.Enable;
                    }
                    // Slot info registration is offered only when the CPU has a non-zero base unit
                    // ID.
                    break;

                //------------------------------
                // 右クリック・プロジェクトを開く
                case MenuKind.OpenProject:
                    // 入力ラインがあるのに表示していない
                    if (true == isRNetCPU)
                    {
                        // A robot CPU without ports has the open project menu removed. Every other
                        // CPU has it enabled, unless it was already removed above.
                        ret = MenuStatus.Remove;
                    }
                    else
                    {
                        ret = MenuStatus.Enable;
                    }
                    break;

                //------------------------------
                // 右クリック・イニシャライズ情報登録
                case MenuKind.RegistInitializeSetting:
                    ret = MenuStatus.Enable;
                    break;

                //------------------------------
                // 右クリック・REGIST_PROJECT_NAME
                case MenuKind.RegistProjName:
                    // 入力ラインがあるのに表示していない
                    if (true == isRNetCPU)
                    {
                        ret = MenuStatus.Remove;
                    }
                    else if (string.IsNullOrEmpty(sccpu.ProjectName))
                    {
                        // Register is offered only while no project name is set. Edit and Remove
                        // below are offered only once a name exists, so the two groups never show
                        // together.
                        ret = MenuStatus.Enable;
                    }
                    else
                    {
                        ret = MenuStatus.Remove;
                    }
                    break;

                //------------------------------
                // 右クリック・EDIT_PROJECT_NAME
                case MenuKind.EditProjName:
                // Remove_ProjectName
                case MenuKind.RemoveProjName:
                    // Edit and remove share one rule: they are enabled exactly when a project name
                    // is present.
                    if (string.IsNullOrEmpty(sccpu.ProjectName))
                    {
                        ret = MenuStatus.Remove;
                    }
                    else
                    {
                        ret = MenuStatus.Enable;
                    }
                    break;

                //------------------------------
                // Replace_ProjectName
                case MenuKind.ReplaceProjName:
                // Convert_OwnerStation
                case MenuKind.ConvertOwnerMaster:
                // Set_as_OwnerStation
                case MenuKind.SetOwnerMaster:
                // 左クリック・Convert_OwnerStation
                case MenuKind.LeftConvertOwnerMaster:
                    // ユニットの場合
                    if (null != unitInfo)
                    {
                        // Any "Robot_CPU" profile removes the replace, convert and set owner menus
                        // whatever its port count. This differs from isRNetCPU, which also
                        // requires zero ports.
                        ProfileQnXConfigUnitInfo pfUnit = this.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
                        if ((null != pfUnit) && (0 < pfUnit.NetworkIFArray.Count) && ("Robot_CPU" == pfUnit.NetworkIFArray[0][0]))
                        {
                            // (R)ネットユニットの場合、依存
                            ret = MenuStatus.Remove;
                            // This break leaves the switch with Remove, skipping the project name
                            // test below.
                            break;
                        }
                    }
                    if (string.IsNullOrEmpty(sccpu.ProjectName))
                    {
                        ret = MenuStatus.Remove;
                    }
                    else
                    {
                        ret = MenuStatus.Enable;
                    }
                    break;

                //------------------------------
                // 左クリック・コンバージェンス(Ethernet)情報登録
                case MenuKind.LeftRegistConvergenceEthernetSetting:
                    // The left-click and right-click Ethernet convergence entries are
                    // complementary. An allocated CPU enables the left one, and an unallocated CPU
                    // enables the right one.
                    if (this.IsCPUSlotAllocated())
                    {
                        ret = MenuStatus.Enable;
                    }
                    else
                    {
                        ret = MenuStatus.Remove;
                    }
                    break;

                //------------------------------
                // 右クリック・コンバージェンス(Ethernet)情報登録
                case MenuKind.RegistConvergenceEthernetSetting:
                    // This mirrors the left-click case, so exactly one of the two entries is
                    // enabled for any CPU.
                    if (this.IsCPUSlotAllocated())
                    {
                        ret = MenuStatus.Remove;
                    }
                    else
                    {
                        ret = MenuStatus.Enable;
                    }
                    break;

                //---------------------------------
                // 設定情報 - CPU設定 - Ethernetユニット設定
                case MenuKind.ConfigEthernet:
				// ConfigEthernetCCIE
				case MenuKind.ConfigEthernetCCIE:
                //設定対象化の確認.
                SCObject model = this.PartsAttributes.SCObject;
                // Only CPU_MODULE and SUB_CPU_MODULE objects can get the Ethernet config menus.
                // Other types return Remove at once.
                if ((ObjectType.CPU_MODULE != model.ObjectType) &&
                    (ObjectType.SUB_CPU_MODULE != model.ObjectType))
                {
                    //非依存.
                    ret = MenuStatus.Remove;
                    return ret;
                }

                //ベースユニットが指定されているかの確認.
                SCUnit cpu = this.PartsAttributes.GetObject() as SCUnit;
                // A base unit ID of 0 means no base unit was specified, so the menu is removed
                // before any diagram lookup.
                uint baseConfigID = cpu.ObjectIDOfBaseUnit;
                if (0 == baseConfigID)
                {
                    //ベースユニットが指定されていない場合は非依存.
                    ret = MenuStatus.Remove;
                    return ret;
                }

                //ベースユニットを取得する.
                Node baseNode = null;
                // The base unit node is looked up by ID through the control diagram. If no node is
                // found, ret stays Remove.
                IBaseUserControlDiagram controll = (IBaseUserControlDiagram)Model.QnXControlDiagram;
                controll.GetNodeForObjectID(baseConfigID, out baseNode);

                if (null != baseNode)
                {
                    bool isID = false;
                    //パーツがもっているオブジェクトを取得する.
                    ObjectType objectType = ((IBaseShapeIF)baseNode).BizService.GetObjectType();
                    // A main base unit qualifies directly. An extension base unit qualifies only
                    // if some unit in its base unit group is a MAIN_UNIT, and the loop stops at
                    // the first one found.
                    if (ObjectType.MAIN_UNIT == objectType)
                    {
                        //メインベースユニットの場合.
                        QnXPartsBaseUnit controlBaseUnit = ((IBaseShapeIF)baseNode).BizService as QnXPartsBaseUnit;
                        isID = true;

                        controlBaseUnit.GetBaseUnitGroup();
                    }
                    else
                    {
                        //拡張ベースユニットの場合.
                        //拡張ベースユニットが配置可能なメインベースユニットを取得する.
                        QnXPartsExBaseUnit ctrlUnit = ((IBaseShapeIF)baseNode).BizService as QnXPartsExBaseUnit;
                        foreach (QnXBaseUnitBitmap qnXBaseUnit in ctrlUnit.GetBaseUnitGroup())
                        {
                            objectType = qnXBaseUnit.BizService.GetObjectType();
                            if (ObjectType.MAIN_UNIT == objectType)
                            {
                                isID = true;
                                break;
                            }
                        }
                    }

                    if (true == isID)
                    {
                        //メインベースユニットが配置可能な場合.
                        SCBaseUnit mbu = ((IBaseShapeIF)baseNode).BizService.PartsAttributes.GetObject() as SCBaseUnit;
                        // Even when a main unit is found, the menu is enabled only if the base
                        // node's own object is an SCBaseUnit.
                        if (null != mbu)
                        {
                            ret = MenuStatus.Enable;
                        }
                    }
                }
                break;

                //---------------------------------
                // 型名登録
                case MenuKind.EditType:
                //デバイスタイプ確認処理.
                SCPropertyProfile proInfo = this.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
                if (null != proInfo)
                {
                    // A device category from 0x3000 to 0x3FFF inclusive removes the menu. For
                    // example, 0x3010 is removed, while 0x4000 goes on to the base unit check.
                    if ((null == proInfo) || (0x3000 <= proInfo.DeviceCategoryID && 0x3FFF >= proInfo.DeviceCategoryID))
                    {
                        //依存.
                        ret = MenuStatus.Remove;
                    }
                    else if (0 != sccpu.ObjectIDOfBaseUnit)
                    {
                        //パラメータ情報からメインベースユニットかどうか判断する.
                        SCParameterUnit scparam = sccpu.GetParameterInfo(ParameterType.PARAMETER_VERTICAL) as SCParameterUnit;
                        if (null != scparam)
                        {
                            //メインベース指定の確認.
                            uint manageCPU = scparam.ManagementCPUNo;
                            // The menu is enabled only when the CPU has a base unit and its
                            // vertical parameter gives a ManagementCPUNo from 1 to 4. A value of 0
                            // or 5, or a missing parameter, leaves Remove.
                            if ((1 == manageCPU) || (2 == manageCPU) || (3 == manageCPU) || (4 == manageCPU))
                            {
                                //非依存.
                                ret = MenuStatus.Enable;
                            }
                        }
                    }
                }

                break;
				
				//---------------------------------
                // 左クリック・コンフィグレーションオブジェクト設定
                case MenuKind.LeftOpenConfigObject:
                //判定処理を行う。
                if (this.CheckOpenUnitConfig(ConnectPointType.None))
                {
                    //有効.
                    if (null != modelInstance)
                    {
                        //関連ユニットのコンフィグを取得.
                        modelInstance.UserControlDiagram.GetRelationUnitConfigID(
                            scObject,
                            ParameterType.PARAMETER_VERTICAL,
                            configID,
                            configID2);
                        // Enabling needs both a connection point of type None with a non-zero
                        // relation ID and at least one entry in the first dictionary.
                        if (0 < configID.Count)
                        {
                            ret = MenuStatus.Enable;

                        }
                    }
                }
                break;
                
                //-------------------------
                // 左クリック・下位CC-Link情報登録
                case MenuKind.LeftOpenDownCCLnkConfig:
                // These two cases depend only on whether a CCLinkDown or an Ethernet connection
                // point has a relation object ID.
                if (this.CheckOpenUnitConfig(ConnectPointType.CCLinkDown))
                {
                    ret = MenuStatus.Enable;
                }
                break;
                
                //-------------------------
                // 左クリック・Ethernet情報登録
                case MenuKind.LeftOpenEthernetConfig:
                if (this.CheckOpenUnitConfig(ConnectPointType.Ethernet))
                {
                    ret = MenuStatus.Enable;
                }
                break;
                
                //-------------------------
                //左クリック・エンジニアリング情報登録.
                case MenuKind.LeftOpenEngineeringSetting:
                if (this.CheckOpenUnitConfig(ConnectPointType.None))
                {
                    //有効.
                    if (null != modelInstance)
                    {
                        //関連ユニットのコンフィグを取得.
                        modelInstance.UserControlDiagram.GetRelationUnitConfigID(
                            scObject,
                            ParameterType.PARAMETER_VERTICAL,
                            configID,
                            configID2);
                        // This is the same check as for the config object menu, but it counts the
                        // second dictionary instead of the first.
                        if (0 < configID2.Count)
                        {
                            ret = MenuStatus.Enable;

                        }
                    }
                }
                break;

                default:
                // Menu kinds this class does not handle take the base class's state.
                ret = base.GetShortCutMenu(menuID);
                break;
            }

            return ret;
        }
        #endregion

        #endregion

        #region 接続点の種別の捜査処理

        /// <summary>
        /// 引数で渡された接続点に接続しているラインの種別を判定する。
        /// </summary>
        /// <param name="port">接続点</param>
        /// <returns>接続点(消費不可を含んでいる。)</returns>
	    public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {
            //初期値は基底クラスの判定結果.
            ConnectPointType retType = base.GetConnectPointType(port);
            
            //スロットの取得.
            Node node = port.Container;
            //ポートをもつインデックスの作成.
            int idx = node.Ports.IndexOf(port);
            // The type is read from the SC object of the node that owns the port, which is not
            // necessarily this part. The port's index in that node's Ports selects the entry.
            SCPropertyConnectionPoint connectionPointInfo = ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
            if(null != connectionPointInfo)
            {
                // For example, a port at index 2 with three array entries gets entry 2. An index
                // of -1, or one past the end, or a missing property, keeps the base result.
                if (idx >= 0 && idx < connectionPointInfo.ConnectionTypeArray.Count)
                {
                    retType = connectionPointInfo.ConnectionTypeArray[idx];
                }
            }
            return retType;
        }
        #endregion

        #region 判定処理.
        /// <summary>
        /// メニュー項目を開く判定処理を行う。
        /// </summary>
        /// <param name="lConnectPointType">接続ポイントのタイプ</param>
        /// <returns>処理結果<br>true:項目を開く<br>falese:項目を開かない</returns>
        private bool CheckOpenUnitConfig(ConnectPointType lConnectPointType)
        {
            // The result is true as soon as one connection point of the requested type has a
            // parameter with a non-zero first or second relation object ID.
            bool isOpenItem = false;
            int connectPointCount = 0;
            SCPropertyConnectionPoint connectionPointInfo = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;

            if (null == connectionPointInfo)
            {
                //接続ポイントの管理情報が不正な場合は何もしない.
                isOpenItem = false;
            }
            else
            {
                //要素数ごと.
                foreach (ConnectPointType type in connectionPointInfo.ConnectionTypeArray)
                {
                    // connectPointCount counts every entry, not just the matches, so it stays
                    // equal to the connection point index used for the parameter lookup. With
                    // [Ethernet, None, Ethernet] and Ethernet requested, indices 0 and 2 are
                    // checked.
                    if (type == lConnectPointType)
                    {
                        SCParameterUnit unitParam = this.PartsAttributes.GetObject().GetParameterInfo(ParameterType.PARAMETER_VERTICAL, connectPointCount) as SCParameterUnit;
                        if (unitParam == null )
                        {
                            // The index is advanced before continue so that later entries still
                            // line up with their parameters.
                            connectPointCount++;
                            continue;
                        }
                        // ユニットコンフィグIDの有無で判定
                        if (unitParam.RelatioinObjectID != 0 || unitParam.RelatioinObjectID2 != 0)
                        {
                            // The loop stops at the first match. Later connection points are not
                            // examined.
                            isOpenItem = true;
                            break;
                        }
                        
                    }
                    connectPointCount++;
                }
                
            }
            return isOpenItem;
        }
        #endregion

        #region ユニットコンフィグ情報取得

        /// <summary>
        /// メニュー項目を開く場合の、ユニットコンフィグIDを取得する。
        /// </summary>
        /// <param name="lConnectPointType">接続ポイントのタイプ</param>
        /// <param name="listUnitConfigID">配下パーツのユニットコンフィグID</param>
        /// <param name="listObjectID">配下パーツのオブジェクトID</param>
        /// <param name="listUnitConfigID2">配下パーツのユニットコンフィグID2</param>
        /// <param name="listObjectID2">配下パーツのオブジェクトID2</param>
        /// <returns>処理結果<br>true:項目を開く<br>falese:項目を開かない</returns>
        private bool GetUnitConfigID(ConnectPointType lConnectPointType,
            out List<ObjectID> listUnitConfigID, out List<uint> listObjectID,
            out List<ObjectID> listUnitConfigID2, out List<uint> listObjectID2)
        {
            int connectPointCount = 0;
            bool isOpenItem = false;

            // All four out lists are created up front, so callers get empty lists, never null,
            // when the property is missing or nothing matches.
            listUnitConfigID = new List<ObjectID>();
            listObjectID = new List<uint>();
            listUnitConfigID2 = new List<ObjectID>();
            listObjectID2 = new List<uint>();

            SCPropertyConnectionPoint connectionPointInfo = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
            if (null != connectionPointInfo)
            {
                //要素数ごと.
                foreach (ConnectPointType type in connectionPointInfo.ConnectionTypeArray)
                {
                    if (type == lConnectPointType)
                    {
                        SCParameterUnit unitParam = this.PartsAttributes.GetObject().GetParameterInfo(ParameterType.PARAMETER_VERTICAL, connectPointCount) as SCParameterUnit;

                        if (unitParam == null)
                        {
                            // As in CheckOpenUnitConfig, the index is advanced even when the
                            // parameter is missing, to keep it aligned with the array position.
                            connectPointCount++;
                            continue;
                        }
                        // ユニットコンフィグIDの有無で判定
                        if (unitParam.RelatioinObjectID != 0)
                        {
                            // Unlike CheckOpenUnitConfig, this gathers every matching point. The
                            // first and second relation slots are collected independently, each
                            // config ID together with its object ID at the same list position.
                            listUnitConfigID.Add(unitParam.RelationUnitConfigID);
                            listObjectID.Add(unitParam.RelatioinObjectID);
                            isOpenItem = true;
                        }
                        if (unitParam.RelatioinObjectID2 != 0)
                        {
                            listUnitConfigID2.Add(unitParam.RelationUnitConfigID2);
                            listObjectID2.Add(unitParam.RelatioinObjectID2);
                            isOpenItem = true;
                        }
                    }
                    connectPointCount++;
                }
            }
            return isOpenItem;
        }
        #endregion

        #region IsCLanguageControllerメソッド
        /// <summary>
        /// パーツ情報からＣ言語コントローラかどうか判定する。
        /// </summary>
        /// <param name="scObject">判定対象オブジェクト</param>
        /// <returns>判定結果</returns>
        public bool IsCLanguageController(SCObject scObject)
        {
            bool isCLanguageController = false;
            SCPropertyProfile proInfo = scObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
            // All three profile values must equal the C language controller fields. The object is
            // taken as a parameter, whereas IsWinCpu always reads this part's own object.
            if ((null != proInfo) && (CLANG_CTRL_VENDOR == proInfo.VendorCode) && (CLANG_CTRL_TYPE == proInfo.VendorCodeType) && (CLANG_CTRL_NAME == proInfo.FormName))
            {
                //Ｃ言語コントローラに関する判定を行う。
                isCLanguageController = true;
            }
            return isCLanguageController;
        }
        #endregion

        #region GetInsertAction
        /// <summary>
        /// 配置時のダイヤログを取得する
        /// </summary>
        /// <param name="type">配置タイプ</param>
        /// <returns>配置時に表示するダイヤログの種別</returns>
        public override ActionType GetInsertAction(InsertType type)
        {
			// ダイヤログ表示フラグはON＆新Rn(EN)搭載CPUの場合
           if ( ( InsertType.New == type) && (OptionInfo.ShowNewRnENCPUMessage )&& (IsRnENCPU()) )
            {
                // The modal window is requested only for a new insert, with the
                // ShowNewRnENCPUMessage option on, and a profile that lists the built-in module
                // type.
                return ActionType.OpenModalWindow;
            }
            return ActionType.None;
        }
        #endregion

        #region IsRnENCPUメソッド
        /// <summary>
        /// 新Rn(EN)搭載CPUかどうか判定する。
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsRnENCPU()
        {
            bool skip = false;
            // プロファイル情報の取得
            ProfileQnXConfigUnitInfo pd = PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;

            // A missing profile or a missing parent module type array counts as not matching.
            if (null == pd || null == pd.ExtParentModuleTypeArray )
            {
                return false;
            }

            foreach ( string moduleType in  pd.ExtParentModuleTypeArray )
            {
				// Any entry equal to "CPU_Builtin_CCLinkIE" is enough, and the scan stops at the
				// first one.
				if (moduleType == "CPU_Builtin_CCLinkIE")
                {
                    skip = true;
                    break;
                }
            }
            return skip;
        }
        #endregion

        #region IsWinCpuメソッド
        /// <summary>
        /// パーツ情報からウインドウズＣＰＵかどうか判定する。
        /// </summary>
        /// <returns>判定結果</returns>
        public bool IsWinCpu()
        {
            bool isWinCpu = false;
            SCPropertyProfile proInfo = ((SCObject)(this.PartsAttributes.GetObject() as SCUnit)).GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
            // The profile must match all three Windows CPU constants: vendor code, vendor type and
            // form name. A missing profile returns false.
            if ((null != proInfo) && (WINCPU_VENDOR == proInfo.VendorCode) && (WINCPU_TYPE == proInfo.VendorCodeType) && (WINCPU_NAME == proInfo.FormName))
            {
                //ウインドウズＣＰＵに関する判定を行う。
                isWinCpu = true;
            }
            return isWinCpu;
        }
        #endregion


	}
}

/*
 * Provides the FXV flavour of the unit configuration diagram control by extending
 * BaseUnitConfigControl with FXV factories, zoom, colour and option handling, and network checks
 * for remote I/O on/off units. Most diagram methods walk the model's top-level nodes and the
 * direct children of each group, skip text nodes where noted, and act through each shape's
 * BizService. ConfigControl_Load must run first; it attaches handlers, registers tools, sets the
 * link path and, after the base load, installs the FXV parts factory and the multi-parts biz
 * service. When a remote I/O unit's port changes or the unit itself changes, each connected
 * cable's network type is compared with the network interface list from the unit info. Connectors
 * that no longer match are deleted, or the user is asked before relation IDs are cleared. Public
 * entry points log exceptions, show them through DataManager.ErrorMessageManager with a message
 * number, and return a MethodReturnCode value.
 */
namespace syroBex.Navigator.FXVUnitConfig {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;
  using syroBex.Navigator.Config;
  using syroBex.Navigator.Config.Data;
  using syroBex.Navigator.Config.Interface.Tool;
  using syroBex.Navigator.Config.NVException;
  using syroBex.Navigator.Config.Utility;
  using syroBex.Navigator.ConfigBase;
  using syroBex.Navigator.ConfigBase.Factory;
  using syroBex.Navigator.ConfigBase.Interface;
  using syroBex.Navigator.DiagramCommon.BizServices;
  using syroBex.Navigator.DiagramCommon.FXVBizServices;
  using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
  using syroBex.Navigator.Config.MSFData;
  using syroBex.Navigator.FXVUnitConfig.Data;
  using syroBex.Navigator.FXVUnitConfig.Data.Factory;
  using syroBex.Navigator.FXVUnitConfig.Properties;
  using syroBex.Navigator.FXVUnitConfig.Interface;
  using Syncfusion.Windows.Forms;
  using Syncfusion.Windows.Forms.Diagram;
  using Syncfusion.Windows.Forms.Diagram.Controls;

  public partial class FXVUnitConfigControl : BaseUnitConfigControl, IFXVUserControlDiagram, IFXVMenuExternalNotify, IFXVEventExternalNotify {

    private System.ComponentModel.IContainer components;

    #region -- UNIT_SIMPLEMOTION_VENDORTYPE, UNIT_SIMPLEMOTION_VENDORCODE --

    /// <summary>Simple Motion機器のベンダー識別</summary>
    /// <remarks>「ユニットのエクスポート(FXV)」処理等で、使用している。</remarks>
    public const int UNIT_SIMPLEMOTION_VENDORTYPE = 18;

    /// <summary>Simple Motion機器のベンダーコード</summary>
    /// <remarks>「ユニットのエクスポート(FXV)」処理等で、使用している。</remarks>
    public const int UNIT_SIMPLEMOTION_VENDORCODE = 17;

    #endregion

    /// <summary>画像の最大幅</summary>
    public const int MAX_IMAGESIZE_CX = 3744;

    /// <summary>画像の最大高さ</summary>
    public const int MAX_IMAGESIZE_CY = 1200;

    /// <summary>
    /// コンフィグ画面に表示するパーツ情報を取得する。
    /// </summary>
    /// <param name="scObjectList">表示配置情報一覧</param>
    /// <returns>処理結果</returns>
    public override int GetAllObjects(out List<SCObject> scObjectList) {
      // The result starts as Fail and becomes Success only after both passes and the object
      // collection finish; in the catch the return value of ShowExceptionMessage is not used, so
      // an exception always yields Fail.
      var ret = (int)MethodReturnCode.Fail;
      scObjectList = new List<SCObject>();
      try {
        // First pass: SetOrder is called for each non-group top-level node and for each direct
        // child of a group, never for the group node itself, and only one level of grouping is
        // descended.
        foreach (Node aNode in configModel.Nodes) {

          if (aNode is BaseGroup) {
            // グループシェイプの場合は、配下のオブジェクトに対してドローオーダーの設定を行う
            var group = aNode as BaseGroup;
            foreach (Node tmpNode in group.Nodes) {
              SetOrder(tmpNode);
            }
          } else {
            // 配下のオブジェクトに対してドローオーダーの設定を行う
            SetOrder(aNode);
          }
        }

        // 全オブジェクトを対象に、接続順番を確定する
        foreach (Node aNode in configModel.Nodes) {
          // Second pass: SetDrawOrder is called on the BizService of the first top-level non-group
          // node only, then the loop breaks; if every top-level node is a group it is not called
          // at all.
          if (!(aNode is BaseGroup)) {
            // 接続順番を確定する
            (aNode as IBaseShapeIF).BizService.SetDrawOrder();
            break;
          }
        }

        // 全画面表示情報を取得する
        scObjectList = this.GetSCObjects(configModel.Nodes);
        ret = (int)MethodReturnCode.Success;
      } catch (Exception ex) {
        TraceLog.LogPrint(ex);
        DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25092, (int)MessageBoxType.Ok);
      }
      return ret;
    }

    /// <summary>
    /// ユニットインスタンス IDに対応するノードを取得する。
    /// </summary>
    /// <param name="uiObjectId">ユニットインスタンス ID</param>
    /// <param name="node">検索対象ユニット</param>
    /// <returns>取得結果：1:失敗、0:成功</returns>
    public override int GetNodeForObjectID(uint uiObjectId, out Node node) {
      var ret = (int)MethodReturnCode.Fail;
      node = null;
      try {
        // An object ID equal to ObjectID_No returns Fail at once without searching, leaving node
        // null.
        if (uiObjectId == (int)SystemDefine.ObjectID_No) {
          return ret;
        }
        // A match among a group's children only breaks the inner loop, so the scan continues over
        // later top-level nodes and a later match would replace node; a top-level match ends the
        // whole scan.
        foreach (Node aNode in configModel.Nodes) {
          if (aNode is BaseText) {
            // テキストはスキップ
            continue;
          } else if (aNode is BaseGroup) {
            // 配下のオブジェクトを検索する
            var group = aNode as BaseGroup;
            foreach (Node tmpNode in group.Nodes) {
              if (this.GetSCObject(tmpNode).ObjectID == uiObjectId) {
                node = tmpNode;
                break;
              }
            }
          } else {
            if (this.GetSCObject(aNode).ObjectID == uiObjectId) {
              node = aNode;
              break;
            }
          }
        }
        // Success is returned even when nothing matched, in which case node is still null, so
        // callers must test node as well as the code.
        ret = (int)MethodReturnCode.Success;
      } catch (Exception ex) {
        TraceLog.LogPrint(ex);
        ret = DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25346, (int)MessageBoxType.Ok);
      }
      return ret;
    }

    /// <summary>
    /// FXV接続元情報を更新する
    /// </summary>
    /// <param name="optionInfo">オプション情報</param>
    /// <returns>処理結果</returns>
    /// <remarks>
    /// 以下の情報がオプション情報に含まれている
    /// ・空き間隔を詰める
    /// ・プロジェクトアサインを表示する
    /// 
    /// 空き間隔を詰める場合は、フィールド名「表示pos」を更新する必要がある、
    /// プロジェクトアサインを表示する場合は、表示しているすべてのユニットの「プロジェクトアサイン」列に情報を設定する、
    /// </remarks>

    public override int UpdateOption(OptionInfo optionInfo) {
      var ret = (int)MethodReturnCode.Fail;
      try {
        // BeginUpdate is called before the argument check so the finally block's EndUpdate is
        // always paired with it, even when a null argument throws.
        configModel.BeginUpdate();

        // 引数チェック
        if (optionInfo == null) {
          // The exception is caught below, so a null argument is reported through message 25096
          // rather than reaching the caller.
          throw new ExternalNotifyParameterException();
        }
        // オプション情報を保持させる
        DataManager.SetOptionInfo(optionInfo);

        // ユニット情報を更新する
        IBaseShapeIF shape = null;
        // UpdateNodeCollection is cleared here and again in finally, so nothing in it from before
        // or during this call outlives the call.
        configModel.UpdateNodeCollection.Clear();
        // Nodes that do not implement IBaseShapeIF are silently skipped, whether top-level or
        // inside a group.
        foreach (Node aNode in configModel.Nodes) {
          if (aNode is BaseText) {
            // テキストはスキップ
            continue;
          } else if (aNode is BaseGroup) {
            // 配下のオブジェクトを検索する
            var group = aNode as BaseGroup;
            foreach (Node tmpNode in group.Nodes) {
              shape = tmpNode as IBaseShapeIF;
              if (shape != null) {
                shape.BizService.UpdateNodeBySCObject();
              }
            }
          } else {
            shape = aNode as IBaseShapeIF;
            if (shape != null) {
              shape.BizService.UpdateNodeBySCObject();
            }
          }
        }

        // プロジェクトアサイン表示
        if (optionInfo.ShowProjectAssign) {
          // With ShowProjectAssign on, assignments are set only when CanUnitDispay is false; when
          // it is true nothing changes here, while turning the option off always calls
          // InitializeProjectAssign.
          if (!DataManager.CanUnitDispay) {
            SetShowProjectAssign(configModel.Nodes);
          }
        } else {
          InitializeProjectAssign(configModel.Nodes);
        }

        // Invalidate(true) also invalidates child controls of the diagram so every refreshed node
        // is repainted.
        configDiagram.Invalidate(true);
        ret = (int)MethodReturnCode.Success;
      } catch (Exception ex) {
        TraceLog.LogPrint(ex);
        ret = DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25096, (int)MessageBoxType.Ok);
      } finally {
        configModel.EndUpdate();
        configModel.UpdateNodeCollection.Clear();
      }
      return ret;
    }

    /// <summary>
    /// 色情報を更新する
    /// </summary>
    /// <param name="colorList">色情報一覧</param>
    /// <returns>処理結果</returns>
    public override int UpdateColorInfo(List<ColorInfo> colorList) {
      var ret = (int)MethodReturnCode.Fail;
      try {
        // 引数チェック
        if (colorList == null) {
          // The null check comes before BeginUpdate, so the inner finally never calls EndUpdate
          // without a matching BeginUpdate; the outer finally still refreshes the control.
          throw new ExternalNotifyParameterException();
        }
        try {
          configModel.BeginUpdate();

          // 色情報を更新する
          DataManager.SetColorInfo(colorList);

          //  配置基板、AnyWireネットワーク線の色を初期化し、色の変化を行う。
          this.InitializeDiagramColor();

          // 図面内のオブジェクトの色を変化させる
          foreach (Node aNode in configModel.Nodes) {
            // グループシェイプの場合は、配下のオブジェクトの色を変える
            var group = aNode as BaseGroup;
            // Only a group's direct children are recoloured; a top-level node that is not
            // IBaseShapeIF raises a NullReferenceException that stops the loop and is reported as
            // message 25097.
            if (group != null) {
              foreach (Node tmpNode in group.Nodes) {
                (tmpNode as IBaseShapeIF).BizService.ChangeColor();
              }
            } else {
              (aNode as IBaseShapeIF).BizService.ChangeColor();
            }
          }
          ret = (int)MethodReturnCode.Success;
        } finally {
          configModel.EndUpdate();
        }
      } catch (Exception ex) {
        TraceLog.LogPrint(ex);
        ret = DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25097, (int)MessageBoxType.Ok);
      } finally {
        this.Refresh();
      }
      return ret;
    }

    /// <summary>
    /// Base grid unit; the constructor multiplies each side by 8, giving a logical size of 3744 by
    /// 1600.
    /// </summary>
    private readonly Size GRID_AREA = new Size(468, 200);

    /// <summary>コンストラクタ</summary>
    public FXVUnitConfigControl() {
      // The FXV connection checker is installed in the constructor, so it is in place before
      // ConfigControl_Load runs.
      configModel.CheckManager = new FXVCheckConnection();
      configModel.LogicalSize = new SizeF(GRID_AREA.Width * 8, GRID_AREA.Height * 8);
    }

    #region ユニットマスタDBへのアクセスを行う処理

    /// <summary>
    /// FXVユニットコンフィグ情報の取得イベント
    /// コンフィグ情報の情報(m_objectlistStruct）をキーに
    /// コンフィグ情報のパーツ・ユニットの端子情報、外観情報を取得
    /// </summary>
    /// <remarks>
    /// コンフィグユニットIDが「00:コンフィグユニットなし」場合
    ///   取得したユニットを使う場合は、「コンフィグIDをNULL＆build_verをNULL」で使用しているリビジョンを取得
    ///   取得したユニットを使わない場合は、エラー
    /// 上記以外の場合
    ///   コンフィグIDが「Null＆build_verがNull」なら、build_verを検索条件から削除
    /// </remarks>
    public event EventHandler<GetFXVConfigUnitInfoEventArgs> GetFXVConfigUnitInfoEvent;

    /// <summary>
    /// Raised through OnCheckJoinUnitForFXVEvent with this control as sender.
    /// </summary>
    public event EventHandler<CheckJoinUnitForFXEventArgs> CheckJoinUnitForFXVEvent;

    /// <summary>
    /// FXVマウスホイールズーム
    /// </summary>
    /// <param name="sender">呼び出しもと</param>
    /// <param name="e">イベント引数</param>
    protected virtual void FXVUnitConfig_MouseWheelZoom(object sender, MouseWheelZoomEventArgs e) {

      // Null arguments throw ArgumentNullException straight to the caller; nothing here catches
      // it.
      if (sender == null || e == null) {
        throw new ArgumentNullException();
      }

      float wheelValue = configDiagram.Magnification;
      // Only the sign of Delta matters: Magnification 100 with Delta 120 gives 110, and with Delta
      // -120 gives 90; a Delta of 0 is not positive, so it also gives 90.
      float addValue = e.Delta > 0 ? 1 : -1;
      wheelValue += addValue * 10f; // １回のズーム、10％

      // ズーム設定
      this.SetZoom(wheelValue);

    }

    // GetFXVConfigUnitInfoイベントを発火するメソッド
    protected virtual void OnGetFXVConfigUnitInfoEvent(GetFXVConfigUnitInfoEventArgs e) {

      // イベント通知
      if (this.GetFXVConfigUnitInfoEvent != null) {
        // Nothing is raised when no handler is attached, so the arguments keep whatever values
        // they were created with.
        this.GetFXVConfigUnitInfoEvent(this, e);
      }
    }

    // CheckJoinUnitForFXVイベントを発火するメソッド
    protected virtual void OnCheckJoinUnitForFXVEvent(CheckJoinUnitForFXEventArgs e) {

      // イベント通知
      if (this.CheckJoinUnitForFXVEvent != null) {
        this.CheckJoinUnitForFXVEvent(this, e);
      }
    }

    #endregion

    /// <summary>
    /// コンフィグ画面をロードする。
    /// </summary>
    public override int ConfigControl_Load(string strLinkFilePath) {
      var ret = (int)MethodReturnCode.Fail;
      try {
        // A null DataManager skips the whole load and returns Fail without any message.
        if (DataManager != null) {
          //イベントハンドラの登録
          this.AttachEventHandle();

          //カスタムツールの登録
          this.RegisterCustomTool();

          //リンクファイルのパスをデータマネージャにセット
          DataManager.LinkFilePath = strLinkFilePath;

          //コンフィグ画面ロード処理
          base.ConfigControl_Load(strLinkFilePath);

          // FXVパーツファクトリクラス
          PartsFactory pFactory = new FXVUnitConfigPartsFactory();
          // The parts factory shares this control's DataManager and is installed on the model only
          // after the base load has finished.
          pFactory.DataManager = DataManager;
          configModel.PartsFactory = pFactory;

          // FXVビジネスサービスファクトリクラス
          BizServiceFactory sFactory = new FXVUnitConfigBizServiceFactory();
          // 複数選択部品対応_マルチパーツビジネスサービスの生成
          MultiPartsBizService = sFactory.CreateMultiPartsBizService();

          ret = (int)MethodReturnCode.Success;
        }
      } catch (Exception ex) {
        TraceLog.LogPrint(ex);
        ret = DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25090, (int)MessageBoxType.Ok);
      }
      return ret;
    }

    /// <summary>Profileユニットの情報を更新する。</summary>
    /// <param name="scObj">SCObject</param>
    /// <remarks>外部入出力仕様「外部ツールからのユニット情報の変更通知」で使用する。</remarks>
    public override void SetProFileUnitInfo(SCObject scObj) {
      // Without a profile property the method does nothing.
      SCPropertyProfile profPara = scObj.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
      if (profPara != null) {
        UnitKey key = new UnitKey();
        key.Series = scObj.UnitSeries;
        key.Class = scObj.UnitClass;
        key.ClassDetail = scObj.UnitClassDetail;
        key.Type = scObj.UnitType;

        // Profiles in the Exists or Changed condition return here, before the vendor and
        // configuration fields are copied, so only other conditions create unit info and reload
        // the diagram.
        if (ProfileCondition.Exists == profPara.ProfileCondition ||
          ProfileCondition.Changed == profPara.ProfileCondition) {
          return; // 何もしない
        }
        key.VendorCode = (int)profPara.VendorCode;
        key.VendorCodeType = (int)profPara.VendorCodeType;
        key.UnitConfigurationID = profPara.UnitConfigurationID;
        key.UnitVersion = profPara.UnitVersion;
        key.FormName = profPara.FormName;

        // The key built from the object's series, class, class detail, type and profile fields
        // selects the unit info to create.
        this.SetCreateUnitInfo(key, true, null);

        ExternalEventArgs ee = new ExternalEventArgs();
        // The diagram reload runs synchronously; any non-success ErrorCode is raised as
        // ExternalNotifyException with message 24859, which is not caught here.
        this.OnReloadDiagramEvent(ee);
        if (ee.ErrorCode != (int)MethodReturnCode.Success) {
          throw new Config.NVException.ExternalNotifyException(ee.ErrorCode, 24859);
        }
      }
    }

    /// <summary>
    /// Returns silently when the node has no BizService or its attributes are not
    /// FXVPartsAttributes; a node that is not IBaseShapeIF throws InvalidCastException.
    /// </summary>
    public void SaveOtherPara(ref Node node) {
      if (((IBaseShapeIF)node).BizService == null) {
        return;
      }
      var attr = ((IBaseShapeIF)node).BizService.PartsAttributes as FXVPartsAttributes;
      if (attr == null) {
        return;
      }
      List<ParameterValue> currentParameter = null;
      const uint ParameterCount = 3;


      currentParameter = GetParameterValue(attr.SCObject, ParameterCount);
      // An empty result leaves the existing ParameterValueList untouched rather than clearing it.
      if (currentParameter.Count > 0) {
        attr.ParameterValueList = currentParameter;
      }
    }

    #region Override

    /// <summary>
    /// 接続点変更時の処理を行う。
    /// </summary>
    /// <param name="beforeSCObject">変更前オブジェクト</param>
    /// <param name="currentSCObject">変更後オブジェクト</param>
    /// <param name="updataRequestCollection">他ノードへの変更要求</param>
    /// <param name="selectNode">選択ノード</param>
    /// <param name="deleteNode">変更により削除かのうせいのあるノード</param>
    public override void ChangeConnectPoint(SCObject beforeSCObject, SCObject currentSCObject, ref NodeCollection updataRequestCollection, Node selectNode, ref NodeCollection deleteNode) {
      //引数チェック
      if (beforeSCObject == null || currentSCObject == null) {
        // Only the two SCObjects are checked; selectNode is used unchecked further down.
        throw new ArgumentNullException();
      }

      // Only FXV remote I/O on/off Follow and Master objects are handled here; all other types go
      // to the base implementation.
      if (this.IsEqualObjectType(currentSCObject, ObjectType.FXV_RemoteIO_OnOff_Follow) || this.IsEqualObjectType(currentSCObject, ObjectType.FXV_RemoteIO_OnOff_Master)) {
        SCPropertyConnectionPoint beforeConPara = beforeSCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
        int portCount = 0;

        // deleteNode is replaced with a fresh collection before any early return, so the caller
        // always gets a collection, empty when nothing needs removing.
        deleteNode = new BaseNodeCollection();

        if (beforeConPara == null) {
          return;
        }

        // ユニット情報を取得する。
        SCPropertyProfile scObject = currentSCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;

        ProfileFXVConfigUnitInfo profCfgInfo = null;
        var unitKey = new UnitKey(currentSCObject.UnitSeries, currentSCObject.UnitClass, currentSCObject.UnitClassDetail,
          currentSCObject.UnitType, (int)scObject.VendorCodeType, (int)scObject.VendorCode, scObject.FormName, scObject.UnitConfigurationID, scObject.UnitVersion);
        // Without unit info for the key, no connector is queued for deletion.
        profCfgInfo = GetFXVConfigUnitInfo(unitKey);
        if (profCfgInfo == null) {
          return;
        }

        // すべての接続点色どを順番にチェックする
        foreach (ConnectionPoint aPort in selectNode.Ports) {
          Node containerNode = null;
          PathNode containerPath = null;

          // containerPath ends as the connector of the port's last connection, or null if that one
          // has none, while containerNode keeps the most recent far-end node found.
          foreach (EndPoint aEndPoint in aPort.Connections) {
            if ((containerPath = aEndPoint.Container) != null) {
              ConnectionPoint headPoint = (containerPath as ConnectorBase).HeadEndPoint.Port;
              ConnectionPoint tailPoint = (containerPath as ConnectorBase).TailEndPoint.Port;
              // When this end is the tail the far end is the head port, otherwise the tail port.
              ConnectionPoint otherPoint = aEndPoint is TailEndPoint ? headPoint : tailPoint;

              // 相手の接続先にある相手のシェイプを保存
              if (otherPoint != null) {
                Node otherNode = otherPoint.Container;
                if (otherNode != null) {
                  // 相手シェイプを保存する
                  containerNode = otherNode;
                }
              }
            }
          }

          // portCount counts every port, connected or not, so portCount - 1 is the zero-based
          // index used in NetworkIFArray and ConnectionTypeArray: the third port uses index 2.
          portCount++;

          // 念のために、相手の軸色と、自分のネットワーク種別が一致するかどうかの比較処理も追加しておく
          if (containerPath != null) {
            if (this.IsEqualObjectType(currentSCObject, ObjectType.FXV_RemoteIO_OnOff_Follow) || this.IsEqualObjectType(currentSCObject, ObjectType.FXV_RemoteIO_OnOff_Master)) {
              //「ユニットを配置することによるネットワーク情報の設定」と同じ条件で
              //ネットワーク種別を設定する

              if (profCfgInfo.NetworkIFArray.Count > (portCount - 1)) {
                string randCode                                                          = profCfgInfo.NetworkIFArray[portCount - 1][0];
                // A cable network type of 0 falls back to the type converted from the port's
                // previous connection-point type.
                NetworkType myNetKind = ((SCNetworkCable)(containerPath as IBaseShapeIF).BizService.PartsAttributes.SCObject).NetworkType;
                if (myNetKind == 0) {
                  myNetKind = ((selectNode as IBaseShapeIF).BizService as AbstractFXVPartsBizService).ConvertToNetworkType(beforeConPara.ConnectionTypeArray[portCount - 1]);
                }

                // The expected network type for this port comes from the first string of its
                // NetworkIFArray entry, resolved by the selected node's attributes.
                NetworkType otherNetKind = ((selectNode as IBaseShapeIF).BizService.PartsAttributes as FXVPartsAttributes).GetNetworkType(randCode);

                if (myNetKind == otherNetKind) {
                  //一致する場合は処理を行わない
                  continue;
                }
              }

              // The connector is queued for deletion; when the far-end node is known, the mainline
              // connection is also reverted and the network configuration is updated in Delete
              // mode for the selected node's first external-notify object.
              deleteNode.Add(containerPath);
              if (containerNode != null) {
                //２次メイン用の設定値をもとに戻す
                this.ChangeConnectionOfMainline(containerPath as IBaseConnectorIF, ConnectType.DisConnect, ConnectPointChange.DELETE);

                this.UpdateNetworkConfigForConnect(this.GetExternalNotifyObject(selectNode)[0],
                  Config.MSFData.ChangeConnectionEventArgs.ChangeMode.Delete);
              }
            }
          }
        }

      } else {
        base.ChangeConnectPoint(beforeSCObject, currentSCObject, ref updataRequestCollection, selectNode, ref deleteNode);
      }

    }

    /// <summary>
    /// For remote I/O on/off units, returns false only when the user answers No to the
    /// confirmation; every other path for these types returns true.
    /// </summary>
    protected override bool ChangeUnitInfo(SCObject backUpObject, SCObject scObject, Node selectNode) {
      //引数チェック
      if (backUpObject == null || scObject == null || selectNode == null) {
        throw new ArgumentNullException();
      }

      bool result = false;

      if (backUpObject.ObjectType == ObjectType.FXV_RemoteIO_OnOff_Follow || backUpObject.ObjectType == ObjectType.FXV_RemoteIO_OnOff_Master) {

        // 接続点情報を取得する。
        var beforeConPara = backUpObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;

        int portCount = 0;
        bool checkChange = false;
        int msgErrorOption = 0;

        // Missing connection-point info or missing unit info skips all checks and accepts the
        // change.
        if (beforeConPara == null) {
          return true;
        }

        // ユニット情報を取得する。
        SCPropertyProfile profile = scObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;

        ProfileFXVConfigUnitInfo profCfgInfo = null;
        var unitKey = new UnitKey(scObject.UnitSeries, scObject.UnitClass, scObject.UnitClassDetail,
          scObject.UnitType, (int)profile.VendorCodeType, (int)profile.VendorCode, profile.FormName, profile.UnitConfigurationID, profile.UnitVersion);
        profCfgInfo = GetFXVConfigUnitInfo(unitKey);
        if (profCfgInfo == null) {
          return true;
        }

        // The new unit's port count is the number of entries in its network interface list.
        int afterPortCnt = profCfgInfo.NetworkIFArray.Count;
        List<int> disconnectPortIndexList = new List<int>();

        // The node's attributes still describe the unit as it was before the change; its unit
        // parameters are cleared below for every disconnected port.
        SCObject beforeSCObject = (selectNode as IBaseShapeIF).BizService.PartsAttributes.GetObject();

        // すべての接続点色どを順番にチェックする
        foreach (ConnectionPoint aPort in selectNode.Ports) {
          PathNode otherNode = null;
          // otherNode ends as the container of the port's last connection, so only that one
          // decides whether the port counts as connected.
          foreach (EndPoint aEndPoint in aPort.Connections) {
            otherNode = aEndPoint.Container;
          }
          portCount++;

          if (otherNode != null) {
            // A type mismatch flags the port with option 2 and a port beyond the new count with
            // option 1; msgErrorOption keeps the value of the last flagged port. Two interfaces
            // with a connected third port flag index 2 with option 1.
            if (afterPortCnt > (portCount - 1)) {
              string randCode = profCfgInfo.NetworkIFArray[portCount - 1][0];
              NetworkType myNetKind = ((SCNetworkCable)(otherNode as IBaseShapeIF).BizService.PartsAttributes.SCObject).NetworkType;
              if (myNetKind == NetworkType.UNKNOWN) {
                myNetKind = ((selectNode as IBaseShapeIF).BizService as AbstractFXVPartsBizService).ConvertToNetworkType(beforeConPara.ConnectionTypeArray[portCount - 1]);
              }

              NetworkType otherNetKind = ((selectNode as IBaseShapeIF).BizService.PartsAttributes as FXVPartsAttributes).GetNetworkType(randCode);

              if (myNetKind != otherNetKind) {
                checkChange = true;
                msgErrorOption = 2;
                disconnectPortIndexList.Add(portCount - 1);
              }
            } else if (afterPortCnt <= (portCount - 1)) {
              checkChange = true;
              msgErrorOption = 1;
              disconnectPortIndexList.Add(portCount - 1);
            }
          }
        }

        if (checkChange) {
          List<string> messageValueList = new List<string>();
          string sMessageValue = string.Empty;
          // Option 1 builds a version-change text plus a count text; otherwise the first value
          // stays empty and a kind text follows.
          if (msgErrorOption == 1) {
            sMessageValue = Config.Data.MSGResources.IDS_ERR_FXV_UNIT_VERSION_CHANGE_DATA;
            messageValueList.Add(sMessageValue);
            sMessageValue = Config.Data.MSGResources.IDS_ALL_FROM_COUNT;
            messageValueList.Add(sMessageValue);
          } else {
            messageValueList.Add(sMessageValue);
            sMessageValue = Config.Data.MSGResources.IDS_ALL_FROM_KIND;
            messageValueList.Add(sMessageValue);
          }

          // Message 5392 asks for confirmation; No returns false with nothing cleared, and any
          // other answer clears the flagged ports.
          if (this.DataManager.ErrorMessageManager.ShowErrorMessageBox(5392, messageValueList) == DialogResult.No) {
            return false;
          } else {
            List<ObjectID> confirmMaterialIDList = new List<ObjectID>();
            SCPropertyConnectionPoint beforePortConPara = beforeSCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
            // For each flagged port, related config IDs are collected only for NormalPoint ports
            // with a set relation; both relation slots are then reset to ObjectID_No and an empty
            // ObjectID.
            for (int i = 0; i < disconnectPortIndexList.Count; i++) {
              int indexNo = disconnectPortIndexList[i];
              SCParameterUnit unitParameter = beforeSCObject.GetParameterInfo(ParameterType.EPARAMETERUNIT, indexNo) as SCParameterUnit;
              if (beforePortConPara.ConnectionTypeArray[indexNo] == ConnectPointType.NormalPoint) {
                if (unitParameter.RelatioinObjectID != (uint)SystemDefine.ObjectID_No) {
                  confirmMaterialIDList.Add(unitParameter.RelationUnitConfigID);
                }
                if (unitParameter.RelatioinObjectID2 != (uint)SystemDefine.ObjectID_No) {
                  confirmMaterialIDList.Add(unitParameter.RelationUnitConfigID2);
                }
              }
              unitParameter.RelatioinObjectID = (uint)SystemDefine.ObjectID_No;
              unitParameter.RelationUnitConfigID = new ObjectID();
              unitParameter.RelatioinObjectID2 = (uint)SystemDefine.ObjectID_No;
              unitParameter.RelationUnitConfigID2 = new ObjectID();
            }

            // The close notification is sent only when at least one related config ID was
            // collected.
            if (0 < confirmMaterialIDList.Count) {
              var eventArgs = new ConfigInfoEventArgs();
              eventArgs.ObjectListInfo = confirmMaterialIDList;
              configModel.UserControlDiagram.OnMateClose(eventArgs);
            }
          }
        }
        result = true;

      } else {
        // Non-remote-I/O objects use the base unit-change rules.
        result = base.ChangeUnitInfo(backUpObject, scObject, selectNode);
      }

      return result;
    }

    /// <summary>
    /// ECAD情報の取得
    /// </summary>
    /// <param name="scObject">対象オブジェクト</param>
    /// <returns>ECAD情報リスト</returns>
    private List<ECADLabelInfoChannel> GetECADLabelInfo(SCObject scObject) {
      var rList = new List<ECADLabelInfoChannel>();

      var eventArgs = new GetECADLabelInfoEventArgs();
      eventArgs.uiObjectID = (uint)scObject.ObjectID;
      // The event handlers supply the labels through eventArgs.eCADLabelInfoList, which is then
      // copied into a new list.
      this.OnGetECADLabelInfoEvent(eventArgs);

      rList.AddRange(eventArgs.eCADLabelInfoList);

      return rList;
    }

    public void SaveECADLabelInfo(ref Node node) {
      // Returns silently when the node has no BizService or no FXV attributes; an empty label list
      // keeps the attributes' existing list.
      if (((IBaseShapeIF)node).BizService == null) {
        return;
      }
      var attr = ((IBaseShapeIF)node).BizService.PartsAttributes as FXVPartsAttributes;
      if (attr == null) {
        return;
      }
      List<ECADLabelInfoChannel> eCADLabelInfoList = null;
      eCADLabelInfoList = GetECADLabelInfo(attr.SCObject);
      if (eCADLabelInfoList.Count > 0) {
        attr.ECADLabelInfoList = eCADLabelInfoList;
      }
    }

    /// <summary>
    /// カルチャ設定
    /// </summary>
    /// <param name="culture">カルチャ</param>
    /// <returns>処理結果</returns>
    public static new int SetCulture(System.Globalization.CultureInfo culture) {
      // This static method hides the base one; on an exception it only logs, with no dialog, and
      // returns Fail.
      var ret = (int)MethodReturnCode.Fail;
      try {
        ret = BaseUnitConfigControl.SetCulture(culture);

        // FXV and message resource cultures change only when the base culture change succeeded, so
        // a failed base call leaves them as they were.
        if (ret == (int)MethodReturnCode.Success) {
          Resources.Culture = culture;
          Config.Data.MSGResources.Culture = culture;
          ret = (int)MethodReturnCode.Success;
        }
      } catch (Exception ex) {
        TraceLog.LogPrint(ex);
      }
      return ret;
    }
    #endregion
  }
}

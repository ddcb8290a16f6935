/*
 * Diagram part for a CCLink network, built on BasePartsFieldNetwork. Its image and bottom ports
 * depend on how many entries the network object's ObjectArray holds, from one to four.
 * InitializeNode and the two refresh methods each redo the bitmap, the ports and the line
 * properties in that order. GetConfigInfo builds a ConfigInfo from the CCLink configuration ID,
 * and takes the unit ID from the part at the other end when exactly one connector is fully
 * attached.
 */
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Resources.Properties;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace syroBex.Navigator.DiagramCommon.BizServices {
	/// <summary>
	/// CCLink
	/// </summary>
	[Serializable]
	public class PartsCCLink : BasePartsFieldNetwork {
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PartsCCLink() : base() { }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="src">複製元</param>
		public PartsCCLink( PartsCCLink src ) : base( src ) { }

		/// <summary>
		/// シリアライズ用コンストラクタ
		/// </summary>
		protected PartsCCLink( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context ) : base( info, context ) { }

		/// <summary>
		/// オブジェクト複製
		/// </summary>
		/// <returns>複製されたオブジェクト</returns>
		public override object Clone() {
			// The copy constructor hands src to the base class, which carries the shared state.
			return new PartsCCLink( this );
		}

		/// <summary>
		/// ノードの初期化
		/// </summary>
		/// <param name="isReLoad">再読込の場合True</param>
		public override void InitializeNode( bool isReLoad ) {
			// The base class initializes first. The check that follows guarantees the
			// BaseFieldNetwork casts used by SetBitmap and SetConnectionPoint.
			base.InitializeNode( isReLoad );
			if ( !( ShapeNode is BaseFieldNetwork ) ) {
				//発生しない
				throw new System.InvalidOperationException();
			}
			ShapeNode.DrawPorts = true;

			//図形の設定
			this.SetBitmap();
			//ポートの接続点を設定
			this.SetConnectionPoint();

			//線属性の設定
			this.SetLineProperties();

			//表示順
			( (IBaseShapeIF)ShapeNode ).BizService.PartsAttributes.SCObject.DrawOrder = ShapeNode.ZOrder;
		}


		/// <summary>
		/// マウスをあてた時に表示するツールチップ用文字列を取得する
		/// </summary>
		/// <returns>表示文字列</returns>
		public override string GetToolTipHint() {
			// The tooltip is the type heading, the CCLink kind, then the base hint, each section
			// separated by a paragraph break.
			StringBuilder strReturn = new StringBuilder();
			//種別
			strReturn.Append( MSGResources.IDS_TOOLTIP_NETWORKTYPE );
			//改行+段落
			strReturn.Append( MSGResources.IDS_ALL_PARAGRAPH );
			//主回路種別
			strReturn.Append( MSGResources.IDS_MAINLINEKIND_CCLINK );
			//改行+段落
			strReturn.Append( MSGResources.IDS_ALL_PARAGRAPH );
			//基底クラスの情報を使用する
			strReturn.Append( base.GetToolTipHint() );
			//最後に挿入した"\n"を削除しておく
			return DeleteEndOfLineParagraph( strReturn.ToString() );
		}


		/// <summary>
		/// ショートカットメニューの取得
		/// </summary>
		/// <param name="menuID">メニューID</param>
		/// <returns>ショートカットメニューのステータス</returns>
		public override MenuStatus GetShortCutMenu( MenuKind menuID ) {
			MenuStatus status = MenuStatus.Disable;
			// MENU_PARTS_CCLINK is enabled here; every other menu ID is left to the base class.
			if ( menuID == MenuKind.MENU_PARTS_CCLINK ) {
				status = MenuStatus.Enable;
			}
			else {
				status = base.GetShortCutMenu( menuID );
			}
			return status;
		}

		/// <summary>
		/// ダブルクリック時の振舞確認
		/// </summary>
		/// <param name="strProjectName">参照先プロジェクト名</param>
		/// <param name="uiPackageType">参照先パッケージタイプ</param>
		/// <returns>振舞種別</returns>
		public override ActionType GetDoubleClickAction( ref string strProjectName, ref uint uiPackageType ) {
			//  ヘルプ起動
			return ActionType.DOUBLECLICK_HELP;
		}


		/// <summary>
		/// プロパティダイアログによる値変更時の画面反映<br/>
		/// パーツ固有変更項目はオーバーライドして使用すること
		/// </summary>
		public override void ChangeProperty() {
			//ラベル文字
			this.SetLabelString();
			//図形の設定
			this.SetBitmap();
			//ポートの接続点を設定
			this.SetConnectionPoint();
			//線属性の設定
			this.SetLineProperties();
		}

		/// <summary>
		/// SCObjectを使用しているメンバの変更、SCObjectがシリアライズされた場合等の再設定処理
		/// </summary>
		public override void UpdateNodeBySCObject() {
			//ラベル文字
			this.SetLabelString();
			//図形の設定
			this.SetBitmap();
			//ポートの接続点を設定
			this.SetConnectionPoint();
			this.SetLineProperties();
		}

		/// <summary>
		/// 表示色を変更するメソッド<br>
		/// シェイプ単位で色を指定する場合に使用して下さい。
		/// </summary>
		public override void ChangeColor() {
			this.SetLineProperties();
		}

		/// <summary>
		/// モジュールコンフィグ情報取得
		/// </summary>
		/// <returns>モジュールコンフィグ情報</returns>
		public override ConfigInfo GetConfigInfo() {
			ConfigInfo info = null;
			SCPropertyExtend property = this.PartsAttributes.SCObject.GetPropertyInfo( PropertyType.SCPROP_EXT ) as SCPropertyExtend;
			// Returns null when the object carries no extended property.
			if ( property == null ) {
				return info;
			}

			//接続されるモジュールのIDを取得
			ObjectID partsID = property.GetCCLinkConfigID();
			//下端面インデックスは 0 で
			info = new ConfigInfo( partsID, 0 );
			//接続先の情報を取得しているかと思いきやCCLink子局ではなく
			//子局が接続している親局局番を取得していると思うので注意
			NodeCollection connections = GetConnectionNodes();
			// Starts from unit index 0, and looks for a unit ID only among connectors whose head
			// and tail both have ports.
			if ( connections != null ) {
				int cnt = 0;
				ConnectorBase firstConnection = null;
				foreach ( ConnectorBase connector in connections ) {
					if ( connector.HeadEndPoint != null && connector.HeadEndPoint.Port != null &&
						 connector.TailEndPoint != null && connector.TailEndPoint.Port != null ) {
						cnt++;
						if ( firstConnection == null ) {
							firstConnection = connector;
						}
					}
				}
				// The unit ID is read only when there is exactly one such connector. With none or
				// several, the result stays (partsID, 0).
				if ( ( cnt == 1 ) && ( firstConnection != null ) ) {
					Node connectNode = ( firstConnection.HeadEndPoint.Port as AnchoringPrimitive ).Container;
					// If the head end is attached to this part, the tail end's node is the
					// connected one.
					if ( ( firstConnection.HeadEndPoint.Port as AnchoringPrimitive ).Container
						 .Equals( this.ShapeNode ) ) {
						connectNode = ( firstConnection.TailEndPoint.Port as AnchoringPrimitive ).Container;
					}
					SCPropertyExtend cp = ( connectNode as IBaseShapeIF ).BizService.PartsAttributes.SCObject
						.GetPropertyInfo( PropertyType.SCPROP_EXT ) as SCPropertyExtend;
					// A far node without an extended property leaves unit index 0.
					if ( cp != null ) {
						info = new ConfigInfo( partsID, cp.GetCCLinkUnitID() );
					}
				}
			}

			return info;
		}

		/// <summary>
		/// 接続可能コネクタタイプを取得
		/// </summary>
		/// <param name="port">判定するポート</param>
		/// <returns>コネクタタイプ</returns>
		public override ConnectPointType GetConnectPointType( BaseConnectionPoint port ) {
			// The result is fixed to NETWORK_CCLINK for any port.
			base.GetConnectPointType( port );
			return ConnectPointType.NETWORK_CCLINK;
		}

		/// <summary>
		/// 図形の画像を設定する
		/// </summary>
		private void SetBitmap() {
			AbstractDataManager dataManager = this.PartsAttributes.DataManager;
			SCNetworkBase scNetworkBase = this.PartsAttributes.GetObject() as SCNetworkBase;
			// A missing data manager or network object is reported as NullReferenceException.
			if ( dataManager == null || scNetworkBase == null ) {
				throw new System.NullReferenceException();
			}

			BaseFieldNetwork node = (BaseFieldNetwork)this.ShapeNode;
			Bitmap bmpImage = null;
			// Counts 1 to 4 select ID_61002 to ID_61005 in order.
			if ( scNetworkBase.ObjectArray.Count == 1 ) {
				bmpImage = Resources.ID_61002;
			}
			else if ( scNetworkBase.ObjectArray.Count == 2 ) {
				bmpImage = Resources.ID_61003;
			}
			else if ( scNetworkBase.ObjectArray.Count == 3 ) {
				bmpImage = Resources.ID_61004;
			}
			else if ( scNetworkBase.ObjectArray.Count == 4 ) {
				bmpImage = Resources.ID_61005;
			}
			// Any other count, including 0, leaves bmpImage null and throws.
			if ( bmpImage == null ) {
				throw new System.NullReferenceException();
			}

			node.Image = bmpImage;
		}

		/// <summary>
		/// ポートの接続点を設定
		/// </summary>
		private void SetConnectionPoint() {

			BaseFieldNetwork node = (BaseFieldNetwork)this.ShapeNode;
			SCNetworkBase scNetworkBase = this.PartsAttributes.GetObject() as SCNetworkBase;
			if ( scNetworkBase == null ) {
				throw new System.NullReferenceException();
			}
			List<ConnectionPointLayout> connectionPoingList = new List<ConnectionPointLayout>();
			ConnectionPointLayout connectionPoint = null;
			float x = 0;
			float y = 9;

			// Adds one port per entry in ObjectArray, and stops after four.
			for ( int i = 0; i < scNetworkBase.ObjectArray.Count; i++ ) {
				if ( i >= 4 ) { break; }
				connectionPoint = new ConnectionPointLayout();
				// Port i sits at offset (17 + 32i + 7, 16). For example, i = 1 gives (56, 16).
				x = 17 + ( 32 * i );
				connectionPoint.Offset = new SizeF( x + 7, y + 7 );
				connectionPoint.PositionType = Position.OuterBottom;
				// Each port is limited to one connection on the outer bottom edge.
				connectionPoint.ConnectionsLimit = 1;
				connectionPoingList.Add( connectionPoint );
			}
			node.CreateConnections( connectionPoingList );
		}
	}
}

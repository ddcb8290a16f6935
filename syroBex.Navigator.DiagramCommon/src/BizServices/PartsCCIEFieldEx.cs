/*
 * Diagram part for a CCIE field network drawn without a prefix, built on BasePartsFieldNetwork.
 * Its picture and its bottom ports both follow the number of entries in the network object's
 * ObjectArray, which can be from one to four. InitializeNode, ChangeProperty and
 * UpdateNodeBySCObject each call SetBitmap, then SetConnectionPoint, then SetLineProperties, so
 * the image, ports and lines are rebuilt whenever the backing object changes. GetConfigInfo pairs
 * the configuration ID from the extended property with a unit ID read from the single node
 * connected to this part.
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
	/// プレフィックスなしのCCIEフィールド
	/// </summary>
	[Serializable]
	public class PartsCCIEFieldEx : BasePartsFieldNetwork {
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PartsCCIEFieldEx() : base() { }
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="src">複製元</param>
		public PartsCCIEFieldEx( PartsCCIEFieldEx src ) : base( src ) { }

		/// <summary>
		/// シリアライズ用コンストラクタ
		/// </summary>
		protected PartsCCIEFieldEx( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context ) : base( info, context ) { }

		/// <summary>
		/// オブジェクト複製
		/// </summary>
		/// <returns>複製されたオブジェクト</returns>
		public override object Clone() {
			// Copies through the copy constructor, so the base state comes across via
			// BasePartsFieldNetwork(src).
			return new PartsCCIEFieldEx( this );
		}

		/// <summary>
		/// ノードの初期化
		/// </summary>
		/// <param name="isReLoad">再読込の場合True</param>
		public override void InitializeNode( bool isReLoad ) {
			// Base initialization runs first. The type check after it protects the casts to
			// BaseFieldNetwork in SetBitmap and SetConnectionPoint, which would otherwise throw
			// InvalidCastException.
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
		/// ラベル文字列の設定
		/// </summary>
		protected override void SetLabelString() {
			// The label is the object name, then the object ID, then the network number formatted
			// by IDS_LABELSTRING_NETWORKNO. Reading the network number needs the object to be an
			// SCNetworkBase; otherwise the cast yields null and the property read throws.
			StringBuilder strLabelAddition = new StringBuilder();
			SCObject scObj = PartsAttributes.GetObject();
			//オブジェクト名
			strLabelAddition.Append( scObj.ObjectName );
			//オブジェクトＩＤ
			strLabelAddition.Append( GetObjectID() );
			//NW Noの表示
			strLabelAddition.Append( string.Format( MSGResources.IDS_LABELSTRING_NETWORKNO, (scObj as SCNetworkBase).NetworkNumber ) );

			var offset = scObj.LabelOffset;

			var partsNode = ShapeNode as IBasePartsShapeIF;

			// The offset (-∞, -∞) marks a label offset that has never been set.
			System.Drawing.PointF pfNoSetLabelOffset = new System.Drawing.PointF( float.NegativeInfinity, float.NegativeInfinity );
			// With a stored offset, the label is placed at that offset. Otherwise the default
			// placement is used, and the node's resulting offset is passed on to
			// SetPinPointOffset.
			if ( PartsAttributes.GetObject().LabelOffset != pfNoSetLabelOffset ) {
				partsNode.SetDisplayName( strLabelAddition.ToString(), new SizeF( PartsAttributes.SCObject.LabelOffset ), 0 );
			}
			else {
				partsNode.SetDisplayName( strLabelAddition.ToString() );
				this.SetPinPointOffset( partsNode.Offset.ToPointF() );
			}
		}

		/// <summary>
		/// マウスをあてた時に表示するツールチップ用文字列を取得する
		/// </summary>
		/// <returns>表示文字列</returns>
		public override string GetToolTipHint() {
			// The tooltip is built as type heading, paragraph break, CCIE field kind, paragraph
			// break, then the base class hint.
			StringBuilder strReturn = new StringBuilder();
			//種別
			strReturn.Append( MSGResources.IDS_TOOLTIP_NETWORKTYPE );
			//段落
			strReturn.Append( MSGResources.IDS_ALL_PARAGRAPH );
			//主回路種別
			strReturn.Append( MSGResources.IDS_MAINLINEKIND_CCIEFIELD );
			//段落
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
			// Delete is always enabled here; every other menu ID is answered by the base class.
			MenuStatus status = MenuStatus.Disable;
			if ( menuID == MenuKind.Delete ) {
				//削除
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
			// If there is no extended property, the method returns null instead of a ConfigInfo.
			SCPropertyExtend property = this.PartsAttributes.SCObject.GetPropertyInfo( PropertyType.SCPROP_EXT ) as SCPropertyExtend;
			if ( property == null ) {
				return info;
			}

			//接続されるモジュールのIDを取得
			ObjectID partsID = property.GetCCIEFieldConfigID();
			//選択下端面インデックスは0で
			info = new ConfigInfo( partsID, 0 );
			//接続先の情報を取得しているかと思いきやCCIE子局ではなく
			//子局が接続している親局局番を取得していると思うので注意
			NodeCollection connections = GetConnectionNodes();
			// The result built above uses unit index 0. It is replaced only when exactly one
			// connector has ports at both ends.
			if ( connections != null ) {
				int cnt = 0;
				ConnectorBase firstConnection = null;
				foreach ( ConnectorBase connector in connections ) {
					// A connector counts only when its head and tail end points and both of their
					// ports are non-null, so half-attached connectors are ignored.
					if ( connector.HeadEndPoint != null && connector.HeadEndPoint.Port != null &&
						 connector.TailEndPoint != null && connector.TailEndPoint.Port != null ) {
						cnt++;
						if ( firstConnection == null ) {
							firstConnection = connector;
						}
					}
				}
				// With zero connectors, or two or more fully attached ones, the unit stays 0. For
				// example, two connected lines give cnt 2, so info keeps (partsID, 0).
				if ( ( cnt == 1 ) && ( firstConnection != null ) ) {
					// Takes the node at the head end, and switches to the tail end when the head
					// belongs to this part, so connectNode is the far side.
					Node connectNode = ( firstConnection.HeadEndPoint.Port as AnchoringPrimitive ).Container;
					if ( ( firstConnection.HeadEndPoint.Port as AnchoringPrimitive ).Container
						 .Equals( this.ShapeNode ) ) {
						connectNode = ( firstConnection.TailEndPoint.Port as AnchoringPrimitive ).Container;
					}
					SCPropertyExtend cp = ( connectNode as IBaseShapeIF ).BizService.PartsAttributes.SCObject
						.GetPropertyInfo( PropertyType.SCPROP_EXT ) as SCPropertyExtend;
					// If the far node has no extended property, the index-0 result stands.
					if ( cp != null ) {
						//ユニット局番にはCCSYSTEMの配下かCCIEマスタ配下かが格納してあるのでその値を取得する
						info = new ConfigInfo( partsID, cp.GetCCIEFieldUnitID() );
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
			// Whatever port is passed, this part reports NETWORK_CCIEFIELD.
			base.GetConnectPointType( port );
			return ConnectPointType.NETWORK_CCIEFIELD;
		}
		
		/// <summary>
		/// 図形の画像を設定する
		/// </summary>
		private void SetBitmap() {
			AbstractDataManager dataManager = this.PartsAttributes.DataManager;
			SCNetworkBase scNetworkBase = this.PartsAttributes.GetObject() as SCNetworkBase;
			// Throws NullReferenceException when the data manager or the network object is
			// missing.
			if ( dataManager == null || scNetworkBase == null ) {
				throw new System.NullReferenceException();
			}

			BaseFieldNetwork node = (BaseFieldNetwork)this.ShapeNode;
			Bitmap bmpImage = null;
			// The image is chosen by ObjectArray.Count: a count of 1 gives ID_62002, and so on up
			// to a count of 4, which gives ID_62005.
			if ( scNetworkBase.ObjectArray.Count == 1 ) {
				bmpImage = Resources.ID_62002;
			}
			else if ( scNetworkBase.ObjectArray.Count == 2 ) {
				bmpImage = Resources.ID_62003;
			}
			else if ( scNetworkBase.ObjectArray.Count == 3 ) {
				bmpImage = Resources.ID_62004;
			}
			else if ( scNetworkBase.ObjectArray.Count == 4 ) {
				bmpImage = Resources.ID_62005;
			}

			// A count of 0 or more than 4 leaves no image, so the method throws.
			if ( bmpImage == null ) {
				throw new System.NullReferenceException();
			}

			node.Image = bmpImage;
		}
		
		/// <summary>
		/// ポートの接続点を設定
		/// </summary>
		private void SetConnectionPoint() {
			
			// This cast relies on the type check in InitializeNode having passed.
			BaseFieldNetwork node = (BaseFieldNetwork)this.ShapeNode;
			SCNetworkBase scNetworkBase = this.PartsAttributes.GetObject() as SCNetworkBase;
			if ( scNetworkBase == null ) {
				throw new System.NullReferenceException();
			}
			List<ConnectionPointLayout> connectionPoingList = new List<ConnectionPointLayout>();
			ConnectionPointLayout connectionPoint = null;
			float x = 0;
			float y = 9;

			// Creates one port per array entry, up to four, matching the largest image.
			for ( int i = 0; i < scNetworkBase.ObjectArray.Count; i++ ) {
				if ( i >= 4 ) { break; }
				connectionPoint = new ConnectionPointLayout();
				// Ports are spaced 32 apart starting from x 17, and each is shifted by 7 on both
				// axes. For example, i = 0 gives offset (24, 16) and i = 3 gives (120, 16).
				x = 17 + ( 32 * i );
				connectionPoint.Offset = new SizeF( x + 7, y + 7 );
				connectionPoint.PositionType = Position.OuterBottom;
				// Each port takes a single connection and sits on the outer bottom edge.
				connectionPoint.ConnectionsLimit = 1;
				connectionPoingList.Add( connectionPoint );
			}
			node.CreateConnections( connectionPoingList );
		}
	}
}
